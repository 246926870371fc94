// Stand-in for the Google Play in-app billing plug-in. No store is reached: every request is printed
// and answered unpaid, so nothing is ever bought.
using System;
using UnityEngine;

public class GoogleIAB
{
    static GoogleIAB instance;

    public static GoogleIAB Instance() { return instance ?? (instance = new GoogleIAB()); }

    public void Purchase(string sku, Action<bool> callback)
    {
        MonoBehaviour.print("GoogleIAB: purchase " + sku + " requested, answered unpaid");
        callback?.Invoke(false);
    }
}
