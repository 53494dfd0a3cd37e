using UnityEngine;

/// <summary>
/// Makes the effect shown when the copter collects a coin. One instance per scene, reached through
/// the static Instance.
/// </summary>
public class SpecialEffectsHelper : MonoBehaviour {

	public static SpecialEffectsHelper Instance;

	public GameObject explosionEffect;//prefab of the coin effect

	void Awake ()
	{
		Instance = this;
	}

	// Creates the effect at the given position.
	public void Explosion (Vector3 position)
	{
		GameObject effect = (GameObject)Instantiate(explosionEffect);
		effect.transform.position = position;
	}
}
