/*
 * Drives the mall scene through clicks and sent messages, then checks visible objects,
 * GlobalVariable, PlayerPrefs and captured console output. Each test begins with Game.Start, so
 * those checks see only that test's effects. Billing requests are first answered unpaid, and a
 * success is then delivered by sending OnBuySuccess to the panel directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MallTests
{
	[Fact]
	public void TabsShowTheirPageAndMoveTheMarker()
	{
		Game.Start("Props");
		(string tab, string page, float x)[] tabs = { ("Gold", "GoldUI", -20f), ("Diamond", "DiamondUI", 90f), ("Props", "PropsUI", -140f) };
		foreach (var t in tabs)
		{
			Game.Click(t.tab + "Button");
			// Filtering the three page names through Game.Shown must leave only the clicked tab's
			// page, so any other page still active fails.
			Assert.Equal(new[] { t.page }, new[] { "PropsUI", "GoldUI", "DiamondUI" }.Where(Game.Shown));
			Assert.True(Game.Get<UISprite>(t.tab + "Bag").enabled);
			Assert.Equal(new Vector3(t.x, 245f, 0f), Game.Find("Marker").transform.localPosition);
			Game.Wait(0.6f);
			Assert.Equal(new Vector3(1f, 1f, 1f), Game.Find(t.page).transform.localScale);
		}
	}

	[Fact]
	public void BuyingWithDiamondsSpendsThemOrOpensTheLackPanelThenTheDiamondTab()
	{
		Game.Start("Props", () => GlobalVariable.sg_DiamondNum = 20);
		Game.Click("Challenge");
		Game.Click("ConfirmBuyButton");
		// Trace: 20 diamonds minus the logged price 5 leaves 15, and the challenge count becomes
		// the logged amount 3.
		Assert.Equal(3, GlobalVariable.sg_ChallengeNum);
		Assert.Equal(15, GlobalVariable.sg_DiamondNum);
		Assert.Equal("15", Game.Get<UILabel>("DiamondLabel").text);
		Assert.Equal(15, PlayerPrefs.GetInt("diamondNum"));
		Assert.True(Game.Shown("BuySuccessUI"));
		Assert.Contains("GA.Buy item 1007 amount 3 price 5", Game.Output.ToString());
		Game.Click("SuccessReturn");

		Game.Click("GoldButton");
		// With 15 diamonds, confirming this gold item opens the lack panel in place of BuyUI and
		// spends nothing.
		Game.Click("GoldFour");
		Game.Click("ConfirmBuyButton");
		Assert.True(Game.Shown("LackGold"));
		Assert.False(Game.Shown("BuyUI"));
		Assert.Equal(15, GlobalVariable.sg_DiamondNum);
		Game.Click("ConfirmBuyButton");
		Assert.False(Game.Shown("Buy1"));
		Assert.True(Game.Shown("DiamondUI"));
	}

	[Fact]
	public void DiamondTopUpIsAnsweredUnpaidAndASuccessAddsTheDiamonds()
	{
		Game.Start("Props", () => GlobalVariable.sg_DiamondNum = 4);
		Game.Click("DiamondButton");
		Game.Click("DiamondTwo");
		Game.Click("ConfirmBuyButton");
		Assert.Contains("Billing request 002 for MallUI: unpaid", Game.Output.ToString());
		Assert.Equal(4, GlobalVariable.sg_DiamondNum);
		// One more frame lets the unpaid answer reload Props, counted as a second "Loaded level
		// Props" in the output.
		Game.Frame();
		Assert.Equal(2, Game.Output.ToString().Split("Loaded level Props").Length - 1);
		Game.Click("DiamondButton");
		Assert.True(Game.Shown("DiamondUI"));

		// Trace: 4 diamonds become 15 after the success for 002, and the new count is stored,
		// saved and shown.
		Player.Send("MallUI", "OnBuySuccess", "002");
		Assert.Equal(15, GlobalVariable.sg_DiamondNum);
		Assert.Equal(15, PlayerPrefs.GetInt("diamondNum"));
		Assert.Equal("15", Game.Get<UILabel>("DiamondLabel").text);
	}

	[Fact]
	public void CancelSuccessReturnAndFailedReturnCloseTheirPanels()
	{
		Game.Start("Props", () => GlobalVariable.sg_DiamondNum = 20);
		Game.Click("Challenge");
		Game.Click("CancelBuyButton");
		Assert.False(Game.Shown("Buy1"));
		Assert.False(Game.Shown("Barrier"));

		// The success panel is then inactive, so it is reached through FindChild, because
		// GameObject.Find returns only active objects.
		Game.Click("ChallengeFull");
		Game.Click("ConfirmBuyButton");
		Game.Click("SuccessReturn");
		Assert.False(Game.Shown("Buy1"));
		Assert.False(Game.Find("MallUI").transform.FindChild("Buy1/BuySuccessUI").gameObject.activeSelf);

		Game.Click("Challenge");
		Game.Click("FailedReturn");
		Assert.False(Game.Shown("Buy1"));
		Assert.False(Game.Shown("Barrier"));
	}

	[Fact]
	public void ValuePackButtonIsHiddenOnceBoughtElseOpensTheGiftPack()
	{
		Game.Start("Props", () => PlayerPrefs.SetInt("Chaozhi", 1));
		Assert.False(Game.Shown("ChaoZhi"));
		Assert.False(Game.Shown("ChaoZhiSprite"));

		Game.Start("Props");
		Game.Click("ChaoZhi");
		Assert.True(Game.Shown("LiBao"));
		Assert.True(Game.Shown("GiftBarrier"));
	}

	[Fact]
	public void GiftPackClosesIsAnsweredUnpaidAndMarkedBoughtOnSuccess()
	{
		Game.Start("Props");
		Game.Click("ChaoZhi");
		Game.Click("Close");
		Assert.False(Game.Shown("LiBao"));
		Assert.False(Game.Shown("GiftBarrier"));

		Game.Click("ChaoZhi");
		Game.Click("Btn");
		Assert.Contains("Billing request 005 for LiBao: unpaid", Game.Output.ToString());
		Assert.True(Game.Get<BoxCollider>("LiBao/Btn").enabled);
		Assert.True(Game.Get<BoxCollider>("LiBao/Close").enabled);
		Assert.False(Game.Shown("LiBao/Animation"));

		// Trace: the success sets Chaozhi to 1, grants 10 diamonds and 1000 gold, and removes the
		// pack along with its button and sprite.
		Game.Frame();
		Game.Click("ChaoZhi");
		Player.Send("LiBao", "OnBuySuccess", "005");
		Assert.Equal(1, PlayerPrefs.GetInt("Chaozhi"));
		Assert.Equal((10, 1000), (GlobalVariable.sg_DiamondNum, GlobalVariable.sg_GoldNum));
		Assert.False(Game.Shown("ChaoZhi"));
		Assert.False(Game.Shown("ChaoZhiSprite"));
		Assert.False(Game.Shown("LiBao"));
	}

	[Fact]
	public void FloatingLabelFadesAndIsRemoved()
	{
		Game.Start("Props");
		Game.Wait(1f);
		Assert.InRange(Game.Get<UILabel>("Giving").alpha, 0.55f, 0.65f);
		Game.Wait(1.6f);
		Assert.False(Game.Shown("Giving"));
	}
}
