using UnityEngine;

public class myEnemieScript : MonoBehaviour
{
	public float DelayTimeToPlay;
	public Animator Animator_Dino;
	public AudioSource AudioSource_Dino;

	/// <summary>
	/// Expects the Animator on the first child and the AudioSource on this object. The attack plays
	/// once, DelayTimeToPlay seconds after each time the object is enabled, so a reused enemy attacks too.
	/// </summary>
	private void OnEnable()
	{
		Transform child = transform.GetChild(0);
		Animator_Dino = transform.GetChild(0).GetComponent<Animator>();
		AudioSource_Dino = GetComponent<AudioSource>();
		this.Invoke("PlayAttack", DelayTimeToPlay);
	}

	public void PlayAttack()
	{
		Animator_Dino.SetTrigger("Attack");
		AudioSource_Dino.Play();
	}
}
