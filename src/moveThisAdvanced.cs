/*
 * Drives projectile-like motion. Start randomises the forces and speeds. Each frame, Update snaps
 * near-zero speeds to zero, adds force, applies dampening, moves the object in local space, and
 * then adds world-space gravity that builds up over time.
 */
using UnityEngine;

[System.Serializable]
public class moveThisAdvanced : MonoBehaviour
{
    public float translationSpeedX;
    public float translationSpeedY                                                                 = 1;
    public float translationSpeedZ                                                                 ;
    public float translationSpeedXRnd                                                              ;
    public float translationSpeedYRnd                                                              ;
    public float translationSpeedZRnd                                                              ;
    public float forceX                                                                            ;
    public float forceY                                                                            ;
    public float forceZ                                                                            ;
    public float forceXRnd                                                                         ;
    public float forceYRnd                                                                         ;
    public float forceZRnd                                                                         ;
    public float gravity                                                                           = -10;
    public float dampening                                                                         = 1;
    private float dampeningTargetAtNextSecond                                                      ;
    /// <summary>
    /// Seconds since updating began. It is used as the Lerp factor, so dampening phases in over the
    /// first second.
    /// </summary>
    private float dampeningTime                                                                    ;
    public float speedTreshold                                                                     = 0.001f;
    /// <summary>
    /// Accumulated falling speed from gravity, in units per second, kept separate from the local
    /// speeds.
    /// </summary>
    private float gravityAdd                                                                       ;
    public virtual void Start()                                                                    {
        // Random.value lies between 0 and 1, so each line adds an offset between -Rnd/2 and
        // +Rnd/2. For example, a forceXRnd of 4 shifts forceX by between -2 and 2.
        forceX += (UnityEngine.Random.value)*forceXRnd - forceXRnd/2;
        forceY += (UnityEngine.Random.value)*forceYRnd - forceYRnd/2;
        forceZ += (UnityEngine.Random.value)*forceZRnd - forceZRnd/2;
        translationSpeedX += translationSpeedXRnd*(UnityEngine.Random.value) - translationSpeedXRnd/2;
        translationSpeedY += translationSpeedYRnd*(UnityEngine.Random.value) - translationSpeedYRnd/2;
        translationSpeedZ += translationSpeedZRnd*(UnityEngine.Random.value) - translationSpeedZRnd/2;
    }
    public virtual void Update()                                                                   {
        // Any speed whose magnitude is below speedTreshold is set to exactly zero, which stops
        // dampening from leaving tiny drifts.
        if (! (Mathf.Abs(translationSpeedX) >= speedTreshold))                                     translationSpeedX = 0;
        if (! (Mathf.Abs(translationSpeedY) >= speedTreshold))                                     translationSpeedY = 0;
        if (! (Mathf.Abs(translationSpeedZ) >= speedTreshold))                                     translationSpeedZ = 0;
        // Forces act as accelerations, in units per second squared.
        translationSpeedX += Time.deltaTime*forceX;
        translationSpeedY += Time.deltaTime*forceY;
        translationSpeedZ += Time.deltaTime*forceZ;
        dampeningTime += Time.deltaTime;
        // Mathf.Lerp clamps its factor to 1, so once dampeningTime reaches one second each frame
        // multiplies the speed by dampening. Before that the effect is partial: speed 10,
        // dampening 0.9 and time 0.5 give 9.5.
        dampeningTargetAtNextSecond = translationSpeedX*dampening;
        translationSpeedX = Mathf.Lerp(translationSpeedX, dampeningTargetAtNextSecond, dampeningTime);
        dampeningTargetAtNextSecond = translationSpeedY*dampening;
        translationSpeedY = Mathf.Lerp(translationSpeedY, dampeningTargetAtNextSecond, dampeningTime);
        dampeningTargetAtNextSecond = translationSpeedZ*dampening;
        translationSpeedZ = Mathf.Lerp(translationSpeedZ, dampeningTargetAtNextSecond, dampeningTime);
        // The speeds are along the object's local axes, so rotating the object changes its travel
        // direction.
        transform.Translate(new Vector3(translationSpeedX, translationSpeedY, translationSpeedZ)*Time.deltaTime);
        gravityAdd += gravity*Time.deltaTime;
        // Gravity acts along world Y regardless of rotation. With gravity -10, gravityAdd is -20
        // after two seconds, a fall of 20 units per second.
        transform.Translate(new Vector3(0, gravityAdd, 0)*Time.deltaTime, Space.World);
    }
    public virtual void Main()
    {
    }
}
