using UnityEngine;

[System.Serializable]
public class scaleThisTimed : MonoBehaviour
{
    public float scale;
    public float delayBeforeBegin;
    public float scaleUpTime;
    public float remainScaled;
    public float scaleDownTime;
    private float timer                     ;
    private Vector3 startScale              ;
    public virtual void Start()             {
        startScale = transform.localScale;
    }
    /// <summary>
    /// After delayBeforeBegin seconds the object grows from its starting scale to scale on every
    /// axis over scaleUpTime, stays so for remainScaled, then shrinks back over scaleDownTime.
    /// </summary>
    public virtual void Update()            {
        timer += Time.deltaTime;
        var t                               = timer - delayBeforeBegin;
        var scaled                          = new Vector3(scale, scale, scale);
        if (t < 0)                          return;
        if (t < scaleUpTime)                transform.localScale = Vector3.Lerp(startScale, scaled, t / scaleUpTime);
        else if (t < scaleUpTime + remainScaled) transform.localScale = scaled;
        else                                transform.localScale = Vector3.Lerp(scaled, startScale, (t - scaleUpTime - remainScaled) / scaleDownTime);
    }
    public virtual void Main()
    {
    }
}
