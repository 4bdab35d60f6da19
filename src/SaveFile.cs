using System.Collections.Generic;
using System.IO;

/// <summary>
/// The game's save file: named ints kept in a plain file, one key=value a line. The file is read
/// when the save file is created and written again on each SetInt, so that coins add up from one
/// race to the next.
/// </summary>
public class SaveFile
{
	private string mPath;
	private Dictionary<string, int> mValues = new Dictionary<string, int>();

	public SaveFile(string path)
	{
		mPath = path;
		if (File.Exists(mPath))
		{
			foreach (string line in File.ReadAllLines(mPath))
			{
				string[] pair = line.Split('=');
				if (pair.Length == 2)
				{
					mValues[pair[0].Trim()] = int.Parse(pair[1]);
				}
			}
		}
	}

	public int GetInt(string key, int defaultValue)
	{
		int value;
		return mValues.TryGetValue(key, out value) ? value : defaultValue;
	}

	public void SetInt(string key, int value)
	{
		mValues[key] = value;
		List<string> lines = new List<string>();
		foreach (KeyValuePair<string, int> pair in mValues)
		{
			lines.Add(pair.Key + "=" + pair.Value);
		}
		File.WriteAllLines(mPath, lines);
	}
}
