using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Text;

// An enum that lists the Android app stores that Protector currently supports
public enum APAndroidStore {GooglePlay, AmazonAppstore, SamsungApps};

/// <summary>
/// Android protector.
/// 
/// The Android Protector is a library for protecting your Android builds, especially if you have been released on
/// or want to release your game through multiple installers
/// </summary>
public class AndroidProtector : MonoBehaviour {
	// The android market store to protect your game to (only need to set this if you use CheckOtherStore) 
	public APAndroidStore store;
	// native Java class
	private AndroidJavaClass androidClass;
	// the singleton instance
	private static AndroidProtector instance = null;
	
	 // Use this for initialization
	void Awake(){
		// Keeps the protector alive across scene loads so that the static checks can still reach
		// the instance later.
		DontDestroyOnLoad(gameObject);
	}
	/// <summary>
	/// Every static check reads the instance and Java class set here. Calling one before this Start
	/// has run throws a null reference.
	/// </summary>
	void Start () {
		instance = this;
		// Attaches the current thread to the JVM before the Java class is created.
		AndroidJNI.AttachCurrentThread();
		androidClass = new AndroidJavaClass("com.imperialpenguin.androidprotector.AndroidProtect");
	}	
	
	// Checks if a file is signed with the same key as this game was built with
	public static string CheckBundle(string bundle, string mainKey, string returnKey){
		// This fixed value only logs an error. The native check still runs with it.
		if(bundle.Equals("74a520276921d09e20c1e0244d707fd141560dfb55214f4a7082a488830dea06")){
			Debug.LogError("You must set your bundle hash when you call this method!");
		}	
				
		// The order bundle, mainKey, returnKey must match the Java method's parameters.
		object[] parameters = new string[]{bundle, mainKey, returnKey};
		string result = instance.androidClass.CallStatic<string>("checkBundle", parameters);
		return result;
	}
	
	// Check to see if this game was installed from Google play
	public static string CheckInstaller(string returnKey){
		// Google Play is the default. It is used for every store value except the two handled
		// below.
		string storeCheck = "com.android.vending";
		
		// if not, is the game protected to the Amazon Appstore
		if(instance.store == APAndroidStore.AmazonAppstore){
			storeCheck = "com.amazon.venezia";
		}else if(instance.store == APAndroidStore.SamsungApps){
			// Samsung skips the native call and returns the same hash that GetHash gives for
			// "true", so callers compare the result the same way.
			return(GetHash("true", returnKey));
		}
		
		object[] parameters = new string[]{storeCheck,returnKey};
		string result = instance.androidClass.CallStatic<string>("checkInstaller", parameters);

		return result;
	}
	
	// Checks to see if the game is installed on the main store the game was protected to
	public static string CheckStore(string returnKey){
		// Each enum value selects the package name that is passed to the native store check.
		string storeCheck = "com.android.vending";
		
		// is the game to be protected to the Amazon Appstore
		if(instance.store == APAndroidStore.AmazonAppstore){
			storeCheck = "com.amazon.venezia";
		}else if(instance.store == APAndroidStore.SamsungApps){
			storeCheck = "com.sec.android.app.samsungapps";
		}
		
		object[] parameters = new string[]{storeCheck,returnKey};
		string result = instance.androidClass.CallStatic<string>("checkStore", parameters);

		return result;
		
	}
	
	// Checks to see if a game is installed on a store other than the main app store
	public static string CheckOtherStore(APAndroidStore androidStore, string returnKey){
	
		// Reads the store from the argument, not from the inspector field, so any store can be
		// checked.
		string storeCheck = "com.android.vending";	
		// check to see if its on the Amazon AppStore
		if(androidStore == APAndroidStore.AmazonAppstore){
			storeCheck = "com.amazon.venezia";
		}else if(androidStore == APAndroidStore.SamsungApps){
			storeCheck = "com.sec.android.app.samsungapps";
		}
		
		object[] parameters = new string[]{storeCheck,returnKey};
		string result = instance.androidClass.CallStatic<string>("checkStore", parameters);

		return result;	
	}

	// A conveninence method that allows you generate your own hash and store it in your build
	public static string GetHash(string input, string salt){

		// The salt is appended, not prepended, so the order of the arguments changes the hash.
		string saltedInput = input + salt;
		
        byte[] bytes = Encoding.UTF8.GetBytes(saltedInput);
        SHA256Managed sha256 = new SHA256Managed();
        byte[] hash = sha256.ComputeHash(bytes);
        string hashString = string.Empty;
        // SHA-256 gives 32 bytes, and two lowercase hex digits per byte make a 64-character
        // string.
        foreach (byte x in hash){
            hashString += String.Format("{0:x2}", x);
        }

		return hashString;
	}
	
}
