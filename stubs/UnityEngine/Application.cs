// Stand-in for the Unity engine's Application: a folder for saved data, which the host side may point elsewhere.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		public static string persistentDataPath = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "BikeRacing")).FullName;
	}
}
