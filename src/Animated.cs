using UnityEngine;

/// <summary>
/// Moves a body between objects named "btm", "left" and "Right". The name checks are exact, so case
/// matters.
/// </summary>
public class Animated : MonoBehaviour {


	public static bool forword;
	public static bool backword;
	public static bool jump;
	
	public float jetpackForce = 1f;
	public float forwardMovementSpeed = 1.5f;
	public float BackMovementSpeed = -1.5f;


	// Use this for initialization

	void Start () {
	
	
	}
	void OnCollisionEnter2D(Collision2D col)
	{
		 if(col.gameObject.name == "btm")
		{		
			backword = true;
						
		} 

		 if(col.gameObject.name == "left")
		 {
			jump = true;
		 	backword = false;
		 }
		
		if(col.gameObject.name == "Right")
		{
			jump = false;
			// Restores the gravity that the jump branch in FixedUpdate switches off.
			this.rigidbody2D.gravityScale = 1f;
		}
	}
	// FixedUpdate is called once per physics step
	void FixedUpdate () {
		

		
			
		
		if(backword)
		{
			
			Vector2 velocity = rigidbody2D.velocity;
			velocity.x = BackMovementSpeed;
			rigidbody2D.velocity = velocity;
			
		}
		
		if(jump)
		{
			this.rigidbody2D.gravityScale = 0f;
			// Force is added every physics step while jump stays set.
			rigidbody2D.AddForce(new Vector2(0,jetpackForce));
			Vector2 velocity = rigidbody2D.velocity;
			velocity.x = forwardMovementSpeed;
			rigidbody2D.velocity = velocity;
		}
		
			
		
		
		
	
	
	}
}
