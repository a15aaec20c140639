/*
 * One frame after it starts, pushes nearby 3D rigidbodies away from this object. The radius, force
 * and upward lift are all scaled by the ParticleSystemMultiplier on the same object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ExplosionPhysicsForce : MonoBehaviour
{
    public float explosionForce = 4f;

    IEnumerator Start()
    {
        //wait one frame because some explosions instantiate debris which should then
        //be pushed by physics force
        yield return null;

        float multiplier = GetComponent <ParticleSystemMultiplier> ().multiplier;
        // With multiplier 1 the radius is 10 units; with multiplier 2 it is 20.
        float r = 10 * multiplier;
        var cols = Physics.OverlapSphere(transform.position, r);
        var rigidbodies = new List<Rigidbody>();
        foreach (var col in cols)
        {
            // A rigidbody with several colliders inside the sphere is listed only once, so it gets
            // one impulse rather than one per collider.
            if (col.attachedRigidbody != null && !rigidbodies.Contains(col.attachedRigidbody))
                rigidbodies.Add(col.attachedRigidbody);
        }
        foreach (var rb in rigidbodies)
        {
            rb.AddExplosionForce(explosionForce * multiplier, transform.position, r, 1 * multiplier, ForceMode.Impulse);
            
        }
    }
}
