/*
 * Plays lightning on a random timer. Wait pauses for a random time between MinTime and MaxTime and
 * then calls PlayLight. PlayLight fires the animator trigger, plays a random clip and starts Wait
 * again, so the cycle repeats on its own.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ThunderScript : MonoBehaviour {
    public float MinTime;
    public float MaxTime;
    public Animator Animator_ThunderMaker;
    public AudioSource AudioSource_ThunderMaker;
    public AudioClip[] ArrayAudios;

    // Use this for initialization
    void Start() {
        StartCoroutine(Wait());
    }

    /// <summary>
    /// Each call starts a new Wait, so an extra call from outside adds a second timer chain that
    /// runs alongside the first.
    /// </summary>
    public void PlayLight() {
        Animator_ThunderMaker.SetTrigger("Play");
        AudioSource_ThunderMaker.clip = ArrayAudios[UnityEngine.Random.Range(0, ArrayAudios.Length)];
        AudioSource_ThunderMaker.PlayDelayed(0f);
        StartCoroutine(Wait());
    }

    public IEnumerator Wait() {
        // The float Range includes both ends; for example, 2 and 5 give any delay from 2 to 5
        // seconds.
        yield return new WaitForSeconds(UnityEngine.Random.Range(MinTime, MaxTime));
        PlayLight();
    }
}
