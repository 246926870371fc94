/*
 * Debug helper: one second after start it can wipe all PlayerPrefs, and it can add 60000, 8800000
 * or both to Controller.money.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tester : MonoBehaviour
{
    public bool add_money_small;
    public bool add_money_big;
    public bool resert_vars;
    public virtual IEnumerator Start()   {
        yield return new WaitForSeconds(1);
        // Wiping the prefs does not change values already loaded into Controller's statics.
        if (resert_vars == true)         PlayerPrefs.DeleteAll();
        if (add_money_small == true)     Controller.money += 60000;
        if (add_money_big == true)       Controller.money += 8800000;
    }
    public virtual void Main()
    {
    }
}
