/*
 * Runs a 2D runner character. OnClickStart readies the body and UI, then invokes SetAnimatorType
 * after DelayStartRun; that method picks a child animator by PlayerType and sets IsMoving. Update
 * turns arrow keys into jump and slide calls and keeps IsSpeedOn in step with IsDead. FixedUpdate
 * uses those shared flags to apply forward speed, the jump impulse and falling gravity. OnDie
 * leads FixedUpdate to call Stopping once, and its tween ends in DeadStop, which tells the menu
 * script. ResetPlayer returns everything to the idle start, and ResurrectPlayer resumes the run at
 * DeadPosX.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Ez.DataManager;

public class myPlayerMotorScript : MonoBehaviour
{
 
    [Header("Elements")]
    public CapsuleCollider2D CollUpGO;
    public BoxCollider2D CollDownGO;
    public Rigidbody2D Rigidbody2D_TheGoatFather;
    /// <summary>
    /// OnSlide shrinks this to radius 0.3 with offset 0.3, and OnSlideOff restores 0.6 and 0.6.
    /// </summary>
    public CircleCollider2D CircleCollider2D;
    /// <summary>
    /// SetAnimatorType replaces this with the chosen child's animator, so calls made before the run
    /// starts use whatever was assigned in the inspector.
    /// </summary>
    public Animator TheAnimator;
    public Text InGameScoreText;
    public Text MenuGemsText;
    public GameObject B_Jump;
    public GameObject B_Slide;
    public GameObject B_Pause;
    public GameObject Dust_PS;
    public GameObject HeadstartGO;
    /// <summary>
    /// HeadstartOn stops its spawning for the whole head-start, and WaitHStime restarts it with a 5
    /// second delay.
    /// </summary>
    public Ez.Pooly.PoolySpawner PoolySpawner_Powers;
    public GameObject ButttonHeadstart;

    [Header("Bools")]
    public bool IsDead;
    public bool IsMoving;
    public bool IsNitro;
    /// <summary>
    /// Update recomputes this every frame while IsMoving, and FixedUpdate drives forward motion
    /// only while it is true.
    /// </summary>
    public bool IsSpeedOn;
    /// <summary>
    /// One-shot flag set by OnJump and cleared by the next FixedUpdate, so the impulse is applied
    /// once per jump.
    /// </summary>
    public bool JumpRequest;
    public bool IsJumping;
    public bool IsSliding;
    /// <summary>
    /// Makes sure Stopping runs only once per death, even though FixedUpdate keeps taking the
    /// IsDead branch.
    /// </summary>
    public bool IsStopped;
    /// <summary>
    /// Set by buying the head-start before the run. SetAnimatorType reads it when the run begins,
    /// and landings read it to keep the buttons hidden.
    /// </summary>
    public bool HeadstartBool;

    [Header("Floats")]
    public float DelayStartRun;
    public float SpeedToSet;
    public float Speed;
    /// <summary>
    /// Added per second to Speed. For example, Speed 5 with multiplier 0.2 reaches 5.2 after one
    /// second of physics steps.
    /// </summary>
    public float SpeedMultiplier;
    public float GameDistanceScore;
    /// <summary>
    /// The rigidbody's normal gravity, captured at start. Landing and ResetPlayer restore it after
    /// FallMultiplier has replaced it during a fall.
    /// </summary>
    public float GravityScale;
    public float JumpForce;
    public float FallMultiplier;
    public float HeadStartTime;
    /// <summary>
    /// The x where the death slide finished, used by ResurrectPlayer as the respawn point.
    /// </summary>
    public float DeadPosX;

    [Header("Audio")]
    public AudioSource AudioSource_PlayerSound;
    public AudioSource AudioSource_MainSound;
    public AudioClip JumpSound;
    public AudioClip SlideSound;

    [Header("Scripts")]
    public myPlayMenuScript myPlayMenuScript;
    public myHaunterMotorScript myHaunterMotorScript;
    public myPlayerShadow myPlayerShadow;
    public myPlayerColliderScript myPlayerColliderScript;
    public CameraMotorScript CameraMotorScript;
    /// <summary>
    /// Must match one of the four switch strings in SetAnimatorType. Any other value picks no
    /// animator and fires no Run trigger.
    /// </summary>
    public string PlayerType = string.Empty;

    //Preparar jugador
    public void OnClickStart()
    {
        // Captured before any jump can swap in FallMultiplier, so later restores return the true
        // base value.
        GravityScale = Rigidbody2D_TheGoatFather.gravityScale;
        Speed = SpeedToSet;
        B_Jump.SetActive(false);
        B_Slide.SetActive(false);
        MenuGemsText.text = EzDataManager.Instance.MyGlob_GEMS.ToString("#,##0");
        HeadstartBool = false;
        // Invoked by method name. ResetPlayer's CancelInvoke drops it if the player is reset
        // before the delay ends.
        Invoke("SetAnimatorType", DelayStartRun);
        myPlayerShadow.IsPlayerMoving = true;
        CollDownGO.enabled = false;
        CollUpGO.enabled = true;
        myPlayerColliderScript.ImInvincible = false;
        myPlayerColliderScript.ImDead = false;
        B_Pause.SetActive(false);
    }

    //Setear jugador elegido
    public void SetAnimatorType()
    {
        B_Pause.SetActive(true);
        B_Jump.SetActive(true);
        B_Slide.SetActive(true);
        ButttonHeadstart.SetActive(false);
        IsMoving = true;

        // The child order must match the cases: index 0 for "goat" through index 3 for "dino". The
        // head-start is applied only here, so it must be bought before DelayStartRun runs out.
        switch (PlayerType)
        {
            case "goat":
                TheAnimator = gameObject.transform.GetChild(0).GetComponent<Animator>();
                TheAnimator.SetTrigger("Run");
                if (HeadstartBool)
                {
                    HeadstartOn();
                }
                break;
            case "human":
                TheAnimator = gameObject.transform.GetChild(1).GetComponent<Animator>();
                TheAnimator.SetTrigger("Run");
                if (HeadstartBool)
                {
                    HeadstartOn();
                }
                break;
            case "biker":
                TheAnimator = gameObject.transform.GetChild(2).GetComponent<Animator>();
                TheAnimator.SetTrigger("Run");
                if (HeadstartBool)
                {
                    HeadstartOn();
                }
                break;
            case "dino":
                TheAnimator = gameObject.transform.GetChild(3).GetComponent<Animator>();
                TheAnimator.SetTrigger("Run");
                if (HeadstartBool)
                {
                    HeadstartOn();
                }
                break;
            default:
                break;
        }

    }

    //Controles
    void Update()
    {
        //Si estoy corriendo
        if (IsMoving)
        {
            //Si estoy muerto, no sigo corriendo
            if (IsDead)
            {
                // Clearing this lets FixedUpdate fall through to its IsDead branch, which halts
                // the body.
                IsSpeedOn = false;
            }
            else
            {
                IsSpeedOn = true;
                SetDistance();
                // Keys are read only while grounded. While sliding, only the release of Down is
                // checked, so no jump can start mid-slide.
                if (!IsJumping)
                {
                    if (!IsSliding)
                    {
                        if (Input.GetKeyDown(KeyCode.UpArrow))
                        {
                            OnJump();
                        }
                        if (Input.GetKeyDown(KeyCode.DownArrow))
                        {
                            OnSlide();
                        }
                    }
                    else
                    {
                        if (Input.GetKeyUp(KeyCode.DownArrow))
                        {
                            OnSlideOff();
                        }
                    }

                }
            }
        }
    }

    //Fisica
    public void FixedUpdate()
    {
        if (IsSpeedOn)
        {
            if (IsNitro)
            {
                // Nitro ignores Speed and pins vertical velocity to zero on every step, so the
                // body travels flat at 20 units per second.
                Rigidbody2D_TheGoatFather.velocity = new Vector2(20f, 0f);
            }
            else
            {
                // Speed grows inside the same assignment. In FixedUpdate, Time.deltaTime is the
                // fixed step, so with a 0.02 step and multiplier 0.5 it gains 0.01 per step.
                // Vertical velocity is kept so gravity and jumps still act.
                Rigidbody2D_TheGoatFather.velocity = new Vector2(Speed = Speed + SpeedMultiplier * Time.deltaTime, Rigidbody2D_TheGoatFather.velocity.y);
            }

        }
        else if (IsDead)
        {
            // Zeroes motion once and hands off to the Stopping tween. IsStopped keeps later steps
            // from restarting it.
            if (!IsStopped)
            {
                Speed = 0f;
                Rigidbody2D_TheGoatFather.velocity = new Vector2(0f, 0f);
                Stopping();
            }

        }
        // A jump spans several steps. The first step after OnJump adds the impulse, and the later
        // steps update the animation and switch gravity once falling.
        if (IsJumping)
        {
            if (JumpRequest)
            {
                Rigidbody2D_TheGoatFather.AddForce(Vector2.up * JumpForce, ForceMode2D.Impulse);
                JumpRequest = false;
            }
            else
            {
                B_Jump.SetActive(false);
                B_Slide.SetActive(false);
                TheAnimator.SetBool("Jump", true);
                TheAnimator.SetFloat("Yvelocity", Rigidbody2D_TheGoatFather.velocity.y);

                // From the first downward step, gravity is set to FallMultiplier as an absolute
                // scale until a landing restores GravityScale.
                if (Rigidbody2D_TheGoatFather.velocity.y < 0)
                {
                    Rigidbody2D_TheGoatFather.gravityScale = FallMultiplier;
                }
            }
        }
    }

    //Computar distancia
    public void SetDistance()
    {
        // The start position is x = -2.8, so the score stays put until x passes 0. For example, x
        // = 12.6 rounds to 13.
        if (gameObject.transform.position.x > 0)
        {
            GameDistanceScore = Mathf.Round(gameObject.transform.position.x);
            InGameScoreText.text = GameDistanceScore.ToString("#,##0");
        }
    }

    //Al activar el power headstart
    public void OnClickHeadStart()
    {
        HeadstartBool = true;
        ButttonHeadstart.SetActive(false);
        // The head-start costs 1000 coins, taken at purchase time rather than when it activates.
        EzDataManager.Instance.MyGlob_COINS -= 1000;
    }

    //Accion del power headstart
    public void HeadstartOn()
    {
        // Invincibility covers the whole head-start plus the 2 seconds WaitHStime adds through
        // UnlockIsInvencible.
        myPlayerColliderScript.ImInvincible = true;
        PoolySpawner_Powers.StopSpawn(true);
        ButttonHeadstart.SetActive(false);
        B_Jump.SetActive(false);
        B_Slide.SetActive(false);
        TheAnimator.SetBool("Nitro", true);
        IsNitro = true;
        HeadstartGO.SetActive(true);
        // The power level sets the duration as 10 plus the level in seconds. For example, level 3
        // gives 13 seconds.
        switch (EzDataManager.Instance.MyGlob_POWER_HEADSTART)
        {
            case 0:
                HeadStartTime = 10f;
                StartCoroutine(WaitHStime());
                break;
            case 1:
                HeadStartTime = 11f;
                StartCoroutine(WaitHStime());
                break;
            case 2:
                HeadStartTime = 12f;
                StartCoroutine(WaitHStime());
                break;
            case 3:
                HeadStartTime = 13f;
                StartCoroutine(WaitHStime());
                break;
            case 4:
                HeadStartTime = 14f;
                StartCoroutine(WaitHStime());
                break;
            case 5:
                HeadStartTime = 15f;
                StartCoroutine(WaitHStime());
                break;
            default:
                break;
        }
    }

    //Al activar nitro
    public void OnNitro()
    {
        // Unlike HeadstartOn, this sets no invincibility, timer or spawner change, so only a call
        // to OnNitroOff ends it.
        B_Jump.SetActive(false);
        B_Slide.SetActive(false);
        TheAnimator.SetBool("Nitro", true);
        IsNitro = true;
    }

    //Al desactivar nitro
    public void OnNitroOff()
    {
        B_Jump.SetActive(true);
        B_Slide.SetActive(true);
        TheAnimator.SetBool("Nitro", false);
        IsNitro = false;
    }

    //Al saltar
    public void OnJump()
    {
        // IsJumping blocks key input in Update until a Ground collision clears it.
        IsJumping = true;
        JumpRequest = true;
        AudioSource_PlayerSound.clip = JumpSound;
        AudioSource_PlayerSound.Play();
        CollDownGO.enabled = false;
        CollUpGO.enabled = true;
    }

    //Al caer al piso - Alternar en condicion
    public void OnCollisionEnter2D(Collision2D collision)
    {
        // A landing always ends the jump; while a head-start is active the buttons stay hidden.
        if (collision.collider.tag == "Ground")
        {
            TheAnimator.SetBool("Jump", false);
            // Undoes the FallMultiplier gravity set during the fall.
            Rigidbody2D_TheGoatFather.gravityScale = GravityScale;
            IsJumping = false;
            AudioSource_PlayerSound.Stop();
            if (!HeadstartBool)
            {
                B_Jump.SetActive(true);
                B_Slide.SetActive(true);
            }
        }
    }

    //Al deslizar
    public void OnSlide()
    {
        B_Jump.SetActive(false);
        IsSliding = true;
        CircleCollider2D.radius = 0.3f;
        CircleCollider2D.offset = new Vector2(0f, 0.3f);
        Dust_PS.SetActive(true);
        TheAnimator.SetBool("Slide", true);
        AudioSource_PlayerSound.clip = SlideSound;
        // Looping keeps the slide sound playing until OnSlideOff stops it and clears the loop
        // flag.
        AudioSource_PlayerSound.loop = true;
        AudioSource_PlayerSound.Play();
        CollDownGO.enabled = true;
        CollUpGO.enabled = false;
    }

    //Al no deslizar
    public void OnSlideOff()
    {
        // ResetPlayer and ResurrectPlayer also call this when no slide is active, which restores
        // the standing collider and shows the jump and slide buttons.
        IsSliding = false;
        CircleCollider2D.radius = 0.6f;
        CircleCollider2D.offset = new Vector2(0f, 0.6f);
        Dust_PS.SetActive(false);
        TheAnimator.SetBool("Slide", false);
        B_Jump.SetActive(true);
        B_Slide.SetActive(true);
        AudioSource_PlayerSound.Stop();
        AudioSource_PlayerSound.loop = false;
        CollDownGO.enabled = false;
        CollUpGO.enabled = true;
    }

    //Game over
    public void OnDie()
    {
        // Setting IsDead makes Update clear IsSpeedOn, so FixedUpdate then zeroes velocity and
        // starts Stopping.
        AudioSource_PlayerSound.Stop();
        Dust_PS.SetActive(true);
        IsDead = true;
        TheAnimator.SetTrigger("Die");
        B_Jump.SetActive(false);
        B_Slide.SetActive(false);
        B_Pause.SetActive(false);
        myHaunterMotorScript.Brake();
        AudioSource_MainSound.Stop();
        CameraMotorScript.PlayerCrash();
        CollDownGO.enabled = false;
        CollUpGO.enabled = false;
    }

    /// <summary>
    /// Slides the body 4 units forward to y = -2 over 1 second. The tween carrying setOnComplete
    /// calls DeadStop when it finishes.
    /// </summary>
    public void Stopping()
    {
        IsStopped = true;
        LeanTween.move(gameObject, new Vector2(gameObject.transform.position.x + 4f, -2f), 1f);
        LeanTween.move(gameObject, new Vector2(gameObject.transform.position.x + 4f, -2f), 1f).setOnComplete(DeadStop);
    }

    /// <summary>
    /// Records where the slide ended in DeadPosX before reporting the death to the menu script.
    /// </summary>
    public void DeadStop()
    {
        Speed = 0f;
        DeadPosX = this.transform.position.x;
        Rigidbody2D_TheGoatFather.velocity = new Vector2(0f, 0f);
        myPlayMenuScript.PlayerIsDead();
        Dust_PS.SetActive(false);
    }

    //Usar para re-setear el player
    public void ResetPlayer()
    {
        IsMoving = false;
        IsDead = false;
        IsNitro = false;
        IsSpeedOn = false;
        JumpRequest = false;
        IsJumping = false;
        IsSliding = false;
        IsStopped = false;
        HeadstartBool = false;
        // A slide, ended by the death or the restart, gives back its body and animation.
        OnSlideOff();
        // The last run's timers and fall gravity end here, so they cannot reach the next run.
        StopAllCoroutines();
        CancelInvoke();
        Rigidbody2D_TheGoatFather.gravityScale = GravityScale;
        AudioSource_PlayerSound.Stop();
        HeadstartGO.SetActive(false);
        Dust_PS.SetActive(false);
        Rigidbody2D_TheGoatFather.velocity = new Vector2(0f, 0f);
        // The fixed start spot. SetDistance ignores negative x, so the score starts at 0.
        gameObject.transform.position = new Vector3(-2.8f, -2f);
        TheAnimator.SetBool("Nitro", false);
        // Plays the Idle state on layer 0 directly, without waiting on triggers or transitions.
        TheAnimator.Play("Idle", 0);
        GameDistanceScore = 0f;
        myPlayerShadow.IsPlayerMoving = false;
        myPlayerColliderScript.ImInvincible = false;
        myPlayerColliderScript.ImDead = false;
        B_Pause.SetActive(false);
    }

    //Re-crear el player - Resurreccion
    public void ResurrectPlayer()
    {
        // Refreshes the gems text from the data manager's current value.
        MenuGemsText.text = EzDataManager.Instance.MyGlob_GEMS.ToString("#,##0");
        IsDead = false;
        IsNitro = false;
        IsSpeedOn = false;
        JumpRequest = false;
        IsJumping = false;
        IsSliding = false;
        IsStopped = false;
        HeadstartBool = false;
        // A slide that the death ended gives back its body and animation.
        OnSlideOff();
        IsMoving = true;
        // Resumes at a fixed 5.5 rather than SpeedToSet, and FixedUpdate resumes growth from
        // there.
        Speed = 5.5f;
        TheAnimator.SetTrigger("Run");
        AudioSource_MainSound.Play();
        B_Jump.SetActive(true);
        B_Slide.SetActive(true);
        HeadstartGO.SetActive(false);
        // Returns to where the death slide stopped, on the ground line at y = -2.
        gameObject.transform.position = new Vector3(DeadPosX, -2f, 0f);
        CollDownGO.enabled = false;
        CollUpGO.enabled = true;
        myPlayerColliderScript.ImInvincible = false;
        myPlayerColliderScript.ImDead = false;
        B_Pause.SetActive(true);
    }

    //Espar la invocacion de iTime y detener el powerheadstart
    public IEnumerator WaitHStime()
    {
        // Waits HeadStartTime seconds of scaled time. StopAllCoroutines in ResetPlayer cancels it
        // if the run ends first.
        yield return new WaitForSeconds(HeadStartTime);
        PoolySpawner_Powers.StartSpawnWithDelay(5f);
        HeadstartGO.SetActive(false);
        // Normal running resumes at 5.4 and keeps growing through SpeedMultiplier.
        Speed = 5.4f;
        B_Jump.SetActive(true);
        B_Slide.SetActive(true);
        TheAnimator.SetBool("Nitro", false);
        IsNitro = false;
        HeadstartBool = false;
        // Invincibility outlasts the nitro by 2 seconds, ended through an Invoke by method name.
        Invoke("UnlockIsInvencible", 2f);
    }

    public void UnlockIsInvencible()
    {
        myPlayerColliderScript.ImInvincible = false;
    }
}
