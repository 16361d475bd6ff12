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
    readonly List<Component> templateScripts = new List<Component>();

    /// <summary>One of the scene's scripts on its own GameObject (with the tag the scripts look for, and any engine
    /// components it carries); setup gives the inspector values a job needs, before the empty fields are filled.</summary>
    public T Add<T>(string tag = null, Action<T> setup = null, params Type[] with) where T : Component
    {
        var script = (T)Add(typeof(T), tag, with);
        setup?.Invoke(script);
        return script;
    }

    public Component Add(Type type, string tag = null, params Type[] with)
    {
        var go = new GameObject(type.Name);
        if (tag != null) go.tag = tag;
        foreach (var part in with) go.AddComponent(part);
        var script = go.AddComponent(type);
        scripts.Add(script);
        return script;
    }

    /// <summary>An inspector value, where the script has a field of that name (the level sets share their names).</summary>
    public static void Set(Component script, string field, object value)
    {
        var info = script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (info != null) info.SetValue(script, value);
    }

    /// <summary>A prefab that the poolers copy: an inactive template in the scene (as the game's "NoPrefab"
    /// objects are), carrying the tag and components given; its scripts' fields are filled as the scene's.</summary>
    public GameObject Prefab(string name, string tag = null, params Type[] components)
    {
        var go = Child(null, name, tag, components);
        go.SetActive(false);
        return go;
    }

    /// <summary>A part of a prefab (a coin of a coin group), with the tag and components given.</summary>
    public GameObject Child(GameObject parent, string name, string tag = null, params Type[] components)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        if (tag != null) go.tag = tag;
        foreach (var type in components)
        {
            var component = go.AddComponent(type);
            if (component is MonoBehaviour) templateScripts.Add(component);
        }
        return go;
    }

    /// <summary>A blank scene object, as a sprite or a UI panel of the scene: it carries a renderer and an image.</summary>
    public static GameObject Placeholder(string name, Transform parent = null, bool active = true)
    {
        var go = new GameObject(name, typeof(SpriteRenderer), typeof(Image));
        if (parent != null) go.transform.SetParent(parent, false);
        go.SetActive(active);
        return go;
    }

    public T Find<T>() where T : Component { return scripts.OfType<T>().FirstOrDefault(); }

    internal void FillFields()
    {
        foreach (var script in scripts) Fill(script, null);
        foreach (var script in templateScripts) Fill(script, script.transform);
    }

    void Fill(Component script, Transform parent)
    {
        for (var type = script.GetType(); type != null && type.Assembly == game; type = type.BaseType)
            foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (field.IsInitOnly || !(field.IsPublic || field.IsDefined(typeof(SerializeField), false))) continue;
                var current = field.GetValue(script);
                if (current is Object o ? o != null : current is Array a ? a.Length > 0 : current != null) continue;
                var value = ValueFor(script, field.FieldType, field.Name, parent);
                if (value != null) field.SetValue(script, value);
            }
    }

    // A project class gets the scene's object of it (an array all of them); an engine part gets the script's own
    // where its object carries one, else a blank placeholder (a part of the template, for a template's script).
    object ValueFor(Component script, Type type, string name, Transform parent)
    {
        if (type.IsArray)
        {
            var element = type.GetElementType();
            if (element.Assembly != game) return null;
            var all = Matching(element).ToArray();
            var array = Array.CreateInstance(element, all.Length);
            Array.Copy(all, array, all.Length);
            return array;
        }
        if (type.Assembly == game) return Matching(type).FirstOrDefault();
        if (type == typeof(GameObject)) return Placeholder(name, parent);
        if (typeof(Component).IsAssignableFrom(type))
        {
            if (type == typeof(Transform)) return Placeholder(name, parent).transform;
            var own = script.GetComponent(type);
            if (own != null) return own;
            var concrete = type == typeof(Renderer) ? typeof(SpriteRenderer) : type == typeof(Collider2D) ? typeof(BoxCollider2D) : type;
            var go = new GameObject(name);
            if (parent != null) go.transform.SetParent(parent, false);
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

    IEnumerable<Component> Matching(Type type) { return scripts.Where(s => s.GetType() == type); }
}
