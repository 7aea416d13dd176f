// Stand-in for Unity's serialized prefabs: a prefab here is a plain JSON tree, built into an asset GameObject
// (outside the scene: no messages, not found by GameObject.Find) that Instantiate copies into the scene.
//
// Format of "<name>.prefab" (every key optional but "type"):
//   { "name": "UIPopWindow", "active": true, "tag": "Untagged", "layer": 5,
//     "components": [ { "type": "RectTransform", "sizeDelta": { "x": 100, "y": 40 } },
//                     { "type": "UIPopWindow", "speed": 2, "confirmBtn": "Program1/ConfirmBtn1" } ],
//     "children": [ { "name": "Program1", "children": [ { "name": "ConfirmBtn1", "components": [ { "type": "Button" } ] } ] } ] }
// - "type" is a component class's simple or full name; "Transform"/"RectTransform" set the object's transform.
// - Other keys set the component's field or property of that name (any access level), converted to its type
//   by Newtonsoft.Json; vectors and colours are objects { "x": .., "y": .., "z": .. } / { "r": .., "g": .., "b": .., "a": .. }.
// - A string for a GameObject- or Component-typed member (or an array of them) is a path from the prefab's root
//   ("" is the root itself), resolved after the whole tree is built; for an asset-typed member (TextAsset,
//   Sprite...) it is a Resources path.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    internal static class PrefabLoader
    {
        static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        internal static GameObject Load(string json, string fallbackName)
        {
            List<Action<GameObject>> links = new List<Action<GameObject>>();
            GameObject root = Build(JObject.Parse(json), fallbackName, links);
            foreach (Action<GameObject> link in links) link(root);
            return root;
        }

        static GameObject Build(JObject node, string fallbackName, List<Action<GameObject>> links)
        {
            GameObject go = new GameObject((string)node["name"] ?? fallbackName, true);
            if (node["active"] != null) go.m_ActiveSelf = (bool)node["active"];
            if (node["tag"] != null) go.tag = (string)node["tag"];
            if (node["layer"] != null) go.layer = (int)node["layer"];
            if (node["components"] is JArray components)
                foreach (JObject c in components)
                {
                    Type type = FindType((string)c["type"]);
                    if (type == null)
                    {
                        Debug.LogError("Prefab " + go.name + ": no component type " + c["type"]);
                        continue;
                    }
                    Component comp = go.AddComponent(type);
                    foreach (JProperty p in c.Properties())
                        if (p.Name != "type") SetMember(comp, p.Name, p.Value, links);
                }
            if (node["children"] is JArray children)
                foreach (JObject child in children)
                    Build(child, "GameObject", links).m_Transform.SetParent(go.m_Transform, false);
            return go;
        }

        static void SetMember(Component target, string name, JToken value, List<Action<GameObject>> links)
        {
            for (Type t = target.GetType(); t != null && t != typeof(Object); t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Members);
                PropertyInfo p = f == null ? t.GetProperty(name, Members) : null;
                if (f == null && (p == null || !p.CanWrite)) continue;
                Type type = f != null ? f.FieldType : p.PropertyType;
                Action<object> set = v => { if (f != null) f.SetValue(target, v); else p.SetValue(target, v); };
                if (IsReference(type) && value.Type != JTokenType.Null) links.Add(root => set(Resolve(root, value, type, target.name)));
                else set(value.ToObject(type));
                return;
            }
            Debug.LogError("Prefab " + target.name + ": " + target.GetType().Name + " has no member " + name);
        }

        static Type ElementType(Type t) =>
            t.IsArray ? t.GetElementType() : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? t.GetGenericArguments()[0] : null;

        static bool IsReference(Type t) => typeof(Object).IsAssignableFrom(ElementType(t) ?? t);

        static object Resolve(GameObject root, JToken value, Type type, string owner)
        {
            Type element = ElementType(type);
            if (element == null) return Find(root, (string)value, type, owner);
            JArray items = (JArray)value;
            IList list = type.IsArray ? Array.CreateInstance(element, items.Count) : (IList)Activator.CreateInstance(type);
            for (int i = 0; i < items.Count; i++)
            {
                object o = Find(root, (string)items[i], element, owner);
                if (type.IsArray) list[i] = o; else list.Add(o);
            }
            return list;
        }

        static Object Find(GameObject root, string path, Type type, string owner)
        {
            if (path == null) return null;
            if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)) return Resources.Load(path, type);
            Transform t = path.Length == 0 ? root.m_Transform : root.m_Transform.Find(path);
            Object found = t == null ? null : type == typeof(GameObject) ? t.m_GameObject : (Object)t.m_GameObject.GetComponent(type);
            if (found is null) Debug.LogError("Prefab " + root.name + ": " + owner + " refers to " + path + ", which holds no " + type.Name);
            return found;
        }

        // A component class by simple or full name, across the loaded assemblies and those they reference.
        internal static Type FindType(string name)
        {
            if (name == null) return null;
            lock (s_Types)
            {
                if (s_Types.TryGetValue(name, out Type found)) return found;
                found = Search(name);
                if (found == null)
                {
                    foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                        foreach (AssemblyName r in a.GetReferencedAssemblies())
                            try { Assembly.Load(r); } catch (Exception) { }
                    found = Search(name);
                }
                return s_Types[name] = found;
            }
        }

        static Type Search(string name)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                    if (t != null && typeof(Component).IsAssignableFrom(t) && (t.Name == name || t.FullName == name)) return t;
            }
            return null;
        }
    }
}
