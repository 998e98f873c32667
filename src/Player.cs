/*
 * Rolls the player's rigid body by torque from the Horizontal and Vertical axes and, when the
 * FootMoov preference is 1, from accelerometer change against a baseline taken at the first key
 * press. Falling lowers the audio pitch, and falling far respawns the player.
 */
using UnityEngine;

public class Player : MonoBehaviour {
	
	public GameObject cameraaa;
	public float decrease;
	int gameStart;
	public float cameraFade;
	public float colorFade;
	public float startAccX;
	public float startAccY;
	public float startAccZ;
	int footmoov;
	
	void Start () {
		decrease = 1;
		cameraaa = GameObject.Find("FFF");
		// Read once; if the key was never saved it reads 0, so only axis input steers.
		footmoov = PlayerPrefs.GetInt("FootMoov");
	}
	
	void FixedUpdate () {
		if(footmoov == 1)
		{
			if(Input.anyKeyDown && gameStart == 0)
			{
				startAccX = cameraaa.GetComponent<Connector>().accelerometerX;
				startAccY = cameraaa.GetComponent<Connector>().accelerometerY;
				startAccZ = cameraaa.GetComponent<Connector>().accelerometerZ;
				// Raising gameStart above zero keeps the baseline from being retaken on later key
				// presses.
				gameStart++;
			}		
			rigidbody.AddTorque(Vector3.right * (startAccX-cameraaa.GetComponent<Connector>().accelerometerX) / 200);
			
			rigidbody.AddTorque(Vector3.forward * (startAccY-cameraaa.GetComponent<Connector>().accelerometerY) / 200);
		}
		rigidbody.AddTorque(-Vector3.right * Input.GetAxis ("Horizontal")*20);
		rigidbody.AddTorque(-Vector3.forward * Input.GetAxis ("Vertical")*20);
				
		if (gameObject.transform.position.y < -2)
		{
			// Pitch drops by 0.01 per physics step while below -2, until the respawn resets it to
			// 1.
			decrease = decrease-0.01f;
			audio.pitch = decrease;
		}
		
		if (gameObject.transform.position.y < -15)
		{
			gameObject.transform.position = new Vector3(0,15,0);
			decrease = 1;
			audio.pitch = 1;
			Debug.Log ("DEAD!");
		}
		if(gameObject.transform.position.y < 1 && !audio.isPlaying)
		{
			audio.Play();
		}
		
	}
}
