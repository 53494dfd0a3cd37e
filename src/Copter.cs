using UnityEngine;


/// <summary>
/// Player helicopter. Handles input, physics, score, the timer and mute, and loads the win,
/// complete and death scenes.
/// </summary>
public class Copter : MonoBehaviour {
	
	private Animator animator;//animator variable declaration.

	public GUISkin muteSkin;//skin for the mute button
	public GUISkin UnmuteSkin;//skin for the UnMute button
	public GUISkin ForwordSkin;//skin for the forword button
	public GUISkin BackSkin;//skin for the back button
	public GUISkin JumpSkin;//skin for the jump button
	public GUISkin HomeButtonSkin;//skin for the homr button

	public GUIStyle style1;//variable for gui style
	
	public AudioClip coinCollectSound;//audio for the coincollect
	public AudioSource DeadSound;//audio for the dead sound
	
	public float jetpackForce = 20f;//jetpackforce added for ump
	public float forwardMovementSpeed = 1.5f;  //forwardmovemrntspeed
	public float BackMovementSpeed = -1.5f;//backwordmovemrntspeed
	
	public int GameWinCounter;//win counyer variable.
	public int GameDeadCounter;//dead counter declaration
	
	public static bool forword; //forword variable decalarion
	public static bool backword;//backwoed variable decalarion
	public static bool jump;	//jump variable decalarion.
	
	/// <summary>
	/// Static so the end screens can read it after the scene changes. Start resets it to 0.
	/// </summary>
	public static int Score;//variable to dislplay score value
	
	public bool GameWin;	//variable to decalre game is won
	public bool Dead;		//vairable to check whether dead
	public bool collect;	//variable to check whether the item is collected
	/// <summary>
	/// Follows the PlayerPrefs key "audiocount", where 1 mutes and 0 unmutes. FixedUpdate applies
	/// it again on every step.
	/// </summary>
	bool MuteAudio;//variable to check whether the audion is mute. by default it is true
	bool Lifted;
	bool TimerStarted;
	

	
	private int Level;	//variabe to store level count
	private int AudioCount; 
	public float frame;
	public float timespent;
	public static float seconds;//variable to store seconds
	public static float minutes; //variable to store minutes
	float BestSec;//variable to store seconds
	float BestMin; //variable to store seconds
	float currTime;//variable to store current time
	
	//for iOS touch
	public int fingerID_forword = -1;
	public int fingerID_backword = -1;
	public int fingerID_jump = -1;
	
	bool jetpackActive = false;//to check jetpack is active or not
	bool GameStart = false;//to check whether the game is started
	bool jump1 = false;//to check whether the game is forwarded
	bool NotCollected = false;

	
	// Use this for initialization
	void Start () 
	{

		//hide banner
		HualeFacade.Instance.CloseBanner();
		
		Score =0;//score is initialized as 0

		timespent = 0;//initilize timespent

		seconds = 0; //initilize seconds
		minutes = 0; //initilize minutes

		animator = GetComponent<Animator> ();//assiging values for the animation
		
		// Missions 1 to 10 each keep their own BestSecondN and BestMinuteN keys. Any other value
		// leaves both at 0, which hides the best-time label.
		Level = PlayerPrefs.GetInt("LevelCount");
		AudioCount = PlayerPrefs.GetInt("audiocount");
		
		if(Level == 1)
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond1");
			BestMin  = PlayerPrefs.GetFloat("BestMinute1");
		}
		
		if(Level == 2)
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond2");
			BestMin  = PlayerPrefs.GetFloat("BestMinute2");
		}
		
		if(Level == 3)
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond3");
			BestMin  = PlayerPrefs.GetFloat("BestMinute3");
		}
		
		if(Level == 4)
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond4");
			BestMin  = PlayerPrefs.GetFloat("BestMinute4");
		}
		
		if(Level == 5)
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond5");
			BestMin  = PlayerPrefs.GetFloat("BestMinute5");
		}
		
		if(Level == 6)
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond6");
			BestMin  = PlayerPrefs.GetFloat("BestMinute6");
		}
		
		if(Level == 7)
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond7");
			BestMin  = PlayerPrefs.GetFloat("BestMinute7");
		}
		
		if(Level == 8)
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond8");
			BestMin  = PlayerPrefs.GetFloat("BestMinute8");
		}
		
		if(Level == 9)
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond9");
			BestMin  = PlayerPrefs.GetFloat("BestMinute9");
		}
		
		if(Level == 10 )
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond10");
			BestMin  = PlayerPrefs.GetFloat("BestMinute10");
		}
		
		
	}
	
	// fixed Update is called once per frame
	void FixedUpdate () 
	{
		
		DeadSound.enabled = Dead;//to check whether the dead audio is enable
		
		//as default audio mute is false, it is true is set true and when if mute is false in pause screen,
		//mute is set true and vice versa
		if( AudioCount == 0)
		{
			MuteAudio = false;
		}
		
		if( AudioCount == 1)
		{
			MuteAudio = true;
		}
		
		
		if(MuteAudio==true)//if audio is mute
		{			
			DeadSound.volume = 0;//volume is made zero so that sound is muted
			audio.mute = true;//audio also made mute
		}
		else if(MuteAudio == false)	//if audio is not mute
		{
			DeadSound.volume = 1;//volume is unmuted
			audio.mute = false;//audio also unmuted
		}
					
		// Both flags read the same button, so holding Fire1 is all a jump needs.
		jetpackActive = Input.GetButton("Fire1");			
		jump1 = Input.GetButton("Fire1");			
	
		
	    if (jetpackActive && jump1 && !Dead)
		{	
			this.rigidbody2D.AddForce(new Vector2(0,jetpackForce));	
		
			Lifted = true;			
			GameStart = true;			
			NotCollected = false;
			collect = false;
		}	
		

		// Lifted lasts only one step, so the static jump flag is true only on steps where Fire1
		// is held.
		if(Lifted == true)
		{
			jump = true;
			Lifted = false;
		}
		else
		{
			jump = false;
		}
		

		// Forward is applied before back. The touch handlers clear the opposite flag, so normally
		// only one of them is set.
		if(forword && !GameWin)
		{
			
			Vector2 velocity = rigidbody2D.velocity;
			velocity.x = forwardMovementSpeed;
			rigidbody2D.velocity = velocity;
			
		}
		
		if(backword && !GameWin)
		{
			
			Vector2 velocity = rigidbody2D.velocity;
			velocity.x = BackMovementSpeed;
			rigidbody2D.velocity = velocity;
			
		}
		
		
		
	}
	
	
	void OnCollisionEnter2D(Collision2D col)
	{
		// Landing wins only at exactly 250 points, which is five coins of 50. Any other score
		// shows the not-collected window instead.
		if(col.gameObject.name == "HeliPad" && Score == 250 && !Dead)//checking collision with heli pad
		{
			GameWin = true;//once collided game win is true
		}
		
		if(col.gameObject.name == "HeliPad" && Score != 250 && !Dead)//checking collision with heli pad
		{
			NotCollected = true;//once collided without all items, not collected is true
		}
		
		// Touching anything tagged "collide" kills the player, unless the game is already won.
		if(col.gameObject.tag =="collide" && !GameWin)//if the collide with the land
		{
			rigidbody2D.gravityScale = 0;//gravity scae is set to zero since it is collided
			Dead = true;	//player is dead
			animator.SetBool ("Dead", true);//animation of hitting is made as true
		}
	}
	
	void OnTriggerEnter2D(Collider2D collider) //OnTriggercollision for getting each coin
	{
		//if coin is collected
		if(collider.gameObject.name == "Point") 

		{
			SpecialEffectsHelper.Instance.Explosion ( transform.position);//effect created for coin collection

			// Each coin is destroyed on pickup, so it adds 50 only once.
			Score += 50; //the value of score is increased by 50

			if(!MuteAudio)//if audio is not muted, play sound
			{
				AudioSource.PlayClipAtPoint(coinCollectSound, transform.position); //plays coincollec sound		
			}	
			Destroy (collider.gameObject);	//destroys the Coin object
		}
	}
	void OnGUI () 
	{
	  // The direction buttons appear only after the first lift or touch.
	  if(GameStart)//if forword is presses
		{
		ForwordButtons ();//show forward and back then only
		BackwordButton ();
		}
		
		HomeButton ();//displays home button
		
		
		if(!MuteAudio)//if audio nt in mute condition, then mute button is displayed
		{
		MuteButton ();
		}
		
		if(MuteAudio)//if audio is in mute condition, the unmute button is displayed
		{
		UnmuteButton ();
		}
		
		GUIStyle font = new GUIStyle();
		font.fontSize = 16;
		font.font = (Font)Resources.Load("Freshman");
		font.fontStyle = FontStyle.Normal;
		font.normal.textColor = Color.white;	

		
		Rect missionRect = new Rect(Screen.width*0.01f, Screen.height*0.024f, Screen.width*0.18f,Screen.height*0.09f);		
		GUI.Label(missionRect, "MISSION : " + Level.ToString(), font);

		Rect scoreRect = new Rect(Screen.width*0.2f, Screen.height*0.024f, Screen.width*0.18f,Screen.height*0.09f);		
		GUI.Label(scoreRect, "SCORE : " + Score.ToString(), font);

		Rect timeRect = new Rect(Screen.width*0.37f, Screen.height*0.024f, Screen.width*0.18f,Screen.height*0.09f);		
		GUI.Label(timeRect, "TIME : " + minutes.ToString() + " M : " + (int)seconds + " S", font);

		// A best of 0 M 0 S counts as no record, so the label is hidden.
		if(BestSec != 0 || BestMin != 0 )
		{
			Rect BestRect = new Rect(Screen.width*0.58f, Screen.height*0.024f, Screen.width*0.18f,Screen.height*0.09f);		
			GUI.Label(BestRect, "BEST TIME : " + BestMin.ToString() + " M : " + (int)BestSec + " S", font);
		}

		if(NotCollected)//if item not collected
		{
			GUI.skin.window = style1;
			// ShowGUI draws nothing, so the window shows only its style. It stays until a jump or
			// a direction touch clears NotCollected.
			GUI.Window(0, new Rect((Screen.width)*0.25f, (Screen.height)*0.3f, (Screen.width)*0.5f, (Screen.height)*0.4f), ShowGUI, "");
		}
		



		
	}

	void ShowGUI(int windowID)
	{	
	}

	void HomeButton ()
	{
		
		GUI.skin = HomeButtonSkin;//defining the skin for homebutton
		
		Rect HomeRect = new Rect(((1.7f*Screen.width)/2) - 30, (0.25f*Screen.height)/3-30, 60, 60);//setting position for skin
		if (GUI.Button(HomeRect,"11")) //if button is pressed
		{
			jetpackActive = false;
			Application.LoadLevel("LevelScreen");//display level screen
		}
	}
	
	void MuteButton ()
	{
		
		GUI.skin = muteSkin;//defining the skin for mutebutton
		
		Rect MuteRect = new Rect(((1.9f*Screen.width)/2) - 30, (0.25f*Screen.height)/3-30, 60, 60);//setting position for skin
		
		if (GUI.Button(MuteRect,"")) //if button is pressed
		{
			jetpackActive = false;
			MuteAudio = true;//audio is muted
			PlayerPrefs.SetInt("audiocount", AudioCount = 1);
		}
	}
	void UnmuteButton ()
	{
		
		GUI.skin = UnmuteSkin;//defining the skin for uinmutebutton
		
		Rect UnmuteRect = new Rect(((1.9f*Screen.width)/2) - 30, (0.25f*Screen.height)/3-30, 60, 60);//setting position for skin
		
		if (GUI.Button(UnmuteRect,""))//if button is presse
		{
			jetpackActive = false;
			MuteAudio = false;//audio is unmuted
			PlayerPrefs.SetInt("audiocount", AudioCount = 0);
		}
	}
	

	
	void ForwordButtons ()
	{		
		
		GUI.skin = ForwordSkin;//defining the skin for forwardbutton	


			Rect ForwordRect = new Rect(Screen.width*0.2f,Screen.height*0.8f,Screen.width*0.13f,Screen.height*0.15f);//setting position for skin
			

			foreach (Touch touch in Input.touches)
			{
				// Touch y grows upward while GUI y grows downward, so y is flipped before the rect
				// test.
				Vector2 fingerPos = new Vector2(touch.position.x, Screen.height - touch.position.y);
				
				switch ( touch.phase )
				{
				case TouchPhase.Began:
					if ((ForwordRect.Contains(fingerPos)) && fingerID_forword == -1)
					{
						
						jetpackActive = false;
						forword = true;//forword is set true
						GameStart = true;
						// Tilts the model by 8 on Z while the button is held; release sets it back
						// to 0.
						this.transform.eulerAngles  = new Vector3(0,170,8);
						fingerID_forword = touch.fingerId;
						// Pressing one direction releases the other direction's finger, so only
						// one is active at a time.
						fingerID_backword = -1;
						backword = false;
						NotCollected = false;
						
						
					}
					break;
				case TouchPhase.Moved:
					break;
				case TouchPhase.Stationary:
					break;
				case TouchPhase.Ended:
				
					if (touch.fingerId == fingerID_forword)
					{
						fingerID_forword = -1;
						forword = false;//forword is unset
						this.transform.eulerAngles  = new Vector3(0,170,0);
					}
					break;
				}
			}
		
		// A GUI click only clears forword; movement is started by touches alone.
		if (GUI.Button(ForwordRect,""))//if forword button is pressed
		{			
			forword = false;//forword is unset			
		}

		
	}
	
	void BackwordButton ()
	{
	
		GUI.skin = BackSkin;//defining the skin for backbutton
		
		
		Rect BackRect = new Rect(Screen.width*0.05f,Screen.height*0.8f,Screen.width*0.13f,Screen.height*0.14f);//setting position for skin

		foreach (Touch touch in Input.touches)
		{
			Vector2 fingerPos = new Vector2(touch.position.x, Screen.height - touch.position.y);
			
			switch ( touch.phase )
			{
			case TouchPhase.Began:
				if ((BackRect.Contains(fingerPos)) && fingerID_backword == -1)
				{
					jetpackActive = false;
					backword = true;//backword is set true
					GameStart = true;
					this.transform.eulerAngles  = new Vector3(0,350,8);
					fingerID_backword = touch.fingerId;
					fingerID_forword = -1;
					forword = false;
					NotCollected = false;
					
					
				}
				break;
			case TouchPhase.Moved:
				break;
			case TouchPhase.Stationary:
				break;
			case TouchPhase.Ended:
				
				if (touch.fingerId == fingerID_backword)
				{
					fingerID_backword = -1;
					backword = false;//backword is unset
					this.transform.eulerAngles  = new Vector3(0,350,0);
				}
				break;
			}
		}
		
		if (GUI.Button(BackRect,""))//if backward button is pressed
		{
			backword = false;//backword is unset
		}
		
		
	}
	


	
	
	// Update is called once per frame
	void Update () 
	{
		// Read again every frame, because the end screens write LevelCount.
		Level = PlayerPrefs.GetInt("LevelCount");
		
		//if player wins the game
		if(GameWin)
		{
			GameWinCounter++;		
		}
		
		// Both counters count frames, so the delay depends on frame rate. At 60 fps, 20 frames is
		// about a third of a second and 60 frames is one second.
		if(GameWinCounter == 20)//after 20 counter
		{
			GameWinCounter = 0;//gamewincounter is made zero
			
			
			
			
			// Level 10 or higher goes to CompleteMission; any lower level goes to the win screen.
			if(Level >= 10 )
			{
				Application.LoadLevel("CompleteMission");//mission complete screen is loaded	
			}
			else
			{
				Application.LoadLevel("WinScreen");//win screen is loaded	
			}		
		}
		
		if(Dead)//if he is deam
		{
			GameDeadCounter ++;			
		}
		
		if(GameDeadCounter == 60)//after 60 counter
		{
			GameDeadCounter = 0;//gamedeadcounter is made zero			
			Application.LoadLevel("DeadScreen");// dead screen is loaded
		}		
		
		
		// Once any input is seen, TimerStarted stays true and the timer keeps running, even after
		// death or a win.
		if(jump ||  backword || forword)
		{
			TimerStarted = true;
		}
		
		if(TimerStarted == true)
		{
		timespent = timespent+Time.deltaTime;//time spent is calculated
		seconds += Time.deltaTime;//initiates the timer
		// Past 60, seconds go back to 0 instead of carrying over, so the fractional excess is
		// dropped.
		if(seconds > 60)//if the seconds crosses 60
		{
			minutes++;//increment minute by 1
			seconds = 0;//set seconds 0
			}
		}
		
		
	}
}
