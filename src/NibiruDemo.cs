/*
 * Shows two buttons that turn the NibiruHelper cursor on or off. On Awake it toasts the facade's
 * configuration data, enables automatic cursor mode and subscribes handlers that toast each left-
 * and right-stick change with the player index and x, y values.
 */
using UnityEngine;

public class NibiruDemo : MonoBehaviour
{
	private string[] titles = new string[] { "Show Cursor", "Hide Cursor" };
	private void doAction (int id)
	{
		switch (id) 
		{
		case 0:
			NibiruHelper.Instance.ShowCursor (true);
			break;
		case 1:
			NibiruHelper.Instance.ShowCursor (false);
			break;
		}
	}
	
	private void Awake()
    {
		HualeFacade.Instance.Toast(HualeFacade.Instance.GetConfData(), true);
		
		NibiruHelper.Instance.SetAutoCursorMode (true);
		
		NibiruListener.OnLeftStickChangedEvent += delegate (int player, float x, float y) {
			HualeFacade.Instance.Toast ("Left Stick : " + player + " , " + x + " , " + y, false);
		};
		
		NibiruListener.OnRightStickChangedEvent += delegate (int player, float x, float y) {
			HualeFacade.Instance.Toast ("Right Stick : " + player + " , " + x + " , " + y, false);
		};
    }
	
	private void Start()
	{
		
	}
	
	private void Update()
	{
		
	}
	
    private void OnGUI()
	{
		float width = Screen.width * 0.46f;
		// Uses the same two-column layout as the other demo screens, but the buttons are taller,
		// at 8% of screen height.
		float height = Screen.height * 0.08f;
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
