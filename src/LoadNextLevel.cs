using UnityEngine;
using System.Collections;

public class LoadNextLevel : MonoBehaviour {	
	
	// Use this for initialization
	IEnumerator Start () {
		// Loads the next scene in build order as soon as this one starts.
		AsyncOperation async = Application.LoadLevelAsync(Application.loadedLevel+1);

		// wait until async level loading complete
		yield return async;
		
		Debug.Log("Loading complete");
	}

}
