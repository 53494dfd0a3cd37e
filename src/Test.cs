/*
 * Shows a grid of buttons with localized labels, each calling one ad, locale, billing, sign-in,
 * leaderboard, achievement, free-coin or share feature of the facade singleton. Start enables the
 * listener component, caches the facade in a field and toasts its configuration data. doAction and
 * GetFreeCoin then go through that cached field. Backspace or Home quits the application directly.
 */
using UnityEngine;
using System;

public class Test : MonoBehaviour
{
	/// <summary>
	/// This is null until Start runs. Start precedes the first Update and so the first OnGUI, which
	/// means every button click can already use it.
	/// </summary>
	private HualeFacade hualeFacade;
	/// <summary>
	/// The label order must match the case numbers in doAction: there are 24 labels for cases 0 to
	/// 23.
	/// </summary>
	private string[] titles = new string[] { "开始广告", "暂停广告", "过关广告", "自定义广告", "Banner广告", "关闭Banner广告", "退出广告",
		 "获取语言码", "获取国家码", "获取唯一识别码", "支付接口", "登陆Google",
		 "Goolge排行榜", "Google成就榜", "Google提交分数", "Google成就数据",
		 "Google解锁成就", "Google查看成就", "Google增加成就点", "显示MoreGame",
		 "显示FreeCoin", "获取FreeCoin", "分享", "分享截图"};
	private void doAction (int id)
	{
		switch (id) {
		case 0:
			hualeFacade.ShowAd (AD_MODE.AD_MODE_FULLPAGE, AD_POS.AD_POS_START);
			break;
		case 1:
			hualeFacade.ShowAd (AD_MODE.AD_MODE_FULLPAGE, AD_POS.AD_POS_PAUSE);
			break;
		case 2:
			hualeFacade.ShowAd (AD_MODE.AD_MODE_FULLPAGE, AD_POS.AD_POS_WIN);
			break;
		case 3:
			hualeFacade.ShowAd (AD_MODE.AD_MODE_FULLPAGE, AD_POS.AD_POS_FINISH);
			break;
		case 4:
			hualeFacade.ShowAd (AD_MODE.AD_MODE_BANNER, AD_POS.AD_POS_BOTTOM_RIGHT);
			break;
		case 5:
			hualeFacade.HideAd (AD_MODE.AD_MODE_BANNER);
			break;
		case 6:
			hualeFacade.ShowAd (AD_MODE.AD_MODE_FULLPAGE, AD_POS.AD_POS_EXIT);
			break;
		case 7:
			hualeFacade.Toast (hualeFacade.GetLangCode (), true);
			break;
		case 8:
			hualeFacade.Toast (hualeFacade.GetCountryCode (), true);
			break;
		case 9:
			hualeFacade.Toast (hualeFacade.GetUniqueIdentifier (), true);
			break;
		case 10:
			hualeFacade.DoBilling (0);
			break;
		case 11:
			hualeFacade.SignOut (null, null);
			hualeFacade.SignIn (null, null);
			break;
		case 12:
			hualeFacade.ShowAllLeaderBoards ();
			break;
		case 13:
			hualeFacade.ShowAchievements ();
			break;
		case 14:
			// Random.Range with ints excludes its upper bound, so scores run from 10000 to 99999.
			long score = UnityEngine.Random.Range (10000, 100000);
			hualeFacade.SubmitScore ("LEADERBOARD_ID", score);
			hualeFacade.Toast ("Submit score : " + score, true);
			break;
		case 15:
			hualeFacade.LoadAchievements (delegate(string json) {
				hualeFacade.Toast (json, true);
			});
			break;
		case 16:
			hualeFacade.UnlockAchievement ("ACHIEVEMENT_ID");
			break;
		case 17:
			hualeFacade.RevealAchievement ("ACHIEVEMENT_ID");
			break;
		case 18:
			hualeFacade.IncrementAchievement ("ACHIEVEMENT_ID", 1);
			break;
		case 19:
			hualeFacade.ShowMoreGame (true);
			break;
		case 20:
			hualeFacade.ShowFreeCoin ();
			break;
		case 21:
			// Unsubscribing before subscribing means repeated presses leave exactly one handler on
			// the static event.
			FacadeListener.GetFreeGoldSuccessEvent -= GetFreeCoin;
			FacadeListener.GetFreeGoldSuccessEvent += GetFreeCoin;
			hualeFacade.OnResume ();
			break;
		case 22:
		    hualeFacade.Share(false);
		    break;
		case 23:
		    hualeFacade.Share(true);
		    break;
		}
	}
	
	private void GetFreeCoin(int gold)
	{
		hualeFacade.Toast ("You have got $" + gold + ".", true);
	}
	
	private void OnDestroy()
	{
		// Removing the handler means the static event holds no reference to this component after
		// it is destroyed.
		FacadeListener.GetFreeGoldSuccessEvent -= GetFreeCoin;
	}
	
	private void Start()
	{
        FacadeListener.Instance.enabled = true;
		hualeFacade = HualeFacade.Instance;
		hualeFacade.Toast(hualeFacade.GetConfData (), true);
	}
	
	private void Update()
	{
		if (Input.GetKeyDown (KeyCode.Backspace) || Input.GetKeyDown (KeyCode.Home)) {
			Application.Quit ();
		}
	}
	
    private void OnGUI()
	{
		float width = Screen.width * 0.46f;
		float height = Screen.height * 0.06f;
		float x = 0, y = 0;
		for (int i = 0; i < titles.Length; i ++)
		{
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
