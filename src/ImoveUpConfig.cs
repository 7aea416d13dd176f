/*
 * Data holder for an ImoveUp's path, Y offset and loop time, written to JSON by JsonUtility
 * through its public fields.
 */
using UnityEngine;

public class ImoveUpConfig
{
    public string path;
    public float moveYVla;
    public float moveTime;
    public ImoveUpConfig(string path,float moveYVla,float moveTime)
    {
        this.path = path;
        this.moveYVla = moveYVla;
        this.moveTime = moveTime;
    }
    public string serializeConfig()
    {
        return JsonUtility.ToJson(this);
    }
    
}
