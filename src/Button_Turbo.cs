/*
 * Holds no behaviour; its only method, Main, is empty.
 */
using UnityEngine;

[System.Serializable]
public class Button_Turbo : MonoBehaviour
{
    public virtual void Main()
    {
    }
}
