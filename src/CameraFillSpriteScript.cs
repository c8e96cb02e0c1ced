/*
 * Sets CameraGO's orthographic size once at start, choosing one of three inspector values by the
 * camera's width-to-height aspect.
 */
using UnityEngine;

public class CameraFillSpriteScript : MonoBehaviour
{
    public Camera CameraGO;
    public float AspectRatio;

    public float HD1280x270;
    public float WXGA1280x800;
    public float Tablet3x2;

	void Start ()
    {
        AspectRatio = CameraGO.aspect;
        // For example, 4:3 (1.33) takes Tablet3x2, 16:10 (1.6) takes WXGA1280x800, and 16:9 (1.78)
        // falls through to HD1280x270.
        if (AspectRatio < 1.55f)
        {
            CameraGO.orthographicSize = Tablet3x2;
        }
        else if (AspectRatio < 1.61f)
        {
            CameraGO.orthographicSize = WXGA1280x800;
        }
        else
        {
            CameraGO.orthographicSize = HD1280x270;
        }
    }
}
