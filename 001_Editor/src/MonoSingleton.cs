using UnityEngine;

/// <summary>
/// Like Singleton, but the instance is kept in m_Instance, which subclasses read directly; Awake
/// fills it for an instance placed in the scene.
/// </summary>
public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour {

	protected static T m_Instance;

	public static T Instance {
		get {
			if (m_Instance == null)
			{
				m_Instance = (T)FindObjectOfType(typeof(T));
				if (m_Instance == null)
				{
					GameObject obj = new GameObject(typeof(T).Name);
					m_Instance = obj.AddComponent<T>();
				}
				DontDestroyOnLoad(m_Instance.gameObject);
			}
			return m_Instance;
		}
	}

	void Awake()
	{
		if (m_Instance == null)
			m_Instance = this as T;
	}
}
