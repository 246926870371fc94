/*
 * Moves along its local -z at 80 units per second and destroys itself after one second, so it
 * travels about 80 units.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Effect : MonoBehaviour
{
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(1f);

        Destroy(gameObject);
    }

    public virtual void Update()
    {
        transform.Translate(0, 0, -80 * Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
