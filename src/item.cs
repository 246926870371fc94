/*
 * Marks a shop item as owned when this object starts. A bg value from 2 to 6 sets the matching
 * Shop.player_object static to 1 and saves it to PlayerPrefs under the same name, so ownership
 * survives a restart.
 */
using UnityEngine;

[System.Serializable]
public class item : MonoBehaviour
{
    public int bg                                                          = 1;
    public virtual void Start()                                            {
        // The default bg of 1, and any value outside 2 to 6, change nothing.
        if (bg == 2)                                                       {
            Shop.player_object_02 = 1;
            PlayerPrefs.SetInt("player_object_02", Shop.player_object_02);
        }
        if (bg == 3)                                                       {
            Shop.player_object_03 = 1;
            PlayerPrefs.SetInt("player_object_03", Shop.player_object_03);
        }
        if (bg == 4)                                                       {
            Shop.player_object_04 = 1;
            PlayerPrefs.SetInt("player_object_04", Shop.player_object_04);
        }
        if (bg == 5)                                                       {
            Shop.player_object_05 = 1;
            PlayerPrefs.SetInt("player_object_05", Shop.player_object_05);
        }
        if (bg == 6)                                                       {
            Shop.player_object_06 = 1;
            PlayerPrefs.SetInt("player_object_06", Shop.player_object_06);
        }
    }
    public virtual void Main()
    {
    }
}
