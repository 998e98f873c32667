/*
 * Destroys its own object on wake unless the saved Oculus preference is exactly 1.
 */
using UnityEngine;

public class UseTheOculus : MonoBehaviour {
	
	// Use this for initialization
	void Awake () {
		int oculus = PlayerPrefs.GetInt ("Oculus");
		Debug.Log (oculus);
		if(oculus != 1)
		{
			Destroy(gameObject);
		}
	}
}
