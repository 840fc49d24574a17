// Stand-in for the Unity engine's PlayerPrefs: kept in memory for the run.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, object> _values = new Dictionary<string, object>();

		public static bool HasKey(string key)
		{
			return _values.ContainsKey(key);
		}

		public static int GetInt(string key)
		{
			return HasKey(key) ? (int)_values[key] : 0;
		}

		public static void SetInt(string key, int value)
		{
			_values[key] = value;
		}

		public static float GetFloat(string key)
		{
			return HasKey(key) ? (float)_values[key] : 0f;
		}

		public static void SetFloat(string key, float value)
		{
			_values[key] = value;
		}

		public static void DeleteAll()
		{
			_values.Clear();
		}
	}
}
