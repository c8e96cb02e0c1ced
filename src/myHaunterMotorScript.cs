/*
 * Drives the chasing creature: StartHaunter leads through timed calls to a roar, a run tween to
 * Transform_RexFinalPos, and then a loop of random attack animations. Once both IsMoving and
 * IsOnPosition are set, Update keeps it a fixed offset behind TheGoatFather. Brake and
 * ResetHaunter clear those flags and stop the timed calls and coroutines, which ends the loop.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class myHaunterMotorScript : MonoBehaviour
{
	public float DelayStartRoarAnim;
	public float DelayStartRoarSound;
	public float DelayStartRunSpeed;
	public float DelayStartRunAnims;
	public Transform Transform_RexFinalPos;
	public Transform Transform_RexCrashFinalPos;
	public float TravelToGoatTime;
	public Animator Animator_Haunter;
	public AudioSource AudioSource_Haunter;
	public AudioClip StartRoarClip;
	public AudioClip BiteClip;
	public AudioClip HeadClip;
	public AudioClip RoarRunClip;
	public bool IsMoving;
	public bool IsOnPosition;
	public GameObject TheGoatFather;
	public float RexXOffset;
	public float RexYOffset;
	public float WaitRandomTimeMin;
	public float WaitRandomTimeMax;
	public int[] ArrayAnimsNames;

	private void Start()
	{
	}

	public void StartHaunter()
	{
		Invoke("StartRoar", DelayStartRoarAnim);
	}

	private void Update()
	{
		if (IsMoving && IsOnPosition)
		{
			// Each frame while both flags hold, pins the creature RexXOffset left of the goat at
			// the fixed height RexYOffset, with z at zero.
			transform.position = new Vector3(TheGoatFather.transform.position.x - RexXOffset, RexYOffset);
		}
	}

	public void StartRoar()
	{
		Animator_Haunter.SetTrigger("Roar");
		AudioSource_Haunter.clip = StartRoarClip;
		AudioSource_Haunter.PlayDelayed(DelayStartRoarSound);
		Invoke("StartRun", DelayStartRunSpeed);
	}

	public void StartRun()
	{
		IsMoving = true;
		Animator_Haunter.SetTrigger("Run");
		// The attack loop begins DelayStartRunAnims seconds after the run starts.
		Invoke("StartAttackAnims", DelayStartRunAnims);
		LeanTween.move(gameObject, Transform_RexFinalPos, TravelToGoatTime);
		LeanTween.move(gameObject, Transform_RexFinalPos, TravelToGoatTime).setOnComplete(OnPlace);
	}

	public void OnPlace()
	{
		IsOnPosition = true;
	}

	public IEnumerator Wait()
	{
		yield return new WaitForSeconds(Random.Range(WaitRandomTimeMin, WaitRandomTimeMax));

		// Picks an attack from ArrayAnimsNames, and each case restarts the wait, so the loop runs
		// until its coroutine is stopped. A value other than 0, 1 or 2 plays nothing and ends the
		// loop.
		switch (ArrayAnimsNames[Random.Range(0, ArrayAnimsNames.Length)])
		{
			case 0:
				Animator_Haunter.SetTrigger("rBite");
				AudioSource_Haunter.clip = BiteClip;
				AudioSource_Haunter.PlayDelayed(0f);
				StartAttackAnims();
				break;

			case 1:
				Animator_Haunter.SetTrigger("rHead");
				AudioSource_Haunter.clip = HeadClip;
				AudioSource_Haunter.PlayDelayed(0f);
				StartAttackAnims();
				break;

			case 2:
				Animator_Haunter.SetTrigger("rRoar");
				AudioSource_Haunter.clip = RoarRunClip;
				AudioSource_Haunter.PlayDelayed(0.5f);
				StartAttackAnims();
				break;
		}
			
	}

	public void StartAttackAnims()
	{
		StartCoroutine(Wait());
	}

	public void Brake()
	{
		IsMoving = false;
		IsOnPosition = false;
		// Stopping the coroutines and timed calls ends the attack loop, and one still to start, before
		// the crash move.
		CancelInvoke();
		StopAllCoroutines();
		LeanTween.move(gameObject, Transform_RexCrashFinalPos, 2f);
		LeanTween.move(gameObject, Transform_RexCrashFinalPos, 2f).setOnComplete(DeadWait);
	}

	public void DeadWait()
	{
		Animator_Haunter.SetTrigger("Dead");
	}

	public void GoatResurrected()
	{
		IsMoving = true;
		IsOnPosition = true;
		Animator_Haunter.SetTrigger("Run");
		StartRun();
	}

	public void ResetHaunter()
	{
		IsMoving = false;
		IsOnPosition = false;
		CancelInvoke();
		// cancelAll stops every LeanTween tween in the scene, not only this object's.
		LeanTween.cancelAll();
		StopAllCoroutines();
		transform.position = new Vector3(-14f, -2f);
		// Idle is played directly rather than triggered, so it shows at once.
		Animator_Haunter.Play("Idle", 0);
		AudioSource_Haunter.Stop();
	}
}
