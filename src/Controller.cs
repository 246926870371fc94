/*
 * Boots the game and holds static state read by other scripts: level, money, and the can_play and
 * paused flags. Start configures the screen, keeps this object across scenes and loads saved
 * progress through GetInt. After two seconds it asks the object named Ads to show a banner, then
 * loads a gameplay scene chosen from the level.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Controller : MonoBehaviour
{
    [System.NonSerialized]
    public static int level                            = 1;
    [System.NonSerialized]
    public static float money                          = 8000000;
    [System.NonSerialized]
    public static bool can_play                        ;
    [System.NonSerialized]
    public static bool paused                          ;
    public virtual IEnumerator Start()                 {
        Screen.SetResolution(854, 480, true);
        Object.DontDestroyOnLoad(transform.gameObject);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        GetInt();
        yield return new WaitForSeconds(2);
        // With DontRequireReceiver, the message is silently dropped if nothing on the Ads object
        // has a Banner_Show method.
        GameObject.Find("Ads").SendMessage("Banner_Show", SendMessageOptions.DontRequireReceiver);
        Application.LoadLevel("Level_01");
        // Levels cycle through four scenes as (level - 1) % 4 + 1. For example, level 6 gives 5 %
        // 4 + 1 = 2, which is Level_02. Levels outside 1 to 20 match no branch here.
        if (level == 1)                                {
            Application.LoadLevel("Level_01");
        }
        if (level == 2)                                {
            Application.LoadLevel("Level_02");
        }
        if (level == 3)                                {
            Application.LoadLevel("Level_03");
        }
        if (level == 4)                                {
            Application.LoadLevel("Level_04");
        }
        if (level == 5)                                {
            Application.LoadLevel("Level_01");
        }
        if (level == 6)                                {
            Application.LoadLevel("Level_02");
        }
        if (level == 7)                                {
            Application.LoadLevel("Level_03");
        }
        if (level == 8)                                {
            Application.LoadLevel("Level_04");
        }
        if (level == 9)                                {
            Application.LoadLevel("Level_01");
        }
        if (level == 10)                               {
            Application.LoadLevel("Level_02");
        }
        if (level == 11)                               {
            Application.LoadLevel("Level_03");
        }
        if (level == 12)                               {
            Application.LoadLevel("Level_04");
        }
        if (level == 13)                               {
            Application.LoadLevel("Level_01");
        }
        if (level == 14)                               {
            Application.LoadLevel("Level_02");
        }
        if (level == 15)                               {
            Application.LoadLevel("Level_03");
        }
        if (level == 16)                               {
            Application.LoadLevel("Level_04");
        }
        if (level == 17)                               {
            Application.LoadLevel("Level_01");
        }
        if (level == 18)                               {
            Application.LoadLevel("Level_02");
        }
        if (level == 19)                               {
            Application.LoadLevel("Level_03");
        }
        if (level == 20)                               {
            Application.LoadLevel("Level_04");
        }
    }
    /// <summary>
    /// Reads saved progress into the statics. PlayerPrefs.GetInt returns 0 for a missing key, so a
    /// first run gives level 0, which is mapped to 1, and money 0. Money is saved as an int even
    /// though the field is a float.
    /// </summary>
    public virtual void GetInt()                       {
        level = PlayerPrefs.GetInt("level");
        if (level == 0)                                level = 1;
        money = PlayerPrefs.GetInt("money");
    }
    public virtual void Main()
    {
    }
}
