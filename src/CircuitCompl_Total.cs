/*
 * Builds the results screen after a circuit or tournament run and hands out its rewards. Start
 * loads saved per-course scores and adds up three of them (or the tournament's three) into
 * totalScoreF. It then uses the saved circuit index to pick a star tier, grant coins and, for
 * premium players, nitro, unlock the next cup and update that circuit's best total. Scores, flags
 * and nitro live in PlayerPrefs, coins in MenuMain.saveFile, and tournament scores in MenuMain
 * static fields. All of this runs once in Start and ends with PlayerPrefs.Save. LoadMain, when
 * called later, passes totalScoreF and the tournament flag back and opens the main menu.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The public fields are assigned in the Inspector. Start needs m_Scores to have at least 17 slots,
/// m_ScoreText three, mStarScoreText five, starAmts five and m_SpriteCir at least seven, or its
/// fixed indexes throw.
/// </summary>
public class CircuitCompl_Total : MonoBehaviour
{
	/// <summary>
	/// The three per-course score labels. They are filled either from the tournament values or from
	/// a three-slot slice of m_Scores.
	/// </summary>
	public Text[] m_ScoreText;
	/// <summary>
	/// Saved per-course scores loaded in Start. Slots 0–14 hold three courses for each of circuits
	/// 0–4, and slots 15–16 hold the two courses of circuit 5.
	/// </summary>
	public int[] m_Scores;
	public Text mScoreText;
	/// <summary>
	/// Sum of the shown course scores. It decides every tier and unlock in Start and is the value
	/// LoadMain stores. If Start matches neither screen value 2 nor 3, it keeps its Inspector
	/// value.
	/// </summary>
	public int totalScoreF;
	public Text m_Total;
	/// <summary>
	/// Shows the picture of the circuit just played, taken from m_SpriteCir near the end of Start.
	/// </summary>
	public Image m_CircuitImage;
	/// <summary>
	/// Slots 0–4 hold the pictures for circuits 0–4, and slot 6 holds the cop course; slot 5 is
	/// never read here.
	/// </summary>
	public Sprite[] m_SpriteCir;
	/// <summary>
	/// Visible in the Inspector, but Start overwrites it from PlayerPrefs first, so an Inspector
	/// value never affects scoring. It only chooses which m_Scores slice is shown.
	/// </summary>
	[SerializeField]
	private int mCircuitSelected;
	
	/// <summary>
	/// Shows the star rating for this run; its sprite is swapped to one of starAmts.
	/// </summary>
	public Image m_Stars;
	/// <summary>
	/// Five star-rating sprites, lowest tier at index 0, picked by comparing totalScoreF with the
	/// thresholds of the selected circuit.
	/// </summary>
	public Sprite[] starAmts;

	/// <summary>
	/// Shows the reward amount: the coin count for regular players, replaced by the nitro count for
	/// premium players.
	/// </summary>
	public Text coinAward;

	public GameObject mStar0;

	public GameObject mStar1;

	public GameObject mStar2;

	public GameObject mStar3;

	public GameObject mStar4;

	/// <summary>
	/// Five labels showing the score needed for each star tier of the selected circuit.
	/// </summary>
	public Text[] mStarScoreText;

	/// <summary>
	/// Coin icon, hidden for premium players at the end of Start so the label reads as nitro.
	/// </summary>
	public GameObject mCoinImage;

	/// <summary>
	/// Nitro icon, shown only for premium players.
	/// </summary>
	public GameObject mNitroImage;

	private int mTour = 1;

	/// <summary>
	/// Unlock message, written only when a premium player reaches a circuit's unlock score.
	/// </summary>
	public Text mRewardText;

	/// <summary>
	/// Shown when a premium player finishes below the unlock score.
	/// </summary>
	public GameObject mFailReward;

	// Use this for initialization
	private void Start()
	{
		// A value of 3 takes the tournament course scores from MenuMain and 2 takes the selected
		// circuit's saved scores. Any other value leaves the score labels and totalScoreF
		// untouched.
		int screenVal = MenuMain.mScreenVal;
		mCircuitSelected = PlayerPrefs.GetInt("CircuitSelected");
		// Keys "0" to "14" fill slots 0–14 one to one. Slots 15 and 16 instead read keys "18" and
		// "19", so key and slot numbers stop matching after 14. A missing key reads as 0.
		m_Scores[0] = PlayerPrefs.GetInt("0", 0);
		m_Scores[1] = PlayerPrefs.GetInt("1", 0);
		m_Scores[2] = PlayerPrefs.GetInt("2", 0);
		m_Scores[3] = PlayerPrefs.GetInt("3", 0);
		m_Scores[4] = PlayerPrefs.GetInt("4", 0);
		m_Scores[5] = PlayerPrefs.GetInt("5", 0);
		m_Scores[6] = PlayerPrefs.GetInt("6", 0);
		m_Scores[7] = PlayerPrefs.GetInt("7", 0);
		m_Scores[8] = PlayerPrefs.GetInt("8", 0);
		m_Scores[9] = PlayerPrefs.GetInt("9", 0);
		m_Scores[10] = PlayerPrefs.GetInt("10", 0);
		m_Scores[11] = PlayerPrefs.GetInt("11", 0);
		m_Scores[12] = PlayerPrefs.GetInt("12", 0);
		m_Scores[13] = PlayerPrefs.GetInt("13", 0);
		m_Scores[14] = PlayerPrefs.GetInt("14", 0);
		m_Scores[15] = PlayerPrefs.GetInt("18", 0);
		m_Scores[16] = PlayerPrefs.GetInt("19", 0);
		// Previous best totals per circuit, defaulting to 0. They are compared with totalScoreF
		// below, and keys are numbered one above the circuit index.
		int c1High = PlayerPrefs.GetInt("CircuitOneHigh", 0);
		int c2High = PlayerPrefs.GetInt("CircuitTwoHigh", 0);
		int c3High = PlayerPrefs.GetInt("CircuitThreeHigh", 0);
		int c4High = PlayerPrefs.GetInt("CircuitFourHigh", 0);
		int c5High = PlayerPrefs.GetInt("CircuitFiveHigh", 0);
		// Tournament mode shows the three course scores that MenuMain already holds; saved
		// m_Scores are ignored.
		if (screenVal == 3)
		{
			int tcEasy = MenuMain.mTourneCourse_0;
			int tcMed = MenuMain.mTourneCourse_1;
			int tcHard = MenuMain.mTourneCourse_2;
			m_ScoreText[0].text = tcEasy.ToString();
			m_ScoreText[1].text = tcMed.ToString();
			m_ScoreText[2].text = tcHard.ToString();
			totalScoreF = tcEasy + tcMed + tcHard;
			m_Total.text = totalScoreF.ToString();
			// Keeps the tournament total in a MenuMain static field, which outlives this scene.
			MenuMain.mTotalTournamentScore = totalScoreF;
		}
		else if (screenVal == 2)
		{
			// Each circuit maps to three consecutive slots starting at three times its index. For
			// example, circuit 2 shows slots 6, 7 and 8.
			if (mCircuitSelected == 0)
			{
				m_ScoreText[0].text = m_Scores[0].ToString();
				m_ScoreText[1].text = m_Scores[1].ToString();
				m_ScoreText[2].text = m_Scores[2].ToString();
				totalScoreF = m_Scores[0] + m_Scores[1] + m_Scores[2];
				m_Total.text = totalScoreF.ToString();
			}
			else if (mCircuitSelected == 1)
			{
				m_ScoreText[0].text = m_Scores[3].ToString();
				m_ScoreText[1].text = m_Scores[4].ToString();
				m_ScoreText[2].text = m_Scores[5].ToString();
				totalScoreF = m_Scores[3] + m_Scores[4] + m_Scores[5];
				m_Total.text = totalScoreF.ToString();
			}
			else if (mCircuitSelected == 2)
			{
				m_ScoreText[0].text = m_Scores[6].ToString();
				m_ScoreText[1].text = m_Scores[7].ToString();
				m_ScoreText[2].text = m_Scores[8].ToString();
				totalScoreF = m_Scores[6] + m_Scores[7] + m_Scores[8];
				m_Total.text = totalScoreF.ToString();
			}
			else if (mCircuitSelected == 3)
			{
				m_ScoreText[0].text = m_Scores[9].ToString();
				m_ScoreText[1].text = m_Scores[10].ToString();
				m_ScoreText[2].text = m_Scores[11].ToString();
				totalScoreF = m_Scores[9] + m_Scores[10] + m_Scores[11];
				m_Total.text = totalScoreF.ToString();
			}
			else if (mCircuitSelected == 4)
			{
				// Writes a line to the Unity console; it has no effect on scoring.
				print("Adding score 5");
				m_ScoreText[0].text = m_Scores[12].ToString();
				m_ScoreText[1].text = m_Scores[13].ToString();
				m_ScoreText[2].text = m_Scores[14].ToString();
				totalScoreF = m_Scores[12] + m_Scores[13] + m_Scores[14];
				m_Total.text = totalScoreF.ToString();
			}
			else if (mCircuitSelected == 5)
			{
				// Circuit 5 has only two courses, so the third label reads "No Course" and the
				// total adds two values.
				m_ScoreText[0].text = m_Scores[15].ToString();
				m_ScoreText[1].text = m_Scores[16].ToString();
				m_ScoreText[2].text = "No Course";
				totalScoreF = m_Scores[15] + m_Scores[16];
				m_Total.text = totalScoreF.ToString();
			}
		}

		// Only award coins if the player is not currently playing the cop course.
		int mCoinTotal = MenuMain.saveFile.GetInt("Coins", 0);
		// Read again from PlayerPrefs rather than taken from mCircuitSelected. All reward branches
		// below key off this saved value, in tournament mode too.
		int mCircuit = PlayerPrefs.GetInt("CircuitSelected");

		// Circuit 0 tiers: up to 4,999, then 5,000–34,999, 35,000–74,999, 75,000–99,999, and
		// 100,000 up. Each tier pays 500 more coins than the one below, from 500 to 2,500.
		if (PlayerPrefs.GetInt("CircuitSelected") == 0)
		{
			// Zero and negative totals also land in this lowest tier. For example, 4,200 gives 500
			// coins and starAmts[0].
			if (totalScoreF <= 4999)
			{
				mCoinTotal = mCoinTotal + 500;
				// Inside the circuit 0–4 branches mCircuit is 0–4, so this check passes and every
				// tier saves its coins.
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[0];
				coinAward.text = "500";
				// Premium players get nitro on top of the coins, which are still saved above. Only
				// the label switches to the nitro count: 1, 2, then 3 for each higher tier.
				if (MenuMain.mPREMIUM)
				{
					// A missing "Nitro" key reads as 0, so the first award starts from zero.
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 1;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "1";
				}
			}
			else if (totalScoreF >= 5000 && totalScoreF <= 34999)
			{
				mCoinTotal = mCoinTotal + 1000;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[1];
				coinAward.text = "1000";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 2;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "2";
				}
			}
			else if (totalScoreF >= 35000 && totalScoreF <= 74999)
			{
				mCoinTotal = mCoinTotal + 1500;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[2];
				coinAward.text = "1500";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 3;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "3";
				}
			}
			else if (totalScoreF >= 75000 && totalScoreF <= 99999)
			{
				mCoinTotal = mCoinTotal + 2000;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[3];
				coinAward.text = "2000";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 3;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "3";
				}
			}
			else if (totalScoreF >= 100000)
			{
				mCoinTotal = mCoinTotal + 2500;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[4];
				coinAward.text = "2500";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 3;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "3";
				}
			}
			// The unlock uses the third tier's lower bound: 35,000 or more sets Cup2, while lower
			// totals show mFailReward. Non-premium players get neither.
			if (MenuMain.mPREMIUM)
			{
				if(totalScoreF >= 35000)
				{
					PlayerPrefs.SetInt("Cup2", 1);
					mRewardText.text = "Congratulations, you've unlocked Circuit 2, the Sira, the Cubara, and the Atilog!";
				}
				else
				{
					mFailReward.SetActive(true);
				}
			}
			// The comparison is strictly greater, so tying the stored best leaves it as it is.
			// With no saved best, any positive total is stored.
			if (totalScoreF > c1High)
			{
				PlayerPrefs.SetInt("CircuitOneHigh", totalScoreF);
			}
		}
		else if (PlayerPrefs.GetInt("CircuitSelected") == 1)
		{
			// Circuit 1 tier boundaries are 30,000, 50,000, 80,000 and 110,000. For example,
			// 55,000 falls in 50,000–79,999: it gives 1,500 coins, starAmts[2] and, for premium, 3
			// nitro, and it passes the 50,000 unlock for Cup3.
			if (totalScoreF <= 29999)
			{
				mCoinTotal = mCoinTotal + 500;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[0];
				coinAward.text = "500";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 1;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "1";
				}
			}
			else if (totalScoreF >= 30000 && totalScoreF <= 49999)
			{
				mCoinTotal = mCoinTotal + 1000;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[1];
				coinAward.text = "1000";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 2;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "2";
				}
			}
			else if (totalScoreF >= 50000 && totalScoreF <= 79999)
			{
				mCoinTotal = mCoinTotal + 1500;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[2];
				coinAward.text = "1500";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 3;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "3";
				}
			}
			else if (totalScoreF >= 80000 && totalScoreF <= 109999)
			{
				mCoinTotal = mCoinTotal + 2000;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[3];
				coinAward.text = "2000";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 3;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "3";
				}
			}
			else if (totalScoreF >= 110000)
			{
				mCoinTotal = mCoinTotal + 2500;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[4];
				coinAward.text = "2500";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 3;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "3";
				}
			}
			if (MenuMain.mPREMIUM)
			{
				if(totalScoreF >= 50000)
				{
					PlayerPrefs.SetInt("Cup3", 1);
					mRewardText.text = "You've unlocked Circuit 3, the Pakas, the Paralo, the and Liga!";
				}
				else
				{
					mFailReward.SetActive(true);
				}
			}
			if (totalScoreF > c2High)
			{
				PlayerPrefs.SetInt("CircuitTwoHigh", totalScoreF);
			}
		}
		else if (PlayerPrefs.GetInt("CircuitSelected") == 2)
		{
			// Circuit 2 tier boundaries are 40,000, 90,000, 120,000 and 150,000. Reaching 90,000
			// unlocks Cup4 for premium players.
			if (totalScoreF <= 39999)
			{
				mCoinTotal = mCoinTotal + 500;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[0];
				coinAward.text = "500";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 1;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "1";
				}
			}
			else if (totalScoreF >= 40000 && totalScoreF <= 89999)
			{
				mCoinTotal = mCoinTotal + 1000;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[1];
				coinAward.text = "1000";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 2;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "2";
				}
			}
			else if (totalScoreF >= 90000 && totalScoreF <= 119999)
			{
				mCoinTotal = mCoinTotal + 1500;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[2];
				coinAward.text = "1500";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 3;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "3";
				}
			}
			else if (totalScoreF >= 120000 && totalScoreF <= 149999)
			{
				mCoinTotal = mCoinTotal + 2000;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[3];
				coinAward.text = "2000";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 3;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "3";
				}
			}
			else if (totalScoreF >= 150000)
			{
				mCoinTotal = mCoinTotal + 2500;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[4];
				coinAward.text = "2500";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 3;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "3";
				}
			}
			if (MenuMain.mPREMIUM)
			{
				if(totalScoreF >= 90000)
				{
					PlayerPrefs.SetInt("Cup4", 1);
					mRewardText.text = "Wow, that was a wild ride! You've unlocked Circuit 4, the Mumati, the Karane, and the Mythic!";
				}
				else
				{
					mFailReward.SetActive(true);
				}
			}
			if (totalScoreF > c3High)
			{
				PlayerPrefs.SetInt("CircuitThreeHigh", totalScoreF);
			}
		}

		else if (PlayerPrefs.GetInt("CircuitSelected") == 3)
		{
			// Circuit 3 tier boundaries are 60,000, 115,000, 145,000 and 170,000. Reaching 115,000
			// unlocks Cup5 for premium players.
			if (totalScoreF <= 59999)
			{
				mCoinTotal = mCoinTotal + 500;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[0];
				coinAward.text = "500";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 1;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "1";
				}
			}
			else if (totalScoreF >= 60000 && totalScoreF <= 114999)
			{
				mCoinTotal = mCoinTotal + 1000;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[1];
				coinAward.text = "1000";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 2;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "2";
				}
			}
			else if (totalScoreF >= 115000 && totalScoreF <= 144999)
			{
				mCoinTotal = mCoinTotal + 1500;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[2];
				coinAward.text = "1500";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 3;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "3";
				}
			}
			else if (totalScoreF >= 145000 && totalScoreF <= 169999)
			{
				mCoinTotal = mCoinTotal + 2000;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[3];
				coinAward.text = "2000";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 3;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "3";
				}
			}
			else if (totalScoreF >= 170000)
			{
				mCoinTotal = mCoinTotal + 2500;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[4];
				coinAward.text = "2500";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 3;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "3";
				}
			}
			if (MenuMain.mPREMIUM)
			{
				if(totalScoreF >= 115000)
				{
					PlayerPrefs.SetInt("Cup5", 1);
					mRewardText.text = "Congratulations, you've unlocked Circuit 5, the Garbage Truck, and the Fire truck!";
				}
				else
				{
					mFailReward.SetActive(true);
				}
			}
			if (totalScoreF > c4High)
			{
				PlayerPrefs.SetInt("CircuitFourHigh", totalScoreF);
			}
		}
		else if (PlayerPrefs.GetInt("CircuitSelected") == 4)
		{
			// Circuit 4 tier boundaries are 60,000, 110,000, 150,000 and 200,000. This branch has
			// no cup unlock, so mRewardText and mFailReward keep their scene state.
			if (totalScoreF <= 59999)
			{
				mCoinTotal = mCoinTotal + 500;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[0];
				coinAward.text = "500";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 1;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "1";
				}
			}
			else if (totalScoreF >= 60000 && totalScoreF <= 109999)
			{
				mCoinTotal = mCoinTotal + 1000;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[1];
				coinAward.text = "1000";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 2;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "2";
				}
			}
			else if (totalScoreF >= 110000 && totalScoreF <= 149999)
			{
				mCoinTotal = mCoinTotal + 1500;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[2];
				coinAward.text = "1500";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 3;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "3";
				}
			}
			else if (totalScoreF >= 150000 && totalScoreF <= 199999)
			{
				mCoinTotal = mCoinTotal + 2000;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[3];
				coinAward.text = "2000";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 3;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "3";
				}
			}
			else if (totalScoreF >= 200000)
			{
				mCoinTotal = mCoinTotal + 2500;
				if (mCircuit != 5)
				{
					MenuMain.saveFile.SetInt("Coins", mCoinTotal);
				}
				m_Stars.sprite = starAmts[4];
				coinAward.text = "2500";
				if (MenuMain.mPREMIUM)
				{
					int nitroAdd = PlayerPrefs.GetInt("Nitro");
					nitroAdd = nitroAdd + 3;
					PlayerPrefs.SetInt("Nitro", nitroAdd);
					coinAward.text = "3";
				}
			}
			// Because keys are numbered one above the index, circuit 4 writes CircuitFiveHigh.
			if (totalScoreF > c5High)
			{
				PlayerPrefs.SetInt("CircuitFiveHigh", totalScoreF);
			}
		}
		else if (PlayerPrefs.GetInt("CircuitSelected") == 5)
		{
			// Cop course tiers use much smaller scores: 250, 500, 1,000 and 1,500. For example,
			// 700 shows starAmts[2]. Unlike the other circuits, this branch stores no best total.
			if (totalScoreF <= 249)
			{
				m_Stars.sprite = starAmts[0];
			}
			else if (totalScoreF >= 250 && totalScoreF <= 499)
			{
				m_Stars.sprite = starAmts[1];
			}
			else if (totalScoreF >= 500 && totalScoreF <= 999)
			{
				m_Stars.sprite = starAmts[2];
			}
			else if (totalScoreF >= 1000 && totalScoreF <= 1499)
			{
				m_Stars.sprite = starAmts[3];
			}
			else if (totalScoreF >= 1500)
			{
				m_Stars.sprite = starAmts[4];
			}

			// Give out coins for playing the cop course.
			MenuMain.saveFile.SetInt("Coins", mCoinTotal + 500);
			// The 500 coins above are saved for every cop run, premium or not. Premium players
			// also get 3 nitro, and the label shows that instead.
			if(!MenuMain.mPREMIUM)
			{
				coinAward.text = "500";
			}
			else
			{
				int nitroAdd = PlayerPrefs.GetInt("Nitro");
				nitroAdd = nitroAdd + 3;
				PlayerPrefs.SetInt("Nitro", nitroAdd);
				coinAward.text = "3";
			}

			// A score of 500, the third tier's lower bound, unlocks Cup1 for premium players.
			if (MenuMain.mPREMIUM)
			{
				if(totalScoreF >= 500)
				{
					PlayerPrefs.SetInt("Cup1", 1);
					mRewardText.text = "Congratulations, you've unlocked Circuit 1, the Kopic, and the Terra!";
				}
				else
				{
					mFailReward.SetActive(true);
				}
			}
		}
		// Sets game time back to normal speed before the player leaves this screen.
		Time.timeScale = 1.0f;
		if (mCircuit != 5)
		{
			// Indexes the sprite array directly by the saved circuit, so slots 0–4 must hold those
			// pictures in order.
			m_CircuitImage.sprite = m_SpriteCir[PlayerPrefs.GetInt("CircuitSelected")];
		}
		else
		{
			m_CircuitImage.sprite = m_SpriteCir[6]; // The cop course's image.
		}

		// These labels are literal strings, separate from the tier checks above. Changing a tier
		// boundary there means editing the matching label here too.
		if (PlayerPrefs.GetInt("CircuitSelected") == 0)
		{
			mStarScoreText[0].text = "1,000";
			mStarScoreText[1].text = "5,000";
			mStarScoreText[2].text = "35,000";
			mStarScoreText[3].text = "75,000";
			mStarScoreText[4].text = "100,000";
		}
		else if (PlayerPrefs.GetInt("CircuitSelected") == 1)
		{
			mStarScoreText[0].text = "5,000";
			mStarScoreText[1].text = "30,000";
			mStarScoreText[2].text = "50,000";
			mStarScoreText[3].text = "80,000";
			mStarScoreText[4].text = "110,000";
		}
		else if (PlayerPrefs.GetInt("CircuitSelected") == 2)
		{
			mStarScoreText[0].text = "5,000";
			mStarScoreText[1].text = "40,000";
			mStarScoreText[2].text = "90,000";
			mStarScoreText[3].text = "120,000";
			mStarScoreText[4].text = "150,000";
		}
		else if (PlayerPrefs.GetInt("CircuitSelected") == 3)
		{
			mStarScoreText[0].text = "5,000";
			mStarScoreText[1].text = "60,000";
			mStarScoreText[2].text = "115,000";
			mStarScoreText[3].text = "145,000";
			mStarScoreText[4].text = "170,000";
		}
		else if (PlayerPrefs.GetInt("CircuitSelected") == 4)
		{
			mStarScoreText[0].text = "5,000";
			mStarScoreText[1].text = "60,000";
			mStarScoreText[2].text = "110,000";
			mStarScoreText[3].text = "150,000";
			mStarScoreText[4].text = "200,000";
		}
		else if (PlayerPrefs.GetInt("CircuitSelected") == 5)
		{
			mStarScoreText[0].text = "0";
			mStarScoreText[1].text = "250";
			mStarScoreText[2].text = "500";
			mStarScoreText[3].text = "1,000";
			mStarScoreText[4].text = "1,500";
		}
		// If player has premium set Coin Image to inactive.
		if(MenuMain.mPREMIUM)
		{
			// Swaps the coin icon for the nitro icon, matching the nitro count premium players see
			// in coinAward.
			mCoinImage.SetActive(false);
			mNitroImage.SetActive(true);
		}
		// Writes every PlayerPrefs change made in Start (nitro, cups, best totals) to disk at
		// once. Coin changes go through MenuMain.saveFile instead.
		PlayerPrefs.Save();
	}
					
	
	/// <summary>
	/// Returns to the main menu, first recording through PlayerPrefs whether this result came from
	/// a tournament. With PlayTourn 0 it sets FromTour to 0 and stores totalScoreF as
	/// HighScoreTournament, replacing any earlier value. With PlayTourn 1 it only sets FromTour,
	/// and any other value writes nothing. Start must have run so that totalScoreF holds this run's
	/// total.
	/// </summary>
	public void LoadMain()
	{
		if (PlayerPrefs.GetInt("PlayTourn") == 0)
		{
			PlayerPrefs.SetInt("FromTour", 0);
			PlayerPrefs.SetInt("HighScoreTournament", totalScoreF);
		}
		else if (PlayerPrefs.GetInt("PlayTourn") == 1)
		{
			PlayerPrefs.SetInt("FromTour", 1);
		}
		
		// Loads the MainMenu scene by name, which replaces the current scene.
		Application.LoadLevel("MainMenu");
	}
}
