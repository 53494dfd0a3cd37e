using UnityEngine;

/// <summary>
/// Death screen. Shows the run from Copter's statics and the stored best for the current mission,
/// with replay and social buttons.
/// </summary>
public class DeadScript : MonoBehaviour {

	public static int Level2;

	public GUISkin PlayAgainButtonSkin;//skin for the play again button
	private float seconds1;//variable to store seconds
	private float minutes1; //variable to store minutes
	
	private int Score;

	public GUISkin FbSkin;//skin for fb button
	public GUISkin TwitterSkin;//skin for twitter button
	public GUISkin MoreSkin;//skin for more games button
	
	float BestSec;//variable to store seconds
	float BestMin; //variable to store seconds

	// Use this for initialization
	void Start () {

		//show banner
		HualeFacade.Instance.ShowAd(AD_MODE.AD_MODE_BANNER, AD_POS.AD_POS_BOTTOM_CENTER);




		// Update writes this value back to LevelCount every frame, so the saved level stays
		// unchanged.
		Level2 = PlayerPrefs.GetInt("LevelCount");
		
		seconds1  = Copter.seconds;
		minutes1  = Copter.minutes;
		Score     = Copter.Score;
		
		// Best times are only read here. A death never updates them.
		if(Level2 == 1)
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond1");
			BestMin  = PlayerPrefs.GetFloat("BestMinute1");
		}
		
		if(Level2 == 2)
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond2");
			BestMin  = PlayerPrefs.GetFloat("BestMinute2");
		}
		
		if(Level2 == 3)
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond3");
			BestMin  = PlayerPrefs.GetFloat("BestMinute3");
		}
		
		if(Level2 == 4)
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond4");
			BestMin  = PlayerPrefs.GetFloat("BestMinute4");
		}
		
		if(Level2 == 5)
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond5");
			BestMin  = PlayerPrefs.GetFloat("BestMinute5");
		}
		
		if(Level2 == 6)
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond6");
			BestMin  = PlayerPrefs.GetFloat("BestMinute6");
		}
		
		if(Level2 == 7)
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond7");
			BestMin  = PlayerPrefs.GetFloat("BestMinute7");
		}
		
		if(Level2 == 8)
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond8");
			BestMin  = PlayerPrefs.GetFloat("BestMinute8");
		}
		
		if(Level2 == 9)
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond9");
			BestMin  = PlayerPrefs.GetFloat("BestMinute9");
		}
		
		if(Level2 == 10 )
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond10");
			BestMin  = PlayerPrefs.GetFloat("BestMinute10");
		}
		
	}

	void OnGUI () 
	{
	
		GUI.skin = PlayAgainButtonSkin;//defining the skin for play again
		
		
		GUIStyle font1 = new GUIStyle();
		font1.fontSize = 25;	
		font1.alignment= TextAnchor.MiddleCenter;
		font1.font = (Font)Resources.Load("Freshman");
		font1.fontStyle = FontStyle.Normal;
		font1.normal.textColor = Color.white;	
		
		Rect MissionRect = new Rect(Screen.width*0.4f, Screen.height*0.4f, Screen.width*0.18f,Screen.height*0.09f);		
		GUI.Label(MissionRect, "MISSION : " + Level2.ToString(), font1);
		
		Rect ScoreRect = new Rect(Screen.width*0.4f, Screen.height*0.5f, Screen.width*0.18f,Screen.height*0.09f);		
		GUI.Label(ScoreRect, "SCORE : " + Score.ToString(),  font1);	
		
		Rect TimeRect = new Rect(Screen.width*0.4f, Screen.height*0.6f, Screen.width*0.18f,Screen.height*0.09f);		
		GUI.Label(TimeRect, "TOTAL TIME : " + minutes1.ToString() + " M : " + (int)seconds1 + " S", font1);
		
		// The best-time label is hidden while both parts are 0.
		if(BestSec != 0 || BestMin != 0 )
		{
			Rect BestTimeRect = new Rect(Screen.width*0.4f, Screen.height*0.7f, Screen.width*0.18f,Screen.height*0.09f);		
			GUI.Label(BestTimeRect, "BEST TIME : " + BestMin.ToString() + " M : " + (int)BestSec + " S",  font1);
		}
		
		Rect StartRect = new Rect(0.70f*Screen.width/2, (2.6f*Screen.height)/3-25, 200, 50); //setting the position for skin
		if (GUI.Button(StartRect,"")) //if play again button is presssed
		{
			// Uses the same scene naming as the mission-complete screen: 0 loads "Level01", and
			// any other n loads "Level0" plus n.
			if(Level2 == 0)
			{
				Application.LoadLevel("Level0" + (Level2+1));	//load next level	
			}
			else
			{
				Application.LoadLevel("Level0" + Level2);	//to the same level when it is day1
			}
			
		}
		
		//the following button displays the social networks
		FaceBook ();
		
		twitter ();
		
		moreGames ();
		
	}
	 void FaceBook ()
	{
		
		GUI.skin = FbSkin;//defining the skin for facebook button
		
		Rect FbRect = new Rect(1.7f*Screen.width/2,(0.3f*Screen.height/2)-25, 50, 50);	//setting the position for skin
		
		if (GUI.Button(FbRect,""))//if facebook is pressed
		{
			Application.OpenURL("https://www.facebook.com/RentetroGames");//open link to Facebook
		}
	}
	void twitter ()
	{
		
		GUI.skin = TwitterSkin; //defining the skin for twitter button
		
		Rect TwitterRect = new Rect(1.7f*Screen.width/2,(0.7f*Screen.height/2)-25, 50, 50);	
		
		if (GUI.Button(TwitterRect,""))//if twitter button is pressed
		{
			Application.OpenURL("https://twitter.com/iyanagames");//open link to twitter
		}
	}
	void moreGames ()
	{
		
		GUI.skin = MoreSkin;//defining the skin for more games button
		
		//opens link to games showcase
		Event e = Event.current;
		// The store page opens on the raw mouse-down event, before GUI.Button reacts. The button
		// below only draws the skin.
		Rect Morerect = new Rect(1.6f*Screen.width/2,(1.0f*Screen.height/2)-25, 120, 50);//setting the position for skin
		
		
		if (e.type == EventType.MouseDown && Morerect.Contains(e.mousePosition) )//if more games is pressed
		{
			Application.OpenURL("http://market.android.com/search?q=pub:Iyanagames");//open link to more games
		}
		if (GUI.Button(Morerect,""))//if more games is pressed
		{
			
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	
		//save the level count
		PlayerPrefs.SetInt("LevelCount", Level2);
		}
}
