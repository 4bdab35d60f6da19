using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part for the circuit end screen. What the earlier screens saved comes from
/// PlayerPrefs.txt and SaveFile.txt in the working directory; what MenuMain holds in memory comes
/// from the arguments: mScreenVal, then for a tournament mTourneCourse_0 to _2.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length == 0 || (args[0] == "3" && args.Length < 4))
		{
			Console.WriteLine("usage: Example <mScreenVal: 2 circuit, 3 tournament> [course0 course1 course2]");
			return 1;
		}
		MenuMain.mScreenVal = int.Parse(args[0]);
		if (MenuMain.mScreenVal == 3)
		{
			MenuMain.mTourneCourse_0 = int.Parse(args[1]);
			MenuMain.mTourneCourse_1 = int.Parse(args[2]);
			MenuMain.mTourneCourse_2 = int.Parse(args[3]);
		}

		CircuitCompl_Total screen = Open();
		Console.WriteLine("Courses: " + Join(screen.m_ScoreText));
		Console.WriteLine("Total: " + screen.m_Total.text);
		Console.WriteLine("Score: " + screen.mScoreText.text);
		Console.WriteLine("Award: " + screen.coinAward.text);
		Console.WriteLine("Reward: " + screen.mRewardText.text);
		Console.WriteLine("Band labels: " + Join(screen.mStarScoreText));
		Console.WriteLine("Star: " + SpriteName(screen.m_Stars));
		Console.WriteLine("Circuit image: " + SpriteName(screen.m_CircuitImage));
		Console.WriteLine("Coin image shown: " + screen.mCoinImage.activeSelf);
		Console.WriteLine("Nitro image shown: " + screen.mNitroImage.activeSelf);
		Console.WriteLine("Fail panel shown: " + screen.mFailReward.activeSelf);

		screen.LoadMain();
		Console.WriteLine("Loads level: " + Application.loadedLevelName);
		// The engine saves PlayerPrefs when the game quits.
		PlayerPrefs.Save();
		return 0;
	}

	/// <summary>
	/// Builds the screen as its scene wires it, then calls its private Start as the engine does
	/// when the screen opens.
	/// </summary>
	public static CircuitCompl_Total Open()
	{
		CircuitCompl_Total screen = new CircuitCompl_Total();
		screen.m_ScoreText = Texts(3);
		screen.m_Scores = new int[17];
		screen.mScoreText = new Text();
		screen.m_Total = new Text();
		screen.m_CircuitImage = new Image();
		screen.m_SpriteCir = Sprites("m_SpriteCir", 7);
		screen.m_Stars = new Image();
		screen.starAmts = Sprites("starAmts", 5);
		screen.coinAward = new Text();
		screen.mStar0 = new GameObject();
		screen.mStar1 = new GameObject();
		screen.mStar2 = new GameObject();
		screen.mStar3 = new GameObject();
		screen.mStar4 = new GameObject();
		screen.mStarScoreText = Texts(5);
		screen.mCoinImage = new GameObject();
		screen.mNitroImage = new GameObject();
		screen.mNitroImage.SetActive(false);
		screen.mRewardText = new Text();
		screen.mFailReward = new GameObject();
		screen.mFailReward.SetActive(false);
		typeof(CircuitCompl_Total).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, null);
		return screen;
	}

	private static Text[] Texts(int count)
	{
		Text[] texts = new Text[count];
		for (int i = 0; i < count; i++)
		{
			texts[i] = new Text();
		}
		return texts;
	}

	// Blank placeholders for the art, named after their field and index.
	private static Sprite[] Sprites(string field, int count)
	{
		Sprite[] sprites = new Sprite[count];
		for (int i = 0; i < count; i++)
		{
			sprites[i] = new Sprite();
			sprites[i].name = field + "[" + i + "]";
		}
		return sprites;
	}

	private static string Join(Text[] texts)
	{
		string[] strings = new string[texts.Length];
		for (int i = 0; i < texts.Length; i++)
		{
			strings[i] = texts[i].text;
		}
		return string.Join(" | ", strings);
	}

	private static string SpriteName(Image image)
	{
		return image.sprite == null ? "none" : image.sprite.name;
	}
}
