// Stand-in for the foot controller's connector (a device, not rebuilt here): the driver sets its reading.
using UnityEngine;

public class Connector : MonoBehaviour {
	public float accelerometerX;
	public float accelerometerY;
	public float accelerometerZ;
}
