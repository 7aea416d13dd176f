/*
 * Holds a single string: setShareVideoPath stores it and getShareVideoPath returns it unchanged,
 * with no checks.
 */
using UnityEngine;

public class HPShareHandler
{
    private string callbackClassName;

    public HPShareHandler()
    {
    }

    public void setShareVideoPath(string callbackClassName)
    {
        this.callbackClassName = callbackClassName;
    }

    public string getShareVideoPath()
    {
        return callbackClassName;
    }

}
