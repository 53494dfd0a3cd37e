/*
 * Builds a test screen of buttons, each of which calls one feature of the HualeFacade singleton:
 * ads, locale and device queries, billing, sign-in, leaderboards, achievements, sharing and boost.
 * Awake initialises the facade before any button is drawn. OnGUI lays out one button per title and
 * passes its index to doAction. Update sends Escape or Home presses to the facade's quit handler.
 */
using System;
using UnityEngine;

public class Demo : MonoBehaviour
{
	/// <summary>
	/// Each index here is also the case number that doAction runs, so any label added, removed or
	/// moved must be matched in the switch.
	/// </summary>
	private string[] titles = new string[] { 
		"Start AD", "Pause AD", 
		"PassLevel AD", "Custom AD", 
		"Banner AD", "Close Banner AD", 
		"Exit AD", "Get LangCode",
		"Get CountryCode", "Get Unique ID",
		"Do Billing", "Login Google",
		"Goolge Rank", "Google Achievement",
		"Google Submit Score", "Get Google Achievements",
		"Unlocd Google Achievement", "Check Google Achievement",
		"Incr Google Achievement", "Show MoreGame",
		"Show FreeCoin", "Get FreeCoin",
		"Share", "Share for capture",
		"Boost Memory"};
	
	private void doAction (int id)
	{
		switch (id) {
		case 0:
			HualeFacade.Instance.ShowAd (AD_MODE.AD_MODE_FULLPAGE, AD_POS.AD_POS_START);
			break;
		case 1:
			HualeFacade.Instance.ShowAd (AD_MODE.AD_MODE_FULLPAGE, AD_POS.AD_POS_PAUSE);
			break;
		case 2:
			HualeFacade.Instance.ShowAd (AD_MODE.AD_MODE_FULLPAGE, AD_POS.AD_POS_WIN);
			break;
		case 3:
			HualeFacade.Instance.ShowAd (AD_MODE.AD_MODE_FULLPAGE, AD_POS.AD_POS_FINISH);
			break;
		case 4:
			HualeFacade.Instance.ShowAd (AD_MODE.AD_MODE_BANNER, AD_POS.AD_POS_BOTTOM_RIGHT);
			break;
		case 5:
			HualeFacade.Instance.HideAd (AD_MODE.AD_MODE_BANNER);
			break;
		case 6:
			HualeFacade.Instance.ShowAd (AD_MODE.AD_MODE_FULLPAGE, AD_POS.AD_POS_EXIT);
			break;
		case 7:
			HualeFacade.Instance.Toast (HualeFacade.Instance.GetLangCode (), true);
			break;
		case 8:
			HualeFacade.Instance.Toast (HualeFacade.Instance.GetCountryCode (), true);
			break;
		case 9:
			HualeFacade.Instance.Toast (HualeFacade.Instance.GetUniqueIdentifier (), true);
			break;
		case 10:
			HualeFacade.Instance.DoBilling (0);
			break;
		case 11:
			HualeFacade.Instance.SignOut (null, null);
			HualeFacade.Instance.SignIn (null, null);
			break;
		case 12:
			HualeFacade.Instance.ShowAllLeaderBoards ();
			break;
		case 13:
			HualeFacade.Instance.ShowAchievements ();
			break;
		case 14:
			// The int overload of Random.Range excludes its upper bound, so the submitted score
			// runs from 10000 to 99999.
			long score = UnityEngine.Random.Range (10000, 100000);
			HualeFacade.Instance.SubmitScore ("LEADERBOARD_ID", score);
			HualeFacade.Instance.Toast ("Submit score : " + score, true);
			break;
		case 15:
			HualeFacade.Instance.LoadAchievements (delegate(string json) {
				HualeFacade.Instance.Toast (json, true);
			});
			break;
		case 16:
			HualeFacade.Instance.UnlockAchievement ("ACHIEVEMENT_ID");
			break;
		case 17:
			HualeFacade.Instance.RevealAchievement ("ACHIEVEMENT_ID");
			break;
		case 18:
			HualeFacade.Instance.IncrementAchievement ("ACHIEVEMENT_ID", 1);
			break;
		case 19:
			HualeFacade.Instance.ShowMoreGame (true);
			break;
		case 20:
			HualeFacade.Instance.ShowFreeCoin ();
			break;
		case 21:
			// Removing the handler first leaves exactly one subscription on the static event,
			// however often this button is pressed.
			FacadeListener.GetFreeGoldSuccessEvent -= GetFreeCoin;
			FacadeListener.GetFreeGoldSuccessEvent += GetFreeCoin;
			HualeFacade.Instance.OnResume ();
			break;
		case 22:
		    HualeFacade.Instance.Share(false);
		    break;
		case 23:
		    HualeFacade.Instance.Share(true);
			break;
		case 24:
			HualeFacade.Instance.Boost();
			break;
		}
	}
	
	private void GetFreeCoin(int gold)
	{
		HualeFacade.Instance.Toast ("You have got $" + gold + ".", true);
	}
	
	private void OnDestroy()
	{
		// The event is static, so it would keep a reference to this component after it is
		// destroyed unless the handler is removed here.
		FacadeListener.GetFreeGoldSuccessEvent -= GetFreeCoin;
	}
	
	private void Awake()
    {
		HualeFacade.Instance.Init ();
    }
	
	private void Update()
	{
		if (Input.GetKeyDown (KeyCode.Escape) || Input.GetKeyDown (KeyCode.Home)) {
			HualeFacade.Instance.OnQuit ();
		}
	}
	
    private void OnGUI()
	{
		float width = Screen.width * 0.46f;
		float height = Screen.height * 0.06f;
		float x = 0, y = 0;
		for (int i = 0; i < titles.Length; i ++)
		{
			// Two buttons share each row, with even indices on the left and odd ones on the right.
			// For example, i = 5 gives row 3, and on a screen 1000 pixels high (button height 60)
			// y = 10 + 2 * 62 = 134.
			int row = i / 2 + 1;
			y = 10 + (row - 1) * (height + 2);
			if(i % 2 == 0)
			{
				x = 5;
			}
			else
			{
				x = Screen.width - width - 5;
			}
			if (GUI.Button(new Rect(x, y, width, height), titles[i]))
			{
				doAction(i);
			}
		}
	}
}
