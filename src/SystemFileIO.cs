/*
 * Reads, writes and deletes files under Application.persistentDataPath, taking every path relative
 * to it. Each method first turns its argument into a full path through GetWritablePath. Writing
 * creates missing parent folders, reading a missing file returns null, and deleting a missing file
 * does nothing.
 */
using System.IO;
using UnityEngine;
/// <summary>
/// 文件的简单集中处理
/// </summary>
public static class SystemFileIO
{
    /// <summary>
    /// 返回 file 操作的完整的目录名 + 文件名
    /// </summary>
    /// <param name="dirPath">相对路径</param>
    public static string GetWritablePath(string dirPath)
    {
        // Replacing "//" lets callers pass a leading slash: "/save/a.txt" and "save/a.txt" both
        // end up as the data path plus /save/a.txt.
        return (Application.persistentDataPath + "/" + dirPath).Replace("//", "/");
    }
    /// <summary>
    /// 判定用户提供的文件路径是否存 (system File )
    /// </summary>
    public static bool DirectoryExists(string dirPath)
    {
        return Directory.Exists(SystemFileIO.GetWritablePath(dirPath));
    }
    /// <summary>
    /// 目录不存在时创建目录 (system File )
    /// </summary>
    public static void CreateDirectory(string dirPath)
    {
        string localPath = SystemFileIO.GetWritablePath(dirPath);
        if (Directory.Exists(localPath))
        {
            return;
        }
        else
        {
            Directory.CreateDirectory(localPath);
        }
    }
    /// <summary>
    /// 得到文件信息
    /// </summary>
    /// <param name="filePath">文件名 + 文件的路径名</param>
    public static FileInfo GetFileInfo(string filePath)
    {
        return  new FileInfo(SystemFileIO.GetWritablePath(filePath));
    }

    #region file 创建存储 读取
    /// <summary>
    /// 写入文件（全部）
    /// </summary>
    /// <param name="filePath">文件的目录名 + 文件名</param>
    /// <param name="text">写入的文本</param>
    /// <param name="append">是否是追加写入</param>
    public static void WriteFileContents(string filePath, string text, bool append = false)
    {
        string localPath = SystemFileIO.GetWritablePath(filePath);
        // 推断是否存在文件夹 
        string dirPath = localPath.Substring(0, localPath.LastIndexOf("/")  + 1);
        if (!Directory.Exists(dirPath))
        {
            Directory.CreateDirectory(dirPath);
        }
        // 创建写入器 
        StreamWriter writer = null;
        FileInfo fileInfo = new FileInfo(localPath);
        // Appending needs both an existing file and append set to true; otherwise CreateText
        // starts the file over and replaces any earlier content.
        if (fileInfo.Exists && append != false)
        {
            writer = fileInfo.AppendText();
        }
        else
        {
            writer = fileInfo.CreateText();
        }
        writer.Write(text);
        writer.Flush();
        writer.Close();
        writer.Dispose();
    }

    /// <summary>
    /// 读取文件 (全部)
    /// </summary>
    /// <param name="filePath">文件的路径 + 文件名</param>
    public static string ReadFileContents(string filePath, bool autoJudge = true)
    {
        string localPath = SystemFileIO.GetWritablePath(filePath);
        if (File.Exists(localPath))
        {
            string content = string.Empty;
            // 打开一个 Reader
            FileInfo fileInfo = new FileInfo(localPath);
            StreamReader reader = fileInfo.OpenText();
            content = reader.ReadToEnd();
            reader.Close();
            reader.Dispose();
            return content;
        }
        // A missing file returns null rather than an empty string, so callers can tell it apart
        // from an empty file.
        return null;
    }

    /// <summary>
    /// 删除文件
    /// </summary>
    public static void DeleteFile(string filePath,bool autoJudge = true )
    {
        string localPath = SystemFileIO.GetWritablePath(filePath);
        if (File.Exists(localPath))
        {
            File.Delete(localPath);
        }
    }
    #endregion
}
