/*
 * Plays the title and profile screens from Counter.txt lines and PlayerPrefs set before the scene
 * loads. Each line is a name and a best score joined by a comma, and slots C0, C1 and onward
 * follow the lines in order. Dates are written relative to today, so the daily checks hold on any
 * day.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ProfileTests
{
	/// <summary>
	/// Formats the date a number of days before now as yyyy-MM-dd, so Day(0) is today.
	/// </summary>
	static string Day(int daysAgo) { return DateTime.Now.AddDays(-daysAgo).ToString("yyyy-MM-dd"); }

	[Fact]
	public void PickingAProfileReadsOrSeedsItsProgressAndOpensTheMall()
	{
		// Trace: C1 picks the second line, giving Bob and 300; gold is seeded at 5000, while the
		// 50 diamonds come from the preset prefs.
		Game.Start(setup: () => { Game.Profiles("Ann,120", "Bob,300"); PlayerPrefs.SetInt("diamondNum", 50); });
		Game.Enter();
		Game.Click("C1");
		Assert.Equal("Bob", GlobalVariable.userName);
		Assert.Equal(300, GlobalVariable.maxScore);
		Assert.Equal(new[] { 5000, 50, 5, 1, 1 }, new[] { GlobalVariable.sg_GoldNum, GlobalVariable.sg_DiamondNum, GlobalVariable.sg_ChallengeNum, GlobalVariable.sg_SuperLevel1, GlobalVariable.sg_SleepLevel1 });
		Assert.Equal(5000, PlayerPrefs.GetInt("goldNum"));
		// The saved prefs file is tab separated, with i marking an integer.
		Assert.Contains("goldNum\ti\t5000", File.ReadAllText(Path.Combine(Game.Data, "PlayerPrefs.txt")));
		Game.Frame();
		Assert.True(Game.Shown("MallUI"));
		Assert.Equal(("5000", "50"), (Game.Get<UILabel>("GoldLabel").text, Game.Get<UILabel>("DiamondLabel").text));
	}

	[Fact]
	public void DeletingAProfileAsksThenRewritesCounterTxtWithoutIt()
	{
		Game.Start(setup: () => Game.Profiles("Ann,120", "Bob,300", "Cy,7"));
		Game.Enter();
		Game.Click("C1/Del");
		// The dialog opens by moving to x 0 and closes by moving to x 1000, and the slot panel is
		// hidden while it is open.
		Assert.Equal(new Vector3(0f, -40f, 0f), Game.Find("Dialog").transform.localPosition);
		Assert.False(Game.Shown("UIpanel"));
		Game.Click("CancelButton");
		Assert.Equal(new Vector3(1000f, -40f, 0f), Game.Find("Dialog").transform.localPosition);
		Assert.True(Game.Shown("UIpanel"));
		Assert.Equal(3, File.ReadAllLines(Game.CounterFile).Length);

		Game.Click("C1/Del");
		Game.Click("ConfirmButton");
		Assert.Equal(new[] { "Ann,120", "Cy,7" }, File.ReadAllLines(Game.CounterFile));
		Assert.False(Game.Shown("C2"));
		Assert.True(Game.Shown("UIpanel"));
		Assert.Equal(new Vector3(1000f, -40f, 0f), Game.Find("Dialog").transform.localPosition);
	}

	[Fact]
	public void SlotsKeepTheirLinesAfterADeletionAndTheLastProfileRemovesTheFile()
	{
		Game.Start(setup: () => Game.Profiles("Ann,120", "Bob,300", "Cy,7"));
		Game.Enter();
		// After Ann is removed, C1 shows Cy, the file's new second line. Removing Cy leaves only
		// Bob, and removing Bob deletes the file and the seen mark, which brings back New.
		Game.Click("C0/Del");
		Game.Click("ConfirmButton");
		Assert.Equal("Cy", Game.Get<UILabel>("C1/NickName").text);
		Game.Click("C1/Del");
		Game.Click("ConfirmButton");
		Assert.Equal(new[] { "Bob,300" }, File.ReadAllLines(Game.CounterFile));
		Game.Click("C0/Del");
		Game.Click("ConfirmButton");
		Assert.False(File.Exists(Game.CounterFile));
		Assert.False(PlayerPrefs.HasKey("diyici"));
		Assert.True(Game.Shown("Counter/New"));
	}

	[Fact]
	public void NewOpensTheNamingPanel()
	{
		Game.Start();
		Game.Enter();
		Game.Click("New");
		Assert.True(Game.Shown("Anchor/Name"));
		Assert.False(Game.Shown("Counter"));
	}

	[Fact]
	public void XGoesBackToTheTitle()
	{
		Game.Start();
		Game.Enter();
		// Leaving through X keeps the diyici mark absent and loads 002 a second time by the next
		// frame.
		Game.Click("X");
		Assert.True(Game.Shown("Panel"));
		Assert.False(PlayerPrefs.HasKey("diyici"));
		Game.Frame();
		Assert.Equal(2, Game.Output.ToString().Split("Loaded level 002").Length - 1);
		Assert.Equal(500f, Game.Find("Log").transform.localPosition.y);
	}

	[Fact]
	public void BackKeyOnTheProfileScreenOpensItsExitPanel()
	{
		Game.Start();
		Game.Enter();
		Host.PressKey(KeyCode.Escape);
		Game.Frame();
		Assert.True(Game.Shown("Counter/Exit"));
		Game.Click("Counter/Exit/Cancel");
		Assert.False(Game.Shown("Counter/Exit"));
	}

	[Fact]
	public void DailyTaskIsRedrawnADayLaterAndKeptOnASecondLoginThatDay()
	{
		// The task date is yesterday, so login draws a new target between 41 and 66, clears the
		// task flag and stamps today.
		Game.Start(setup: () => { Game.Profiles("Ann,120"); PlayerPrefs.SetString("dayTaskNumDate", Day(1)); PlayerPrefs.SetInt("dayTaskStatus", 1); });
		Game.Enter();
		Game.Click("C0");
		Assert.InRange(GlobalVariable.sg_DayTaskNum, 41, 66);
		Assert.Equal(0, GlobalVariable.sg_IsDayTask);
		Assert.Equal(Day(0), PlayerPrefs.GetString("dayTaskNumDate"));

		// With today's date and status 1, a second login restores the saved target, even though
		// the static value was zeroed, and sets the flag.
		PlayerPrefs.SetInt("dayTaskStatus", 1);
		int target = PlayerPrefs.GetInt("dayTaskNum");
		GlobalVariable.sg_DayTaskNum = 0;
		Application.LoadLevel("002");
		Game.Enter();
		Game.Click("C0");
		Assert.Equal(1, GlobalVariable.sg_IsDayTask);
		Assert.Equal(target, GlobalVariable.sg_DayTaskNum);
		Assert.Equal(target, PlayerPrefs.GetInt("dayTaskNum"));
	}

	/// <summary>
	/// With reward 3 unclaimed: a gap of 0 days keeps 3 with flag 0, 1 day keeps 3 with flag 1, and
	/// 2 days resets to 1 with flag 1.
	/// </summary>
	[Theory]
	[InlineData(0, 3, 0)]
	[InlineData(1, 3, 1)]
	[InlineData(2, 1, 1)]
	public void LoginRewardAfterAGapOfDays(int days, int rewardId, int flag)
	{
		Game.Start(setup: () =>
		{
			Game.Profiles("Ann,120");
			PlayerPrefs.SetString("loginDate", Day(days));
			PlayerPrefs.SetInt("loginRewardId", 3);
			PlayerPrefs.SetInt("loginRewardFlag", 0);
		});
		Game.Enter();
		Game.Click("C0");
		Assert.Equal(rewardId, GlobalVariable.sg_LoginRewardId);
		Assert.Equal(flag, GlobalVariable.sg_LoginFlag);
		Assert.Equal(flag, PlayerPrefs.GetInt("loginRewardFlag"));
	}
}
