/*
 * Turns the camera toward the Pump object on every physics step.
 */
using UnityEngine;


public class LookAt : MonoBehaviour {

	public GameObject Pump;
	public Camera Cam;


	void Start () {
		
	}
	
	void FixedUpdate () {

			Cam.transform.LookAt(Pump.transform);

	}
}
