/*
 * Plain data for one level button's saved placement. The fields are public so JsonUtility writes
 * them, with each Vector3 stored as its x, y and z values.
 */
using UnityEngine;

public class LevelItemConfig
{
    public int levelIndex;
    public Vector3 pos;
    public Vector3 rot;
    public Vector3 sca;
    public bool hiddenLevel;

    public LevelItemConfig(int levelIndex, Vector3 pos, Vector3 rot, Vector3 sca, bool hiddenLevel)
    {
        this.levelIndex = levelIndex;
        this.pos = pos;
        this.rot = rot;
        this.sca = sca;
        this.hiddenLevel = hiddenLevel;
    }

    public string Serialize()
    {
        return JsonUtility.ToJson(this);
    }
}
