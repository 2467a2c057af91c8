/*
 * Pools GameObjects by name. GetObjectByName hands out a waiting pooled object, or loads the asset
 * from a Resources path listed in ResourcesConfig and clones it. RemoveObject deactivates an
 * object and files it back under its name. Pools are keyed by GameObject name, which is why clones
 * are renamed to the asset name. The singleton is found in the scene or created from a Resources
 * prefab, and its Awake must run before any pooling call, since pooledList is created there.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class PoolItems {

	public GameObject[] poolItems;
	public string name = string.Empty;
	
}

public class ObjectPoolManager : MonoBehaviour {
	
	private const string POOL_NAME = "ObjectPoolContainer";
	
	/// <summary>
	/// Keyed by object name; each list holds inactive objects waiting for reuse, parented under
	/// poolContainer.
	/// </summary>
	private Dictionary<string,List<UnityEngine.Object>> pooledList; // pool for reusable objects

	private Transform poolContainer;

	private static ObjectPoolManager instance;

	public static ObjectPoolManager Instance {
		get
		{
			if( instance == null ) {				
				// Prefers a manager already in the scene; only when none is found is one
				// instantiated from Resources, with a warning logged.
				instance = (ObjectPoolManager) FindObjectOfType(typeof (ObjectPoolManager));
		        if ( instance == null ) {
		            Debug.LogWarning("Create an instance of " + typeof(ObjectPoolManager)); 

		            GameObject instanceGameObject = Instantiate(Resources.Load("Prefabs/Manager/ObjectPoolManager")) as GameObject;

					instanceGameObject.name = "ObjectPoolManager";

					instance = instanceGameObject.GetComponent<ObjectPoolManager>();
		        }
			}
			return instance;
		}
	}
		
	void Awake() {

		pooledList = new Dictionary <string, List<UnityEngine.Object>>();
		
		CreatePoolContainer();
		
		SetupPrefabList();

	}
	
	private void CreatePoolContainer() {
		
		GameObject container = new GameObject();
	
		container.name = POOL_NAME;
		
		poolContainer = container.transform;
		
	}
	
	private void SetupPrefabList() {

	}
	
	public bool CheckObjectHasComponent<T>(string objectName) where T : Component {

		GameObject go = GetObjectByName<GameObject>(objectName,false);
		
		if(go != null) {
			return go.GetComponent<T>() != null;
		}
		
		return false;
	}
	
	/// <summary>
	/// With autoInstantiate false nothing leaves the pool. A waiting object is returned but stays
	/// pooled, and an empty pool returns the loaded asset itself rather than a clone.
	/// CheckObjectHasComponent relies on this to inspect without taking.
	/// </summary>
	public T GetObjectByName<T>(string objectName,bool autoInstantiate = true) where T : UnityEngine.Object {

		if(string.IsNullOrEmpty(objectName)) {
			return null;
		}
		
		bool isPoolEmpty = false;

		if( !pooledList.ContainsKey( objectName ) ) {
			pooledList.Add ( objectName, new List<UnityEngine.Object>() );
			
			isPoolEmpty = true;
		}
		else if(pooledList[objectName].Count == 0) {
			isPoolEmpty = true;
		}

		if(isPoolEmpty) {

			UnityEngine.Object loadedObj = LoadObjectByName(objectName);
		
			if(autoInstantiate && loadedObj != null) {
				
				UnityEngine.Object instantiatedObject = Instantiate(loadedObj);
				// Unity appends "(Clone)" to instantiated names; restoring the asset name lets
				// RemoveObject pool the object under the same key.
				instantiatedObject.name = loadedObj.name;
				
				return (T)instantiatedObject;
			}
			
			return (T)loadedObj;
		}

		UnityEngine.Object obj = pooledList[objectName][0]; 

		// Only a GameObject request with autoInstantiate takes the first pooled entry out,
		// unparents it and reactivates it.
		if(autoInstantiate && typeof(T).Equals(typeof(GameObject))) {
			GameObject go = ((GameObject)obj);

			go.transform.parent = null;
			
			go.SetActive(true);	
			
			pooledList[objectName].RemoveAt(0);		
		}

		return (T)obj;

	}
	
	public void RemoveObject(GameObject objectToBeRemove,float delay = 0f) {
		
		StartCoroutine(Remove(objectToBeRemove,delay));
		
	}
	
	private IEnumerator Remove(GameObject objectToBeRemove,float duration) {
		
		// A positive delay waits that many seconds first; the object may be destroyed meanwhile,
		// hence the null check after.
		if(duration > 0f) {
			yield return new WaitForSeconds(duration);
		}

		if(objectToBeRemove != null) {

			string objectName = objectToBeRemove.name;

			if(!pooledList.ContainsKey(objectName)) {
				pooledList.Add(objectName,new List<UnityEngine.Object>());	
			}

			// Parenting under the container and deactivating hides the object. The Contains check
			// keeps a repeated removal from adding it to the pool twice.
			objectToBeRemove.transform.parent = poolContainer;
			
			objectToBeRemove.SetActive(false);
			
			if(!pooledList[objectName].Contains(objectToBeRemove)) {
				pooledList[objectName].Add(objectToBeRemove);
			}	
			
		}

	}
	
	/// <summary>
	/// Matches objectName against the last "/"-separated segment of each configured path, e.g.
	/// "Prefabs/Fx/Spark" matches "Spark". The first match wins and no match returns null.
	/// </summary>
	private UnityEngine.Object LoadObjectByName(string objectName) {

		string[] resourcePaths = ResourcesConfig.POOL_OBJECT_RESOURCE_PATHS;

		for(int i=0;i<resourcePaths.Length;i++) {

			string[] paths = resourcePaths[i].Split('/');
			
			if(paths.Length > 0 && paths[paths.Length-1].Equals(objectName)) {
				return Resources.Load(resourcePaths[i]);
			}
		}

		return null;
	}

}
