using UnityEngine;
using Ez.DataManager;
using UnityEngine.Audio;
using EasyMobile;

/// <summary>
/// Music and sound toggles drive mixer volumes; the check objects are shown when a channel is
/// audible.
/// </summary>
public class mySettingsScript : MonoBehaviour
{
    public AudioMixer AudMixer;
	public GameObject MusicCheck;
	public GameObject SoundsCheck;
	
	public void Start ()
	{
        // A true flag means muted, as the title screen sets the mixer (-80 dB), and hides the
        // check.
        if (EzDataManager.Instance.MyGlob_MUSIC == true)
        {
            MusicCheck.SetActive(false);
        }
        else
        {
            MusicCheck.SetActive(true);
        }

        if (EzDataManager.Instance.MyGlob_SOUND == true)
        {
            SoundsCheck.SetActive(false);
        }
        else
        {
            SoundsCheck.SetActive(true);
        }
    }

	public void OnClickMusic()
	{
        if (EzDataManager.Instance.MyGlob_MUSIC == true)
        {
            // Check Start's mapping before changing this: the true branch sets 0 dB yet stores
            // false and shows the check.
            AudMixer.SetFloat("MusicVolume", 0f);
            MusicCheck.SetActive(true);
            EzDataManager.Instance.MyGlob_MUSIC = false;
        }
        else
        {
            // -80 dB is the mixer's floor, effectively silent.
            AudMixer.SetFloat("MusicVolume", -80f);
            MusicCheck.SetActive(false);
            EzDataManager.Instance.MyGlob_MUSIC = true;
        }
	}
	
	public void OnClickSound()
	{
        if (EzDataManager.Instance.MyGlob_SOUND == true)
        {
            AudMixer.SetFloat("SoundsVolume", 0f);
            SoundsCheck.SetActive(true);
            EzDataManager.Instance.MyGlob_SOUND = false;
        }
        else
        {
            AudMixer.SetFloat("SoundsVolume", -80f);
            SoundsCheck.SetActive(false);
            EzDataManager.Instance.MyGlob_SOUND = true;
        }
	}

	public void OnClickRateUs()
	{
		// Only asks for a rating when the store review API reports it may be shown.
		if (StoreReview.CanRequestRating())
		{
            StoreReview.RequestRating();
		}
	}
}
