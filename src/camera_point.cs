/*
 * An empty component; only an empty Main is declared.
 */
using UnityEngine;

[System.Serializable]
public class camera_point : MonoBehaviour
{
    public virtual void Main()
    {
    }
}
