/*
 * Holds the raw bytes of a type-3 registry entry; dispose drops the array reference before
 * resetting the shared load state.
 */
using System.Collections.Generic;

/// <summary>
/// 二进制资源, type 3
/// </summary>
public class BytesInfo : ResourceInfo
{
    public byte[] bytes;

    public BytesInfo(Dictionary<string, object> respData) : base(respData)
    {
    }

    public override void dispose()
    {
        bytes = null;
        base.dispose();
    }
}
