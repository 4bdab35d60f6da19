using UnityEngine;

/// <summary>
/// The main menu's script. It holds what the screens hand each other while the game runs, and the
/// game's save file.
/// </summary>
public class MenuMain : MonoBehaviour
{
	/// <summary>
	/// Which end screen opens: 2 for a circuit, 3 for a tournament.
	/// </summary>
	public static int mScreenVal;
	public static int mTourneCourse_0;
	public static int mTourneCourse_1;
	public static int mTourneCourse_2;
	public static int mTotalTournamentScore;
	/// <summary>
	/// The purchase of the premium version. This project has no store, so it stays false.
	/// </summary>
	public static bool mPREMIUM;
	public static SaveFile saveFile = new SaveFile("SaveFile.txt");
}
