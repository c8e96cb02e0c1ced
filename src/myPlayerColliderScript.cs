/*
 * Handles what the player touches: coins and gems add to the counts, three powers switch on
 * effects for a timed span, and obstacles kill the player unless invincible. ImInvincible is
 * shared by the pickups, the obstacle check and the power timers, and a shield or boost keeps it
 * on. Each power pickup sets MyPowerLevel and MyPowerString, then SetPowerTime starts
 * WaitPowerTime, which reads those two fields at once. Death and nitro calls go to
 * myPlayerMotorScript, and OnReset clears the run.
 */
using Ez.Pooly;

using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class myPlayerColliderScript : MonoBehaviour
{
	public int GameCoinScoreV2;
	public Text MenuCoinsText;
	public Text MenuGemsText;
	public GameObject CollidedGO;
	public AudioSource CoinAS;
	public AudioSource GemAS;
	public AudioSource ShieldAS;
	public AudioSource BoostAS;
	public AudioSource CoinMagnetAS;
	public GameObject CoinPS;
	public GameObject GemPS;
	public GameObject ShieldPS;
	public GameObject BoostPS;
	public GameObject CoinMagnetPS;
    public bool ImInvincible = false;
    public bool ImDead = false;
	public GameObject ShieldGO;
	public GameObject BoostGO;
	public GameObject CoinMagnetGO;
	public int MyPowerLevel;
	public float MyPowerDurationTime;
	public string MyPowerString = string.Empty;
	/// <summary>
	/// Counts pickups per power name, so a timer can tell whether a newer pickup of the same power
	/// came after it. The counts are never reset, since they only need to change with each pickup.
	/// </summary>
	private readonly Dictionary<string, int> PowerPickups = new Dictionary<string, int>();
	public myPlayerMotorScript myPlayerMotorScript;
	public myStoreScript myStoreScript;

	public void OnTriggerEnter2D(Collider2D collider)
	{
		CollidedGO = collider.gameObject;
        string colliderTag = collider.tag;
		switch (colliderTag)
		{
        case "Coin":
            CoinAS.Play();
            // The coin's particle effect comes from the pool at the coin's position, while the gem
            // and power effects are instantiated at their prefabs' own positions.
            Pooly.Spawn(CoinPS.transform, CollidedGO.transform.position, new Vector3(0f, 0f));
            CollidedGO.SetActive(false);
            
			// A coin doubler bought in the store makes each coin worth 2 instead of 1.
			if(myStoreScript.CompraCoinDoublerBool){
				GameCoinScoreV2 = GameCoinScoreV2 + 2;
				MenuCoinsText.text = GameCoinScoreV2.ToString("#,##0");
			}else{
				GameCoinScoreV2 = GameCoinScoreV2 + 1;
				MenuCoinsText.text = GameCoinScoreV2.ToString("#,##0");
			}
            break;
		case "Gem":
			GemAS.Play();
			Instantiate(GemPS);
			Destroy(CollidedGO, 0f);
			// The saved gem total rises at once, but nothing here writes it to PlayerPrefs.
			Ez.DataManager.EzDataManager.Instance.MyGlob_GEMS = Ez.DataManager.EzDataManager.Instance.MyGlob_GEMS + 1;
			MenuGemsText.text = Ez.DataManager.EzDataManager.Instance.MyGlob_GEMS.ToString("#,##0");
			break;
        case "Power_Shield":
            ShieldAS.Play();
            Instantiate(ShieldPS);
            CollidedGO.SetActive(false);
            // Shield and boost both make the player invincible; the magnet does not.
            ImInvincible = true;
            ShieldGO.SetActive(true);
            MyPowerLevel = Ez.DataManager.EzDataManager.Instance.MyGlob_POWER_SHIELD;
            MyPowerString = "shield";
            SetPowerTime();
			break;
        case "Power_Boost":
            BoostAS.Play();
            Instantiate(BoostPS);
            CollidedGO.SetActive(false);
            ImInvincible = true;
            BoostGO.SetActive(true);
            MyPowerLevel = Ez.DataManager.EzDataManager.Instance.MyGlob_POWER_BOOST;
            MyPowerString = "boost";
			this.myPlayerMotorScript.OnNitro();
            SetPowerTime();
			break;
        case "Power_Magnet":
            CoinMagnetAS.Play();
            Instantiate(CoinMagnetPS);
            CollidedGO.SetActive(false);
            // The magnet clears invincibility, unless a shield or a boost is still on.
            ImInvincible = ShieldGO.activeSelf || BoostGO.activeSelf;
            CoinMagnetGO.SetActive(true);
            MyPowerLevel = Ez.DataManager.EzDataManager.Instance.MyGlob_POWER_COINMAGNET;
            MyPowerString = "magnet";
            SetPowerTime();
			break;
        case "Obstaculos":
            if (ImDead)
            {
                // NADA SI SE MUERE
            }
            else
            {   
                // SI NO ES INVENCIBLE Y NO ESTA MUERTO          
                if (!ImInvincible)
                {
                    // Death stops every power's sound and visual, but the power timers keep
                    // running.
                    ImDead = true;
                    ShieldAS.Stop();
                    BoostAS.Stop();
                    CoinMagnetAS.Stop();
                    BoostGO.SetActive(false);
                    ShieldGO.SetActive(false);
                    CoinMagnetGO.SetActive(false);
                    myPlayerMotorScript.OnDie();
                    
                }
            }
			break;
		}
	}

	public void SetPowerTime()
	{
		// The level, from 0 to 5, gives a duration of the level plus 7 seconds, so level 3 lasts
		// 10. Any other level starts no timer, and the power stays on until something else turns
		// it off.
		switch (MyPowerLevel)
		{
		case 0:
			MyPowerDurationTime = 7f;
			StartCoroutine(WaitPowerTime());
			break;
		case 1:
			MyPowerDurationTime = 8f;
			StartCoroutine(WaitPowerTime());
			break;
		case 2:
			MyPowerDurationTime = 9f;
			StartCoroutine(WaitPowerTime());
			break;
		case 3:
			MyPowerDurationTime = 10f;
			StartCoroutine(WaitPowerTime());
			break;
		case 4:
			MyPowerDurationTime = 11f;
			StartCoroutine(WaitPowerTime());
			break;
		case 5:
			MyPowerDurationTime = 12f;
			StartCoroutine(WaitPowerTime());
			break;
		}
	}

    public IEnumerator WaitPowerTime()
    {
        // The power is read when the timer starts, so a newer pickup cannot change which power this
        // timer switches off; a newer pickup of the same power renews it, and only its timer ends it.
        string power = this.MyPowerString;
        int pickup = PowerPickups[power] = (PowerPickups.TryGetValue(power, out int before) ? before : 0) + 1;
        yield return new WaitForSeconds(this.MyPowerDurationTime);
        // A shield taken at 0 s (count 1) and again at 5 s (count 2) is not ended at 7 s, since 2
        // differs from 1; the second timer ends it at 12 s.
        if (PowerPickups[power] != pickup) { yield break; }
        switch (power)
        {
            case "shield":
                this.ShieldGO.SetActive(false);
                StartCoroutine(WaitExtra());
                break;
            case "boost":
                this.BoostGO.SetActive(false);
				this.BoostAS.Stop();
				// Boost also has nitro switched off on the motor, matching OnNitro at pickup.
				this.myPlayerMotorScript.OnNitroOff();
                StartCoroutine(WaitExtra());
                break;
            case "magnet":
                this.CoinMagnetGO.SetActive(false);
                this.CoinMagnetAS.Stop();
                StartCoroutine(WaitExtra());
                break;
        }
    }

    /// <summary>
    /// Invincibility lasts 2 seconds after the power ends, unless a shield or a boost is still on.
    /// This also runs after a magnet ends.
    /// </summary>
    public IEnumerator WaitExtra(){
        yield return new WaitForSeconds(2f);
        this.ImInvincible = this.ShieldGO.activeSelf || this.BoostGO.activeSelf;
    }

    public void OnResurect()
    {
        // Resurrection clears both flags but does not bring back any power.
        this.ImInvincible = false;
        this.ImDead = false;
    }

	/// <summary>
	/// Resets the run state and stops the power timers.
	/// </summary>
	public void OnReset()
	{
		StopAllCoroutines();
		this.ImInvincible = false;
		this.ImDead = false;
		ShieldAS.Stop();
		BoostAS.Stop();
		CoinMagnetAS.Stop();
		BoostGO.SetActive(false);
		ShieldGO.SetActive(false);
		CoinMagnetGO.SetActive(false);
		// MenuCoinsText keeps its last value until the next coin.
		GameCoinScoreV2 = 0;
	}
}
