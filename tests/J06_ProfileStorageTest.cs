/*
 * Checks that the profile persists in profiledata_0 under the persistent data path. The default
 * profile (Player1, 4 coins, language 0) has no file yet, the file exists after the changes below,
 * and an engine reset reads the saved values back. A file with unreadable content yields the
 * default profile, and the next save replaces it.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class J06_ProfileStorageTest : HostTest
{
	static UserProfileinfo Profile => Singleton<ProfileManager>.Instance.userProfile;

	[Fact]
	public void ProfileSavedIsLoadedByTheNextStart()
	{
		Assert.Equal("Player1", Profile.ProfileName);
		Assert.Equal(4, Profile.GetUserCoinCount());
		Assert.Equal(0, Profile.LanguageIndex);
		// The file is only checked for, so it must be absent while nothing has changed.
		Assert.False(File.Exists(Path.Combine(Application.persistentDataPath, "profiledata_0")));

		Profile.ProfileName = "Ann";
		Profile.LanguageIndex = 3;
		Singleton<ProfileManager>.Instance.SetItemCount(GameInvenItem.InvenItemType.item_type_coin, 9);
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "profiledata_0")));

		EngineHost.Reset();
		Assert.Equal("Ann", Profile.ProfileName);
		Assert.Equal(3, Profile.LanguageIndex);
		Assert.Equal(9, Profile.GetUserCoinCount());
	}

	[Fact]
	public void UnreadableFileGivesTheDefaultProfile()
	{
		File.WriteAllText(Path.Combine(Application.persistentDataPath, "profiledata_0"), "not a profile");
		Assert.Equal("Player1", Profile.ProfileName);
		Assert.Equal(4, Profile.GetUserCoinCount());
		Singleton<ProfileManager>.Instance.SetItemCount(GameInvenItem.InvenItemType.item_type_coin, 7);
		Assert.Equal(7, UserProfileinfo.Load(0).GetUserCoinCount());
	}
}
