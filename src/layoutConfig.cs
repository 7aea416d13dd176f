/*
 * JSON data pairing an object's name with its sprite sorting order.
 */
using UnityEngine;

public class layoutConfig
{
    public string name;
    public int layoutIndex;

    public layoutConfig(string name, int layoutIndex)
    {
        this.name = name;
        this.layoutIndex = layoutIndex;
    }
}
