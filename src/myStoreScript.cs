/*
 * Runs the in-app store: it listens for purchase and restore events while enabled, shows localized
 * prices, and turns owned unlocks into flags such as CompraCoinDoublerBool that other scripts
 * read. If the store is not initialized, Start retries every three seconds through Wait. A
 * completed purchase either hides the product's button and sets its flag, or adds a coin and gem
 * bundle to the saved totals and saves them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Ez.DataManager;
using EasyMobile;
using UnityEngine;
using UnityEngine.UI;

public class myStoreScript : MonoBehaviour
{
	public string[] ArrayProductsNames;
	public Text[] ArrayPricesTextsGO;
	public bool CompraAdsRemoverBool;
	public bool CompraZombieGoatBool;
	public bool CompraBikerBool;
	public bool CompraCeratosaurusBool;
	public bool CompraCoinDoublerBool;
	public GameObject ButtonPremiumGO;
	public GameObject ButtonZombieGO;
	public GameObject ButtonBikerGO;
	public GameObject ButtonCeraGO;
	public GameObject ButtonCoinDGO;
	public int CoinsInt;
	public int CoinsToAdd;
	public int CoinsResultInt;
	public int GemsInt;
	public int GemsToAdd;
	public int GemsResultInt;
	public Text MenuCoinsText;
	public Text MenuGemsText;
	public GameObject InfoPanel_Pan;
	public Text InfoText;

	public void OnEnable()
	{
		// Subscribing in OnEnable and unsubscribing in OnDisable keeps callbacks from reaching a
		// disabled store, and avoids a double subscription when it is enabled again.
		InAppPurchasing.PurchaseCompleted += PurchaseCompleted;
		InAppPurchasing.PurchaseFailed += PurchaseFailed;
		InAppPurchasing.RestoreCompleted += RestoreCompleted;
		InAppPurchasing.RestoreFailed += RestoreFailed;
	}

	public void OnDisable()
	{
		InAppPurchasing.PurchaseCompleted -= PurchaseCompleted;
		InAppPurchasing.PurchaseFailed -= PurchaseFailed;
		InAppPurchasing.RestoreCompleted -= RestoreCompleted;
		InAppPurchasing.RestoreFailed -= RestoreFailed;
	}

	void Start()
	{
		if (InAppPurchasing.IsInitialized())
		{
			Debug.Log("Store initialization success");
			foreach (string productName in ArrayProductsNames)
			{
				// Array.IndexOf finds the first slot with this name, so ArrayPricesTextsGO must
				// line up with ArrayProductsNames and be at least as long. A repeated name writes
				// only its first slot.
				ArrayPricesTextsGO[Array.IndexOf(ArrayProductsNames, productName)].text = InAppPurchasing.GetProductLocalizedData(productName).localizedPriceString;
			}
			Debug.Log("Products Loaded");
			// Owned checks restore only the unlock flags; premium here grants no coins, which come
			// only in PurchaseCompleted.
			if (InAppPurchasing.IsProductOwned("premium_product"))
			{
				ButtonPremiumGO.SetActive(false);
				CompraAdsRemoverBool = true;
				CompraZombieGoatBool = true;
			}
			if (InAppPurchasing.IsProductOwned("zombie_goat_product"))
			{
				ButtonZombieGO.SetActive(false);
				CompraZombieGoatBool = true;
			}
			if (InAppPurchasing.IsProductOwned("biker_product"))
			{
				ButtonBikerGO.SetActive(false);
				CompraBikerBool = true;
			}
			if (InAppPurchasing.IsProductOwned("ceratosaurus_product"))
			{
				ButtonCeraGO.SetActive(false);
				CompraCeratosaurusBool = true;
			}
			if (InAppPurchasing.IsProductOwned("coin_doubler_product"))
			{
				ButtonCoinDGO.SetActive(false);
				CompraCoinDoublerBool = true;
			}
		}
		else
		{
			// There is no retry limit: Wait calls Start again after three seconds until
			// initialization succeeds.
			StartCoroutine(Wait());
		}
	}

	public void Buy_Premium()
	{
		InAppPurchasing.Purchase("premium_product");
	}

	public void Buy_Zombie()
	{
		InAppPurchasing.Purchase("zombie_goat_product");
	}

	public void Buy_Biker()
	{
		InAppPurchasing.Purchase("biker_product");
	}

	public void Buy_Ceratosaurus()
	{
		InAppPurchasing.Purchase("ceratosaurus_product");
	}

	public void Buy_CoinDoubler()
	{
		InAppPurchasing.Purchase("coin_doubler_product");
	}

	public void Buy_20000()
	{
		InAppPurchasing.Purchase("20.000c_product");
	}

	public void Buy_50000()
	{
		InAppPurchasing.Purchase("50.000c_product");
	}

	public void Buy_100000()
	{
		InAppPurchasing.Purchase("100.000c_product");
	}

	public void Buy_250000()
	{
		InAppPurchasing.Purchase("250.000c_product");
	}

	public void Buy_1000000()
	{
		InAppPurchasing.Purchase("1.000.000c_product");
	}

	public void PurchaseCompleted(IAPProduct product)
	{
		// Current totals are read first because AddCoinsGems adds to CoinsInt and GemsInt rather
		// than to the saved values, so calling it without this step would use older amounts.
		CoinsInt = EzDataManager.Instance.MyGlob_COINS;
		GemsInt = EzDataManager.Instance.MyGlob_GEMS;
		switch (product.Name)
		{
			case "premium_product":
				ButtonPremiumGO.SetActive(false);
				CompraAdsRemoverBool = true;
				CompraZombieGoatBool = true;
				// Premium also grants the same bundle as the 20,000 coin pack: 20000 coins and 5
				// gems.
				CoinsToAdd = 20000;
				GemsToAdd = 5;
				AddCoinsGems();
				break;
			case "zombie_goat_product":
				ButtonZombieGO.SetActive(false);
				CompraZombieGoatBool = true;
				break;
			case "biker_product":
				ButtonBikerGO.SetActive(false);
				CompraBikerBool = true;
				break;
			case "ceratosaurus_product":
				ButtonCeraGO.SetActive(false);
				CompraCeratosaurusBool = true;
				break;
			case "coin_doubler_product":
				ButtonCoinDGO.SetActive(false);
				CompraCoinDoublerBool = true;
				break;
			case "20.000c_product":
				CoinsToAdd = 20000;
				GemsToAdd = 5;
				AddCoinsGems();
				break;
			case "50.000c_product":
				CoinsToAdd = 50000;
				GemsToAdd = 20;
				AddCoinsGems();
				break;
			case "100.000c_product":
				CoinsToAdd = 100000;
				GemsToAdd = 50;
				AddCoinsGems();
				break;
			case "250.000c_product":
				CoinsToAdd = 250000;
				GemsToAdd = 150;
				AddCoinsGems();
				break;
			case "1.000.000c_product":
				CoinsToAdd = 1000000;
				GemsToAdd = 500;
				AddCoinsGems();
				break;
			default:
				break;
		}
	}

	public void PurchaseFailed(IAPProduct Product)
	{
	}

	public void AddCoinsGems()
	{
		// With 1,200 coins saved, the 50,000 pack stores 51,200 coins and adds 20 gems.
		CoinsResultInt = CoinsInt + CoinsToAdd;
		EzDataManager.Instance.MyGlob_COINS = CoinsResultInt;
		GemsResultInt = GemsInt + GemsToAdd;
		EzDataManager.Instance.MyGlob_GEMS = GemsResultInt;
		// Menu texts show the plain number, without the #,##0 grouping used during play.
		MenuCoinsText.text = CoinsResultInt.ToString();
		MenuGemsText.text = GemsResultInt.ToString();
		EzDataManager.SaveAllToPlayerPrefs();
	}

	public IEnumerator Wait()
	{
        Debug.Log("Store initialization fail");
		yield return new WaitForSeconds(3f);

        Start();
	}

	public void OnClickRestore()
	{
		InAppPurchasing.RestorePurchases();
	}

	public void RestoreCompleted()
	{
		// Both restore outcomes open the info panel with a message.
		InfoPanel_Pan.SetActive(true);
		InfoText.text = "purchases restored successfully";
	}

	public void RestoreFailed()
	{
		InfoPanel_Pan.SetActive(true);
		InfoText.text = "purchases restore failed";
	}
}
