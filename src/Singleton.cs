using UnityEngine;

/// <summary>
/// Lazy scene singleton. It finds an existing T, or else creates a persistent GameObject to hold
/// one.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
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
			// Once the application quits, the flag stays set and every later call returns null.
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
	void Start(){
	}
	void Update(){
	}
	void OnApplicationQuit(){
		applicationIsQuitting = true;
	}
	public void OnDestroy(){
		destroyLogic ();
	}
	protected virtual void destroyLogic(){

	}
}
