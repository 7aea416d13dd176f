/*
 * Data holder for an ImoveRight's path, X offset and loop time, written to JSON by JsonUtility
 * through its public fields.
 */
using UnityEngine;

public class ImoveRightConfig
{

    public string path;
    public float moveXVla;
    public float moveTime;
    public ImoveRightConfig(string path,float moveXVla,float moveTime)
    {
        this.path = path;
        this.moveXVla = moveXVla;
        this.moveTime = moveTime;
    }
    public string serializeConfig()
    {
        return JsonUtility.ToJson(this);
    }

}
