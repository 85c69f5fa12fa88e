/*
 * Marks the level cleared when anything collides with this object. It sets the static flag
 * cameraScript reads, restarts timeAfterhole, and plays the hole sound when sound is on.
 */
using UnityEngine;

public class nextLevel : MonoBehaviour
{
    public static float loadNextLevel = 0;
    public GameObject ball;
    public Texture background;
    public static float timeAfterhole;
    public AudioClip holeSound;
    void OnCollisionEnter(Collision col)
    {
        loadNextLevel = 1;
        timeAfterhole = 0;
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            audio.PlayOneShot(holeSound);
        }
        
    }





    // Use this for initialization
    void Start()
    {
        loadNextLevel = 0;
    }

    void OnGUI()
    {

    }


    // Update is called once per frame
    void Update()
    {
        

    }
}
