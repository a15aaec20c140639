using UnityEngine;

/// <summary>
/// Scales the start size and start speed of this object's particle systems and their children by
/// multiplier, then restarts them. Lifetime is scaled by the halfway point between multiplier and
/// 1, so a multiplier of 3 doubles it.
/// </summary>
public class ParticleSystemMultiplier : MonoBehaviour {

	public float multiplier=1;
	void Start () {
		ParticleSystem[] systems = GetComponentsInChildren <ParticleSystem> ();
		foreach (ParticleSystem system in systems) {
			system.startSize *= multiplier;
			system.startSpeed *= multiplier;
			system.startLifetime *= Mathf.Lerp (multiplier, 1, 0.5f);
			system.Clear();
			system.Play();
		}
	}
}
