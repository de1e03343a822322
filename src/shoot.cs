/*
 * Runs a small shooting game from one MonoBehaviour. OnGUI draws either the menu screens or the
 * in-play HUD, depending on scene1, and Update fires projectiles while a round is active. The menu
 * picks one of three level objects by moving it below y = 0 and parking the other two high above
 * this transform; Play then reads those y positions to choose a background and starts a round with
 * ten lives. Update and OnGUI share the score, the lives and the GOR counter, and the lives are
 * read and written through static _LifeLeft fields. reSET clears the per-round state and is called
 * from the in-play and end-screen buttons.
 */
using UnityEngine;

public class shoot : MonoBehaviour
{
	/// <summary>
	/// Static, so it is readable without an instance; Play and reSET set it back to 0.
	/// </summary>
	public static int Score;
	public bool sumed;
	/// <summary>
	/// Counts in-play OnGUI calls. It is 1 only on the first call after play begins, and that call
	/// places the camera once; menu frames and reSET zero it.
	/// </summary>
	public int SceneNum;
	public int SumScore;
	public int HighestScore;
	/// <summary>
	/// Selects the menu screen while scene1 is false: 0 main menu, 1 and 3 ranking list, 2 info or
	/// how-to page with a back button.
	/// </summary>
	public int uiTEXTURE;
	/// <summary>
	/// Counts accepted shots modulo 5. Update fires the red body on the fifth and resets it to 0,
	/// and the HUD shows "big" when it is 4.
	/// </summary>
	public int GOR;
	/// <summary>
	/// Start fills it with nine zeros; this class only reads entries, drawing one ranking row per
	/// entry.
	/// </summary>
	public static int[] ScoreList;
	public bool swhich;
	/// <summary>
	/// True while a round is in play; it switches OnGUI between HUD and menus and gates firing in
	/// Update.
	/// </summary>
	public bool scene1;
	public Rigidbody green;
	public Rigidbody red;
	public Vector3 xPOS;
	public float XScale;
	public float YScale;
	/// <summary>
	/// Width factor that most GUI rect widths are multiplied by, set to 0.78 in Start.
	/// </summary>
	public float Xxishu;
	/// <summary>
	/// Set by reSET and by the end-screen ranking button; every in-play OnGUI call clears it again.
	/// </summary>
	public static bool isReSet;
	/// <summary>
	/// Indices used here: 0 button click, 1 shot, 2 hit, 4 out of lives.
	/// </summary>
	public AudioClip[] wwSound;
	public GameObject bg;
	public GameObject bg_boy;
	public GameObject bg_girl;
	public GameObject[] Level;
	/// <summary>
	/// Indices used: 0 main menu, 1 ranking, 3 info, 4 how-to, 5 to 7 the three level backgrounds.
	/// </summary>
	public Texture[] BG = new Texture[8];
	public GUISkin GuiInGame;
	public int N;
	/// <summary>
	/// Nonzero once the out-of-lives sound has played this round; reSET sets it back to 0.
	/// </summary>
	public int isGuZhang;
	public bool isCloseMusic;
	/// <summary>
	/// Flipped between 0 and 1 by the corner menu button; 1 opens the side menu.
	/// </summary>
	public int showRank;
	
	
	void Start ()
	{
		Xxishu = 0.78f;
		bg_boy.active = false;
		bg_girl.active = false;
		sumed = false;
		ScoreList=new int[9];
		
		// Replaces any array assigned in the inspector. GameObject.Find returns null when no
		// active object has that name, and the level buttons would then throw.
		Level=new GameObject[3];
	
			Level[0]=GameObject.Find("Level1");
			
			Level[1]=GameObject.Find("Level2");
			
			Level[2]=GameObject.Find("Level3");
		
		GOR=0;
		SceneNum = 0;
		uiTEXTURE = 0;
		HighestScore = 0;
		SumScore = 0;
		swhich = false;
		scene1 = false;
		isReSet = false; 
		isGuZhang=0;
		isCloseMusic=false;
		showRank=0;
	}
	
	
	void Update ()
	{
		// The Android back key arrives as Escape and quits the app.
		if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown (KeyCode.Escape))
		{
			Application.Quit ();
		}
		
		// Runs every frame once lives are gone in play. The sumed flag makes SumScore take this
		// round's score exactly once; reSET and the end-screen ranking button clear it so the next
		// round is added again.
		if (_LifeLeft.lifeLeft <= 0 && scene1)
		{
			// HighestScore keeps the best score of any round in this instance; reSET does not
			// clear it.
			if (HighestScore <= Score) {
				HighestScore = Score;
			}
			
			if (sumed == false) {
				SumScore += Score;
				sumed = true;
			}
		}
		
		// Past this point the code runs only during play with isDead false, so hits and firing
		// stop once the round ends.
		if (_LifeLeft.isDead == true || scene1 == false)
			return;
		
		
		// Plays the hit sound on each frame in which isHited is true.
		if (_LifeLeft.isHited == true) {
			audio.PlayOneShot (wwSound [2]);
		}
		
		// Clicks are ignored while TP_Camera.rotPad.isActived is true; reSET sets it back to
		// false.
		if (Input.GetButtonDown ("Fire1") && TP_Camera.rotPad.isActived == false) {
			xPOS = Input.mousePosition;
			// Example: on a 1280x720 screen a click at (960, 600) gives XScale 960/1280 - 0.5 =
			// 0.25 and YScale 600/720 ≈ 0.83.
			XScale = xPOS.x / Screen.width - 0.5f;
			YScale = xPOS.y / Screen.height;
			
			// Input.mousePosition measures y from the bottom, so YScale > 0.25 rejects the bottom
			// quarter where the HUD's bottom boxes sit, and |XScale| < 0.4 keeps only the central
			// 80% of the width.
			if (XScale > -0.4f && XScale < 0.4f && YScale > 0.25f) {
			
			audio.PlayOneShot (wwSound [1]);
			
			GOR += 1;
			if (GOR == 5) {
				// The red body uses the shooter's rotation and the green uses identity. Both start
				// offset sideways by XScale and get forward speed 4 plus upward speed 3 * YScale;
				// YScale 0.8 gives 2.4 up.
				Rigidbody bullet1 = Instantiate (red, transform.position + transform.right * XScale, transform.rotation) as Rigidbody;
				GOR = 0;
				// Each shot scores one point whether or not it hits anything.
				Score += 1;
				bullet1.velocity = transform.forward * 4 + transform.up * 3 * YScale;
			} else {				
				Rigidbody bullet1 = Instantiate (green, transform.position + transform.right * XScale, Quaternion.identity) as Rigidbody;
				Score += 1;
				bullet1.velocity = transform.forward * 4 + transform.up * 3 * YScale;
			}
			}
		}
	}
	

	
	void OnGUI ()
	{
		
		// The style names passed as strings below are looked up in this skin.
		GUI.skin = GuiInGame;
		
		
		if (scene1 == false) {
			// Moves this transform far above the level while menus show; the first in-play frame
			// moves it back.
			transform.position = new Vector3 (0, 100, -1);
			
			
			if (uiTEXTURE == 0) {
				bg.renderer.material.mainTexture = BG [0];
				
				
				if (GUI.Button (new Rect (Screen.width * 0.80f, Screen.height * 0.87f, Screen.width * 0.210f, Screen.height * 0.150f), string.Empty, string.Empty)) {
					audio.PlayOneShot (wwSound [0]);
					// Cycles 0, 1, 0, so each press opens or closes the side menu.
					showRank++;
					if(showRank>1)
					{showRank=0;}
				}
				
				
				if (showRank == 1) {
					GUI.Box (new Rect (Screen.width * 0.80f, Screen.height * 0.87f, Screen.width * 0.210f * Xxishu, Screen.height * 0.150f), string.Empty, "Menu");
				}
				
				if (showRank == 0) {
					GUI.Box (new Rect (Screen.width * 0.80f, Screen.height * 0.87f, Screen.width * 0.210f * Xxishu, Screen.height * 0.150f), string.Empty, "Menu2");
				}
				
				
				if (showRank == 1) {
					// The negative height puts yMax above y, so the rect spans 0.47 to 0.97 of the
					// screen height, behind the side-menu buttons.
					GUI.Box (new Rect (Screen.width * 0.815f, Screen.height * 0.970f, Screen.width * 0.180f * Xxishu, Screen.height * -0.500f), string.Empty, "grayBG");
					GUI.Box (new Rect (Screen.width * 0.80f, Screen.height * 0.87f, Screen.width * 0.210f * Xxishu, Screen.height * 0.150f), string.Empty, "Menu");
					if (GUI.Button (new Rect (Screen.width * 0.80f, Screen.height * 0.470f, Screen.width * 0.210f * Xxishu, Screen.height * 0.13f), string.Empty, "scoreRank")) {
						audio.PlayOneShot (wwSound [0]);
						uiTEXTURE = 3;
						bg.renderer.material.mainTexture = BG [1];
					}
					
					// Toggle returns the new state on every call, and the mute of this object's
					// AudioSource follows it each frame.
					isCloseMusic= GUI.Toggle(new Rect (Screen.width * 0.80f, Screen.height * 0.57f, Screen.width * 0.210f * Xxishu, Screen.height * 0.130f),isCloseMusic,"music");
                 if(isCloseMusic)
					{
     GUI.Box (new Rect (Screen.width * 0.80f, Screen.height * 0.57f, Screen.width * 0.210f * Xxishu, Screen.height * 0.130f), string.Empty, "noSOUND");
     audio.mute=true;
					}
                 if(!isCloseMusic)
					{
     GUI.Box (new Rect (Screen.width * 0.80f, Screen.height * 0.57f, Screen.width * 0.210f * Xxishu, Screen.height * 0.130f), string.Empty, "SOUND");
     audio.mute=false;
					}					
					
					
					if (GUI.Button (new Rect (Screen.width * 0.80f, Screen.height * 0.67f, Screen.width * 0.210f * Xxishu, Screen.height * 0.13f), string.Empty, "Info")) {
						audio.PlayOneShot (wwSound [0]);
						uiTEXTURE = 2;
						bg.renderer.material.mainTexture = BG [3];
					}
					
					
					
				
					
					if (GUI.Button (new Rect (Screen.width * 0.80f, Screen.height * 0.77f, Screen.width * 0.210f * Xxishu, Screen.height * 0.13f), string.Empty, "Howtoplay")) {
						audio.PlayOneShot (wwSound [0]);
						uiTEXTURE = 2;
						bg.renderer.material.mainTexture = BG [4];
					}
				}
				
				if (GUI.Button (new Rect (0, Screen.height * 0.750f, Screen.width * 0.400f * Xxishu, Screen.height / 4), string.Empty, "boy")) {
					audio.PlayOneShot (wwSound [0]);
				}
				
				
				// Each level button puts its level at a fixed y below 0 and parks the other two
				// 200 above this transform, which sits at y = 100 in menus, so they end at y =
				// 300.
				if (GUI.Button (new Rect (Screen.width * 0.200f, Screen.height * 0.580f, Screen.width / (4.2f) * Xxishu, Screen.height / (5.2f)), string.Empty, "levelA")) {
					audio.PlayOneShot (wwSound [0]);
					Level [0].transform.position = new Vector3 (0, -0.65f, 0);
					Level [1].transform.position = transform.position + new Vector3 (0, 200, 0);
					Level [2].transform.position = transform.position + new Vector3 (0, 200, 0);
				}
				
				if (GUI.Button (new Rect (Screen.width * 0.400f, Screen.height * 0.580f, Screen.width / (4.2f) * Xxishu, Screen.height / (5.2f)), string.Empty, "levelB")) {
					audio.PlayOneShot (wwSound [0]);
					Level [0].transform.position = transform.position + new Vector3 (0, 200, 0);
					Level [1].transform.position = new Vector3 (0, -0.483f, 0);
					Level [2].transform.position = transform.position + new Vector3 (0, 200, 0);
				}
				if (GUI.Button (new Rect (Screen.width * 0.600f, Screen.height * 0.580f, Screen.width / (4.2f) * Xxishu, Screen.height / (5.2f)), string.Empty, "levelC")) {
					audio.PlayOneShot (wwSound [0]);
					Level [0].transform.position = transform.position + new Vector3 (0, 200, 0);
					Level [1].transform.position = transform.position + new Vector3 (0, 200, 0);
					Level [2].transform.position = new Vector3 (0, -0.38f, 0);
				}
				
				// Starts a round. The level to show is found by y < 0 below.
				if (GUI.Button (new Rect (Screen.width * 0.350f, Screen.height * 0.800f, Screen.width / (3) * Xxishu, Screen.height / (5)), string.Empty, "Play")) {
					_LifeLeft.lifeLeft = 10;
					
					audio.PlayOneShot (wwSound [0]);
					scene1 = true;
					Score = 0;
					
					// Later checks overwrite earlier ones, so if several levels are below 0 the
					// last one wins the background until the all-three case below.
					if (Level [0].transform.position.y < 0) {
						bg.renderer.material.mainTexture = BG [5];
					}
					if (Level [1].transform.position.y < 0) {
						bg.renderer.material.mainTexture = BG [6];
					}
					if (Level [2].transform.position.y < 0) {
						bg.renderer.material.mainTexture = BG [7];
						bg_boy.active = true;
						bg_girl.active = true;
					}
					
					// With all three below 0, level 1 is kept, the other two are parked and its
					// background is restored.
					if (Level [0].transform.position.y < 0 && Level [1].transform.position.y < 0 && Level [2].transform.position.y < 0) {
						
						Level [1].transform.position = transform.position + new Vector3 (0, 200, 0);
						Level [2].transform.position = transform.position + new Vector3 (0, 200, 0);
						bg_boy.active = false;
						bg_girl.active = false;
						bg.renderer.material.mainTexture = BG [5];
					}
				}
				
				
				
				
				
			}
			
			if (uiTEXTURE == 1) {
				// Marks with a finger any nonzero row equal to the current Score. Rows step 7.5%
				// of the height, so row 2 starts at 0.21 + 0.15 = 0.36.
				for (int k=0; k < ScoreList.Length; k++) {
					if (ScoreList [k] == Score && ScoreList [k] != 0) {
						GUI.Box (new Rect (Screen.width * 0.350f, Screen.height * (0.21f + 0.075f * k), Screen.width * 0.140f, Screen.height * 0.060f), string.Empty, "Finger");	
					}
				}
				
				for (int i=0; i<ScoreList.Length; i++) {
					
					GUI.Box (new Rect (Screen.width * 0.750f, Screen.height * (0.23f + 0.075f * i), Screen.width * 0.070f, Screen.height * 0.050f), ScoreList [i].ToString (), "ScoreList");
					
				}
			}
			
			// Info and how-to pages both return to the main menu with this button.
			if (uiTEXTURE == 2) {
				if (GUI.Button (new Rect (0, Screen.height * 0.930f, Screen.width / (6) * Xxishu, Screen.height * 0.070f), string.Empty, "goBack")) {
					uiTEXTURE = 0;
					audio.PlayOneShot (wwSound [0]);
				}
			}
			
			
			if (uiTEXTURE == 3) {
				// Same list as screen 1 with a 7.3% step; this screen is reached from the side
				// menu and the end screen.
				for (int k=0; k < ScoreList.Length; k++) {
					if (ScoreList [k] == Score && ScoreList [k] != 0) {
						GUI.Box (new Rect (Screen.width * 0.350f, Screen.height * (0.220f + 0.073f * k), Screen.width * 0.140f * Xxishu, Screen.height * 0.060f), string.Empty, "Finger");	
					}
				}
				
				for (int i=0; i<ScoreList.Length; i++) {
					GUI.Box (new Rect (Screen.width * 0.720f, Screen.height * (0.240f + 0.073f * i), Screen.width * 0.070f * Xxishu, Screen.height * 0.050f), ScoreList [i].ToString (), "ScoreList");
				}
				
				if (GUI.Button (new Rect (0, Screen.height * 0.930f, Screen.width / (6) * Xxishu, Screen.height * 0.070f), string.Empty, "goBack2")) {
					uiTEXTURE = 0;
					audio.PlayOneShot (wwSound [0]);
				}
			}
			
			// Zeroed on every menu frame, so the next in-play frame counts as 1 and repositions
			// the camera.
			SceneNum = 0;
			
		} else {
			isReSet = false;
			SceneNum = SceneNum + 1;
			
			if (SceneNum == 1) {
				// Runs only on the first in-play call, so the camera pose is set once per start.
				transform.position = new Vector3 (0, 1.2f, -1.55f);
				transform.eulerAngles = new Vector3 (30, 0, 0);
			}
			
			
			// The HUD is drawn only while lives remain.
			if (_LifeLeft.lifeLeft > 0) {
				GUI.Box (new Rect (0, Screen.height * 0.85f, Screen.width / 3f * Xxishu, Screen.height * 0.15f), string.Empty, "nextQQ");
				
				// GOR 4 means the next accepted shot is the red one.
				if (GOR == 4) {
					GUI.Box (new Rect (0, Screen.height * 0.85f, Screen.width / 3f * Xxishu, Screen.height * 0.15f), string.Empty, "big");
				 } else {
					GUI.Box (new Rect (0, Screen.height * 0.85f, Screen.width / 3f * Xxishu, Screen.height * 0.15f), string.Empty, "NEXT");
				}
				
				
				GUI.Box (new Rect (Screen.width * 0.80f, Screen.height * 0.85f, Screen.width * 0.140f * Xxishu, Screen.height * 0.100f), string.Empty, "Rotate_View");
				GUI.Box (new Rect (0, 0, Screen.width * 0.22f * Xxishu, Screen.height / (15)), string.Empty, "GameLeft");
				
				// R1 resets and returns to the menu. R2 restarts in place and shows again the
				// level 3 figures that reSET hides.
				if (GUI.Button (new Rect (0, 0, Screen.width * 0.100f * Xxishu, Screen.height / (10)), string.Empty, "R1")) {
					audio.PlayOneShot (wwSound [0]);
					
					
					
					reSET();				
					
					scene1 = false;
				}
				
				if (GUI.Button (new Rect (Screen.width * 0.080f, 0, Screen.width * 0.100f * Xxishu, Screen.height / (10)), string.Empty, "R2")) {
					audio.PlayOneShot (wwSound [0]);
					reSET();
					if (Level [2].transform.position.y < 0) {
						bg_boy.active = true;
						bg_girl.active = true;
					}
				}
				
				// The width adds back what the shifted start lost. With Xxishu 0.78 the bar starts
				// at 0.1716 and is 0.6284 wide, so it still ends at 0.80 of the width.
				GUI.Box (new Rect (Screen.width * 0.22f * Xxishu, 0, Screen.width * 0.58f + Screen.width * 0.22f * (1 - Xxishu), Screen.height * 0.03f), string.Empty, "GameMid");
				GUI.Box (new Rect (Screen.width * 0.715f, 0, Screen.width * 0.285f, Screen.height / (15)), Score.ToString (), "SCORE");
				
				// One style per life count from 10 down to 0; any other count draws no bar.
				if (_LifeLeft.lifeLeft == 10) {
					GUI.Box (new Rect (Screen.width * 0.22f * Xxishu, Screen.height * 0.01f, Screen.width * 0.52f + Screen.width * 0.22f * (1 - Xxishu), Screen.height * 0.04f), string.Empty, "_LifeLeft");
		}
				
				if (_LifeLeft.lifeLeft == 9) {
					GUI.Box (new Rect (Screen.width * 0.22f * Xxishu, Screen.height * 0.01f, Screen.width * 0.52f + Screen.width * 0.22f * (1 - Xxishu), Screen.height * 0.04f), string.Empty, "_LifeLeft9");
		}
				
				if (_LifeLeft.lifeLeft == 8) {
					GUI.Box (new Rect (Screen.width * 0.22f * Xxishu, Screen.height * 0.01f, Screen.width * 0.52f + Screen.width * 0.22f * (1 - Xxishu), Screen.height * 0.04f), string.Empty, "_LifeLeft8");
		}
				
				if (_LifeLeft.lifeLeft == 7) {
					GUI.Box (new Rect (Screen.width * 0.22f * Xxishu, Screen.height * 0.01f, Screen.width * 0.52f + Screen.width * 0.22f * (1 - Xxishu), Screen.height * 0.04f), string.Empty, "_LifeLeft7");
		}
				
				if (_LifeLeft.lifeLeft == 6) {
					GUI.Box (new Rect (Screen.width * 0.22f * Xxishu, Screen.height * 0.01f, Screen.width * 0.52f + Screen.width * 0.22f * (1 - Xxishu), Screen.height * 0.04f), string.Empty, "_LifeLeft6");
		}
				
				if (_LifeLeft.lifeLeft == 5) {
					GUI.Box (new Rect (Screen.width * 0.22f * Xxishu, Screen.height * 0.01f, Screen.width * 0.52f + Screen.width * 0.22f * (1 - Xxishu), Screen.height * 0.04f), string.Empty, "_LifeLeft5");
		}
				
				if (_LifeLeft.lifeLeft == 4) {
					GUI.Box (new Rect (Screen.width * 0.22f * Xxishu, Screen.height * 0.01f, Screen.width * 0.52f + Screen.width * 0.22f * (1 - Xxishu), Screen.height * 0.04f), string.Empty, "_LifeLeft4");
		}
				
				if (_LifeLeft.lifeLeft == 3) {
					GUI.Box (new Rect (Screen.width * 0.22f * Xxishu, Screen.height * 0.01f, Screen.width * 0.52f + Screen.width * 0.22f * (1 - Xxishu), Screen.height * 0.04f), string.Empty, "_LifeLeft3");
		}
				
				if (_LifeLeft.lifeLeft == 2) {
					GUI.Box (new Rect (Screen.width * 0.22f * Xxishu, Screen.height * 0.01f, Screen.width * 0.52f + Screen.width * 0.22f * (1 - Xxishu), Screen.height * 0.04f), string.Empty, "_LifeLeft2");
		}
				
				if (_LifeLeft.lifeLeft == 1) {
					GUI.Box (new Rect (Screen.width * 0.22f * Xxishu, Screen.height * 0.01f, Screen.width * 0.52f + Screen.width * 0.22f * (1 - Xxishu), Screen.height * 0.04f), string.Empty, "_LifeLeft1");
		}
				
				if (_LifeLeft.lifeLeft == 0) {
					GUI.Box (new Rect (Screen.width * 0.22f * Xxishu, Screen.height * 0.01f, Screen.width * 0.52f + Screen.width * 0.22f * (1 - Xxishu), Screen.height * 0.04f), string.Empty, "_LifeLeft0");
				}
			}
			
			
			
			
			// End of round: the level 3 figures are hidden and the end screen is drawn each frame
			// until a button leaves it.
			if (_LifeLeft.lifeLeft <= 0) {
				bg_boy.active = false;
				bg_girl.active = false;
				
				// isGuZhang keeps the out-of-lives sound to one play per round.
				if (isGuZhang == 0) {
					audio.PlayOneShot (wwSound[4]);
					isGuZhang = isGuZhang + 1;
				}
				
				
				if (swhich == false) {
					// Centred horizontally: width 0.75 * 0.78 = 0.585, so x = (1 - 0.585) / 2 =
					// 0.2075 of the width.
					GUI.Box (new Rect (Screen.width * (1 - 0.75f * Xxishu) / 2, 0, Screen.width * 0.75f * Xxishu, Screen.height * 0.58f), string.Empty, "SCORE_over");
					GUI.Box (new Rect (Screen.width * 0.6f, Screen.height * 0.205f, Screen.width * 0.15f, Screen.height / (15)), Score.ToString (), "SUMScore");
					GUI.Box (new Rect (Screen.width * 0.6f, Screen.height * 0.268f, Screen.width * 0.15f, Screen.height / (15)), HighestScore.ToString (), "HighestScore");
		
					
					// Each F button opens an external page with Application.OpenURL and plays the
					// click sound.
					if (GUI.Button (new Rect (Screen.width * 0.36f, Screen.height * 0.320f, Screen.width / (7) * Xxishu, Screen.width / (8)), string.Empty, "F1")) {
						Application.OpenURL("http://203.0.113.10/facebook/index.php");
						audio.PlayOneShot (wwSound [0]);
					}
					if (GUI.Button (new Rect (Screen.width * 0.47f, Screen.height * 0.320f, Screen.width / (7) * Xxishu, Screen.width / (8)), string.Empty, "F2")) {
						Application.OpenURL("http://203.0.113.10/sina/index.php");
						audio.PlayOneShot (wwSound [0]);
					}
					if (GUI.Button (new Rect (Screen.width * 0.57f, Screen.height * 0.320f, Screen.width / (7) * Xxishu, Screen.width / (8)), string.Empty, "F3")) {
						Application.OpenURL("http://203.0.113.10/Tecent/index.php");
						audio.PlayOneShot (wwSound [0]);
					}
					if (GUI.Button (new Rect (Screen.width * 0.36f, Screen.height * 0.380f, Screen.width / (7) * Xxishu, Screen.width / (8)), string.Empty, "F4")) {
					Application.OpenURL("http://203.0.113.10/Twitter/examples/send.php");
						audio.PlayOneShot (wwSound [0]);
					}
					if (GUI.Button (new Rect (Screen.width * 0.47f, Screen.height * 0.380f, Screen.width / (7) * Xxishu, Screen.width / (8)), string.Empty, "F5")) {
					Application.OpenURL("http://gmail.com/");
						audio.PlayOneShot (wwSound [0]);
					}
					
					if (GUI.Button (new Rect (Screen.width * 0.57f, Screen.height * 0.380f, Screen.width / (7) * Xxishu, Screen.width / (8)), string.Empty, "F6")) {
						Application.OpenURL("http://203.0.113.10/renren/index.php");
						audio.PlayOneShot (wwSound [0]);
					}
					
					
					
					
					
					
					
					// reSET restores lives and score while scene1 stays true, so play resumes at
					// once.
					if (GUI.Button (new Rect (Screen.width * 0.460f, Screen.height * 0.50f, Screen.width * 0.2f * Xxishu, Screen.width * 0.2f), string.Empty, "reSet")) {
						reSET();
						audio.PlayOneShot (wwSound [0]);
					}
					
					if (GUI.Button (new Rect (Screen.width * 0.210f, Screen.height * 0.5f, Screen.width * 0.2f * Xxishu, Screen.width * 0.2f), string.Empty, "goHome")) {
						audio.PlayOneShot (wwSound [0]);
						reSET();
						scene1 = false;
					}
					
					// Skips reSET, so Score is kept for the finger marker and lives stay spent;
					// Play sets lives and score again.
					if (GUI.Button (new Rect (Screen.width * 0.680f, Screen.height * 0.5f, Screen.width * 0.2f * Xxishu, Screen.width * 0.2f), string.Empty, "scoreRank2")) {
						audio.PlayOneShot (wwSound [0]);
						scene1 = false;
						uiTEXTURE = 3;
						isReSet = true;
						sumed = false;
						bg.renderer.material.mainTexture = BG [1];
					}
					
					
					
					
					
					
					
					
				}
				
			}
			
		}
	}
	
	/// <summary>
	/// Clears per-round state for a restart. Callers set scene1 and uiTEXTURE themselves, and
	/// HighestScore and SumScore are kept. SceneNum 0 makes the next in-play frame place the camera
	/// again.
	/// </summary>
	void reSET ()
	{
		isReSet = true;
		
		showRank=0;
		GOR = 0;
		Score = 0;
		_LifeLeft.lifeLeft = 10;
		SceneNum = 0;				
		sumed = false;
		
		_LifeLeft.isDead = false;
		isGuZhang=0;
		// Released so that Fire1 is accepted again in the next round.
		TP_Camera.rotPad.isActived=false;
		
		
		bg_boy.active = false;
		bg_girl.active = false;
	}
	
	

	
}
