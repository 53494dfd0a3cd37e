// Stand-in for the ad, billing and game-services SDK's listener, which hands the SDK's callbacks to the game.
using System;
using UnityEngine;

public class FacadeListener : MonoBehaviour {

	static FacadeListener instance;

	public static event Action<int> GetFreeGoldSuccessEvent;

	public static FacadeListener Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameObject("FacadeListener").AddComponent<FacadeListener>();
			}
			return instance;
		}
	}

	internal static void GetFreeGoldSuccess(int gold)
	{
		if (GetFreeGoldSuccessEvent != null)
		{
			GetFreeGoldSuccessEvent(gold);
		}
	}
}
