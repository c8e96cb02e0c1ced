/*
 * Each time the object is enabled, sets the Spine skeleton's skin from the player choice string
 * stored in EzDataManager.
 */
using UnityEngine;
using Ez.DataManager;

public class mySetSkinScript : MonoBehaviour {
    public Spine.Unity.SkeletonAnimator SkeletonAnim_PlayableGoat;

    /// <summary>
    /// OnEnable reruns on every enable, so a choice made while the object was disabled appears the
    /// next time it is shown.
    /// </summary>
    private void OnEnable() {
        // Maps each Con-prefixed choice to a skin name; any value that matches no case, including
        // null, leaves the current skin unchanged.
        switch (EzDataManager.Instance.MyGlob_MY_PLAYER_IS) {
            case "ConFarmy":
                SkeletonAnim_PlayableGoat.Skeleton.SetSkin("farmy");
                break;
            case "ConJunior":
                SkeletonAnim_PlayableGoat.Skeleton.SetSkin("junior");
                break;
            case "ConBeetal":
                SkeletonAnim_PlayableGoat.Skeleton.SetSkin("beetal");
                break;
            case "ConClimber":
                SkeletonAnim_PlayableGoat.Skeleton.SetSkin("climber");
                break;
            case "ConBubba":
                SkeletonAnim_PlayableGoat.Skeleton.SetSkin("bubba");
                break;
            case "ConLili":
                SkeletonAnim_PlayableGoat.Skeleton.SetSkin("lili");
                break;
            case "ConShadow":
                SkeletonAnim_PlayableGoat.Skeleton.SetSkin("shadow");
                break;
            case "ConPrince":
                SkeletonAnim_PlayableGoat.Skeleton.SetSkin("prince");
                break;
            case "ConTank":
                SkeletonAnim_PlayableGoat.Skeleton.SetSkin("tank");
                break;
            // ConZombie is the only case whose skin name differs from its choice name: it uses
            // demon.
            case "ConZombie":
                SkeletonAnim_PlayableGoat.Skeleton.SetSkin("demon");
                break;
            // An empty choice gets the same farmy skin as ConFarmy.
            case "":
                SkeletonAnim_PlayableGoat.Skeleton.SetSkin("farmy");
                break;
        }
    }
}
