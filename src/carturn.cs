using UnityEngine;

public class carturn : MonoBehaviour {
	public GameObject car;
	// Use this for initialization
	void Start () {
	}
	
	void OnTriggerEnter(Collider other){
		if (other.gameObject.name == "Sphere") {
		} else {

			// Anything but the object named "Sphere" entering the trigger sets the countdown to 1,
			// which shows game over.
			cameraScript.GameTime = 1;

		}

	}
	// Update is called once per frame
	void Update () {
	}
}
