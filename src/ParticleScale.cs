/*
 * Scales a legacy ParticleEmitter once at Start by particleScale, multiplying the minimum and
 * maximum particle sizes and every velocity setting. For example, a value of 2 turns minSize 0.5
 * into 1 and worldVelocity (0, 3, 0) into (0, 6, 0).
 */
using UnityEngine;

[System.Serializable]
public class ParticleScale : MonoBehaviour
{
    public float particleScale                                             = 1;
    public virtual void Start()                                            {
        // This runs only once, so the factor is never compounded. Emission rate and lifetime are
        // left unchanged.
        GetComponent<ParticleEmitter>().minSize = GetComponent<ParticleEmitter>().minSize * particleScale;
        GetComponent<ParticleEmitter>().maxSize = GetComponent<ParticleEmitter>().maxSize * particleScale;
        GetComponent<ParticleEmitter>().worldVelocity = GetComponent<ParticleEmitter>().worldVelocity * particleScale;
        GetComponent<ParticleEmitter>().localVelocity = GetComponent<ParticleEmitter>().localVelocity * particleScale;
        GetComponent<ParticleEmitter>().rndVelocity = GetComponent<ParticleEmitter>().rndVelocity * particleScale;
        GetComponent<ParticleEmitter>().angularVelocity = GetComponent<ParticleEmitter>().angularVelocity * particleScale;
        GetComponent<ParticleEmitter>().rndAngularVelocity = GetComponent<ParticleEmitter>().rndAngularVelocity * particleScale;
    }
    public virtual void Update()                                           {
    }
    public virtual void Main()
    {
    }
}
