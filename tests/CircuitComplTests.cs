/*
 * Each test sets MenuMain's statics and PlayerPrefs keys, opens the end screen through
 * Program.Open, then checks its texts, the sprite names it picked and what it wrote to PlayerPrefs
 * and the save file. Program.Sprites names each sprite after its field and index, so an assertion
 * such as "starAmts[2]" checks which index the screen chose. xUnit builds a new instance per test,
 * so the constructor resets the shared statics before each one. PlayerPrefs.DeleteAll swaps in an
 * empty dictionary, so PlayerPrefs.txt is not read after it.
 */
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// The screen works on statics: MenuMain's and PlayerPrefs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CircuitComplTests : IDisposable
{
	/// <summary>
	/// GetTempFileName creates an empty file, so the new SaveFile finds no pairs and Coins reads as
	/// its default of 0.
	/// </summary>
	private string mSavePath = Path.GetTempFileName();

	public CircuitComplTests()
	{
		PlayerPrefs.DeleteAll();
		MenuMain.mScreenVal = 2;
		MenuMain.mPREMIUM = false;
		// A fresh save file per test keeps one test's coins out of the next.
		MenuMain.saveFile = new SaveFile(mSavePath);
	}

	public void Dispose()
	{
		// Removes the file that SetInt has been writing.
		File.Delete(mSavePath);
	}

	// Opens the tournament screen, the one whose total the arguments give directly.
	private static CircuitCompl_Total OpenWithTotal(int circuit, int total)
	{
		PlayerPrefs.SetInt("CircuitSelected", circuit);
		MenuMain.mScreenVal = 3;
		// With the other two courses at 0, the total is exactly this value: 20000 + 15000 + 5000
		// gives 40000 in the tournament test.
		MenuMain.mTourneCourse_0 = total;
		MenuMain.mTourneCourse_1 = 0;
		MenuMain.mTourneCourse_2 = 0;
		return Program.Open();
	}

	private static string[] Texts(UnityEngine.UI.Text[] texts)
	{
		return Array.ConvertAll(texts, t => t.text);
	}

	[Fact]
	public void CircuitScreenShowsTheSelectedCircuitsSavedCourses()
	{
		PlayerPrefs.SetInt("CircuitSelected", 1);
		for (int key = 0; key < 6; key++)
		{
			// Keys "0" to "5" hold 1000 to 6000; circuit 1 shows keys 3 to 5, so circuit n reads
			// keys 3n to 3n+2.
			PlayerPrefs.SetInt(key.ToString(), (key + 1) * 1000);
		}
		// Starting at 0 lets the last assertion show that opening the screen set the time scale
		// back to 1.
		Time.timeScale = 0;

		CircuitCompl_Total screen = Program.Open();

		Assert.Equal(new[] { "4000", "5000", "6000" }, Texts(screen.m_ScoreText));
		Assert.Equal("15000", screen.m_Total.text);
		Assert.Equal(1.0f, Time.timeScale);
	}

	[Fact]
	public void CopCourseReadsKeys18And19AndPaysAFlat500()
	{
		PlayerPrefs.SetInt("CircuitSelected", 5);
		// Key 15 would be circuit 5's first course under the 3n rule; its 9000 must not appear,
		// since circuit 5 reads keys 18 and 19 and shows no third course.
		PlayerPrefs.SetInt("15", 9000);
		PlayerPrefs.SetInt("18", 1000);
		PlayerPrefs.SetInt("19", 1000);

		CircuitCompl_Total screen = Program.Open();

		Assert.Equal(new[] { "1000", "1000", "No Course" }, Texts(screen.m_ScoreText));
		Assert.Equal("2000", screen.m_Total.text);
		Assert.Equal("starAmts[4]", screen.m_Stars.sprite.name);
		Assert.Equal("500", screen.coinAward.text);
		Assert.Equal(500, MenuMain.saveFile.GetInt("Coins", 0));
		Assert.Equal("m_SpriteCir[6]", screen.m_CircuitImage.sprite.name);
	}

	[Fact]
	public void TournamentScreenTotalsMenuMainsCourses()
	{
		MenuMain.mScreenVal = 3;
		MenuMain.mTourneCourse_0 = 20000;
		MenuMain.mTourneCourse_1 = 15000;
		MenuMain.mTourneCourse_2 = 5000;

		CircuitCompl_Total screen = Program.Open();

		Assert.Equal(new[] { "20000", "15000", "5000" }, Texts(screen.m_ScoreText));
		Assert.Equal("40000", screen.m_Total.text);
		Assert.Equal(40000, MenuMain.mTotalTournamentScore);
	}

	[Fact]
	public void AwardAddsCoinsToTheSaveFileAndShowsTheBand()
	{
		MenuMain.saveFile.SetInt("Coins", 250);
		PlayerPrefs.SetInt("0", 20000);
		PlayerPrefs.SetInt("1", 15000);
		PlayerPrefs.SetInt("2", 5000);

		CircuitCompl_Total screen = Program.Open();

		// A new SaveFile reads the file back, so this checks that 250 plus the 1500 award was
		// written to disk.
		Assert.Equal(1750, new SaveFile(mSavePath).GetInt("Coins", 0));
		Assert.Equal("1500", screen.coinAward.text);
		Assert.Equal("starAmts[2]", screen.m_Stars.sprite.name);
		// Band labels use thousands separators; the last test parses them back.
		Assert.Equal(new[] { "1,000", "5,000", "35,000", "75,000", "100,000" }, Texts(screen.mStarScoreText));
		Assert.Equal("m_SpriteCir[0]", screen.m_CircuitImage.sprite.name);
		Assert.True(screen.mCoinImage.activeSelf);
		Assert.False(screen.mNitroImage.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Nitro"));
	}

	[Fact]
	public void PremiumUnlocksTheNextCupAndPaysNitro()
	{
		MenuMain.mPREMIUM = true;
		PlayerPrefs.SetInt("Nitro", 4);

		CircuitCompl_Total screen = OpenWithTotal(1, 50000);

		Assert.Equal(1, PlayerPrefs.GetInt("Cup3"));
		Assert.Contains("Circuit 3", screen.mRewardText.text);
		Assert.False(screen.mFailReward.activeSelf);
		// With premium the award also pays nitro: 4 plus 3 gives 7, and the award text shows 3
		// while coins still get 1500.
		Assert.Equal(7, PlayerPrefs.GetInt("Nitro"));
		Assert.Equal("3", screen.coinAward.text);
		Assert.Equal(1500, MenuMain.saveFile.GetInt("Coins", 0));
		Assert.False(screen.mCoinImage.activeSelf);
		Assert.True(screen.mNitroImage.activeSelf);
	}

	[Theory]
	[InlineData(0, "CircuitOneHigh")]
	[InlineData(1, "CircuitTwoHigh")]
	[InlineData(2, "CircuitThreeHigh")]
	[InlineData(3, "CircuitFourHigh")]
	[InlineData(4, "CircuitFiveHigh")]
	public void HighScoreIsKeptOnlyWhenTheTotalBeatsIt(int circuit, string key)
	{
		// A total of 0 equals the missing key's 0, so the key stays missing.
		OpenWithTotal(circuit, 0);
		// The -1 default tells a missing key from a stored 0.
		Assert.Equal(-1, PlayerPrefs.GetInt(key, -1));

		OpenWithTotal(circuit, 50000);
		Assert.Equal(50000, PlayerPrefs.GetInt(key));

		OpenWithTotal(circuit, 40000);
		Assert.Equal(50000, PlayerPrefs.GetInt(key));
	}

	[Theory]
	[InlineData(0, 0, 40000)]
	[InlineData(1, 1, -1)]
	[InlineData(2, -1, -1)]
	public void LoadMainRecordsTheTournamentAndLoadsTheMainMenu(int playTourn, int fromTour, int highScore)
	{
		// PlayTourn 0 records FromTour 0 and the 40000 high score, 1 records only FromTour, and 2
		// leaves both at -1.
		PlayerPrefs.SetInt("PlayTourn", playTourn);
		PlayerPrefs.SetInt("FromTour", -1);
		PlayerPrefs.SetInt("HighScoreTournament", -1);
		Application.loadedLevelName = null;

		OpenWithTotal(0, 40000).LoadMain();

		Assert.Equal(fromTour, PlayerPrefs.GetInt("FromTour"));
		Assert.Equal(highScore, PlayerPrefs.GetInt("HighScoreTournament"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(34999, "starAmts[1]", 1000, false)]
	[InlineData(35000, "starAmts[2]", 1500, true)]
	public void BandEdgeSetsStarCoinsAndCup(int total, string star, int coins, bool unlocked)
	{
		MenuMain.mPREMIUM = true;

		CircuitCompl_Total screen = OpenWithTotal(0, total);

		Assert.Equal(star, screen.m_Stars.sprite.name);
		Assert.Equal(coins, MenuMain.saveFile.GetInt("Coins", 0));
		Assert.Equal(unlocked ? 1 : 0, PlayerPrefs.GetInt("Cup2"));
		// Below 35000 the cup stays locked and the fail panel shows.
		Assert.Equal(!unlocked, screen.mFailReward.activeSelf);
	}

	[Theory]
	[InlineData(499, false)]
	[InlineData(500, true)]
	public void CopCourseUnlocksCup1At500(int total, bool unlocked)
	{
		MenuMain.mPREMIUM = true;

		CircuitCompl_Total screen = OpenWithTotal(5, total);

		Assert.Equal(unlocked ? 1 : 0, PlayerPrefs.GetInt("Cup1"));
		Assert.Equal(!unlocked, screen.mFailReward.activeSelf);
		Assert.Equal(500, MenuMain.saveFile.GetInt("Coins", 0));
		Assert.Equal(3, PlayerPrefs.GetInt("Nitro"));
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	[InlineData(5)]
	public void EachBandLabelFromTheSecondIsTheStartOfItsBand(int circuit)
	{
		string[] labels = Texts(OpenWithTotal(circuit, 0).mStarScoreText);
		for (int band = 1; band < 5; band++)
		{
			// Invariant culture reads "35,000" as 35000 whatever the machine's locale.
			int start = int.Parse(labels[band], NumberStyles.AllowThousands, CultureInfo.InvariantCulture);
			// The label's value falls in its band and one less falls in the band below, so each
			// label is its band's first total.
			Assert.Equal("starAmts[" + band + "]", OpenWithTotal(circuit, start).m_Stars.sprite.name);
			Assert.Equal("starAmts[" + (band - 1) + "]", OpenWithTotal(circuit, start - 1).m_Stars.sprite.name);
		}
	}
}
