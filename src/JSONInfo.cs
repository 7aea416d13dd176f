/*
 * Holds the text of a type-1 entry; besides the registry constructor, a field-by-field constructor
 * builds an entry without a parsed dictionary.
 */
using System.Collections.Generic;

/// <summary>
/// 文本(json)资源, type 1
/// </summary>
public class JSONInfo : ResourceInfo
{
    public string jsonText;

    public JSONInfo(Dictionary<string, object> respData) : base(respData)
    {
    }

    /// <summary>
    /// Uses the empty base constructor, so lazy and iswww stay false.
    /// </summary>
    public JSONInfo(string id, string name, int type, string path)
    {
        this.id = id;
        this.name = name;
        this.type = type;
        this.path = path;
    }

    public override void dispose()
    {
        jsonText = null;
        base.dispose();
    }
}
