// Stand-in for the ad, billing and game-services SDK's facade: every call prints one line; ads,
// sign-in and the store are not rebuilt, billing always answers unpaid, and scores and achievements
// are kept in memory for the run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using UnityEngine;

public enum AD_MODE { AD_MODE_FULLPAGE, AD_MODE_BANNER }

public enum AD_POS { AD_POS_START, AD_POS_PAUSE, AD_POS_WIN, AD_POS_FINISH, AD_POS_EXIT, AD_POS_BOTTOM_RIGHT, AD_POS_BOTTOM_CENTER }

public class HualeFacade {

	class Achievement {
		public bool revealed { get; set; }
		public bool unlocked { get; set; }
		public int steps { get; set; }
	}

	public static readonly HualeFacade Instance = new HualeFacade();

	readonly Dictionary<string, long> scores = new Dictionary<string, long>();
	readonly Dictionary<string, Achievement> achievements = new Dictionary<string, Achievement>();

	static void Say(string text)
	{
		Console.WriteLine("HualeFacade." + text);
	}

	static string LangCode
	{
		get { return CultureInfo.CurrentCulture.TwoLetterISOLanguageName; }
	}

	static string CountryCode
	{
		get { return RegionInfo.CurrentRegion.TwoLetterISORegionName; }
	}

	static string UniqueIdentifier
	{
		get { return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(Environment.MachineName))).Substring(0, 16); }
	}

	public void Init()
	{
		Say("Init");
	}

	// The exit flow: the SDK closes the game.
	public void OnQuit()
	{
		Say("OnQuit");
		Application.Quit();
	}

	// Hands on the gold earned on the free-coin wall since the last call; this wall pays nothing.
	public void OnResume()
	{
		Say("OnResume: 0 free gold");
		FacadeListener.GetFreeGoldSuccess(0);
	}

	public void ShowAd(AD_MODE mode, AD_POS pos)
	{
		Say("ShowAd " + mode + " " + pos);
	}

	public void HideAd(AD_MODE mode)
	{
		Say("HideAd " + mode);
	}

	public void CloseBanner()
	{
		Say("CloseBanner");
	}

	public void Toast(string text, bool longDuration)
	{
		Console.WriteLine("Toast: " + text);
	}

	public string GetLangCode()
	{
		Say("GetLangCode " + LangCode);
		return LangCode;
	}

	public string GetCountryCode()
	{
		Say("GetCountryCode " + CountryCode);
		return CountryCode;
	}

	public string GetUniqueIdentifier()
	{
		Say("GetUniqueIdentifier " + UniqueIdentifier);
		return UniqueIdentifier;
	}

	public string GetConfData()
	{
		string data = JsonSerializer.Serialize(new { langCode = LangCode, countryCode = CountryCode, uniqueIdentifier = UniqueIdentifier });
		Say("GetConfData " + data);
		return data;
	}

	public void DoBilling(int id)
	{
		Say("DoBilling " + id + ": unpaid");
	}

	public void SignIn(Action onSuccess, Action onFailure)
	{
		Say("SignIn");
		if (onSuccess != null)
		{
			onSuccess();
		}
	}

	public void SignOut(Action onSuccess, Action onFailure)
	{
		Say("SignOut");
		if (onSuccess != null)
		{
			onSuccess();
		}
	}

	// A leaderboard keeps the highest score submitted to it.
	public void SubmitScore(string id, long score)
	{
		long best;
		if (!scores.TryGetValue(id, out best) || score > best)
		{
			scores[id] = score;
		}
		Say("SubmitScore " + id + " " + score);
	}

	public void ShowAllLeaderBoards()
	{
		Say("ShowAllLeaderBoards " + JsonSerializer.Serialize(scores));
	}

	Achievement Find(string id)
	{
		Achievement achievement;
		if (!achievements.TryGetValue(id, out achievement))
		{
			achievements[id] = achievement = new Achievement();
		}
		return achievement;
	}

	public void UnlockAchievement(string id)
	{
		Find(id).unlocked = true;
		Say("UnlockAchievement " + id);
	}

	public void RevealAchievement(string id)
	{
		Find(id).revealed = true;
		Say("RevealAchievement " + id);
	}

	public void IncrementAchievement(string id, int steps)
	{
		Find(id).steps += steps;
		Say("IncrementAchievement " + id + " " + steps);
	}

	public void ShowAchievements()
	{
		Say("ShowAchievements " + JsonSerializer.Serialize(achievements));
	}

	public void LoadAchievements(Action<string> callback)
	{
		string json = JsonSerializer.Serialize(achievements);
		Say("LoadAchievements " + json);
		callback(json);
	}

	public void ShowMoreGame(bool show)
	{
		Say("ShowMoreGame " + show);
	}

	public void ShowFreeCoin()
	{
		Say("ShowFreeCoin");
	}

	public void Share(bool capture)
	{
		Say("Share " + (capture ? "with a screen capture" : "without a capture"));
	}

	public void Boost()
	{
		Say("Boost");
	}
}
