/*
 * Plays AudioClipGO as a one-shot on AudioSourceGO when PlaySound is called.
 */
using UnityEngine;

public class myPlaySoundScript : MonoBehaviour
{
    public AudioSource AudioSourceGO;
    public AudioClip AudioClipGO;

    public void PlaySound()
    {
        AudioSourceGO.PlayOneShot(AudioClipGO);
    }
}
