// Small working replacement of the NGUI members that the game's scripts call, written from their callers.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIAtlas
{
    public List<string> spriteList = new List<string>();

    /// <summary>
    /// Stub keeps ordinal prefix matches; NGUI returns an exact case-insensitive match if any, else
    /// names containing every space-separated word of match.
    /// </summary>
    public BetterList<string> GetListOfSprites(string match)
    {
        BetterList<string> list = new BetterList<string>();
        list.AddRange(spriteList.Where(n => n.StartsWith(match, StringComparison.Ordinal)));
        return list;
    }
}

public class BetterList<T> : List<T>
{
    public int size
    {
        get { return Count; }
    }
}

public class UISprite : MonoBehaviour
{
    public UIAtlas atlas;
    public string spriteName = "";
}

public class UIPanel : MonoBehaviour
{
    public Vector2 clipOffset;
}

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();

    internal override Component Clone(GameObject owner)
    {
        UIButton copy = (UIButton)base.Clone(owner);
        copy.onClick = new List<EventDelegate>(onClick);
        return copy;
    }
}

public class EventDelegate
{
    public delegate void Callback();
    private Callback callback;

    public EventDelegate(Callback callback)
    {
        this.callback = callback;
    }

    public void Execute()
    {
        callback();
    }
}

public class UICamera
{
    public static GameObject hoveredObject;
    public static bool isDragging;
}
