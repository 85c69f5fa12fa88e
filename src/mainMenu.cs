/*
 * Draws the menu as a state machine on the static ScreenNo. Screen 0 is the title, with start,
 * music and sound toggles and more buttons; 1 is level select; 3 is a quit confirmation; 4 is a
 * full-screen panel that any click closes. ScreenNo is static so cameraScript can set it to 1
 * before loading this scene, and the menu then opens on level select. Levels 2 to 6 unlock when
 * cameraScript has stored the value on under the level's number as a PlayerPrefs key.
 */
using UnityEngine;

public class mainMenu : MonoBehaviour {
	public static int ScreenNo = 0;
	public Texture background;
    public Texture background1;
    public Texture levelScreen;
    public Texture lockScreenTexture;
    public Texture levelScreenButtonBackground;
    public GUISkin skin;
    public Font robotoBoldCondeced;
    public int innerLevel;
    public AudioClip bg_before_start_sound;
    public AudioClip menu_click_sound;
    public AudioClip bdSound;
    public Texture blackPati;
    public Texture quitttt;
    public Texture ToyMiniGolfTexture;
    public Texture lockBackground;
	public static bool onetimeleatbolt;

	// Use this for initialization
	void Start () {
	}
    void Awake()
    {
        // A music value of 0, also the default for a key never set, means on.
        if (PlayerPrefs.GetInt("music") == 0) {
            audio.loop = true;
            audio.clip = bdSound;
            audio.Play();
        }
	}

	void OnGUI() {
        Vector3 scale = new Vector3(Screen.width / shooterScript.ScreenWidth, Screen.height / shooterScript.ScreenHeight, 1);
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

        GUIStyle labelStyle = new GUIStyle(GUI.skin.label);
        labelStyle.normal.textColor = Color.grey;
        labelStyle.fontSize = 45;

        // The screens are separate ifs, not else-ifs, so a button that changes ScreenNo lets the
        // new screen draw in the same pass. Clicking start sets 1, and the level select below
        // draws at once.
        if (ScreenNo == 0)
        {
            
            GUI.DrawTexture(new Rect(0,0,1280,800), background);
            GUI.DrawTexture(new Rect(275, 70, 721, 346), ToyMiniGolfTexture);

            if (GUI.Button(new Rect(450, 490, 254, 98), "", skin.customStyles[6]))
            {
                if (PlayerPrefs.GetInt("sound") == 0)
                {
                    audio.PlayOneShot(menu_click_sound);
                }
                ScreenNo = 1;
            }


            // Each toggle shows the style for the current state and flips the stored value.
            // Turning music off also stops the clip that is playing.
            if (PlayerPrefs.GetInt("music") == 0)
            {
                if (GUI.Button(new Rect(350, 650, 140, 147), "", skin.customStyles[7]))
                {
                    PlayerPrefs.SetInt("music", 1);
                    audio.Stop();
                }
            }
            else
            {
                if (GUI.Button(new Rect(350, 650, 140, 147), "", skin.customStyles[36]))
                {
                    PlayerPrefs.SetInt("music", 0);
                    audio.loop = true;
                    audio.clip = bdSound;
                    audio.Play();
                }
            }
            // Only the stored value changes here. Every effect in these scripts plays only when
            // sound reads 0.
            if (PlayerPrefs.GetInt("sound") == 0)
			{
                if (GUI.Button(new Rect(475, 650, 140, 147), "", skin.customStyles[8]))
                {
					PlayerPrefs.SetInt("sound",1);
				}

			}
			else{
                if (GUI.Button(new Rect(475, 650, 140, 147), "", skin.customStyles[37]))
                {
					PlayerPrefs.SetInt("sound",0);
				}

			}
            if (GUI.Button(new Rect(605, 650, 140, 147), "", skin.customStyles[9]))
            {
				// Opens the full-screen panel handled as screen 4.
				ScreenNo=4;
			}





            if (GUI.Button(new Rect(735, 650, 140, 147), "", skin.customStyles[47]))
            {
                Application.OpenURL("https://play.google.com/store/apps/developer?id=DrasaDex+-+3D+Games+Studio");
			}

			
		}
		if (ScreenNo == 1)
        {
            GUI.DrawTexture(new Rect(0, 0, 1280, 800), background);
            GUI.DrawTexture(new Rect(370, 60, 440, 136), levelScreen);

            // Lock plates are drawn under slots 2 to 6 on every pass. An unlocked level's button
            // is drawn over its plate; a locked slot gets the lock picture instead.
            GUI.DrawTexture(new Rect(515, 260, 215, 167), lockBackground);
            GUI.DrawTexture(new Rect(770, 260, 215, 167), lockBackground);
            GUI.DrawTexture(new Rect(260, 450, 215, 167), lockBackground);
            GUI.DrawTexture(new Rect(515, 450, 215, 167), lockBackground);
            GUI.DrawTexture(new Rect(770, 450, 215, 167), lockBackground);

            // Level 1 needs no unlock.
            if (GUI.Button(new Rect(260, 260, 215, 167), "", skin.customStyles[10]))
            {
				if (PlayerPrefs.GetInt ("sound") == 0) {
					audio.PlayOneShot (menu_click_sound);
				}
                Application.LoadLevel("level1");
            }
			// Unlocked only when key 2 holds exactly on. A key never written does not match, so
			// the level starts locked. Slots 3 to 6 follow the same pattern.
			if (PlayerPrefs.GetString ("2") == "on") {

				if (GUI.Button (new Rect (515, 260, 215, 167), "", skin.customStyles [11])) {
					if (PlayerPrefs.GetInt ("sound") == 0) {
						audio.PlayOneShot (menu_click_sound);
					}

					Application.LoadLevel ("level2");
				}

			} else {
                GUI.DrawTexture(new Rect(540,280,170,128), lockScreenTexture);

			}
			if (PlayerPrefs.GetString ("3") == "on") {
                if (GUI.Button(new Rect(770, 260, 215, 167), "", skin.customStyles[12]))
                {
					if (PlayerPrefs.GetInt ("sound") == 0) {
						audio.PlayOneShot (menu_click_sound);
					}
					Application.LoadLevel ("level3");
				}

			} else {
                GUI.DrawTexture(new Rect(795, 280, 170, 128), lockScreenTexture);

			}
			if (PlayerPrefs.GetString ("4") == "on") {
				
				if (GUI.Button (new Rect (260, 450, 215, 167), "", skin.customStyles [13])) {
					if (PlayerPrefs.GetInt ("sound") == 0) {
						audio.PlayOneShot (menu_click_sound);
					}
					Application.LoadLevel ("level4");
				}
			} else {
                GUI.DrawTexture(new Rect(285, 470, 170, 128), lockScreenTexture);

			}
			if (PlayerPrefs.GetString ("5") == "on") {
				
				if (GUI.Button (new Rect (515, 450, 215, 167), "", skin.customStyles [14])) {
					if (PlayerPrefs.GetInt ("sound") == 0) {
						audio.PlayOneShot (menu_click_sound);
					}
					Application.LoadLevel ("level5");
				}
			} else {
                GUI.DrawTexture(new Rect(540, 470, 170, 128), lockScreenTexture);

			}
			if (PlayerPrefs.GetString ("6") == "on") {
				
				if (GUI.Button (new Rect (770, 450, 215, 167), "", skin.customStyles [15])) {
					if (PlayerPrefs.GetInt ("sound") == 0) {
						audio.PlayOneShot (menu_click_sound);
					}
					Application.LoadLevel ("level6");
				}
			} else {
                GUI.DrawTexture(new Rect(795, 470, 170, 128), lockScreenTexture);

			}

            // Back to the title screen.
            if (GUI.Button(new Rect(100, 625, 171, 108), "", skin.customStyles[32]))
            {
				if (PlayerPrefs.GetInt ("sound") == 0) {
					audio.PlayOneShot (menu_click_sound);
				}
                ScreenNo = 0;
			}
		}
		if(ScreenNo == 4) {
            // The button covers slightly more than the 1280 by 800 reference area, so a click
            // anywhere returns to the title.
            if (GUI.Button(new Rect(-20, -40, 1320, 890), "", skin.customStyles[46]))
            {
				ScreenNo = 0;
			}
		}
		// Quit confirmation, reached only through the Android back key check below.
		if (ScreenNo == 3) {
            GUI.DrawTexture(new Rect(0, 0, 1280, 800), background);
            GUI.DrawTexture(new Rect(0, 0, 1280, 800), blackPati);
            
            GUI.DrawTexture(new Rect(180, 150, 845, 317),quitttt);
            
			
            if (GUI.Button(new Rect(350, 500, 177, 94), "", skin.customStyles[38]))
            {
				Application.Quit();
			}
            if (GUI.Button(new Rect(640, 500, 164, 101), "", skin.customStyles[39]))
            {
				ScreenNo = 0;
			}
			
		}
		
		// On Android the back key opens the quit confirmation from any screen. It is checked after
		// drawing, so the new screen shows from the next GUI pass.
		if (Application.platform == RuntimePlatform.Android) {
			if (Input.GetKeyDown(KeyCode.Escape)) {
				ScreenNo = 3;
                
            }
		}
	}

	// Update is called once per frame
	void Update () {
	}
}
