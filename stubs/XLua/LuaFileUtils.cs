// Stands in for tolua's LuaInterface.LuaFileUtils: the list of script names and the search paths.
using System.Collections.Generic;

namespace LuaInterface
{
    public class LuaFileUtils
    {
        public static LuaFileUtils Instance { get; } = new LuaFileUtils();

        public List<string> LuaScriptList = new List<string>();
        readonly List<string> searchPaths = new List<string>();

        public bool AddSearchPath(string path, bool front = false)
        {
            if (searchPaths.Contains(path)) return false;
            if (front) searchPaths.Insert(0, path);
            else searchPaths.Add(path);
            return true;
        }
    }
}
