/*
 * A FileStream that XORs every byte with a fixed key, on writes before the bytes reach disk and on
 * reads after they come back. A file written through it therefore reads back unchanged through it.
 */
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;

public class AssetTool : FileStream
{
    private const byte KEY = 52;
    public AssetTool(String path, FileMode mode, FileAccess access, FileShare share, Int32 bufferSize, Boolean useAsync)
        : base(path, mode, access, share, bufferSize, useAsync)
    {

    }
    public AssetTool(string path, FileMode mode)
        : base(path, mode)
    {

    }

    public override int Read(byte[] array, int offset, int count)
    {
        var n = base.Read(array, offset, count);
        // Only the n bytes actually read are transformed, not the whole requested count.
        for (int i = offset; i < offset + n; i++)
        {
            array[i] ^= KEY;
        }
        return n;
    }
    public override void Write(byte[] array, int offset, int count)
    {
        // A copy is changed, so the caller's array stays as it was.
        byte[] buffer = new byte[count];
        for (int i = 0; i < count; i++)
        {
            buffer[i] = (byte)(array[offset + i] ^ KEY);
        }
        base.Write(buffer, 0, count);
    }
}
