/*
 * Exercises the profile panel. A profile saved in slot 0 fills its name, gender toggle and scare
 * list, and edits made on the panel are written back on Confirm. An empty name is refused with a
 * localized message and nothing is saved. Reset, after the dialog's Yes, restores the default name
 * and removes the beachLoad key.
 */
using UnityEngine;
using Xunit;

public class J05_ProfileEditTest : MenuTest
{
	CreateProfilePanelController OpenProfile()
	{
		LoadMenu();
		Click(Hud("StartPanel/ProfileButton"));
		return menu.CreateProfilePanel.GetComponent<CreateProfilePanelController>();
	}

	[Fact]
	public void EditedProfileIsSavedOnConfirm()
	{
		// Seeded before the menu loads so the panel has these values to show once it opens.
		new UserProfileinfo { ProfileName = "Ann", gender = UserProfileinfo.Gender.male, scare_level = 0 }.Save(0);
		var panel = OpenProfile();
		Assert.Equal("Ann", panel.ProfileNameInput.value);
		Assert.True(panel.male_toggle.value);
		Assert.Equal(new[] { Text("Menu.NotScary"), Text("Menu.InsanelyScary") }, panel.scareList.items);
		Assert.Equal(Text("Menu.NotScary"), panel.scareList.value);

		Click(panel.female_toggle.gameObject);
		Assert.Same(panel.profile_pics[0], panel.profile_picture.sprite2D);
		// scare_level is saved as the list index, so picking items[1] leads to the saved value 1.
		panel.scareList.value = panel.scareList.items[1];
		panel.ProfileNameInput.value = "Bob";
		panel.ProfileNameInput.Submit();
		Click(Hud("CreateProfilePanel/ConfirmButton"));

		var saved = UserProfileinfo.Load(0);
		Assert.Equal("Bob", saved.ProfileName);
		Assert.Equal(UserProfileinfo.Gender.female, saved.gender);
		Assert.Equal(1, saved.scare_level);
		Assert.True(menu.StartPanelObject.gameObject.activeSelf);
	}

	[Fact]
	public void EmptyNameIsRefusedAndResetRestoresTheDefault()
	{
		var panel = OpenProfile();
		panel.ProfileNameInput.value = "";
		panel.ProfileNameInput.Submit();
		Assert.Equal(Text("Message.PleaseEnterValidName"), Hud("NormalMessagePanel/MessageLabel").GetComponent<UILabel>().text);
		// The refused name left slot 0 unwritten, so Load finds no profile there.
		Assert.Null(UserProfileinfo.Load(0));

		Singleton<ProfileManager>.Instance.userProfile.ProfileName = "Ann";
		PlayerPrefs.SetInt("beachLoad", 1);
		Click(Hud("CreateProfilePanel/ResetButton"));
		Assert.True(Singleton<GlobalController>.Instance.IsShowDialog());
		Click(GameObject.Find("DialogPanel/Panel/YesButton"));
		// One more frame passes after Yes before the reset's results are checked.
		EngineHost.Step();
		Assert.Equal("Player1", UserProfileinfo.Load(0).ProfileName);
		Assert.Equal("Player1", panel.ProfileNameInput.value);
		Assert.False(PlayerPrefs.HasKey("beachLoad"));
	}
}
