// The host's part that Unity plays: builds the scene in code (placeholder atlases, no art), calls Start and Update, and turns a tap into NGUI's onClick.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Scene
{
    public GameObject root = new GameObject("UI Root");
    public ItemController itemController;
    public SettingController settingController;
    public GameObject notification;
    /// <summary>
    /// Only scripts added through Script&lt;T&gt; get Start and Update from Frame.
    /// </summary>
    private List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
    /// <summary>
    /// Lets each Start run only once, in the first frame its object is shown.
    /// </summary>
    private HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

    public Scene()
    {
        GameObject controller = Child("GameController", root);
        AudioSource audio = controller.AddComponent<AudioSource>();
        AudioClip select = new AudioClip { name = "select" };
        GameController gameController = Script<GameController>(controller);
        gameController.panelType = Child("PanelType", root);
        GameObject types = Child("Types", gameController.panelType);
        types.AddComponent<UIPanel>();
        // Hidden at first, so Find cannot reach Types or its children and View omits the types
        // line until it is activated.
        gameController.panelType.SetActive(false);

        itemController = Script<ItemController>(controller);
        itemController.gameController = gameController;
        itemController.scrollViewType = types;
        itemController.audio = audio;
        itemController.select = select;
        // Kept outside root, so Find and Frame never see this template; Instantiate copies give
        // each UIButton its own onClick list.
        itemController.prefabsItem = new GameObject("Item");
        itemController.prefabsItem.AddComponent<UISprite>();
        itemController.prefabsItem.AddComponent<UIButton>();
        // Callbacks take no arguments; Tap's first frame has GameController.Update store the
        // pressed name in gameObjectName before they run.
        itemController.itemController = new EventDelegate(itemController.OnclickItem);
        itemController.typeController = new EventDelegate(itemController.OnclickItemType);
        GameObject model = Child("Model", root);
        // One Model child per field, named after it, e.g. spriteBody.
        itemController.elementSprite = Fill<ElementSprite>(f => Child(f.Name, model).AddComponent<UISprite>());
        // Drops the leading atlas from each field name; these are built with icons false, so
        // layered types also get _B sprites.
        itemController.elementAtlas = Fill<ElementAtlas>(f => Atlas(f.Name.Substring("atlas".Length), false));
        // atlasIconTypeHatL gives HatL; icon atlases lack _B sprites.
        itemController.elementAtlasType = Fill<ElementAtlasType>(f => Atlas(f.Name.Substring("atlasIconType".Length), true));
        GameObject items = Child("Items", root);
        // One button per variant-0 icon, read from the third underscore part, e.g. Body_1_0,
        // Body_2_0 and HatL_2_0_F.
        foreach (FieldInfo field in typeof(ElementAtlasType).GetFields())
        {
            foreach (string icon in ((UIAtlas)field.GetValue(itemController.elementAtlasType)).spriteList.Where(n => n.Split('_')[2] == "0"))
            {
                Button(icon, items, itemController.itemController);
            }
        }

        settingController = Script<SettingController>(controller);
        settingController.audio = audio;
        settingController.select = select;
        settingController.panelSetting = Child("PanelSetting", root);
        settingController.music = Button("Music", settingController.panelSetting, new EventDelegate(settingController.OnclickMusic)).GetComponent<UISprite>();
        Button("About", settingController.panelSetting, new EventDelegate(settingController.OnclickAbout));
        settingController.panelAbout = Child("PanelAbout", root);
        settingController.nameSpriteSoud = "Sound";
        settingController.nameSpriteMute = "Mute";
        Button("Setting", root, new EventDelegate(settingController.OnclickSeting));

        notification = Child("Notification", root);
        Button("Close", notification, new EventDelegate(Script<NotificationController>(notification).OnclickClose));
        // Runs every shown script's Start, then Update, before the first View.
        Frame();
    }

    /// <summary>
    /// Mimics a press then a click: in the first frame GameController.Update sees the button down
    /// over the target and records its name, then the target's onClick delegates run, and a second
    /// frame lets scripts react. A path matching nothing still runs both frames.
    /// </summary>
    public void Tap(string path)
    {
        GameObject target = Find(path);
        UICamera.hoveredObject = target;
        Input.mouseDown = true;
        Frame();
        // Cleared before the delegates so the second frame sees no press.
        Input.mouseDown = false;
        UIButton button = target?.GetComponent<UIButton>();
        if (button != null)
        {
            foreach (EventDelegate onClick in button.onClick)
            {
                onClick.Execute();
            }
        }
        Frame();
    }

    /// <summary>
    /// Depth-first over shown objects, parents first; returns the first whose name, or parent/name,
    /// equals path. Shown never yields root, so parent is never null.
    /// </summary>
    public GameObject Find(string path)
    {
        return Shown(root.transform).FirstOrDefault(go => go.name == path || go.transform.parent.gameObject.name + "/" + go.name == path);
    }

    /// <summary>
    /// Keys by ElementSprite field name, skipping sprites that are inactive or have an empty name.
    /// </summary>
    public Dictionary<string, string> Model()
    {
        return typeof(ElementSprite).GetFields()
            .Select(f => (f.Name, sprite: (UISprite)f.GetValue(itemController.elementSprite)))
            .Where(p => p.sprite.gameObject.activeSelf && p.sprite.spriteName != "")
            .ToDictionary(p => p.Name, p => p.sprite.spriteName);
    }

    /// <summary>
    /// Lists all children of Types, hidden ones included.
    /// </summary>
    public List<string> TypeList()
    {
        return itemController.scrollViewType.transform.Cast<Transform>().Select(t => t.gameObject.name).ToList();
    }

    public string View()
    {
        return "model: " + string.Join(" ", Model().Select(p => p.Key + "=" + p.Value))
            + (Find("Types") != null ? "\ntypes: " + string.Join(" ", TypeList()) : "")
            + "\nsettings: " + Open(settingController.panelSetting) + ", about: " + Open(settingController.panelAbout)
            + "\nmusic: " + settingController.music.spriteName + ", volume " + settingController.audio.volume
            + "\nnotice: " + (notification.activeSelf ? "shown" : "hidden");
    }

    /// <summary>
    /// Stands for one Unity frame: a registered script counts only if its object and all its
    /// ancestors under root are active. New ones get Start before any Update. The list is fixed at
    /// the start, so scripts shown or hidden meanwhile wait for the next frame.
    /// </summary>
    private void Frame()
    {
        List<GameObject> shown = Shown(root.transform).ToList();
        List<MonoBehaviour> active = behaviours.Where(b => shown.Contains(b.gameObject)).ToList();
        foreach (MonoBehaviour behaviour in active)
        {
            if (started.Add(behaviour))
            {
                Call(behaviour, "Start");
            }
        }
        foreach (MonoBehaviour behaviour in active)
        {
            Call(behaviour, "Update");
        }
    }

    /// <summary>
    /// Calls a public or private instance method by name with no arguments; scripts without it are
    /// skipped.
    /// </summary>
    private static void Call(MonoBehaviour behaviour, string method)
    {
        behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
    }

    /// <summary>
    /// An inactive object hides its whole subtree, whatever its children's own flags.
    /// </summary>
    private static IEnumerable<GameObject> Shown(Transform parent)
    {
        foreach (Transform child in parent)
        {
            if (child.gameObject.activeSelf)
            {
                yield return child.gameObject;
                foreach (GameObject go in Shown(child))
                {
                    yield return go;
                }
            }
        }
    }

    private static string Open(GameObject panel)
    {
        return panel.activeSelf ? "open" : "closed";
    }

    private static GameObject Child(string name, GameObject parent)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }

    public static GameObject Button(string name, GameObject parent, EventDelegate onClick)
    {
        GameObject go = Child(name, parent);
        go.AddComponent<UISprite>();
        go.AddComponent<UIButton>().onClick.Add(onClick);
        return go;
    }

    private T Script<T>(GameObject go) where T : MonoBehaviour, new()
    {
        T behaviour = go.AddComponent<T>();
        behaviours.Add(behaviour);
        return behaviour;
    }

    /// <summary>
    /// Sets each public field of a new T to value(field).
    /// </summary>
    private static T Fill<T>(Func<FieldInfo, object> value) where T : new()
    {
        T element = new T();
        foreach (FieldInfo field in typeof(T).GetFields())
        {
            field.SetValue(element, value(field));
        }
        return element;
    }

    /// <summary>
    /// Item n gets n variants: Body gives Body_1_0, Body_2_0 and Body_2_1.
    /// </summary>
    private static UIAtlas Atlas(string word, bool icons)
    {
        UIAtlas atlas = new UIAtlas();
        // Blush sprites use the word WBlush, e.g. WBlush_1_0.
        word = word == "Blush" ? "WBlush" : word;
        for (int item = 1; item <= 2; item++)
        {
            for (int variant = 0; variant < item; variant++)
            {
                string name = word + "_" + item + "_" + variant;
                // && binds tighter than ||, so HatL is layered only for item 2; layered names end
                // in _F, and non-icon atlases add a _B twin, e.g. HairL_2_1_F and HairL_2_1_B.
                if (word == "HairL" || word == "Bag" || word == "Groove" || word == "HatL" && item == 2)
                {
                    atlas.spriteList.Add(name + "_F");
                    if (!icons)
                    {
                        atlas.spriteList.Add(name + "_B");
                    }
                }
                else
                {
                    atlas.spriteList.Add(name);
                }
            }
        }
        return atlas;
    }
}
