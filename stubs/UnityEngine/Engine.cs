// Stand-in for the Unity engine, which can't be had here: only the members that this project's
// scripts call, written from those callers, so that the scripts build and run as a console program.
using System;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public class GameObject
	{
		private bool mActive = true;

		public bool activeSelf
		{
			get { return mActive; }
		}

		public void SetActive(bool value)
		{
			mActive = value;
		}
	}

	public class Sprite
	{
		public string name;
	}

	public static class Time
	{
		public static float timeScale = 1.0f;
	}

	public static class Application
	{
		public static string loadedLevelName;

		// There are no scenes here: loading one only records its name.
		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}
	}
}
