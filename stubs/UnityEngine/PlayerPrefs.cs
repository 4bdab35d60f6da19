// Stand-in for the Unity engine's PlayerPrefs, which can't be had here. It keeps a game's ints
// from one run to the next in PlayerPrefs.txt in the working directory, one key=value a line,
// read at first use and written by Save().
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		private const string mPath = "PlayerPrefs.txt";
		private static Dictionary<string, int> mValues;

		private static Dictionary<string, int> Values
		{
			get
			{
				if (mValues == null)
				{
					mValues = new Dictionary<string, int>();
					if (File.Exists(mPath))
					{
						foreach (string line in File.ReadAllLines(mPath))
						{
							int split = line.IndexOf('=');
							if (split >= 0)
							{
								mValues[line.Substring(0, split).Trim()] = int.Parse(line.Substring(split + 1));
							}
						}
					}
				}
				return mValues;
			}
		}

		public static int GetInt(string key)
		{
			return GetInt(key, 0);
		}

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return Values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
		}

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in Values)
			{
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines(mPath, lines);
		}

		// Forgets every key, as for a new player; the file changes at the next Save().
		public static void DeleteAll()
		{
			mValues = new Dictionary<string, int>();
		}
	}
}
