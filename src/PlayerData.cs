/*
 * Keeps the player's progress in a lazily created singleton. Scalar values such as gold, best
 * distance, flags and day counters are read from and written to PlayerPrefs on every access.
 * Unlocked level groups and bought vehicles live in lists that Save writes to save.dat under
 * persistentDataPath and Load reads back in the same order. Creating the instance buys vehicle 1
 * and then loads, so the starting vehicle survives only when no save file exists or the file holds
 * it.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;


/// <summary>
/// Player data.
/// </summary>
public class PlayerData 
{
	public bool unlockAll{ get; set; }

	private static PlayerData _instance;
	public static PlayerData instance{
		get{
			// Order matters: Load clears the bought list when a save file exists, replacing the
			// vehicle bought just before.
			if (_instance == null) {
				_instance = new PlayerData ();
				_instance.Buy (VehicleManager.instance.GetVehicleInfo (1));
				_instance.Load ();
				_instance.unlockAll = false;
			}
			return _instance;
		}
	}
		
	/// <summary>
	/// Changing any of these key strings leaves previously stored values under the old name, so
	/// they read as defaults.
	/// </summary>
	public static string FIRST_START_TIME_KEY = "firstStartTime";
	public static string LAST_START_TIME_KEY = "lastStartTime";
	public static string CONTINUE_START_DAY = "continueStartDay";
	public static string USE_VEHICLE_KEY = "UseVehicle";
	public static string GOLD_KEY = "GoldKey";
	public static string BEST_DISTANCE_KEY = "BetDistanceKey";
	public static string NEW_BIE_KEY = "NewBieKey";
	public static string FINISH_LEVEL_KEY = "FinishLevelKey";
	public static string RATE_SPAN_PASSDAYS_KEY = "RateSpanPassDaysKey";
	public static string COMBO_WIN_COUNT_KEY = "ComboWinCount";
	public static string FIRST_INTERSTITIAL_KEY = "FirstInterstitial";
	public static string TRACK_LEVEL_FIRST_KEY = "TRACK_LEVEL_KEY";
	public static string TRACK_LEVEL_TWICE_KEY = "TRACK_LEVEL_ONCE_KEY";

	public static string REVIVE_COUNT_KEY = "ReviveCount";
	int _curUseVehicle;
	ObscuredInt _gold;
	public Action<int> onChangeGold;
	ObscuredFloat _bestDistance;
	bool _newBie = true;


	List<VehicleInfo> _boughtVehicles = new List<VehicleInfo>();
	List<int> _unlockLevel = new List<int>();

	public bool enterGame;
	public bool startLevel;
	public int curUnlockLevelGroup = 1;

	/// <summary>
	/// Returns the new vehicle, or null if that id is already owned; nothing is written to disk
	/// until Save runs.
	/// </summary>
	public VehicleInfo Buy(VehicleCfgInfo vehicleCfg)
	{
		if (GetBoughtVehicle(vehicleCfg.id) == null) {
			VehicleInfo vehicle = vehicleCfg.CreateVehicle ();
			_boughtVehicles.Add (vehicle);
			return vehicle;
		}
		return null;
	}

	/// <summary>
	/// Linear search by id; returns null when the vehicle is not owned.
	/// </summary>
	public VehicleInfo GetBoughtVehicle(int id)
	{
		for (int i = 0; i < _boughtVehicles.Count; i++) {
			if (_boughtVehicles [i].id == id) {
				return _boughtVehicles [i];
			}
		}
		return null;
	}

	public VehicleInfo curVehicle
	{
		get{
			// Null when the stored vehicle id has not been bought.
			return GetBoughtVehicle(curUseVehicle);
		}
	}
		
	public DateTime firstStartTime 
	{
		get{
			if (PlayerPrefs.HasKey (FIRST_START_TIME_KEY)) {
				float fvalue = PlayerPrefs.GetFloat (FIRST_START_TIME_KEY);
				// The time is stored as a UTC file time cast to float; when the key is absent the
				// current time is returned instead.
				return DateTime.FromFileTimeUtc ((long)fvalue);
			} else {
				return DateTime.UtcNow;
			}
				
		}
		set{
			// Written only once: the first assignment also seeds the last start time, and later
			// assignments are ignored.
			if (!PlayerPrefs.HasKey (FIRST_START_TIME_KEY)) {
				PlayerPrefs.SetFloat (FIRST_START_TIME_KEY, (float)value.ToFileTimeUtc ());
				PlayerPrefs.SetFloat (LAST_START_TIME_KEY, (float)value.ToFileTimeUtc ());
			}
		}
	}

	public DateTime lastPlayDay
	{
		get{
			if (PlayerPrefs.HasKey (LAST_START_TIME_KEY)) {
				float fvalue = PlayerPrefs.GetFloat (LAST_START_TIME_KEY);
				return DateTime.FromFileTimeUtc ((long)fvalue);
			} else {
				return DateTime.UtcNow;
			}
		}
		set{
			// Moves the stored day forward only when at least one whole day has passed since it.
			int nDays = (value - lastPlayDay).Days;
			if (nDays > 0) {
				PlayerPrefs.SetFloat (LAST_START_TIME_KEY,(float)value.ToFileTimeUtc());
			}
		}
	}

	/// <summary>
	/// Updates the consecutive-day streak, e.g. 1 day and 3 hours since the last play increments
	/// it, 3 days resets it to 0, and under 24 hours changes nothing.
	/// </summary>
	public void CalcContinueStartDay()
	{
		DateTime current = DateTime.UtcNow;
		int nDays = (current - lastPlayDay).Days;
		if (nDays > 0) {
			lastPlayDay = current;
			if (nDays == 1)
				this.continueStartDay++;
			else
				this.continueStartDay = 0;
		}
	}

	/// <summary>
	/// Gets the current start days.
	/// </summary>
	/// <value>The current start day.</value>
	public int continueStartDay
	{
		get{ 
			return PlayerPrefs.HasKey(CONTINUE_START_DAY) ? PlayerPrefs.GetInt(CONTINUE_START_DAY) : 0; 
		}
		set{
			PlayerPrefs.SetInt (CONTINUE_START_DAY, value);
		}
	}

	public int curUseVehicle
	{
		get{ 
			return PlayerPrefs.HasKey(USE_VEHICLE_KEY) ? PlayerPrefs.GetInt(USE_VEHICLE_KEY) : 1; 
		}
		set{
			PlayerPrefs.SetInt (USE_VEHICLE_KEY, value);
		}
	}

	public int gold
	{
		get{
			// Reloads from PlayerPrefs on each read, so the obscured field only mirrors the stored
			// value; the setter stores it and notifies onChangeGold with the new amount.
			_gold = PlayerPrefs.HasKey (GOLD_KEY)?PlayerPrefs.GetInt (GOLD_KEY):0;
			return _gold;
		}
		set{
			_gold =  value;
			PlayerPrefs.SetInt (GOLD_KEY, _gold);
			if (onChangeGold != null)
				onChangeGold (_gold);
		}
	}
		
	public float bestDistance
	{
		get{
			_bestDistance = PlayerPrefs.HasKey (BEST_DISTANCE_KEY)?PlayerPrefs.GetFloat (BEST_DISTANCE_KEY):0;
			return _bestDistance;
		}
		set{
			_bestDistance = value;
			PlayerPrefs.SetFloat (BEST_DISTANCE_KEY, _bestDistance);
		}
	}

	public bool newBie
	{
		// Defaults to true until a value has been stored.
		get{ return PlayerPrefs.HasKey (NEW_BIE_KEY) ? PlayerPrefs.GetInt (NEW_BIE_KEY) == 1 : true; }
		set{
			PlayerPrefs.SetInt (NEW_BIE_KEY, value?1:0);
		}
	}

	public int rateFinishLevelCount
	{
		get{ return PlayerPrefs.HasKey (FINISH_LEVEL_KEY) ? PlayerPrefs.GetInt (FINISH_LEVEL_KEY) : 0; }
		set{
			PlayerPrefs.SetInt (FINISH_LEVEL_KEY, value);
		}
	}

	public int rateSpanPassDays
	{
		get{ return PlayerPrefs.HasKey (RATE_SPAN_PASSDAYS_KEY) ? PlayerPrefs.GetInt (RATE_SPAN_PASSDAYS_KEY) : 0; }
		set{
			PlayerPrefs.SetInt (RATE_SPAN_PASSDAYS_KEY, value);
		}
	}



	public int comboWinCount
	{
		get{
			return PlayerPrefs.HasKey (COMBO_WIN_COUNT_KEY) ? PlayerPrefs.GetInt (COMBO_WIN_COUNT_KEY) : 0;
		}
		set{
			PlayerPrefs.SetInt (COMBO_WIN_COUNT_KEY, value);
		}
	}

	public bool firstInterst
	{
		get{
			// Becomes true once the key exists; the setter ignores the assigned value and stores
			// 1, so assigning false also makes it true.
			return PlayerPrefs.HasKey(FIRST_INTERSTITIAL_KEY) ? true : false;
		}
		set{
			PlayerPrefs.SetInt (FIRST_INTERSTITIAL_KEY, 1);
		}
	}

	public bool trackLevelFirst
	{
		get{
			return PlayerPrefs.HasKey (TRACK_LEVEL_FIRST_KEY) ? true : false;
		}
		set{
			PlayerPrefs.SetInt (TRACK_LEVEL_FIRST_KEY, 1);
		}
	}

	public bool trackLevelTwice
	{
		get{
			return PlayerPrefs.HasKey (TRACK_LEVEL_TWICE_KEY) ? true : false;
		}
		set{
			PlayerPrefs.SetInt (TRACK_LEVEL_TWICE_KEY, 1);
		}
	}

	/// <summary>
	/// Kept in memory only, so it starts at 0 for each new instance.
	/// </summary>
	public int reviveCount
	{
		get;
		set;
	}

	public void UnlockLevel(int groupId)
	{
		// Duplicate group ids are ignored; a new one rewrites the whole save file at once.
		if (_unlockLevel.Contains (groupId))
			return;
		_unlockLevel.Add (groupId);
		Save ();
	}
		
	public bool IsUnlock(int groupId)
	{
		// unlockAll overrides the stored list.
		if (unlockAll)
			return true;
		return _unlockLevel.Contains (groupId);
	}

	public void Save()
	{
		// Layout: unlock count, each group id, vehicle count, then each vehicle's own data; Load
		// must read fields in exactly this order.
		string savePath = Application.persistentDataPath + "/save.dat";
		FileStream fs = new FileStream(savePath, FileMode.OpenOrCreate);

		BinaryWriter writer = new BinaryWriter(fs);

		writer.Write (_unlockLevel.Count);
		for (int i = 0; i < _unlockLevel.Count; ++i) {
			// Leaves curUnlockLevelGroup set to the last id in the list.
			curUnlockLevelGroup = _unlockLevel [i];
			writer.Write (_unlockLevel [i]);
		}

		writer.Write (_boughtVehicles.Count);
		for (int i = 0; i < _boughtVehicles.Count; ++i)
		{
			_boughtVehicles [i].Save (writer);
		}
		fs.Flush ();
		fs.Close ();
	}

	public void Load()
	{
		string savePath = Application.persistentDataPath + "/save.dat";
		if (File.Exists (savePath)) {
			_unlockLevel.Clear ();
			_boughtVehicles.Clear ();
			FileStream fs = new FileStream (savePath, FileMode.OpenOrCreate);

			BinaryReader reader = new BinaryReader (fs);

			int unlockCount = reader.ReadInt32 ();
			for (int i = 0; i < unlockCount; ++i) {
				// As in Save, curUnlockLevelGroup ends as the last group id read.
				curUnlockLevelGroup = reader.ReadInt32 ();
				_unlockLevel.Add (curUnlockLevelGroup);
			}

			int boughtVehicleCount = reader.ReadInt32 ();
			for (int i = 0; i < boughtVehicleCount; ++i) {
				_boughtVehicles.Add (VehicleInfo.Load (reader));
			}
			fs.Close ();
		} else {
			// Without a save file only level group 1 is unlocked.
			_unlockLevel.Add (1);
		}
	}
}
