using UnityEngine;


public class gameover : MonoBehaviour
{

    void OnCollisionEnter(Collision col)
    {
        // Any collision with this object ends the level by setting time to the game-over
        // threshold.
        cameraScript.GameTime = 1;
    }

    // Use this for initialization
    void Start()
    {

    }
	// Update is called once per frame
	void Update()
    {

    }
}
