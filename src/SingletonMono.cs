using UnityEngine;

/// <summary>
/// Same lookup as Singleton, but without the destroyLogic hook.
/// </summary>
public class SingletonMono<T> : MonoBehaviour where T : MonoBehaviour
{
	private static object _lock = new object();
	
	private static T _instance;
	private static bool applicationIsQuitting = false;
	/**
	 * Stop creating new instance of Singleton object
	 * when application is in Quit process,
	 * do nothing and return null
	 */
	
	public static T Instance
	{
		get
		{
			if (applicationIsQuitting) {
				return null;
			}
			lock(_lock)
			{
				if (_instance == null)
				{
					// Search for existing instance.
					_instance = (T) FindObjectOfType(typeof(T));
					
					// Create new instance if one doesn't already exist.
					if ( (FindObjectsOfType (typeof(T)).Length) > 1 ){
						return _instance;
					}
					if (_instance == null)
					{
						// Need to create a new GameObject to attach the singleton to.
						var singletonObject = new GameObject();
						_instance = singletonObject.AddComponent<T>();
						singletonObject.name = "(singleton) " + typeof(T).ToString();
						
						// Make instance persistent.
						DontDestroyOnLoad(singletonObject);
					}
				}
				
				return _instance;
			}
		}
	}
	void OnApplicationQuit(){
		// After the application quits, Instance returns null for the rest of the run.
		applicationIsQuitting = true;
	}
}
