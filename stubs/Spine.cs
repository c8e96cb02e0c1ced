// Stand-in for the Spine runtime (Spine, Spine.Unity), a renderer: the skeleton records the skin it
// was given; nothing is drawn.
namespace Spine
{
    public class Skeleton
    {
        public string Skin;
        public void SetSkin(string skinName) => Skin = skinName;
    }
}

namespace Spine.Unity
{
    public class SkeletonAnimator : UnityEngine.Behaviour
    {
        public Spine.Skeleton Skeleton { get; } = new Spine.Skeleton();
    }
}
