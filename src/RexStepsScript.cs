/*
 * Plays a randomly chosen footstep clip through one AudioSource each time PlayStep is called.
 */
using UnityEngine;

public class RexStepsScript : MonoBehaviour {

    public AudioClip[] ArraySounds;
    public AudioSource AudioSource_Rex_JD;

    private void Start() {
        
    }

    public void PlayStep() {
        // The int Range excludes its upper bound; for example, three clips give index 0, 1 or 2.
        AudioSource_Rex_JD.clip = ArraySounds[UnityEngine.Random.Range(0, ArraySounds.Length)];
        AudioSource_Rex_JD.PlayDelayed(0f);
    }
}
