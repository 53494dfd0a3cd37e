using UnityEngine;

/// <summary>
/// Removes its own object as soon as Copter's static flags show the player moving or jumping.
/// </summary>
public class Destroy : MonoBehaviour {
	
	public bool forword1;
	public bool backword1;
	public bool jump1;
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		forword1 = Copter.forword;
		backword1 = Copter.backword;
		jump1 = Copter.jump;
		
		if(forword1 ||  backword1 || jump1)
		{
			Destroy (this.gameObject);
		}
		
	}
}
