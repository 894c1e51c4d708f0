/*
 * Stores everything saved for a player: settings, position, inventory, hint history, solved
 * puzzles and Google link state. Save and Load use BinaryFormatter to write and read the whole
 * object in a file named profiledata_ plus the slot number, under Application.persistentDataPath.
 * ToByteArray and Load(byte[]) do the same in memory. Both Load overloads return null rather than
 * throwing when deserialization fails, and the file version also returns null when no file exists.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

[Serializable]
public class UserProfileinfo {
	public enum Gender {
		female,
		male,
	}

	public string ProfileName;
	public int HintState;

	public float SoundVolume;
	public float MusicVolume;

	public int LanguageIndex;
	public int HintPoint;

	public float PosX, PosY, PosZ;
	public bool IsShowLoadingNotification = true;

	public int scare_level;
	public Gender gender;
	
	public List<GameInvenItem> UserInvenList = new List<GameInvenItem>();
	public List<HintHistory> HintHistoryList = new List<HintHistory>();
	public List<int> SolvedPuzzleIdList = new List<int>();
	public bool IsGoogleProfile = false;
	public bool IsLastPlayWithGoogleLogin = false;
	public string GoogleID = "0";	// 0 - not initialized

	public DateTime updateTime;

	//constructor... initialize basic data
	public UserProfileinfo() {
		ProfileName = "Player1";
		HintState = 1;
		SoundVolume = 10;
		LanguageIndex = 0;
		HintPoint = 0;
		PosX = PosY = PosZ = 0;
		scare_level = 0;
	}

	/// <summary>
	/// Returns the first entry of the given type; a missing type gets a new zero-count item that is
	/// not added to UserInvenList.
	/// </summary>
	public GameInvenItem FindInvenItem (GameInvenItem.InvenItemType invenItemType) 
	{
		foreach (var item in UserInvenList) {
			if (item.ItemType == invenItemType)
			{
				return item;
			}
		}

		GameInvenItem invenItem = new GameInvenItem (invenItemType, 0);
		return invenItem;
	}
	
	public int GetUserCoinCount()
	{
		foreach (var item in UserInvenList) {
			if (item.ItemType == GameInvenItem.InvenItemType.item_type_coin)
			{
				return item.ItemCount;
			}
		}

		return 0;
	}

	public void AddHintMessageToBought (HintMessage hintmessage)
	{
		if (Debug.isDebugBuild) Debug.Log ("AddHintMessageToBought " + hintmessage.HintMessageID + " " + GameSetting.hint_waiting_time);
		// Keys the new history entry by HintMessageID and gives it the full hint wait time.
		HintHistoryList.Add (new HintHistory(hintmessage.HintMessageID, GameSetting.hint_waiting_time));
	}
	
	/// <summary>
	/// True if any entry for the puzzle has reached the step: with unlocked_max_hint_step 2, step 2
	/// counts as bought and step 3 does not.
	/// </summary>
	public bool IsBoughtHintMessage(int puzzle_id, int puzzle_step)
	{
		foreach (var puzzle in HintHistoryList) {
			if (Debug.isDebugBuild) Debug.Log ("IsBoughtHintMessage " + puzzle.puzzle_id + " " + puzzle.unlocked_max_hint_step);
			if (puzzle.puzzle_id == puzzle_id) {
				if (puzzle_step <= puzzle.unlocked_max_hint_step){
					return true;
				}
			}
		}

		return false;
	}

	public Texture2D GetProfileTexture()
	{
		Texture2D profileTexture = new Texture2D(4, 4);
		return profileTexture;	
	}
	
	public void Save (int slotIndex = 0)
	{
		if (Debug.isDebugBuild) Debug.Log ("Save Profile ");

		if (Debug.isDebugBuild) Debug.Log ("-- Music Volume " + MusicVolume);
		if (Debug.isDebugBuild) Debug.Log ("-- Sound Volume " + SoundVolume);
		if (Debug.isDebugBuild) Debug.Log ("-- Save Time " + System.DateTime.Now);

		// updateTime is set before serializing, so the file carries the moment of saving;
		// File.Create replaces any earlier file in the slot.
		updateTime = System.DateTime.Now;
		string file = "profiledata_" + slotIndex.ToString ();
		string path = Application.persistentDataPath + "/" + file;
		
		BinaryFormatter binaryFormatter = new BinaryFormatter();
		FileStream fileStream = File.Create(path);
		binaryFormatter.Serialize(fileStream, this);
		fileStream.Close();
	}

	public byte[] ToByteArray()
	{
		var ms = new MemoryStream();
		var bf = new BinaryFormatter();
		bf.Serialize(ms, this);
		ms.Flush();
		
		return ms.ToArray();
	}
	
	public static UserProfileinfo Load (int slotIndex = 0) {
		string file = "profiledata_" + slotIndex.ToString ();
		string path = Application.persistentDataPath + "/" + file;
		if (Debug.isDebugBuild) Debug.Log ("Profile file Path - " + path);
		
		if (!File.Exists(path))
		{
			return null;
		}

		UserProfileinfo info = null;
		
		try {
			BinaryFormatter binaryFormatter = new BinaryFormatter();
			// The using block closes the file even when Deserialize throws.
			using (FileStream fileStream = File.Open(path, FileMode.Open))
				info = (UserProfileinfo)binaryFormatter.Deserialize(fileStream);
			if (Debug.isDebugBuild) Debug.Log ("Deserialize Success");
		} catch (Exception e)
		{
			info = null;
			if (Debug.isDebugBuild) Debug.Log ("Deserialize Failed - " + e.Message);
		}
		
		return info;
	}
	
	public static UserProfileinfo Load (byte[] userData) {
		try {
			BinaryFormatter binaryFormatter = new BinaryFormatter();
			var newMemoryStream = new MemoryStream(userData);
			UserProfileinfo info = (UserProfileinfo)binaryFormatter.Deserialize(newMemoryStream);
			return info;
		} catch (Exception)
		{
			return null;
		}
	}
}
