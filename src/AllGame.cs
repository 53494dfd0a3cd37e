using UnityEngine;

/// <summary>
/// Shows a yes/no quit window while quitactive is set. The back key does not use it; it hands
/// quitting to HualeFacade.
/// </summary>
public class AllGame : MonoBehaviour {
	public bool quitactive;
	public GUIStyle style;
	public GUISkin yesKin;
	public GUISkin noKin;

	// Use this for initialization
	void Start () {
	}
	
	void OnGUI () {
		if (quitactive) 
		{
			GUI.skin.window = style;
			// ShowGUI draws both buttons inside window 0, so their rects are measured from the
			// window's corner, not the screen's.
			GUI.Window(0, new Rect((Screen.width)*0.25f, (Screen.height)*0.2f, (Screen.width)*0.6f, (Screen.height)*0.6f), ShowGUI, "");
		}
	}

	//yes and no button function
	void YesButton ()
	{
		//yes button function
		GUI.skin = yesKin;
		if(GUI.Button(new Rect((Screen.width)*0.11f, (Screen.height)*0.3f, (Screen.width)*0.162f,(Screen.height)*0.16f),""))
		{
			Application.Quit();	
		}		
	}
	
	void NoButton ()
	{
		//no buton function
		GUI.skin = noKin;
		if(GUI.Button(new Rect((Screen.width)*0.33f, (Screen.height)*0.3f, (Screen.width)*0.162f,(Screen.height)*0.16f),""))
		{
			// The window is hidden on the next OnGUI pass, because OnGUI checks this flag before
			// drawing it.
			quitactive = false;
		}		
	}
	void ShowGUI(int windowID)
	{		
		GUI.Label(new Rect(65,40,300,30), "");
		YesButton();
		NoButton();
	}

	void Update()
	{	
		//Android devices user possess back key for Exit
		if(Input.GetKeyDown (KeyCode.Escape)||Input.GetKeyDown (KeyCode.Home))
		{		
			//Hua le sdk OnQuit
			HualeFacade.Instance.OnQuit();
		}
	}
}
