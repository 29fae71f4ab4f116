using System.Linq;
using UnityEngine;
using Xunit;

public class TitleTests
{
	[Fact]
	public void IntroShowsItsThreeChainsAndHidesAfterTheLastPart()
	{
		Game.Start();
		Transform intro = Game.Find("Caizhi").transform;
		(float wait, int[] shown)[] steps =
		{
			(0f, new[] { 0, 3, 7 }),
			(0.6f, new[] { 0, 3, 4, 7 }),
			(0.4f, new[] { 0, 1, 3, 4, 7, 8, 9 }),
			(0.45f, new[] { 0, 1, 3, 4, 5, 7, 8, 9, 10, 11, 12 }),
			(0.85f, new[] { 0, 1, 2, 3, 4, 5, 7, 8, 9, 10, 11, 12 }),
			(0.25f, Enumerable.Range(0, 13).ToArray()),
		};
		// Waits add up to 0, 0.6, 1.0, 1.45, 2.3 and 2.55 s; parts 0, 3 and 7 lead the three
		// chains, and the intro hides by 2.65 s.
		foreach (var step in steps)
		{
			Game.Wait(step.wait);
			Assert.True(intro.gameObject.activeSelf);
			Assert.Equal(step.shown, Enumerable.Range(0, 13).Where(i => intro.FindChild("Part" + i).gameObject.activeSelf));
		}
		Game.Wait(0.1f);
		Assert.False(intro.gameObject.activeSelf);
	}

	[Fact]
	public void CameraFitsTheDesignViewWithEqualBars()
	{
		Game.Start();
		Camera camera = Game.Get<Camera>("UI Root (2D)/Camera");
		// On a 720x1280 screen the 640x960 view is bound by width: 720 * 960 / 640 = 1080 high,
		// with (1280 - 1080) / 2 = 100 above and below.
		Assert.Equal(new Rect(0f, 100f, 720f, 1080f), camera.pixelRect);
		Assert.Equal(640f / 960f, camera.aspect);
	}

	[Fact]
	public void LogoTakesTheSavedSoundSlidesInSquashesAndShowsTheButtons()
	{
		// Music off disables the camera's source; sound on enables the logo's once it lands.
		Game.Start(setup: () => { PlayerPrefs.SetInt("isMusicOn", 0); PlayerPrefs.SetInt("isSoundOn", 1); });
		GameObject log = Game.Find("Log");
		Assert.False(Game.Get<AudioSource>("Camera").enabled);
		while (log.transform.localPosition.y > 0f) Game.Frame();
		// The sound starts one frame after the logo reaches its place.
		Game.Frame();
		Assert.True(log.GetComponent<AudioSource>().enabled);
		Assert.NotEqual(new Vector3(1f, 1f, 1f), log.transform.localScale);
		Game.Wait(3f);
		Assert.Equal(new Vector3(1f, 1f, 1f), log.transform.localScale);
		Assert.True(Game.Shown("GuestButton/Youke"));
		Assert.True(Game.Get<BoxCollider>("StartButton").enabled);
		Assert.True(Game.Get<BoxCollider>("GuestButton").enabled);
	}

	[Fact]
	public void StartButtonTakesClicksOnceTheLogoIsInPlace()
	{
		Game.Start();
		while (!Game.Shown("StartButton")) Game.Frame();
		// The start button appears with its collider off and takes clicks from the next frame.
		Assert.False(Game.Get<BoxCollider>("StartButton").enabled);
		Game.Frame();
		Assert.True(Game.Get<BoxCollider>("StartButton").enabled);
		Assert.False(Game.Shown("Youke"));
	}

	[Fact]
	public void FirstEntryReadsNoProfileAndOpensTheEmptyProfileScreen()
	{
		// A Counter.txt without the seen mark is ignored on first entry, and the mark is then set.
		Game.Start(setup: () => System.IO.File.WriteAllLines(Game.CounterFile, new[] { "Ann,120" }));
		Game.Enter();
		Assert.False(Game.Shown("Panel"));
		Assert.True(Game.Shown("Counter/New"));
		Assert.Equal(0, Game.Find("Grid").transform.childCount);
		Assert.True(PlayerPrefs.HasKey("diyici"));
	}

	[Fact]
	public void LaterEntryMakesASlotForEachProfileAndNoneWithoutCounterTxt()
	{
		Game.Start(setup: () => Game.Profiles("Ann,120", "Bob,300"));
		Game.Enter();
		Assert.Equal("Ann", Game.Get<UILabel>("Grid/C0/NickName").text);
		Assert.Equal("Bob", Game.Get<UILabel>("Grid/C1/NickName").text);
		// Slots are stacked 200 apart, in front of the grid at z -2.
		Assert.Equal(new Vector3(0f, -200f, -2f), Game.Find("C1").transform.localPosition);
		Assert.Equal(2, GlobalVariable.counterNum);

		System.IO.File.Delete(Game.CounterFile);
		Application.LoadLevel("002");
		Game.Enter();
		Assert.True(Game.Shown("Counter/New"));
		Assert.Equal(0, GlobalVariable.counterNum);
	}

	[Fact]
	public void GuestPlayResetsItemLevelsAndAsksForTheGame()
	{
		Game.Start(setup: () => { GlobalVariable.sg_ChainLevel = 3; GlobalVariable.sg_GoatLevel1 = 4; GlobalVariable.isPlayer = true; });
		Game.Wait(4f);
		Game.Click("GuestButton");
		Game.Frame();
		Assert.Equal(0, GlobalVariable.sg_ChainLevel);
		Assert.Equal(1, GlobalVariable.sg_GoatLevel1);
		Assert.False(GlobalVariable.isPlayer);
		// Level 001 is not among the registered scenes, so the load is reported and the test stays
		// on the title.
		Assert.Contains("Level '001' is not here", Game.Output.ToString());
	}

	[Fact]
	public void SignInAnswerSetsThePlayerAndLoadsOnToTheProfileScreen()
	{
		Game.Start(setup: () => GlobalVariable.isPlayer = true);
		Game.Wait(4f);
		Player.Send("StartButton", "OnLoadSuccess", "false");
		Assert.False(GlobalVariable.isPlayer);
		Assert.False(Game.Shown("Loading"));

		// Fields after "true" are, in order, player id, name, sid and c.
		Player.Send("StartButton", "OnLoadSuccess", "true;p1;Ann;s1;c1");
		Assert.Equal(new[] { "p1", "Ann", "s1", "c1" }, new[] { GlobalVariable.playerId, GlobalVariable.userName, GlobalVariable.sid, GlobalVariable.c });
		Assert.True(Game.Shown("Loading"));
		Assert.False(Game.Shown("Log"));
		// The loading screen gives way to the profile screen between 9.9 and 10.1 s.
		Game.Wait(9.9f);
		Assert.False(Game.Shown("Counter"));
		Game.Wait(0.2f);
		Assert.False(Game.Shown("Loading"));
		Assert.True(Game.Shown("Counter"));
	}

	[Fact]
	public void BackKeyOnTheTitleClosesTheLoadingScreenElseOpensTheExitPanel()
	{
		Game.Start();
		Game.Wait(4f);
		Player.Send("StartButton", "OnLoadSuccess", "true;p1;Ann;s1;c1");
		// The back key during loading closes it without the exit panel, and the profile screen
		// never follows.
		Host.PressKey(KeyCode.Escape);
		Game.Frame();
		Assert.False(Game.Shown("Loading"));
		Assert.False(Game.Shown("Anchor/Exit"));
		Game.Wait(10.5f);
		Assert.False(Game.Shown("Counter"));

		Host.PressKey(KeyCode.Escape);
		Game.Frame();
		Assert.True(Game.Shown("Anchor/Exit"));
		Game.Click("Anchor/Exit/Cancel");
		Assert.False(Game.Shown("Anchor/Exit"));
	}
}
