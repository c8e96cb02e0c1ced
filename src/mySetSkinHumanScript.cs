/*
 * When the object is enabled, sets the human Spine skeleton's skin from the saved character ID.
 * Most IDs map to the lowercase name after "Con", but ConIan maps to "malcolm", and the empty
 * string falls back to "alan". An ID with no matching case, such as a goat or dino ID, leaves the
 * skin unchanged. Running on each enable keeps the skin in step with the selection whenever the
 * object is reactivated.
 */
using UnityEngine;
using Spine;
using Spine.Unity;

using Ez;
using Ez.DataManager;

public class mySetSkinHumanScript : MonoBehaviour
{
    public SkeletonAnimator Skel_Spine_PlayableHuman;

    private void OnEnable()
    {
        switch (EzDataManager.Instance.MyGlob_MY_PLAYER_IS)
        {
            case "ConAlan":
                Skel_Spine_PlayableHuman.Skeleton.SetSkin("alan");
                break;
            case "ConEllie":
                Skel_Spine_PlayableHuman.Skeleton.SetSkin("ellie");
                break;
            case "ConIan":
                Skel_Spine_PlayableHuman.Skeleton.SetSkin("malcolm");
                break;
            case "ConSarah":
                Skel_Spine_PlayableHuman.Skeleton.SetSkin("sarah");
                break;
            case "ConAlan3":
                Skel_Spine_PlayableHuman.Skeleton.SetSkin("alan3");
                break;
            case "ConBilly":
                Skel_Spine_PlayableHuman.Skeleton.SetSkin("billy");
                break;
            case "ConOwen":
                Skel_Spine_PlayableHuman.Skeleton.SetSkin("owen");
                break;
            case "ConClaire":
                Skel_Spine_PlayableHuman.Skeleton.SetSkin("claire");
                break;
            case "ConDennis":
                Skel_Spine_PlayableHuman.Skeleton.SetSkin("dennis");
                break;
            case "":
                Skel_Spine_PlayableHuman.Skeleton.SetSkin("alan");
                break;
        }
    }
}
