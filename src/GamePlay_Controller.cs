/*
 * An empty component whose only member is a Main method that does nothing.
 */
using UnityEngine;

[System.Serializable]
public class GamePlay_Controller : MonoBehaviour
{
    public virtual void Main()
    {
    }
}
