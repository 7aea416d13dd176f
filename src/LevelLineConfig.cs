/*
 * Plain data for one saved map line: sprite name, world position, rotation, local scale and rect
 * size, all public so JsonUtility serializes them.
 */
using UnityEngine;

public class LevelLineConfig
{
    public string imgName;
    public Vector3 pos;
    public Vector3 rot;
    public Vector3 scl;
    public Vector2 sizeDelta;

    public LevelLineConfig(string imgName, Vector3 pos, Vector3 rot, Vector3 scl, Vector2 sizeDelta)
    {
        this.imgName = imgName;
        this.pos = pos;
        this.rot = rot;
        this.scl = scl;
        this.sizeDelta = sizeDelta;
    }

    public string Serialize()
    {
        return JsonUtility.ToJson(this);
    }
}
