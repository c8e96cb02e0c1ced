/*
 * When the object is enabled, sets the dino Spine skeleton's skin from the saved character ID.
 * Most dino IDs map to a lowercase skin name, ConVelo and ConVelo3 map to "velo_1" and "velo_3",
 * and the empty string falls back to "compi". An ID with no case leaves the current skin
 * unchanged, and running on every enable picks up a changed selection.
 */
using UnityEngine;
using Spine;
using Spine.Unity;

using Ez;
using Ez.DataManager;

public class mySetSkinDinoScript : MonoBehaviour
{
    public SkeletonAnimator SkeletonSpine_PlayableDino;

    private void OnEnable()
    {
        switch (EzDataManager.Instance.MyGlob_MY_PLAYER_IS)
        {
            case "ConCompi":
                SkeletonSpine_PlayableDino.Skeleton.SetSkin("compi");
                break;
            case "ConGalli":
                SkeletonSpine_PlayableDino.Skeleton.SetSkin("galli");
                break;
            case "ConOvi":
                SkeletonSpine_PlayableDino.Skeleton.SetSkin("ovi");
                break;
            case "ConDilo":
                SkeletonSpine_PlayableDino.Skeleton.SetSkin("dilo");
                break;
            case "ConPachy":
                SkeletonSpine_PlayableDino.Skeleton.SetSkin("pachy");
                break;
            case "ConVelo":
                SkeletonSpine_PlayableDino.Skeleton.SetSkin("velo_1");
                break;
            case "ConVelo3":
                SkeletonSpine_PlayableDino.Skeleton.SetSkin("velo_3");
                break;
            case "ConCera":
                SkeletonSpine_PlayableDino.Skeleton.SetSkin("cera");
                break;
            case "":
                SkeletonSpine_PlayableDino.Skeleton.SetSkin("compi");
                break;
        }
    }
}
