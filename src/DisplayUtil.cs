using UnityEngine;

/// <summary>
/// 显示对象工具：按名字找子物体
/// </summary>
public static class DisplayUtil
{
    /// <summary>
    /// 在 root 的所有后代里找名为 name 的物体，隐藏的也找（预制体里隐藏的子物体要找到后再显示）；includeInactive 只为调用方的两种写法保留
    /// </summary>
    public static GameObject GetChild(this GameObject root, string name, bool includeInactive = false)
    {
        foreach (Transform t in root.GetComponentsInChildren<Transform>(true))
        {
            if (t.gameObject != root && t.name == name)
                return t.gameObject;
        }
        return null;
    }

    /// <summary>
    /// 找名为 name 的后代（包括隐藏的）上的组件 T
    /// </summary>
    public static T GetChildComponent<T>(GameObject root, string name) where T : Component
    {
        GameObject child = GetChild(root, name, true);
        if (child == null)
            return null;
        return child.GetComponent<T>();
    }

    /// <summary>
    /// 按路径（"a/b/c"）找子物体，空路径返回 root 自己
    /// </summary>
    public static GameObject FindChild(GameObject root, string path)
    {
        path = path.Trim('/');
        if (path.Length == 0)
            return root;
        Transform t = root.transform.Find(path);
        return t == null ? null : t.gameObject;
    }
}
