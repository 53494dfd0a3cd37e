// Stand-in for the gamepad and cursor SDK: the helper prints the cursor state it is given, and the
// listener raises the stick events when the device side (the player's `stick` command) reports a move.
using System;

public class NibiruHelper {

	public static readonly NibiruHelper Instance = new NibiruHelper();

	public void SetAutoCursorMode(bool auto)
	{
		Console.WriteLine("NibiruHelper.SetAutoCursorMode " + auto);
	}

	public void ShowCursor(bool show)
	{
		Console.WriteLine("NibiruHelper.ShowCursor " + show);
	}
}

public class NibiruListener {

	public static event Action<int, float, float> OnLeftStickChangedEvent;
	public static event Action<int, float, float> OnRightStickChangedEvent;

	public static void StickChanged(bool left, int player, float x, float y)
	{
		Action<int, float, float> handler = left ? OnLeftStickChangedEvent : OnRightStickChangedEvent;
		if (handler != null)
		{
			handler(player, x, y);
		}
	}
}
