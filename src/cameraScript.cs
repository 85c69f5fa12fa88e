/*
 * Runs one level's timer, camera and end-of-level screens. Update counts GameTime down, keeps the
 * camera behind the target, and watches shooterScript's flags to catch when the ball has stopped.
 * OnGUI draws the HUD, then a pause, time-out or level-cleared overlay, chosen by static flags
 * that other scripts write: nextLevel.loadNextLevel, or GameTime forced to 1 by collision scripts.
 * Static fields keep their values through a scene reload, so Start resets several of them on each
 * load. Clearing a level saves a per-scene high score and unlocks the next level's PlayerPrefs key
 * for mainMenu.
 */
using System;
using UnityEngine;

public class cameraScript : MonoBehaviour
{
    /// <summary>
    /// Seconds left. Update subtracts frame time, OnGUI treats 1 or less as time out, and carturn
    /// and gameover set it to 1 to end the run. Start replaces this starting value with 60.
    /// </summary>
    public static float GameTime = 30;
    /// <summary>
    /// Set true on the first level-cleared GUI pass. It freezes the countdown in Update and limits
    /// the high-score save to that one pass.
    /// </summary>
    public static bool gameEnded = false;
    /// <summary>
    /// Set true while the mouse is over rect; nothing in this class clears it.
    /// </summary>
    public static bool handler = false;
    /// <summary>
    /// Set true once shooterScript.buttonRelease2 is seen true; this class never clears it.
    /// </summary>
    public static bool destroyMyBall = false;
    public static float cameraMoveDirection = 12;
    float speed = 1;
    public Transform target;
    public Transform camera;
	public Transform flag;
    Vector3 abc = Vector3.zero;
    /// <summary>
    /// Tested against Input.mousePosition, whose origin is the bottom-left, so this is the
    /// bottom-right 200 by 200 pixel square. Screen.width is read once, when the component is
    /// created.
    /// </summary>
    Rect rect = new Rect(Screen.width - 200, 0, 200, 200);
    public static bool instantiateMyStuff = false;
    public static bool gamePauseButton = false;
    /// <summary>
    /// Update counts this up only while it is 3 or less, and the ball-stopped check needs it to
    /// round to 3. From this starting value of 7, neither step runs until the value is lowered.
    /// </summary>
    public static float timeDelay = 7;
    /// <summary>
    /// Read by movingScript: a mouse drag inside this bottom-left 150 by 150 pixel square orbits
    /// that script's object around its target.
    /// </summary>
    public static Rect rectMove = new Rect(0, 0, 150, 150);
    public Texture LevelClearedTexture;
    public Texture LevelPausedTexture;
    public Texture gmeOverTexture;
    public Texture blackPati;
    /// <summary>
    /// Floor of the seconds left when the level is cleared; the remaining time is the score.
    /// </summary>
    public float Gamescore;
    /// <summary>
    /// Best score read by highScoreFinder before any new best is written.
    /// </summary>
    public float highScore;
    public float minutes;
    public float seconds;
    /// <summary>
    /// Horizontal distance and added height of the camera relative to target, used by the follow
    /// code in Update.
    /// </summary>
    public float distance = 12.0f;
    public float height = 5.0f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;
    public GameObject game;
    public static bool movement;
    /// <summary>
    /// True in each frame the mouse is inside rect.
    /// </summary>
    public static bool blockMyCursor;
    public GameObject tempPointer;
    public GameObject Originalpointer;
    public bool instiateOnetime;
    public Vector3 pointerLoc;
    public GUISkin myskin;
    public Font robotoBoldCondeced;
    public Font mistral;
    public Texture timeTexture;
    public Texture HitsTexture;
	/// <summary>
	/// Keeps the time-out ad calls, the pause and the failure sound to a single run per scene.
	/// </summary>
	public bool gmeOverBool;
    public Texture background;
    public AudioClip bdSound;
    public AudioClip levelFailure;
    public AudioClip levelCleared2;
    /// <summary>
    /// Keeps the level-cleared clip to a single play.
    /// </summary>
    public bool hitSoundOnceCleard;


    public float currentLevel;
    public GameObject chartBoost;

    // Use this for initialization
    void Start()
    {
     
        // Statics outlive scene loads, so the per-level flags are cleared here each time the level
        // starts.
        movement = false;
        blockMyCursor = false;
        nextLevel.loadNextLevel = 0;
        // Overrides the initializer's 30; every level starts with 60 seconds.
        GameTime = 60;
        gameEnded = false;
        gmeOverBool = false;
        hitSoundOnceCleard = false;
        // A music value of 0 means on. PlayerPrefs also returns 0 for a key never set, so music
        // plays by default.
        if(PlayerPrefs.GetInt("music")==0)
        {
            audio.loop = true;
            audio.clip = bdSound;
            audio.Play();
        }
    }
    /// <summary>
    /// Saves Gamescore as the current scene's best when it beats the stored value, under key
    /// LevelN_high_score for N from 1 to 20. Other scene indices save nothing and leave highScore
    /// as it was. A missing key reads as 0, so a score of 0 is never written. With a stored 12 and
    /// Gamescore 25, the method writes 25 while highScore stays 12.
    /// </summary>
    void highScoreFinder()
{
        switch (Application.loadedLevel)
        {

            case 1:
                highScore = PlayerPrefs.GetFloat("Level1_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level1_high_score", Gamescore);
                }
                break;

            case 2:
                highScore = PlayerPrefs.GetFloat("Level2_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level2_high_score", Gamescore);
                }
                break;
            case 3:
                highScore = PlayerPrefs.GetFloat("Level3_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level3_high_score", Gamescore);
                }
                break;
            case 4:
                highScore = PlayerPrefs.GetFloat("Level4_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level4_high_score", Gamescore);
                }
                break;
            case 5:
                highScore = PlayerPrefs.GetFloat("Level5_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level5_high_score", Gamescore);
                }
                break;
            case 6:
                highScore = PlayerPrefs.GetFloat("Level6_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level6_high_score", Gamescore);
                }
                break;
            case 7:
                highScore = PlayerPrefs.GetFloat("Level7_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level7_high_score", Gamescore);
                }
                break;
            case 8:
                highScore = PlayerPrefs.GetFloat("Level8_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level8_high_score", Gamescore);
                }
                break;

            case 9:
                highScore = PlayerPrefs.GetFloat("Level9_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level9_high_score", Gamescore);
                }
                break;
            case 10:
                highScore = PlayerPrefs.GetFloat("Level10_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level10_high_score", Gamescore);
                }
                break;
            case 11:
                highScore = PlayerPrefs.GetFloat("Level11_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level11_high_score", Gamescore);
                }
                break;
            case 12:
                highScore = PlayerPrefs.GetFloat("Level12_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level12_high_score", Gamescore);
                }
                break;
            case 13:
                highScore = PlayerPrefs.GetFloat("Level13_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level13_high_score", Gamescore);
                }
                break;
            case 14:
                highScore = PlayerPrefs.GetFloat("Level14_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level14_high_score", Gamescore);
                }
                break;
            case 15:
                highScore = PlayerPrefs.GetFloat("Level15_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level15_high_score", Gamescore);
                }
                break;
            case 16:
                highScore = PlayerPrefs.GetFloat("Level16_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level16_high_score", Gamescore);
                }
                break;
            case 17:
                highScore = PlayerPrefs.GetFloat("Level17_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level17_high_score", Gamescore);
                }
                break;
            case 18:
                highScore = PlayerPrefs.GetFloat("Level18_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level18_high_score", Gamescore);
                }
                break;
            case 19:
                highScore = PlayerPrefs.GetFloat("Level19_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level19_high_score", Gamescore);
                }
                break;
            case 20:
                highScore = PlayerPrefs.GetFloat("Level20_high_score");
                if (Gamescore > highScore)
                {
                    PlayerPrefs.SetFloat("Level20_high_score", Gamescore);
                }
                break;
            

        }

    }
    void Awake()
    {
       
    }
    void OnGUI()
    {
        // Maps the reference size from shooterScript onto the real screen, so every Rect below is
        // in reference units, not pixels.
        Vector3 scale = new Vector3(Screen.width / shooterScript.ScreenWidth, Screen.height / shooterScript.ScreenHeight, 1);
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

        // Fresh copies of the skin's label style, built on every GUI call, so setting font and
        // colour leaves the shared skin unchanged.
        GUIStyle timeStyle = new GUIStyle(GUI.skin.label);
        GUIStyle scoreStyle = new GUIStyle(GUI.skin.label);
        scoreStyle.fontSize = 45;
        timeStyle.fontSize = 45;
        timeStyle.normal.textColor = Color.white;
        scoreStyle.normal.textColor = Color.white;
        timeStyle.font = mistral;
        scoreStyle.font = robotoBoldCondeced;

        GUI.DrawTexture(new Rect(1010, 100, 270, 54), HitsTexture);
        GUI.Label(new Rect(1125, 40, 250, 80), "TIME", timeStyle);
        // Leading "0" assumes under ten minutes; seconds get two digits, so 65 s shows "01:05".
        GUI.Label(new Rect(1120, 98, 250, 80), "0" + minutes + ":" + seconds.ToString("00"), timeStyle);

        // The pause button appears only while unpaused, before time out and before the level is
        // cleared. GUI.Button is last in the && chain, so if an earlier test fails the button is
        // neither drawn nor clickable.
        if (gamePauseButton == false && GameTime > 1 && nextLevel.loadNextLevel != 1 && GUI.Button(new Rect(1150, 650, 90, 107), "", myskin.customStyles[2]))
        {
            chartBoost.SetActive(true);
            // A time scale of 0 makes Time.deltaTime 0. That halts the countdown in Update and the
            // physics while the menu is open.
            Time.timeScale = 0;
            gamePauseButton = true;
        }
		if(gamePauseButton) {
            

            GUI.DrawTexture(new Rect(0, 0, 1280, 800), background);
            GUI.DrawTexture(new Rect(290, 170, 648, 93), LevelPausedTexture);

            // Resume hides the object shown on pause and restores normal time.
            if (GUI.Button(new Rect(875, 445, 184, 62), "", myskin.customStyles[3]))
            {
                
                chartBoost.SetActive(false);
				Time.timeScale = 1;
				gamePauseButton = false;
			}
            // The time scale is global and survives a scene load, so it is set back to 1 before
            // this scene reloads.
            if (GUI.Button(new Rect(540, 445, 182, 62), "", myskin.customStyles[4]))
            {

            

				Time.timeScale = 1;
				gamePauseButton = false;
				Application.LoadLevel(Application.loadedLevel);
			}
			// ScreenNo 1 makes the menu scene open on level select; these statics keep their
			// values through the load.
			if(GUI.Button(new Rect(230,445,182,62),"",myskin.customStyles[5])) {

				Application.LoadLevel("mainMenu");
                

                

				mainMenu.onetimeleatbolt = true;
				gamePauseButton = false;
				mainMenu.ScreenNo = 1;
				Time.timeScale = 1;
			}
			
		}
       // Time out means GameTime is at 1 or below. It is reached by the countdown or by a
       // collision script setting it to exactly 1.
       if(GameTime <= 1) {

            GUI.DrawTexture(new Rect(0, 0, 1280, 800), background);
            GUI.DrawTexture(new Rect(290, 250, 648, 93), gmeOverTexture);

            if(!gmeOverBool) {
                gmeOverBool = true;
                HeyzapAds.start("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
                HZInterstitialAd.show("default");
                HZVideoAd.fetch("default");
                // Freezing time also stops the countdown. GameTime stays at or below 1, so this
                // screen remains until a button loads a scene.
                Time.timeScale = 0;
                if (PlayerPrefs.GetInt("sound") == 0)
                {
                    audio.PlayOneShot(levelFailure);
                }
            }

			// Both buttons restore the time scale before loading; otherwise it would stay 0 in the
			// next scene.
			if(GUI.Button(new Rect(330,445,182,62),"",myskin.customStyles[33])) {
				Time.timeScale = 1;
				mainMenu.ScreenNo = 1;
				Application.LoadLevel("mainMenu");
				mainMenu.onetimeleatbolt = true;
			}
            if (GUI.Button(new Rect(610, 438, 281, 62), "", myskin.customStyles[34]))
            {
				Time.timeScale = 1;
				Application.LoadLevel(
					Application.loadedLevel
					);

			}

		}
        // Level cleared: nextLevel sets this flag when something hits its collider. Unlike the
        // time-out branch, time keeps running here.
        if (nextLevel.loadNextLevel == 1)
        {
            // Added on the repaint event only, once a frame, as OnGUI runs several times a frame.
            if (Event.current.type == EventType.Repaint)
            {
                nextLevel.timeAfterhole += Time.deltaTime;
            }

            GUI.DrawTexture(new Rect(0, 0, 1280, 800), background);
            GUI.DrawTexture(new Rect(290, 100, 648, 93), LevelClearedTexture);
            
            if (hitSoundOnceCleard == false)
            {
                // Plays the cleared clip on the first repaint that finds 2 to 3 seconds gone since
                // the hole, for example at 2.01 seconds.
                if (nextLevel.timeAfterhole >=2 && nextLevel.timeAfterhole <=3)
                {
                    hitSoundOnceCleard = true;
                    if (PlayerPrefs.GetInt("sound") == 0)
                    {
                        audio.PlayOneShot(levelCleared2);
                    }
                }
            }
            // Recomputed on every pass, but the countdown has stopped, so the value holds. For
            // example, 42.7 seconds left gives a score of 42.
            Gamescore = Mathf.Floor(GameTime);
            // Saved on the first call only, so the label keeps the best from before this score.
            if (!gameEnded)
            {
                highScoreFinder();
            }
            // Stops Update's countdown from the next frame on.
            gameEnded = true;
            GUI.Label(new Rect(460, 340, 340, 80), "SCORE: "+Gamescore, scoreStyle);
            GUI.Label(new Rect(460, 250, 340, 80), "HIGHSCORE: " + highScore, scoreStyle);


            // Also unlocks the next level. LoadLevel takes effect after this frame, so loadedLevel
            // still names the cleared scene. Clearing scene 2 writes the value on under key 3,
            // which mainMenu's level select reads.
            if (GUI.Button(new Rect(220, 450, 182, 62), "", myskin.customStyles[33]))
            {
                Application.LoadLevel("mainMenu");
                mainMenu.ScreenNo = 1;
                PlayerPrefs.SetString((Application.loadedLevel + 1) + "", "on");

            }
            if (GUI.Button(new Rect(508, 450, 281, 62), "", myskin.customStyles[34]))
            {
                Application.LoadLevel(Application.loadedLevel);
                PlayerPrefs.SetString((Application.loadedLevel + 1) + "", "on");
            }
            // Scene index 6 returns to level select instead of loading index 7; any other index
            // loads the following scene.
            if (GUI.Button(new Rect(885, 450, 184, 62), "", myskin.customStyles[35]))
            {
                currentLevel = Application.loadedLevel + 1;
                
                if (Application.loadedLevel == 6)
                {
                    Application.LoadLevel("mainMenu");
                    mainMenu.onetimeleatbolt = true;
                    mainMenu.ScreenNo = 1;
                }
                else
                {
                    Application.LoadLevel(Application.loadedLevel + 1);
                }
                
                // Written after the LoadLevel call for the same reason as above: loadedLevel is
                // still the cleared scene.
                PlayerPrefs.SetString((Application.loadedLevel + 1) + "", "on");
            }

            
        }
        

    }

    // Update is called once per frame
	void Update()
    {
        // Counts down only until the level is cleared. For example, GameTime 65.4 gives minutes 1
        // and seconds 5.
        if (!gameEnded)
        {
            GameTime -= Time.deltaTime;
            minutes = Mathf.Floor((GameTime) / 60);
            seconds = Mathf.Floor((GameTime) % 60);

        }

        if (timeDelay <= 3)
        {
             timeDelay += Time.deltaTime;

        }
        if (destroyMyBall == false && shooterScript.buttonRelease2 == true)
        {
            destroyMyBall = true;

        }
        // Ends a shot once shooterScript asks for a reset. timeDelay must round to 3; Mathf.Round
        // sends halves to the even number, so that means above 2.5 and below 3.5. The target's
        // speed must also be exactly 0. Then instantiateMyStuff is set and the request and
        // movement are cleared.
        if(shooterScript.resetGame == true && instantiateMyStuff == false)
        {

            if (Mathf.Round(timeDelay) == 3)
            {
                if (target.rigidbody.velocity.magnitude <= 1.3)
                {
                    if (target.rigidbody.velocity.magnitude == 0)
                    {
                        instantiateMyStuff = true;
                        shooterScript.resetGame = false;
                        movement = false;
                    }
                    
                }
            }
            
        }
        // Puts the camera distance units behind the target, along the camera's own current yaw,
        // and height units above it. With distance 12, height 5, yaw 0 and the target at the
        // origin, the camera goes to (0, 5, -12).
        float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;

		float currentRotationAngle = transform.eulerAngles.y;
		float currentHeight = transform.position.y;

		currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);
		Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
		Vector3 pos = target.position;
		pos -= currentRotation * Vector3.forward * distance;
		pos.y = wantedHeight;
        transform.position = pos;
        
		transform.LookAt(target);
        // While the mouse is in the bottom-right square, blockMyCursor is true for this frame and
        // handler is set.
        if (rect.Contains(Input.mousePosition))
        {
            
            handler = true;
            blockMyCursor = true;
        }
        else
        {
            blockMyCursor = false;
        }

        // Replaces the pitch that LookAt set with a fixed value, keeping the yaw and roll.
        transform.eulerAngles = new Vector3(8.269979f, transform.eulerAngles.y, transform.eulerAngles.z);



	}
}
