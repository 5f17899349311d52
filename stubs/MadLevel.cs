// Stand-in for the Mad Level Manager plug-in: it reads the game's level configuration, src/levels.txt.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

namespace MadLevelManager
{
	public static class MadLevel
	{
		public enum Type { Other, Level }
		public static string currentLevelName, arguments;
		static string[][] levels = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "src/levels.txt")).Select(l => l.Split('|')).ToArray();
		public static int GetOrdeal(string levelName, Type type) => levels.Where(l => l[1] == type.ToString()).Select(l => l[0]).ToList().IndexOf(levelName) + 1;
		public static void LoadLevelByName(string levelName)
		{
			var level = levels.First(l => l[0] == levelName);
			currentLevelName = levelName;
			arguments = level[3];
			Application.LoadLevel(level[2]);
		}
	}
}
