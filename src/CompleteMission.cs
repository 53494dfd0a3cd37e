using UnityEngine;

/// <summary>
/// End screen after the last mission. Only mission 10 has its best time read and written here.
/// </summary>
public class CompleteMission : MonoBehaviour {

	public static int Level1;

	public GUISkin PlayAgainButtonSkin;
	public GUISkin FbSkin;
	public GUISkin TwitterSkin;
	public GUISkin ShareSkin;
	
	private int Score;
	private float seconds1;//variable to store seconds
	private float minutes1; //variable to store minutes
	private float BestSec;
	private float BestMin;
	
	// Use this for initialization
	void Start () {

		//show banner
		HualeFacade.Instance.ShowAd(AD_MODE.AD_MODE_BANNER, AD_POS.AD_POS_BOTTOM_CENTER);




		Level1 = PlayerPrefs.GetInt("LevelCount");	
		
		if(Level1 == 10 )
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond10");
			BestMin  = PlayerPrefs.GetFloat("BestMinute10");
		}
		
		
		// Copied from Copter's static fields, which still hold the last run's values after the
		// scene change.
		seconds1  = Copter.seconds;
		minutes1  = Copter.minutes;
		Score     = Copter.Score;
		
		// A stored best of 0 means no best has been saved yet, so the first finish always becomes
		// the best.
		if( BestSec == 0f)
		{
			if(Level1 == 10 )
			{
				PlayerPrefs.SetFloat("BestSecond10",seconds1);
				PlayerPrefs.SetFloat("BestMinute10",minutes1);
			}
			
		}
		else if(minutes1 < BestMin || (minutes1 == BestMin && seconds1 <= BestSec))
		{
			if(Level1 == 10 )
			{
				PlayerPrefs.SetFloat("BestSecond10",seconds1);
				PlayerPrefs.SetFloat("BestMinute10",minutes1);
			}
			
		}
		
		// Read again so the label shows the value that was just saved.
		if(Level1 == 10 )
		{
			BestSec  = PlayerPrefs.GetFloat("BestSecond10");
			BestMin  = PlayerPrefs.GetFloat("BestMinute10");
		}
		
	}

	void OnGUI () 
	{
		GUIStyle font1 = new GUIStyle();
		font1.fontSize = 25;	
		font1.alignment= TextAnchor.MiddleCenter;
		// The style and font load are rebuilt on every OnGUI call, which can run several times per
		// frame.
		font1.font = (Font)Resources.Load("Freshman");
		font1.fontStyle = FontStyle.Normal;
		font1.normal.textColor = Color.white;	
		
		Rect MissionRect = new Rect(Screen.width*0.4f, Screen.height*0.4f, Screen.width*0.18f,Screen.height*0.09f);		
		GUI.Label(MissionRect, "MISSION : " + Level1.ToString(), font1);
		
		Rect ScoreRect = new Rect(Screen.width*0.4f, Screen.height*0.5f, Screen.width*0.18f,Screen.height*0.09f);		
		GUI.Label(ScoreRect, "SCORE : " + Score.ToString(),  font1);	
		
		Rect TimeRect = new Rect(Screen.width*0.4f, Screen.height*0.6f, Screen.width*0.18f,Screen.height*0.09f);		
		GUI.Label(TimeRect, "TOTAL TIME : " + minutes1.ToString() + " M : " + (int)seconds1 + " S", font1);
			
		Rect BestTimeRect = new Rect(Screen.width*0.4f, Screen.height*0.7f, Screen.width*0.18f,Screen.height*0.09f);		
		GUI.Label(BestTimeRect, "BEST TIME : " + BestMin.ToString() + " M : " + (int)BestSec + " S",  font1);
		
		
		PlayAgain ();
		
		FaceBook ();
		
		twitter ();
		
		Share ();
		
	}
	
	void PlayAgain ()
	{
		
		GUI.skin = PlayAgainButtonSkin;//defining the skin for play again
		
		Rect StartRect = new Rect(0.70f*Screen.width/2, (2.6f*Screen.height)/3-25, 200, 50); //setting the position for skin
		if (GUI.Button(StartRect,"")) //if play again button is presssed
		{
			// LevelCount 0 loads scene "Level01". Any other value reloads the same number; for
			// example, 10 gives "Level010".
			if(Level1 == 0)
			{
				Application.LoadLevel("Level0" + (Level1+1));//load next level
				PlayerPrefs.SetInt("LevelCount", Level1);
			}
			else
			{
				Application.LoadLevel("Level0" + Level1);//to the same level when it is day1
				PlayerPrefs.SetInt("LevelCount", Level1);
			}
			
		}
	}
	void FaceBook ()
	{
		
		GUI.skin = FbSkin;//defining the skin for facebook button
		
		Rect FbRect = new Rect(1.8f*Screen.width/2,(0.3f*Screen.height/2)-25, 50, 50);	//setting the position for skin
		
		if (GUI.Button(FbRect,""))//if facebook is pressed
		{
			Application.OpenURL("https://www.facebook.com/RentetroGames");//open link to Facebook
		}
	}
	void twitter ()
	{
		
		GUI.skin = TwitterSkin; //defining the skin for twitter button
		
		Rect TwitterRect = new Rect(1.8f*Screen.width/2,(0.7f*Screen.height/2)-25, 50, 50);	
		
		if (GUI.Button(TwitterRect,""))//if twitter button is pressed
		{
			Application.OpenURL("https://twitter.com/iyanagames");//open link to twitter
		}
	}
	void Share ()
	{
		
		GUI.skin = ShareSkin;//defining the skin for share button
		
		Rect ShareRect = new Rect(1.7f*Screen.width/2,(1.1f*Screen.height/2)-25, 100, 50);	//setting the position for skin
		
		if (GUI.Button(ShareRect,""))//if share is pressed
		{
			Application.OpenURL("https://www.facebook.com/RentetroGames");//open link to Facebook
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		
	
		//save the level count
		PlayerPrefs.SetInt("LevelCount", Level1);
	
	}
}
