using UnityEngine;

public class collisionDetectionCar : MonoBehaviour {
	public GameObject car;
	public static bool CarCollision = false;
	// Use this for initialization
	void Start () {
	
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.collider.gameObject.name =="car work")
		{
			// Stays true once set; nothing here resets it.
			CarCollision = true;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
