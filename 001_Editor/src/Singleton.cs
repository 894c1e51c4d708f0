using UnityEngine;

/// <summary>
/// Base of the game's managers: Instance finds the one in the scene or makes one, kept across scene
/// loads.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour {

	private static T _instance;

	public static T Instance {
		get {
			if (_instance == null)
			{
				_instance = (T)FindObjectOfType(typeof(T));
				if (_instance == null)
				{
					GameObject obj = new GameObject(typeof(T).Name);
					_instance = obj.AddComponent<T>();
				}
				DontDestroyOnLoad(_instance.gameObject);
			}
			return _instance;
		}
	}
}
