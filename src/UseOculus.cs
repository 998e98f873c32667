/*
 * Y stores 1 and N stores 0 under the Oculus key; the value is saved and logged, then the next
 * level in build order loads.
 */
using UnityEngine;

public class UseOculus : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown (KeyCode.Y))
		{
			PlayerPrefs.SetInt("Oculus",1);
			PlayerPrefs.Save();
			Debug.Log(PlayerPrefs.GetInt("Oculus"));
			Debug.Log(PlayerPrefs.HasKey("Oculus"));
			Application.LoadLevel(Application.loadedLevel+1);
		}
		if(Input.GetKeyDown (KeyCode.N))
		{
			PlayerPrefs.SetInt("Oculus",0);
			PlayerPrefs.Save();
			Debug.Log(PlayerPrefs.GetInt("Oculus"));
			Debug.Log(PlayerPrefs.HasKey("Oculus"));
			Application.LoadLevel(Application.loadedLevel+1);
		}
	}
}
