/*
 * Exercises PlayerData's vehicle purchases, saved level groups, gold and start-day streak, with
 * Application.persistentDataPath pointed at a fresh temporary folder for each test.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class PlayerDataTests : SceneTest
{
	public PlayerDataTests()
	{
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
	}

	[Fact]
	public void FirstRunOwnsVehicleOneAndASecondBuyGivesNull()
	{
		Assert.Equal(1, PlayerData.instance.curVehicle.id);
		Assert.True(PlayerData.instance.IsUnlock(1));

		var cfg = VehicleManager.instance.GetVehicleInfo(2);
		Assert.Equal(2, PlayerData.instance.Buy(cfg).id);
		Assert.Null(PlayerData.instance.Buy(cfg));
		Assert.Null(VehicleManager.instance.GetVehicleInfo(99));
	}

	[Fact]
	public void SaveAndLoadRoundTripVehiclesAndUnlockedGroups()
	{
		// Buy and UnlockLevel are expected to save on their own: a second PlayerData sees their
		// effects after Load with no explicit save call.
		var data = new PlayerData();
		data.Buy(VehicleManager.instance.GetVehicleInfo(1));
		data.Buy(VehicleManager.instance.GetVehicleInfo(3));
		data.UnlockLevel(2);
		data.UnlockLevel(3);
		// Unlocking 2 a second time must not disturb the result: curUnlockLevelGroup comes back as
		// the highest group, 3.
		data.UnlockLevel(2);

		var loaded = new PlayerData();
		loaded.Load();
		Assert.NotNull(loaded.GetBoughtVehicle(1));
		Assert.NotNull(loaded.GetBoughtVehicle(3));
		Assert.Null(loaded.GetBoughtVehicle(2));
		Assert.True(loaded.IsUnlock(2) && loaded.IsUnlock(3));
		Assert.False(loaded.IsUnlock(1));
		Assert.Equal(3, loaded.curUnlockLevelGroup);
	}

	[Fact]
	public void GoldDefaultsUntilSetAndReportsEachChange()
	{
		var data = new PlayerData();
		Assert.Equal(0, data.gold);

		int reported = 0;
		data.onChangeGold = value => reported = value;
		data.gold = 120;
		Assert.Equal(120, reported);
		Assert.Equal(120, new PlayerData().gold);
	}

	[Fact]
	public void StartDayStreakGrowsAfterOneDayAndResetsAfterMore()
	{
		var data = new PlayerData();
		data.firstStartTime = DateTime.UtcNow.AddHours(-26);
		data.CalcContinueStartDay();
		Assert.Equal(1, data.continueStartDay);
		data.CalcContinueStartDay();
		Assert.Equal(1, data.continueStartDay);

		// A file time is about 1.3e17 ticks of 100 ns; as a float its step is 2^33 ticks, about 14
		// minutes, which three days far outweighs.
		PlayerPrefs.SetFloat(PlayerData.LAST_START_TIME_KEY, (float)DateTime.UtcNow.AddDays(-3).ToFileTimeUtc());
		data.CalcContinueStartDay();
		Assert.Equal(0, data.continueStartDay);
	}
}
