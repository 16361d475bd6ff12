// The host's part of a Unity scene: it makes the scene's objects as host/Scenes.cs lists them, then fills
// each empty inspector field as the inspector would (see ../shared/DESIGN.md, "How a scene is stood in").
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public sealed class SceneBuilder
{
    static readonly Assembly game = typeof(CoinPooling).Assembly;
    readonly List<Component> scripts = new List<Component>();
    readonly List<Component> prefabScripts = new List<Component>();

    /// <summary>One of the scene's scripts on its own GameObject (with the tag the scripts look for, and any engine
    /// components it carries); setup gives the inspector values a job needs, before the empty fields are filled.</summary>
    public T Add<T>(string tag = null, Action<T> setup = null, params Type[] with) where T : Component
    {
        var go = new GameObject(typeof(T).Name);
        if (tag != null) go.tag = tag;
        foreach (var type in with) go.AddComponent(type);
        var script = go.AddComponent<T>();
        scripts.Add(script);
        setup?.Invoke(script);
        return script;
    }

    /// <summary>A prefab: an asset never active itself, whose copies carry the tag and components given.</summary>
    public GameObject Prefab(string name, string tag = null, params Type[] components)
    {
        var go = Engine.MakePrefab(new GameObject(name));
        if (tag != null) go.tag = tag;
        foreach (var type in components)
        {
            var component = go.AddComponent(type);
            if (component is MonoBehaviour) prefabScripts.Add(component);
        }
        return go;
    }

    /// <summary>A child of a prefab (a coin of a coin group), with the tag and components given.</summary>
    public GameObject Child(GameObject parent, string name, string tag = null, params Type[] components)
    {
        var child = new GameObject(name);
        child.transform.SetParent(parent.transform, false);
        if (tag != null) child.tag = tag;
        foreach (var type in components)
        {
            var component = child.AddComponent(type);
            if (component is MonoBehaviour) prefabScripts.Add(component);
        }
        return child;
    }

    /// <summary>A blank scene object, as a sprite or a UI panel of the scene: it carries a renderer and an image.</summary>
    public static GameObject Placeholder(string name, Transform parent = null)
    {
        var go = new GameObject(name, typeof(SpriteRenderer), typeof(Image));
        if (parent != null) go.transform.SetParent(parent, false);
        return go;
    }

    public T Find<T>() where T : Component { return scripts.OfType<T>().FirstOrDefault(); }

    internal void FillFields()
    {
        foreach (var script in scripts) Fill(script, null);
        foreach (var script in prefabScripts) Fill(script, script.transform);
    }

    void Fill(Component script, Transform prefabRoot)
    {
        for (var type = script.GetType(); type != null && type.Assembly == game; type = type.BaseType)
            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (field.IsInitOnly || !(field.IsPublic || field.IsDefined(typeof(SerializeField), false))) continue;
                var current = field.GetValue(script);
                if (current is Object o ? o != null : current is Array a ? a.Length > 0 : current != null) continue;
                var value = ValueFor(field.FieldType, field.Name, prefabRoot);
                if (value != null) field.SetValue(script, value);
            }
    }

    object ValueFor(Type type, string name, Transform prefabRoot)
    {
        if (type.IsArray)
        {
            var element = type.GetElementType();
            if (element.Assembly != game || prefabRoot != null) return null;
            var all = Matching(element).ToArray();
            var array = Array.CreateInstance(element, all.Length);
            Array.Copy(all, array, all.Length);
            return array;
        }
        if (type.Assembly == game) return prefabRoot == null ? Matching(type).FirstOrDefault() : null;
        if (type == typeof(GameObject)) return Placeholder(name, prefabRoot);
        if (typeof(Component).IsAssignableFrom(type))
        {
            if (type == typeof(Transform)) return Placeholder(name, prefabRoot).transform;
            var concrete = type == typeof(Renderer) ? typeof(SpriteRenderer) : type == typeof(Collider2D) ? typeof(BoxCollider2D) : type;
            var go = new GameObject(name);
            if (prefabRoot != null) go.transform.SetParent(prefabRoot, false);
            return go.AddComponent(concrete);
        }
        if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract)
        {
            var asset = (Object)Activator.CreateInstance(type);
            asset.name = name;
            return asset;
        }
        return null;
    }

    IEnumerable<Component> Matching(Type type)
    {
        var exact = scripts.Where(s => s.GetType() == type).ToList();
        return exact.Count > 0 ? exact : scripts.Where(type.IsInstanceOfType);
    }
}
