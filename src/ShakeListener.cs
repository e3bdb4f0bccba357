/*
 * Sends OnShake to its object once each time the device is shaken harder than 2 g.
 */
using UnityEngine;

public class ShakeListener : MonoBehaviour {


	private bool isShaking;


	private void Update() {
		bool shaking = Input.acceleration.magnitude > 2f;
		if(shaking && !isShaking){
			SendMessage("OnShake", SendMessageOptions.DontRequireReceiver);
		}
		isShaking = shaking;
	}

}
