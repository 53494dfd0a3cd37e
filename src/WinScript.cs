/*
 * Runs the results screen after a level. Start shows a full-page ad and reads the level number
 * from the saved LevelCount. It compares the time just recorded by Copter with the saved best for
 * that level and rewrites the best when it is beaten or tied, then reloads the best for display.
 * OnGUI draws mission, score, time and best-time labels plus six skinned buttons: next level,
 * replay, two web pages, more games and share. The static Level1 is the shared level number; the
 * button handlers change it, and Update writes it back to LevelCount every frame.
 */
using UnityEngine;

public class WinScript : MonoBehaviour {

    /// <summary>
    /// This is static so its value outlives the component. Start sets it from LevelCount, and
    /// Update and each level change write it back.
    /// </summary>
    public static int Level1;
    public GUISkin PlayNextButtonSkin;
    public GUISkin PlayAgainButtonSkin;
    public GUISkin FbSkin;
    public GUISkin TwitterSkin;
    public GUISkin ShareSkin;
    public GUISkin MoreSkin;

    int Score;
    /// <summary>
    /// The run's time and score are copied once from Copter's static fields when the screen starts.
    /// </summary>
    float seconds1;
    float minutes1;
    /// <summary>
    /// The best time is kept as separate minute and second floats under the keys BestMinuteN and
    /// BestSecondN, where N runs from 1 to 10.
    /// </summary>
    float BestSec;
    float BestMin;

    // Use this for initialization
    void Start()
    {
        HualeFacade.Instance.ShowAd(AD_MODE.AD_MODE_FULLPAGE, AD_POS.AD_POS_WIN);
        // Only values 1 to 10 select a key pair below. Any other level leaves BestSec and BestMin
        // at 0, so the first branch of the comparison runs but no key is written.
        Level1 = PlayerPrefs.GetInt("LevelCount");

        if (Level1 == 1)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond1");
            BestMin = PlayerPrefs.GetFloat("BestMinute1");
        }
        if (Level1 == 2)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond2");
            BestMin = PlayerPrefs.GetFloat("BestMinute2");
        }
        if (Level1 == 3)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond3");
            BestMin = PlayerPrefs.GetFloat("BestMinute3");
        }
        if (Level1 == 4)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond4");
            BestMin = PlayerPrefs.GetFloat("BestMinute4");
        }
        if (Level1 == 5)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond5");
            BestMin = PlayerPrefs.GetFloat("BestMinute5");
        }
        if (Level1 == 6)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond6");
            BestMin = PlayerPrefs.GetFloat("BestMinute6");
        }
        if (Level1 == 7)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond7");
            BestMin = PlayerPrefs.GetFloat("BestMinute7");
        }
        if (Level1 == 8)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond8");
            BestMin = PlayerPrefs.GetFloat("BestMinute8");
        }
        if (Level1 == 9)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond9");
            BestMin = PlayerPrefs.GetFloat("BestMinute9");
        }
        if (Level1 == 10)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond10");
            BestMin = PlayerPrefs.GetFloat("BestMinute10");
        }

        seconds1 = Copter.seconds;
        minutes1 = Copter.minutes;
        Score = Copter.Score;

        // A saved seconds value of 0, which is also what GetFloat returns for an absent key,
        // counts as no record, so the current time is stored without comparison. For example, a
        // first win of level 3 at 2 M 15 S stores 2 and 15 under BestMinute3 and BestSecond3.
        if(BestSec == 0)
        {
            if (Level1 == 1)
            {
                PlayerPrefs.SetFloat("BestSecond1", seconds1);
                PlayerPrefs.SetFloat("BestMinute1", minutes1);

            }
            if (Level1 == 2)
            {
                PlayerPrefs.SetFloat("BestSecond2", seconds1);
                PlayerPrefs.SetFloat("BestMinute2", minutes1);

            }
            if (Level1 == 3)
            {
                PlayerPrefs.SetFloat("BestSecond3", seconds1);
                PlayerPrefs.SetFloat("BestMinute3", minutes1);

            }
            if (Level1 == 4)
            {
                PlayerPrefs.SetFloat("BestSecond4", seconds1);
                PlayerPrefs.SetFloat("BestMinute4", minutes1);

            }
            if (Level1 == 5)
            {
                PlayerPrefs.SetFloat("BestSecond5", seconds1);
                PlayerPrefs.SetFloat("BestMinute5", minutes1);

            }
            if (Level1 == 6)
            {
                PlayerPrefs.SetFloat("BestSecond6", seconds1);
                PlayerPrefs.SetFloat("BestMinute6", minutes1);

            }
            if (Level1 == 7)
            {
                PlayerPrefs.SetFloat("BestSecond7", seconds1);
                PlayerPrefs.SetFloat("BestMinute7", minutes1);

            }
            if (Level1 == 8)
            {
                PlayerPrefs.SetFloat("BestSecond8", seconds1);
                PlayerPrefs.SetFloat("BestMinute8", minutes1);

            }
            if (Level1 == 9)
            {
                PlayerPrefs.SetFloat("BestSecond9", seconds1);
                PlayerPrefs.SetFloat("BestMinute9", minutes1);

            }
            if (Level1 == 10)
            {
                PlayerPrefs.SetFloat("BestSecond10", seconds1);
                PlayerPrefs.SetFloat("BestMinute10", minutes1);

            }




        }
       
            else if (minutes1 < BestMin || (minutes1 == BestMin && seconds1 <= BestSec))
        {
            // Fewer minutes, or the same minutes and no more seconds, is a new best. A tie counts
            // as a new best, so an equal time rewrites the stored values.
            if (Level1 == 1)
            {
                PlayerPrefs.SetFloat("BestSecond1", seconds1);
                PlayerPrefs.SetFloat("BestMinute1", minutes1);

            }
            if (Level1 == 2)
            {
                PlayerPrefs.SetFloat("BestSecond2", seconds1);
                PlayerPrefs.SetFloat("BestMinute2", minutes1);

            }
            if (Level1 == 3)
            {
                PlayerPrefs.SetFloat("BestSecond3", seconds1);
                PlayerPrefs.SetFloat("BestMinute3", minutes1);

            }
            if (Level1 == 4)
            {
                PlayerPrefs.SetFloat("BestSecond4", seconds1);
                PlayerPrefs.SetFloat("BestMinute4", minutes1);

            }
            if (Level1 == 5)
            {
                PlayerPrefs.SetFloat("BestSecond5", seconds1);
                PlayerPrefs.SetFloat("BestMinute5", minutes1);

            }
            if (Level1 == 6)
            {
                PlayerPrefs.SetFloat("BestSecond6", seconds1);
                PlayerPrefs.SetFloat("BestMinute6", minutes1);

            }
            if (Level1 == 7)
            {
                PlayerPrefs.SetFloat("BestSecond7", seconds1);
                PlayerPrefs.SetFloat("BestMinute7", minutes1);

            }
            if (Level1 == 8)
            {
                PlayerPrefs.SetFloat("BestSecond8", seconds1);
                PlayerPrefs.SetFloat("BestMinute8", minutes1);

            }
            if (Level1 == 9)
            {
                PlayerPrefs.SetFloat("BestSecond9", seconds1);
                PlayerPrefs.SetFloat("BestMinute9", minutes1);

            }
            if (Level1 == 10)
            {
                PlayerPrefs.SetFloat("BestSecond10", seconds1);
                PlayerPrefs.SetFloat("BestMinute10", minutes1);

            }




        }

        // The best is re-read so the labels show the stored value, whether it was just replaced or
        // kept. For example, a saved best of 1 M 50 S against a run of 2 M 5 S leaves 1 and 50 in
        // place.
        if (Level1 == 1)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond1");
            BestMin = PlayerPrefs.GetFloat("BestMinute1");
        }
        if (Level1 == 2)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond2");
            BestMin = PlayerPrefs.GetFloat("BestMinute2");
        }
        if (Level1 == 3)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond3");
            BestMin = PlayerPrefs.GetFloat("BestMinute3");
        }
        if (Level1 == 4)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond4");
            BestMin = PlayerPrefs.GetFloat("BestMinute4");
        }
        if (Level1 == 5)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond5");
            BestMin = PlayerPrefs.GetFloat("BestMinute5");
        }
        if (Level1 == 6)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond6");
            BestMin = PlayerPrefs.GetFloat("BestMinute6");
        }
        if (Level1 == 7)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond7");
            BestMin = PlayerPrefs.GetFloat("BestMinute7");
        }
        if (Level1 == 8)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond8");
            BestMin = PlayerPrefs.GetFloat("BestMinute8");
        }
        if (Level1 == 9)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond9");
            BestMin = PlayerPrefs.GetFloat("BestMinute9");
        }
        if (Level1 == 10)
        {
            BestSec = PlayerPrefs.GetFloat("BestSecond10");
            BestMin = PlayerPrefs.GetFloat("BestMinute10");
        }
    }

  
      void OnGUI()
    {
        // A new style is built on every OnGUI call. The labels pass it explicitly, so the skins
        // that the button methods assign do not change them.
        GUIStyle font1 = new GUIStyle();

        font1.fontSize = 25;
        font1.alignment = TextAnchor.MiddleCenter;
        font1.font = (Font)Resources.Load("Freshman");
        font1.fontStyle = FontStyle.Normal;
        font1.normal.textColor = Color.white;



               Rect MissionRect = new Rect(Screen.width * 0.40f, Screen.height * 0.40f, Screen.width * 0.18f, Screen.height * 0.09f);
        GUI.Label(MissionRect,"MISSION : " + Level1,font1);

        Rect ScoreRect = new Rect(Screen.width * 0.40f, Screen.height * 0.50f, Screen.width * 0.18f, Screen.height * 0.09f);
        GUI.Label(ScoreRect, "SCORE : " + Score, font1);

        Rect TimeRect = new Rect (Screen.width * 0.40f, Screen.height * 0.60f, Screen.width * 0.18f, Screen.height * 0.09f);
        // Seconds are cast to int for display only, dropping the fraction, while minutes are
        // printed as the raw float.
        GUI.Label (TimeRect, "TOTAL TIME : " + minutes1 + " M : "+ (int)seconds1 + "S", font1);

        Rect BestTimeRect = new Rect(Screen.width * 0.40f, Screen.height * 0.70f, Screen.width * 0.18f, Screen.height * 0.09f);
        GUI.Label(BestTimeRect, "BEST TIME : " + BestMin+ " M : " +(int)BestSec+ " S", font1);

        // Each button method sets GUI.skin to its own skin before drawing, so the order here only
        // decides which is drawn on top.
        Nextlevel();
        PlayAgain();
       FaceBook();
         twitter();
       moreGames();
        Share();

       

    }


    void Nextlevel()
    {
        GUI.skin = PlayNextButtonSkin;


        // The buttons have a fixed size of 200x50 pixels, and their positions scale with the
        // screen. The next button starts at half the width, and the replay button at a quarter.
        Rect NextRect = new Rect(1 * Screen.width / 2, 2.6f * Screen.height / 3 - 25, 200, 50);



        if (GUI.Button(NextRect, string.Empty))
        {
            // Level 0 advances by two, to Level02, while any other level advances by one. For
            // example, Level1 = 3 loads scene Level04 and saves 4.
            if (Level1 == 0)
            {
                Application.LoadLevel("Level0" + (Level1 + 2).ToString());
                Level1 = Level1 + 2;
                PlayerPrefs.SetInt("LevelCount", Level1);
            }
            else
            {
                Application.LoadLevel("Level0" + (Level1 + 1).ToString());
                Level1 = Level1 + 1;
                PlayerPrefs.SetInt("LevelCount", Level1);
            }
        }
    }

    void PlayAgain()
    {

        GUI.skin = PlayAgainButtonSkin;


        Rect StartRect = new Rect(0.5f * Screen.width / 2, 2.6f * Screen.height / 3 - 25, 200, 50);

        if (GUI.Button(StartRect, string.Empty))
        {
            // Replaying level 0 loads Level01 but saves LevelCount as 0, while any other level
            // reloads Level0N and saves N unchanged.
            if (Level1 == 0)
            {
                Application.LoadLevel("Level0" + (Level1 + 1).ToString());
                PlayerPrefs.SetInt("LevelCount", Level1);
            }
            else
            {

                Application.LoadLevel("Level0" + (Level1).ToString());
                PlayerPrefs.SetInt("LevelCount", Level1);

            }
        }




    }

    void FaceBook()
    {
        GUI.skin = FbSkin;


        // These are fixed 50-pixel icon buttons near the right edge, at 90% of the width, and each
        // one opens a fixed web page.
        Rect FbRect = new Rect(1.8f * Screen.width / 2, 0.3f * Screen.height / 2 - 25, 50, 50);

        if (GUI.Button(FbRect, string.Empty))
        {


            Application.OpenURL("https://www.facebook.com/ExampleStudio");
        }
    }

    void twitter()
    {
        GUI.skin = TwitterSkin;


        Rect TwitterRect = new Rect(1.8f * Screen.width / 2, 0.7f * Screen.height / 2 - 25, 50, 50);

        if (GUI.Button(TwitterRect, string.Empty))
        {


            Application.OpenURL("https://twitter.com/examplestudio");
        }
    }

    void Share()
     {
        GUI.skin = ShareSkin;


        // Opens the same page as FaceBook().
        Rect ShareRect = new Rect(1.7f * Screen.width / 2, 1f * Screen.height / 2 - 25, 100, 50);

        if (GUI.Button(ShareRect, string.Empty))
        {


            Application.OpenURL("https://www.facebook.com/ExampleStudio");
        }
    }

    void moreGames()
    {
        GUI.skin = MoreSkin;

        Event e = Event.current;
        Rect Morerect = new Rect(1.7f * Screen.width / 2, 1.3f * Screen.height / 2 - 25, 120, 50);

        // The page opens on the raw mouse-down inside the rect. This check comes before GUI.Button
        // because the button takes that event for its own control. The button call below only
        // draws the button, and its click result is ignored.
        if (e.type == EventType.MouseDown && Morerect.Contains(e.mousePosition))
        {
            Application.OpenURL("http://market.android.com/search?q=pub:ExampleStudio");
        }

        if (GUI.Button(Morerect, string.Empty))
        {
        }
    }




    void Update()
    {
        // Writes the static level to preferences every frame, so any change to the public static
        // is saved even without the button handlers' own writes.
        PlayerPrefs.SetInt("LevelCount", Level1);
    }

    
}
