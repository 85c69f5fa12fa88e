using System;
using UnityEngine;

/// <summary>
/// Moves the object from joystick input once a frame, on the IMGUI repaint event, plays a looping
/// engine clip while the stick is off centre, and resets shared shot state once the rigidbody
/// nearly stops.
/// </summary>
public class shooterScript : MonoBehaviour
{
    // Useful constants.
    public const float ScreenWidth = 1280.0f;
    /// <summary>
    /// Reference resolution for the IMGUI scale; on a 1920x1200 screen the matrix scales by 1.5 on
    /// both axes.
    /// </summary>
    public const float ScreenHeight = 800.0f;

    public float pressButtonForce = 1;

    public GUISkin skin;

    public static bool buttonRelease1;
    public static bool buttonRelease2;

    // Point to touch the screen
    public Vector3 point;

    // Velocity of golf ball
    public Vector3 velocity;

    // Arrow on which ball is placed
    public Transform pointArrow;

    private float minCheck = 5;

    public float force;

    // Total number of hits
    public static int TotalStrokes;

    public static float PressTime = 1.0f;

    public float progreelengthh = 310;

    public static bool once;

    public static bool resetGame;

    public static float gameTime = 30.0f;

    // Show power bar of ball on the game
    public Texture progressbarOuterr;

    // Show power bar of ball on the game
    public Texture progressInnerr;

    // Sound played while moving
    public AudioClip hitSound;

    // Progress inner texture for progress width(back bar)
    public Texture poewer2;

    // Access sphere game object
    public GameObject sphere;

    public Joystick joystick;

    // Use this for initialization
    void Start()
    {
        audio.volume = 0.1f;

        // Total hitstrokes will be zero at start
        TotalStrokes = 0;

        buttonRelease1 = false;
        buttonRelease2 = false;

        once = false;
        resetGame = false;
    }

    void Awake()
    {
    }

    void OnGUI()
    {
        // Set a matrix which will handle scaling the IMGUI.
        // Must be set before any GUI call in this method so every item drawn afterwards uses the
        // scaled coordinates.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / ScreenWidth, Screen.height / ScreenHeight, 1));

        // This is our style for the IMGUI items. It is the same as the label type.
        GUIStyle thisStyle = new GUIStyle(GUI.skin.label);

        if (!cameraScript.gamePauseButton && nextLevel.loadNextLevel == 0 && cameraScript.GameTime >= 1)
        {
            
        }
        // Input only counts when not paused, no level load is pending and at least one second of
        // game time remains; only the repaint event moves, as OnGUI runs several times a frame.
        if (!cameraScript.gamePauseButton && nextLevel.loadNextLevel == 0 && cameraScript.GameTime >= 1 && Event.current.type == EventType.Repaint)
        {
            // Steps below are per thirtieth of a second, the mobile default frame rate, scaled by
            // the frame's length so the speed is the same at any frame rate.
            float step = Time.deltaTime * 30;
            // Forward needs the stick pushed fully up (y exactly 1) with only slight sideways
            // tilt, within plus or minus 0.8.
            if (joystick.position.y == 1 && joystick.position.x >= -0.8f && joystick.position.x <= 0.8f && !buttonRelease2)
            {
                // After a collision the flag is cleared and the sphere gets a single push, so the
                // push fires once per collision, not once per event.
                if (collisionDetectionCar.CarCollision)
                {
                    collisionDetectionCar.CarCollision = false;
                    sphere.rigidbody.AddForce(Vector3.forward * 40);
                    Debug.Log("Reset");
                }
                transform.Translate(Vector3.forward * 0.1f * step);
            }
            if (joystick.position.y == -1 && joystick.position.x >= -0.3f && joystick.position.x <= 0.3f && !buttonRelease2)
            {
                if (collisionDetectionCar.CarCollision)
                {
                    collisionDetectionCar.CarCollision = false;
                    sphere.rigidbody.AddForce(Vector3.back * 40);
                }
                transform.Translate(Vector3.back * 0.1f * step);
              
            }
            // Turning left needs x exactly -1 and y from 0 to 1; a turn also creeps forward by
            // 0.01 units a step.
            if (joystick.position.x == -1 && joystick.position.y <= 1 && joystick.position.y >= 0f && !buttonRelease2)
            {
                if (collisionDetectionCar.CarCollision)
                {
                    collisionDetectionCar.CarCollision = false;
                    sphere.rigidbody.AddForce(Vector3.forward * 40);
                    sphere.transform.RotateAround(transform.position, Vector3.up, -0.5f);
                }

                transform.Translate(Vector3.forward * 0.01f * step);
                // Rotates about the object's own position, so it turns in place by 0.5 degrees a
                // step.
                transform.RotateAround(transform.position, Vector3.up, -0.5f * step);
              
            }
            if (joystick.position.x == 1 && joystick.position.y <= 1 && joystick.position.y >= 0f && !buttonRelease2)
            {
                if (collisionDetectionCar.CarCollision)
                {
                    collisionDetectionCar.CarCollision = false;
                    sphere.rigidbody.AddForce(Vector3.forward * 40);
                    sphere.transform.RotateAround(transform.position, Vector3.up, 0.5f);
                }
                transform.Translate(Vector3.forward * 0.01f * step);
                transform.RotateAround(transform.position, Vector3.up, 0.5f * step);
            }
            // Reverse with the stick to the right turns the opposite way to forward right, like a
            // car backing up.
            if (joystick.position.y == -1 && joystick.position.x <= 1 && joystick.position.x >= 0.4f && !buttonRelease2)
            {
                if (collisionDetectionCar.CarCollision)
                {
                    collisionDetectionCar.CarCollision = false;
                    sphere.rigidbody.AddForce(Vector3.back * 40);
                    sphere.transform.RotateAround(transform.position, Vector3.up, -0.5f);
                }
                transform.Translate(Vector3.back * 0.01f * step);
                transform.RotateAround(transform.position, Vector3.up, -0.5f * step);
            }
            if (joystick.position.y == -1 && joystick.position.x >= -1f && joystick.position.x <= -0.4f && !buttonRelease2)
            {
                if (collisionDetectionCar.CarCollision)
                {
                    collisionDetectionCar.CarCollision = false;
                    sphere.rigidbody.AddForce(Vector3.back * 40);
                    sphere.transform.RotateAround(transform.position, Vector3.up, 0.5f);
                }

                transform.Translate(Vector3.back * 0.01f * step);
                transform.RotateAround(transform.position, Vector3.up, 0.5f * step);
               
            }
        }

        if (audio.isPlaying && joystick.position.x == 0 &&  joystick.position.y == 0)
        {
            audio.Stop();
        }
       
        // Either axis off centre starts the sound; a stored "sound" setting of 0 means sound is on.
        if (!audio.isPlaying && (joystick.position.x != 0 || joystick.position.y != 0) && PlayerPrefs.GetInt("sound") == 0)
        {
            audio.clip = hitSound;
            audio.loop = true;
            audio.Play();
        }
        else
        {
            // Clearing loop on other events lets a clip already playing finish its current pass.
            audio.loop = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
       // Once a shot is in progress (once is true), speeds at or below 1.3 count as stopped.
       if (rigidbody.velocity.magnitude <= 1.3 && once)
        {
            rigidbody.velocity = Vector3.zero;
            rigidbody.angularVelocity = Vector3.zero;
            buttonRelease1 = false;
            buttonRelease2 = false;
            resetGame = true;
            pressButtonForce = 1;
            cameraScript.timeDelay = 1;
            cameraScript.destroyMyBall = false;
            cameraScript.instantiateMyStuff = false;
            cameraScript.blockMyCursor = false;
            PressTime = 1.0f;
            once = false;
            Debug.Log("Now intiate");
        }
    }

    private void move_my_ball_one_time()
    {
        // The arrow's yaw in degrees, from 0 to 360, is stored as the shot force.
        force = pointArrow.transform.eulerAngles.y;
        TotalStrokes++;
        GameObject camera = GameObject.FindWithTag("MainCamera");
        once = true;
        PressTime = 1.0f;
    }
}
