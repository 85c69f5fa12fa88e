using System;
using UnityEngine;

/// <summary>
/// Orbits the attached object around the target while the mouse or touch is held inside
/// cameraScript.rectMove.
/// </summary>
public class movingScript : MonoBehaviour {
	public Transform target;
	float speed = 5;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButton(0) && cameraScript.rectMove.Contains(Input.mousePosition))
        {
				// Horizontal mouse movement times 6 gives degrees of yaw around the world up axis.
				transform.RotateAround (target.position, Vector3.up, Input.GetAxis ("Mouse X") * 6 );

		}
	}
}
