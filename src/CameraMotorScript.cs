/*
 * Runs the camera's intro and follow behaviour through LeanTween callbacks. OnStartClick slides to
 * Cam_RexPos, GoBack waits RexStartWaitTime, GoingBack moves to Cam_FinalPos, and OnPosition sets
 * IsOnPosition so FixedUpdate starts following the player with XOffset. PlayerCrash and
 * ResetCamera clear that flag, and PlayerResurrect replays the return leg.
 */
using UnityEngine;

public class CameraMotorScript : MonoBehaviour
{
    public float XRexStartTravelTime;
    public float RexStartWaitTime;
    public float XRexGoBackTravelTime;

    public bool IsOnPosition = false;
    public bool IsDeadPosition = false;

    public GameObject GameObject_Player;
    public float XOffset;

    public Transform Cam_RexPos;
    public Transform Cam_FinalPos;
    public Transform Cam_CrashPos;
    public float Info;

    public void OnStartClick()
    {
        LeanTween.moveX(gameObject, Cam_RexPos.position.x, XRexStartTravelTime);
        LeanTween.moveX(gameObject, Cam_RexPos.position.x, XRexStartTravelTime).setOnComplete(GoBack);
    }

    public void GoBack()
    {
        Invoke("GoingBack", RexStartWaitTime);
    }

    public void GoingBack()
    {
        LeanTween.move(gameObject, Cam_FinalPos, XRexGoBackTravelTime);
        LeanTween.move(gameObject, Cam_FinalPos, XRexGoBackTravelTime).setOnComplete(OnPosition);
    }

    public void OnPosition()
    {
        IsOnPosition = true;
    }

    void FixedUpdate()
    {
        if (IsOnPosition)
        {
            // Y is pinned to 0 and z to -10, so only the player's horizontal motion is followed.
            transform.position = new Vector3(GameObject_Player.transform.position.x + XOffset, 0f, -10f);
        }
    }

    public void PlayerCrash()
    {
        // Clearing the flag first stops FixedUpdate from overwriting the crash tween's position on
        // every physics step.
        IsOnPosition = false;
        LeanTween.moveX(gameObject, Cam_CrashPos.position.x + 4f, 1f);
    }

    public void PlayerResurrect()
    {
        // Reuses the intro's return leg, so following resumes only when that tween completes and
        // OnPosition runs.
        GoingBack();
    }

    public void ResetCamera()
    {
        IsOnPosition = false;
        transform.position = new Vector3(0f, 0f, -10f);
    }
}
