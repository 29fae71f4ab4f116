/*
 * Runs an in-game shop screen with three tabs (props, gold and diamonds) and a confirm-dialog
 * purchase flow. The tab handlers show one panel, hide the other two, replay that panel's scale
 * tween and record the open tab in GlobalVariable.sg_Currentbutton, so pressing the open tab again
 * does nothing. Item handlers such as GoldOne or DiamondTwo store a purchase code in CurrentType
 * and open the dialog, and ConfirmBuyButton reads that code later, so an item handler must run
 * first. Diamond-priced items spend the shared GlobalVariable balances and save them to
 * PlayerPrefs. Diamond packs start a JavaHelper purchase whose codes match the ones OnBuySuccess
 * handles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MallButton : MonoBehaviour
{
	private void Start()
	{
		// Marks the props tab as open, so a first PropsButton press returns early. The labels show
		// the global balances as they are when the scene loads.
		GlobalVariable.sg_Currentbutton = 1;
		this.m_GoldLabel.GetComponent<UILabel>().text = GlobalVariable.sg_GoldNum.ToString();
		this.m_DiamondLabel.GetComponent<UILabel>().text = GlobalVariable.sg_DiamondNum.ToString();
	}

	public void PropsButton()
	{
		if (GlobalVariable.sg_Currentbutton == 1)
		{
			return;
		}
		GlobalVariable.sg_Currentbutton = 1;
		this.m_PropsUI.SetActive(true);
		this.m_GoldUI.SetActive(false);
		this.m_DiamondUI.SetActive(false);
		// Reset comes before Play so the tween restarts from its first frame each time the tab
		// opens, not from wherever a previous play stopped.
		TweenScale tweenScale = this.m_PropsUI.transform.GetComponent("TweenScale") as TweenScale;
		tweenScale.Reset();
		tweenScale.Play(true);
		this.m_sPropsBag.enabled = true;
		// yidongBtn sits at x = -140 for props, -20 for gold and 90 for diamonds, so its x
		// position follows the selected tab.
		this.yidongBtn.transform.localPosition = new Vector3(-140f, 245f, 0f);
		// Only the selected tab's icon is set to white here; this handler leaves the other icons'
		// colors unchanged.
		this.m_sPropsIcon.color = new Color(1f, 1f, 1f);
		this.m_sGoldBag.enabled = false;
		this.m_sDiamondBag.enabled = false;
	}

	public void GoldButton()
	{
		if (GlobalVariable.sg_Currentbutton == 2)
		{
			return;
		}
		GlobalVariable.sg_Currentbutton = 2;
		this.m_GoldUI.SetActive(true);
		// The gold and diamond panels are placed at (0, 10, -1) each time they open. PropsButton
		// does not reposition its panel.
		this.m_GoldUI.transform.localPosition = new Vector3(0f, 10f, -1f);
		this.m_PropsUI.SetActive(false);
		this.m_DiamondUI.SetActive(false);
		TweenScale tweenScale = this.m_GoldUI.transform.GetComponent("TweenScale") as TweenScale;
		tweenScale.Reset();
		tweenScale.Play(true);
		this.m_sPropsBag.enabled = false;
		this.m_sGoldBag.enabled = true;
		this.m_sGoldIcon.color = new Color(1f, 1f, 1f);
		this.m_sDiamondBag.enabled = false;
		this.yidongBtn.transform.localPosition = new Vector3(-20f, 245f, 0f);
	}

	/// <summary>
	/// ConfirmBuyButton also calls this handler to move the player to the diamond tab after an
	/// insufficient-balance prompt.
	/// </summary>
	private void DiamondButton()
	{
		if (GlobalVariable.sg_Currentbutton == 3)
		{
			return;
		}
		GlobalVariable.sg_Currentbutton = 3;
		this.m_PropsUI.SetActive(false);
		this.m_GoldUI.SetActive(false);
		this.m_DiamondUI.transform.localPosition = new Vector3(0f, 10f, -1f);
		this.m_DiamondUI.SetActive(true);
		TweenScale tweenScale = this.m_DiamondUI.transform.GetComponent("TweenScale") as TweenScale;
		tweenScale.Reset();
		tweenScale.Play(true);
		this.m_sPropsBag.enabled = false;
		this.m_sGoldBag.enabled = false;
		this.yidongBtn.transform.localPosition = new Vector3(90f, 245f, 0f);
		this.m_sDiamondBag.enabled = true;
		this.m_sDiamondIcon.color = new Color(1f, 1f, 1f);
	}

	/// <summary>
	/// CurrentType picks the purchase. Codes 1, 2, 12 and 13 add challenges and codes 3 to 6 add
	/// gold, each paid from the diamond balance. Codes 7 to 11 deal with diamond packs, and code 0
	/// or an unknown code falls to default and returns.
	/// </summary>
	private void ConfirmBuyButton()
	{
		switch (this.CurrentType)
		{
		case 1:
			this.SuccessP.GetComponent<BoxCollider>().enabled = true;
			// Two-step short-balance handling: the first confirm shows m_LackGold and hides the
			// dialog. A confirm while m_LackGold is already active closes the overlays and opens
			// the diamond tab. The same pattern repeats in each diamond-priced case.
			if (GlobalVariable.sg_DiamondNum < this.m_iChallenges1)
			{
				if (!this.m_LackGold.activeSelf)
				{
					this.m_LackGold.SetActive(true);
					this.m_BuyUI.SetActive(false);
					return;
				}
				this.m_LackGold.SetActive(false);
				this.m_Buy1.SetActive(false);
				this.m_Barrier.SetActive(false);
				this.DiamondButton();
				return;
			}
			else
			{
				// Example: with 8 diamonds and m_iChallenges1 = 5, the check 8 < 5 fails, so
				// challenges rise by 3 and diamonds drop to 3. Both values are then written to
				// PlayerPrefs.
				GlobalVariable.sg_ChallengeNum += 3;
				GlobalVariable.sg_DiamondNum -= this.m_iChallenges1;
				this.m_DiamondLabel.GetComponent<UILabel>().text = GlobalVariable.sg_DiamondNum.ToString();
				this.m_BuyUI.SetActive(false);
				this.m_IsSuccess = true;
				this.SuccessP.SetActive(true);
				this.m_BuySuccessUI.SetActive(true);
				// These PlayerPrefs keys hold the balances between sessions. Save writes them to
				// storage right away, not only when the application quits.
				PlayerPrefs.SetInt("challengeNum", GlobalVariable.sg_ChallengeNum);
				PlayerPrefs.SetInt("diamondNum", GlobalVariable.sg_DiamondNum);
				PlayerPrefs.Save();
				Umeng.GA.Buy("1007", 3, 5.0);
				return;
			}
		// Same flow as case 1, with m_iChallenges2 = 10 diamonds buying 6 challenges.
		case 2:
			this.SuccessP.GetComponent<BoxCollider>().enabled = true;
			if (GlobalVariable.sg_DiamondNum < this.m_iChallenges2)
			{
				if (!this.m_LackGold.activeSelf)
				{
					this.m_LackGold.SetActive(true);
					this.m_BuyUI.SetActive(false);
					return;
				}
				this.m_LackGold.SetActive(false);
				this.m_Buy1.SetActive(false);
				this.m_Barrier.SetActive(false);
				this.DiamondButton();
				return;
			}
			else
			{
				GlobalVariable.sg_ChallengeNum += 6;
				GlobalVariable.sg_DiamondNum -= this.m_iChallenges2;
				this.m_DiamondLabel.GetComponent<UILabel>().text = GlobalVariable.sg_DiamondNum.ToString();
				this.m_BuyUI.SetActive(false);
				this.m_IsSuccess = true;
				this.SuccessP.SetActive(true);
				this.m_BuySuccessUI.SetActive(true);
				PlayerPrefs.SetInt("challengeNum", GlobalVariable.sg_ChallengeNum);
				PlayerPrefs.SetInt("diamondNum", GlobalVariable.sg_DiamondNum);
				PlayerPrefs.Save();
				Umeng.GA.Buy("1007", 6, 10.0);
				return;
			}
		case 3:
			this.SuccessP.GetComponent<BoxCollider>().enabled = true;
			if (GlobalVariable.sg_DiamondNum < this.m_iGoldPackage1)
			{
				if (!this.m_LackGold.activeSelf)
				{
					this.m_LackGold.SetActive(true);
					this.m_BuyUI.SetActive(false);
					return;
				}
				this.m_LackGold.SetActive(false);
				this.m_Buy1.SetActive(false);
				this.m_Barrier.SetActive(false);
				this.DiamondButton();
				return;
			}
			else
			{
				// When gold exceeds 9,999,999 the purchase stops here. For example, at 10,000,000
				// gold no diamonds are spent and the dialog stays open.
				if (GlobalVariable.sg_GoldNum > 9999999)
				{
					return;
				}
				// Example: 20 diamonds and 500 gold become 15 diamonds and 1,500 gold, with
				// m_iGoldPackage1 = 5.
				GlobalVariable.sg_GoldNum += 1000;
				GlobalVariable.sg_DiamondNum -= this.m_iGoldPackage1;
				this.m_GoldLabel.GetComponent<UILabel>().text = GlobalVariable.sg_GoldNum.ToString();
				this.m_DiamondLabel.GetComponent<UILabel>().text = GlobalVariable.sg_DiamondNum.ToString();
				this.m_BuyUI.SetActive(false);
				this.m_IsSuccess = true;
				// The gold cases show only the success panel. The challenge cases also activate
				// SuccessP.
				this.m_BuySuccessUI.SetActive(true);
				PlayerPrefs.SetInt("goldNum", GlobalVariable.sg_GoldNum);
				PlayerPrefs.SetInt("diamondNum", GlobalVariable.sg_DiamondNum);
				PlayerPrefs.Save();
				JavaHelper.buy("1008", 1000, 5);
				Umeng.GA.Buy("1008", 1000, 5.0);
				return;
			}
		// Case 4 follows case 3 with a price of 10 diamonds for 2,000 gold, and case 5 uses 20
		// diamonds for 4,000 gold.
		case 4:
			this.SuccessP.GetComponent<BoxCollider>().enabled = true;
			if (GlobalVariable.sg_DiamondNum < this.m_iGoldPackage2)
			{
				if (!this.m_LackGold.activeSelf)
				{
					this.m_LackGold.SetActive(true);
					this.m_BuyUI.SetActive(false);
					return;
				}
				this.m_LackGold.SetActive(false);
				this.m_Buy1.SetActive(false);
				this.m_Barrier.SetActive(false);
				this.DiamondButton();
				return;
			}
			else
			{
				if (GlobalVariable.sg_GoldNum > 9999999)
				{
					return;
				}
				GlobalVariable.sg_GoldNum += 2000;
				GlobalVariable.sg_DiamondNum -= this.m_iGoldPackage2;
				this.m_GoldLabel.GetComponent<UILabel>().text = GlobalVariable.sg_GoldNum.ToString();
				this.m_DiamondLabel.GetComponent<UILabel>().text = GlobalVariable.sg_DiamondNum.ToString();
				this.m_BuyUI.SetActive(false);
				this.m_IsSuccess = true;
				this.m_BuySuccessUI.SetActive(true);
				PlayerPrefs.SetInt("goldNum", GlobalVariable.sg_GoldNum);
				PlayerPrefs.SetInt("diamondNum", GlobalVariable.sg_DiamondNum);
				PlayerPrefs.Save();
				Umeng.GA.Buy("1008", 2000, 10.0);
				return;
			}
		case 5:
			this.SuccessP.GetComponent<BoxCollider>().enabled = true;
			if (GlobalVariable.sg_DiamondNum < this.m_iGoldPackage3)
			{
				if (!this.m_LackGold.activeSelf)
				{
					this.m_LackGold.SetActive(true);
					this.m_BuyUI.SetActive(false);
					return;
				}
				this.m_LackGold.SetActive(false);
				this.m_Buy1.SetActive(false);
				this.m_Barrier.SetActive(false);
				this.DiamondButton();
				return;
			}
			else
			{
				if (GlobalVariable.sg_GoldNum > 9999999)
				{
					return;
				}
				GlobalVariable.sg_GoldNum += 4000;
				GlobalVariable.sg_DiamondNum -= this.m_iGoldPackage3;
				this.m_GoldLabel.GetComponent<UILabel>().text = GlobalVariable.sg_GoldNum.ToString();
				this.m_DiamondLabel.GetComponent<UILabel>().text = GlobalVariable.sg_DiamondNum.ToString();
				this.m_BuyUI.SetActive(false);
				this.m_IsSuccess = true;
				this.m_BuySuccessUI.SetActive(true);
				PlayerPrefs.SetInt("goldNum", GlobalVariable.sg_GoldNum);
				PlayerPrefs.SetInt("diamondNum", GlobalVariable.sg_DiamondNum);
				PlayerPrefs.Save();
				Umeng.GA.Buy("1008", 4000, 20.0);
				return;
			}
		// Case 6 charges m_iGoldPackage5 (50 diamonds) for 10,000 gold, with the same gold cap as
		// the other gold packs.
		case 6:
			this.SuccessP.GetComponent<BoxCollider>().enabled = true;
			if (GlobalVariable.sg_DiamondNum < this.m_iGoldPackage5)
			{
				if (!this.m_LackGold.activeSelf)
				{
					this.m_LackGold.SetActive(true);
					this.m_BuyUI.SetActive(false);
					return;
				}
				this.m_LackGold.SetActive(false);
				this.m_Buy1.SetActive(false);
				this.m_Barrier.SetActive(false);
				this.DiamondButton();
				return;
			}
			else
			{
				if (GlobalVariable.sg_GoldNum > 9999999)
				{
					return;
				}
				GlobalVariable.sg_GoldNum += 10000;
				GlobalVariable.sg_DiamondNum -= this.m_iGoldPackage5;
				this.m_GoldLabel.GetComponent<UILabel>().text = GlobalVariable.sg_GoldNum.ToString();
				this.m_DiamondLabel.GetComponent<UILabel>().text = GlobalVariable.sg_DiamondNum.ToString();
				this.m_BuyUI.SetActive(false);
				this.m_IsSuccess = true;
				this.m_BuySuccessUI.SetActive(true);
				PlayerPrefs.SetInt("goldNum", GlobalVariable.sg_GoldNum);
				PlayerPrefs.SetInt("diamondNum", GlobalVariable.sg_DiamondNum);
				PlayerPrefs.Save();
				JavaHelper.buy("1008", 10000, 50);
				Umeng.GA.Buy("1008", 10000, 50.0);
				return;
			}
		// The diamond-pack cases branch on m_LackGold's state instead of a balance. Both branches
		// end with the dialog hidden.
		case 7:
			if (this.m_LackGold.activeSelf)
			{
				this.m_LackGold.SetActive(true);
				this.m_BuyUI.SetActive(false);
			}
			else
			{
				this.buyDiamondNum = 5;
				this.m_LackGold.SetActive(false);
				this.m_Buy1.SetActive(false);
				this.m_Barrier.SetActive(false);
				// This call only starts an external purchase with code "001" and the object name
				// "MallUI". Diamonds are added in OnBuySuccess, which gives 5 for "001", the same
				// as buyDiamondNum here.
				JavaHelper.PurchaseByAction("001", "MallUI");
			}
			this.m_BuyUI.SetActive(false);
			return;
		case 8:
			if (this.m_LackGold.activeSelf)
			{
				// Cases 8 to 11 clear isConfirmUpLevel in both branches. CancelBuyButton and
				// GetBuyDiamondData set it back to true.
				GlobalVariable.isConfirmUpLevel = false;
				this.m_LackGold.SetActive(true);
				this.m_BuyUI.SetActive(false);
			}
			else
			{
				GlobalVariable.isConfirmUpLevel = false;
				this.buyDiamondNum = 11;
				this.m_LackGold.SetActive(false);
				this.m_Buy1.SetActive(false);
				this.m_Barrier.SetActive(false);
				JavaHelper.PurchaseByAction("002", "MallUI");
			}
			this.m_BuyUI.SetActive(false);
			return;
		case 9:
			if (this.m_LackGold.activeSelf)
			{
				GlobalVariable.isConfirmUpLevel = false;
				this.m_LackGold.SetActive(true);
				this.m_BuyUI.SetActive(false);
			}
			else
			{
				GlobalVariable.isConfirmUpLevel = false;
				this.buyDiamondNum = 28;
				this.m_LackGold.SetActive(false);
				this.m_Buy1.SetActive(false);
				this.m_Barrier.SetActive(false);
				JavaHelper.PurchaseByAction("003", "MallUI");
			}
			this.m_BuyUI.SetActive(false);
			return;
		case 10:
			if (this.m_LackGold.activeSelf)
			{
				GlobalVariable.isConfirmUpLevel = false;
				this.m_LackGold.SetActive(true);
				this.m_BuyUI.SetActive(false);
			}
			else
			{
				GlobalVariable.isConfirmUpLevel = false;
				this.buyDiamondNum = 60;
				this.m_LackGold.SetActive(false);
				this.m_Buy1.SetActive(false);
				this.m_Barrier.SetActive(false);
				JavaHelper.PurchaseByAction("004", "MallUI");
			}
			this.m_BuyUI.SetActive(false);
			return;
		case 11:
			if (this.m_LackGold.activeSelf)
			{
				GlobalVariable.isConfirmUpLevel = false;
				this.m_LackGold.SetActive(true);
				this.m_BuyUI.SetActive(false);
			}
			else
			{
				GlobalVariable.isConfirmUpLevel = false;
				this.buyDiamondNum = 666;
				this.m_LackGold.SetActive(false);
				this.m_Buy1.SetActive(false);
				this.m_Barrier.SetActive(false);
			}
			this.m_BuyUI.SetActive(false);
			return;
		// Example: with 25 diamonds and m_iChallenges3 = 20, the player ends with 5 diamonds and
		// 12 more challenges.
		case 12:
			this.SuccessP.GetComponent<BoxCollider>().enabled = true;
			if (GlobalVariable.sg_DiamondNum < this.m_iChallenges3)
			{
				if (!this.m_LackGold.activeSelf)
				{
					this.m_LackGold.SetActive(true);
					this.m_BuyUI.SetActive(false);
					return;
				}
				this.m_LackGold.SetActive(false);
				this.m_Buy1.SetActive(false);
				this.m_Barrier.SetActive(false);
				this.DiamondButton();
				return;
			}
			else
			{
				GlobalVariable.sg_ChallengeNum += 12;
				GlobalVariable.sg_DiamondNum -= this.m_iChallenges3;
				this.m_DiamondLabel.GetComponent<UILabel>().text = GlobalVariable.sg_DiamondNum.ToString();
				this.m_BuyUI.SetActive(false);
				this.m_IsSuccess = true;
				this.SuccessP.SetActive(true);
				this.m_BuySuccessUI.SetActive(true);
				PlayerPrefs.SetInt("challengeNum", GlobalVariable.sg_ChallengeNum);
				PlayerPrefs.SetInt("diamondNum", GlobalVariable.sg_DiamondNum);
				PlayerPrefs.Save();
				Umeng.GA.Buy("1007", 12, 20.0);
				return;
			}
		// Case 13 charges m_iChallenges4 (50 diamonds) for 30 challenges.
		case 13:
			this.SuccessP.GetComponent<BoxCollider>().enabled = true;
			if (GlobalVariable.sg_DiamondNum < this.m_iChallenges4)
			{
				if (!this.m_LackGold.activeSelf)
				{
					this.m_LackGold.SetActive(true);
					this.m_BuyUI.SetActive(false);
					return;
				}
				this.m_LackGold.SetActive(false);
				this.m_Buy1.SetActive(false);
				this.m_Barrier.SetActive(false);
				this.DiamondButton();
				return;
			}
			else
			{
				GlobalVariable.sg_ChallengeNum += 30;
				GlobalVariable.sg_DiamondNum -= this.m_iChallenges4;
				this.m_DiamondLabel.GetComponent<UILabel>().text = GlobalVariable.sg_DiamondNum.ToString();
				this.m_BuyUI.SetActive(false);
				this.m_IsSuccess = true;
				this.SuccessP.SetActive(true);
				this.m_BuySuccessUI.SetActive(true);
				PlayerPrefs.SetInt("challengeNum", GlobalVariable.sg_ChallengeNum);
				PlayerPrefs.SetInt("diamondNum", GlobalVariable.sg_DiamondNum);
				PlayerPrefs.Save();
				JavaHelper.buy("1007", 30, 50);
				Umeng.GA.Buy("1007", 30, 50.0);
				return;
			}
		case 14:
			this.SuccessP.GetComponent<BoxCollider>().enabled = true;
			if (GlobalVariable.sg_DiamondNum >= this.m_iChallenges5)
			{
				return;
			}
			if (!this.m_LackGold.activeSelf)
			{
				this.m_LackGold.SetActive(true);
				this.m_BuyUI.SetActive(false);
				return;
			}
			this.m_LackGold.SetActive(false);
			this.m_Buy1.SetActive(false);
			this.m_Barrier.SetActive(false);
			this.DiamondButton();
			return;
		case 15:
			this.SuccessP.GetComponent<BoxCollider>().enabled = true;
			if (GlobalVariable.sg_DiamondNum < this.m_iGoldPackage6)
			{
				if (!this.m_LackGold.activeSelf)
				{
					this.m_LackGold.SetActive(true);
					this.m_BuyUI.SetActive(false);
					return;
				}
				this.m_LackGold.SetActive(false);
				this.m_Buy1.SetActive(false);
				this.m_Barrier.SetActive(false);
				this.DiamondButton();
				return;
			}
			break;
		default:
			return;
		}
	}

	/// <summary>
	/// Downloads url with WWW and parses the reply as a MiniJSON object. A network error, a result
	/// of -1 or a result of 0 hides the loading marker and sets isConfirmUpLevel back to true. A
	/// result of -1 also loads scene "002", and 0 also closes the dialog.
	/// </summary>
	private IEnumerator GetBuyDiamondData(string url)
	{
		WWW www = new WWW(url);
		yield return www;
		if (www.error != null)
		{
			this.confirmBtnLoding.SetActive(false);
			GlobalVariable.isConfirmUpLevel = true;
			base.StopCoroutine("GetBuyDiamondData");
		}
		else
		{
			Dictionary<string, object> response = MiniJSON.Json.Deserialize(www.text) as Dictionary<string, object>;
			// The result checks are separate ifs, so "result" is converted again for each one. A
			// reply without a "result" key throws KeyNotFoundException from the dictionary
			// indexer.
			if (Convert.ToInt32(response["result"]) == -1)
			{
				this.confirmBtnLoding.SetActive(false);
				GlobalVariable.isConfirmUpLevel = true;
				Application.LoadLevel("002");
			}
			if (Convert.ToInt32(response["result"]) == 0)
			{
				this.confirmBtnLoding.SetActive(false);
				GlobalVariable.isConfirmUpLevel = true;
				this.m_BuyUI.SetActive(false);
			}
			if (Convert.ToInt32(response["result"]) == 1)
			{
				GlobalVariable.isConfirmUpLevel = true;
				// On result 1 the server's "diamond" value replaces the local balance instead of
				// adding to it. This path does not write it to PlayerPrefs.
				GlobalVariable.sg_DiamondNum = Convert.ToInt32(response["diamond"]);
				this.m_DiamondLabel.GetComponent<UILabel>().text = GlobalVariable.sg_DiamondNum.ToString();
				GlobalVariable.isConfirmUpLevel = true;
				this.confirmBtnLoding.SetActive(false);
			}
		}
		yield break;
	}

	/// <summary>
	/// Undoes everything the item handlers and ConfirmBuyButton may have opened. It hides the
	/// loading marker, sets isConfirmUpLevel to true, turns off SuccessP's collider and hides all
	/// overlays, so it works from any dialog state.
	/// </summary>
	private void CancelBuyButton()
	{
		if (this.confirmBtnLoding.activeSelf)
		{
			this.confirmBtnLoding.SetActive(false);
		}
		if (!GlobalVariable.isConfirmUpLevel)
		{
			GlobalVariable.isConfirmUpLevel = true;
		}
		this.SuccessP.GetComponent<BoxCollider>().enabled = false;
		this.m_Barrier.SetActive(false);
		this.m_BuyUI.SetActive(false);
		this.m_LackGold.SetActive(false);
		this.m_Buy1.SetActive(false);
	}

	/// <summary>
	/// Acts only after a purchase set m_IsSuccess. Clearing the flag makes a second call do
	/// nothing.
	/// </summary>
	private void SuccessReturn()
	{
		if (this.m_IsSuccess)
		{
			this.SuccessP.GetComponent<BoxCollider>().enabled = false;
			this.m_Barrier.SetActive(false);
			this.m_Buy1.SetActive(false);
			this.m_IsSuccess = false;
			this.m_BuySuccessUI.SetActive(false);
		}
	}

	/// <summary>
	/// Closes the buyPowerFailed panel along with the shared overlays. It does not reset
	/// m_IsSuccess or CurrentType.
	/// </summary>
	private void FailedReturn()
	{
		this.SuccessP.GetComponent<BoxCollider>().enabled = false;
		this.m_Barrier.SetActive(false);
		this.m_Buy1.SetActive(false);
		this.buyPowerFailed.SetActive(false);
	}

	/// <summary>
	/// Each item handler sets one CurrentType code and shows m_Barrier, the dialog and m_Buy1.
	/// Challenge sets 1, ChallengeFull 2, Challenge_1 12, Challenge_2 13, Challenge_3 14, GoldOne
	/// to GoldFour 3 to 6, GoldFive 15 and DiamondOne to DiamondFive 7 to 11.
	/// </summary>
	private void Challenge()
	{
		this.SuccessP.GetComponent<BoxCollider>().enabled = false;
		this.CurrentType = 1;
		this.m_Barrier.SetActive(true);
		this.m_BuyUI.SetActive(true);
		this.m_Buy1.SetActive(true);
	}

	/// <summary>
	/// Unlike the other item handlers, this one leaves SuccessP's collider as it is.
	/// </summary>
	private void Challenge_1()
	{
		this.CurrentType = 12;
		this.m_Barrier.SetActive(true);
		this.m_BuyUI.SetActive(true);
		this.m_Buy1.SetActive(true);
	}

	private void Challenge_2()
	{
		this.SuccessP.GetComponent<BoxCollider>().enabled = false;
		this.CurrentType = 13;
		this.m_Barrier.SetActive(true);
		this.m_BuyUI.SetActive(true);
		this.m_Buy1.SetActive(true);
	}

	private void Challenge_3()
	{
		this.SuccessP.GetComponent<BoxCollider>().enabled = false;
		this.CurrentType = 14;
		this.m_Barrier.SetActive(true);
		this.m_BuyUI.SetActive(true);
		this.m_Buy1.SetActive(true);
	}

	private void ChallengeFull()
	{
		this.SuccessP.GetComponent<BoxCollider>().enabled = false;
		this.CurrentType = 2;
		this.m_Barrier.SetActive(true);
		this.m_BuyUI.SetActive(true);
		this.m_Buy1.SetActive(true);
	}

	private void GoldOne()
	{
		this.SuccessP.GetComponent<BoxCollider>().enabled = false;
		this.CurrentType = 3;
		this.m_Barrier.SetActive(true);
		this.m_BuyUI.SetActive(true);
		this.m_Buy1.SetActive(true);
	}

	private void GoldTwo()
	{
		this.SuccessP.GetComponent<BoxCollider>().enabled = false;
		this.CurrentType = 4;
		this.m_Barrier.SetActive(true);
		this.m_BuyUI.SetActive(true);
		this.m_Buy1.SetActive(true);
	}

	private void GoldThree()
	{
		this.SuccessP.GetComponent<BoxCollider>().enabled = false;
		this.CurrentType = 5;
		this.m_Barrier.SetActive(true);
		this.m_BuyUI.SetActive(true);
		this.m_Buy1.SetActive(true);
	}

	private void GoldFour()
	{
		this.SuccessP.GetComponent<BoxCollider>().enabled = false;
		this.CurrentType = 6;
		this.m_Barrier.SetActive(true);
		this.m_BuyUI.SetActive(true);
		this.m_Buy1.SetActive(true);
	}

	private void GoldFive()
	{
		this.SuccessP.GetComponent<BoxCollider>().enabled = false;
		this.CurrentType = 15;
		this.m_Barrier.SetActive(true);
		this.m_BuyUI.SetActive(true);
		this.m_Buy1.SetActive(true);
	}

	private void DiamondOne()
	{
		this.SuccessP.GetComponent<BoxCollider>().enabled = false;
		this.CurrentType = 7;
		this.m_Barrier.SetActive(true);
		this.m_BuyUI.SetActive(true);
		this.m_Buy1.SetActive(true);
	}

	private void DiamondTwo()
	{
		this.SuccessP.GetComponent<BoxCollider>().enabled = false;
		this.CurrentType = 8;
		this.m_Barrier.SetActive(true);
		this.m_BuyUI.SetActive(true);
		this.m_Buy1.SetActive(true);
	}

	private void DiamondThree()
	{
		this.SuccessP.GetComponent<BoxCollider>().enabled = false;
		this.CurrentType = 9;
		this.m_Barrier.SetActive(true);
		this.m_BuyUI.SetActive(true);
		this.m_Buy1.SetActive(true);
	}

	private void DiamondFour()
	{
		this.SuccessP.GetComponent<BoxCollider>().enabled = false;
		this.CurrentType = 10;
		this.m_Barrier.SetActive(true);
		this.m_BuyUI.SetActive(true);
		this.m_Buy1.SetActive(true);
	}

	private void DiamondFive()
	{
		this.SuccessP.GetComponent<BoxCollider>().enabled = false;
		this.CurrentType = 11;
		this.m_Barrier.SetActive(true);
		this.m_BuyUI.SetActive(true);
		this.m_Buy1.SetActive(true);
	}

	/// <summary>
	/// Maps the purchase code CHP to a diamond grant and a cash amount for Umeng.GA.Pay. For
	/// example, "003" adds 30 diamonds and reports 5.0. An unknown code grants nothing and reports
	/// 0 but still runs the rest: it sets m_IsSuccess, refreshes both labels, hides the dialog,
	/// saves both balances and hides liBao.
	/// </summary>
	public void OnBuySuccess(string CHP)
	{
		Debug.Log("OnByS。。。。。。。。。。。。。。。。。。。。。。。。。。。。。CHP。" + CHP);
		int diamonds = 0;
		double cash = 0.0;
		switch (CHP)
		{
		case "001":
			GlobalVariable.sg_DiamondNum += 5;
			diamonds = 5;
			cash = 1.0;
			break;
		case "002":
			GlobalVariable.sg_DiamondNum += 11;
			diamonds = 11;
			cash = 2.0;
			break;
		case "003":
			GlobalVariable.sg_DiamondNum += 30;
			diamonds = 30;
			cash = 5.0;
			break;
		case "004":
			GlobalVariable.sg_DiamondNum += 70;
			diamonds = 70;
			cash = 10.0;
			break;
		case "005":
			Debug.Log("0050054050551005555555");
			GlobalVariable.sg_DiamondNum += 10;
			GlobalVariable.sg_GoldNum += 1000;
			diamonds = 10;
			cash = 1.0;
			// Code "005" is the only one that also adds gold (1,000) and notifies the LiBao
			// component on liBao.
			this.liBao.GetComponent<LiBao>().ChongZhiSuccess(CHP);
			break;
		}
		this.m_IsSuccess = true;
		this.m_DiamondLabel.GetComponent<UILabel>().text = GlobalVariable.sg_DiamondNum.ToString();
		this.m_GoldLabel.GetComponent<UILabel>().text = GlobalVariable.sg_GoldNum.ToString();
		this.m_BuyUI.SetActive(false);
		PlayerPrefs.SetInt("diamondNum", GlobalVariable.sg_DiamondNum);
		PlayerPrefs.SetInt("goldNum", GlobalVariable.sg_GoldNum);
		PlayerPrefs.Save();
		Umeng.GA.Pay(cash, Umeng.GA.PaySource.支付宝, diamonds);
		// liBao is hidden after every success, whichever code arrived.
		this.liBao.SetActive(false);
	}

	/// <summary>
	/// Reloads the "Props" scene for any failure code, which throws away this screen's dialog
	/// state. Only "005" first reports the failure to LiBao.
	/// </summary>
	public void OnBuyFailed(string strFail)
	{
		Debug.Log("shibbbbbbbbai");
		if (strFail == "005")
		{
			Debug.Log("shibbbbbbbbai0050505555555");
			this.liBao.GetComponent<LiBao>().ChongZhiFailed(strFail);
		}
		Application.LoadLevel("Props");
	}

	public UISprite m_sGoldBag;

	public UISprite m_sGoldIcon;

	public UISprite m_sPropsBag;

	public UISprite m_sPropsIcon;

	public UISprite m_sDiamondBag;

	public UISprite m_sDiamondIcon;

	public GameObject m_GoldUI;

	public GameObject m_PropsUI;

	public GameObject m_DiamondUI;

	public GameObject m_Barrier;

	public GameObject m_BuyUI;

	public GameObject m_BuySuccessUI;

	/// <summary>
	/// Diamond prices of the challenge packs for CurrentType 1, 2, 12, 13 and 14, in that order.
	/// </summary>
	private int m_iChallenges1 = 5;

	private int m_iChallenges2 = 10;

	private int m_iChallenges3 = 20;

	private int m_iChallenges4 = 50;

	private int m_iChallenges5 = 70;

	/// <summary>
	/// Diamond prices of the gold packs. The numbers 1, 2, 3, 5 and 6 go with CurrentType 3, 4, 5,
	/// 6 and 15.
	/// </summary>
	private int m_iGoldPackage1 = 5;

	private int m_iGoldPackage2 = 10;

	private int m_iGoldPackage3 = 20;

	private int m_iGoldPackage5 = 50;

	private int m_iGoldPackage6 = 50;

	public UILabel m_GoldLabel;

	public UILabel m_DiamondLabel;

	/// <summary>
	/// Insufficient-balance prompt. ConfirmBuyButton also uses its active state to tell a first
	/// confirm from a second one.
	/// </summary>
	public GameObject m_LackGold;

	public GameObject m_MallUI;

	public GameObject mc_PropsUI;

	private int Currentbutton = 1;

	public GameObject m_Buy1;

	public GameObject m_MallMainUI;

	/// <summary>
	/// Set by each completed diamond-priced purchase and by OnBuySuccess. Read and cleared by
	/// SuccessReturn.
	/// </summary>
	private bool m_IsSuccess;

	/// <summary>
	/// Purchase code chosen by the last item handler. It starts at 0, which ConfirmBuyButton
	/// ignores.
	/// </summary>
	private int CurrentType;

	public GameObject yidongBtn;

	/// <summary>
	/// Written by the diamond-pack cases of ConfirmBuyButton.
	/// </summary>
	private int buyDiamondNum;

	/// <summary>
	/// Its BoxCollider is enabled by diamond-priced confirms and disabled when a dialog opens, is
	/// cancelled or is dismissed.
	/// </summary>
	public GameObject SuccessP;

	/// <summary>
	/// Loading marker, hidden by GetBuyDiamondData and CancelBuyButton.
	/// </summary>
	public GameObject confirmBtnLoding;

	public GameObject buyPowerFailed;

	private int getDiamondCount;

	/// <summary>
	/// Holds the LiBao component that OnBuySuccess and OnBuyFailed notify for code "005".
	/// </summary>
	public GameObject liBao;
}
