// The host's part of the game, as Unity did it: builds the scene the scripts expect (one generic pass over their
// public fields), runs frames on a fixed game-time step and takes the player's finger and eyes from standard input:
//   frames N | wait SECONDS | click PATH | drag FROM TO | type PATH TEXT | activate PATH | tick PATH FIELD [VALUE] | pause | resume | show | quit
// PATH is the object's path from its root as `show` prints it (NAME#k is the k-th later sibling of that name).
// `activate` and `tick` do what a developer does in the editor (e.g. `activate GzNode` shows the debug panel,
// `tick TestProtocolContent sendProtocol200` ticks that Inspector flag, `tick TestProtocolContent workId 1` sets that number).
// `pause` / `resume`: the application goes to the background / comes back (OnApplicationPause).
// `type` is the keyboard: an input field writes what is typed into its label.
// Usage: Player [--server http://127.0.0.1:PORT] [--data DIR]; the log (Debug.Log) goes to standard error.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Player
{
    public const float Step = 0.05f;
    static readonly Assembly Game = typeof(ViewQuote).Assembly;
    static readonly List<GameObject> Roots = new List<GameObject>();
    static readonly List<Component> Made = new List<Component>();

    // The scene's root objects, woken in this order (ViewQuote.Awake finds UIManager).
    static readonly (string name, Type[] with)[] Scene =
    {
        ("UI Root", new[] { typeof(UIRoot), typeof(TempScale) }),
        ("UIManager", new[] { typeof(UIManager) }),
        ("ViewQuote", new[] { typeof(ViewQuote) }),
        ("AndroidGameManager", new[] { typeof(AndroidGameManager) }),
        ("GzSound", new[] { typeof(GzSound) }),
        ("GzScene", new[] { typeof(GzScene) }),
        ("TestProtocolContent", new[] { typeof(TestProtocolContent) }),
        ("GzNode", new[] { typeof(GzNode) }),
    };

    // Components the scene kept on one object together (the code GetComponent's one from the other).
    static readonly Dictionary<Type, Type[]> Together = new Dictionary<Type, Type[]>
    {
        [typeof(DragItem)] = new[] { typeof(ViewColumnPosition), typeof(BoxCollider) },
        [typeof(GzSound)] = new[] { typeof(AudioSource) },
        [typeof(LockPanel)] = new[] { typeof(UIPanel) },
        [typeof(GzNode)] = new[] { typeof(UIPanel), typeof(GzNodeInstantiate) },
        [typeof(UI_CashItem)] = new[] { typeof(ButtonIndex) },
    };

    // Children the code finds by path instead of by field; '#' runs from..to.
    static readonly Dictionary<Type, (string path, int from, int to, Type with)[]> Found = new Dictionary<Type, (string, int, int, Type)[]>
    {
        [typeof(ViewColumnSystem)] = new[] { ("columnItems/viewitem#", 0, 11, typeof(DragItem)) },
        [typeof(UI_Shop)] = new[] { ("mao/back/btn_close", 0, 0, (Type)null) },
        [typeof(UI_Task)] = new[] { ("bg/close", 0, 0, (Type)null) },
        [typeof(GzNode)] = new[] { ("bg/Label", 0, 0, typeof(UILabel)), ("testLogin/buttongroup/fun#/Label", 1, 6, typeof(UILabel)),
            ("testLogin/functionList/fun#/Label", 1, 9, typeof(UILabel)) },
    };

    // Sub panels (and pages) that the code opens itself: they start hidden, with their parts inside them.
    static readonly Dictionary<Type, (string panel, string parts)[]> Panels = new Dictionary<Type, (string, string)[]>
    {
        [typeof(UI_Privacy)] = new[] { ("ui_privacy0", "btn_ok0 btn_cancel0 btn_cancel0_first"), ("ui_privacy1", "btn_ok1 btn_cancel1") },
        [typeof(UI_User)] = new[] { ("subInviteUI", "subInviteUI_btnClose subInviteUI_lbl_my_code subInviteUI_btnCopy"),
            ("subInputInviteUI", "subInputInviteUI_lbl_code subInputInviteUI_btnClose subInputInviteUI_btnOK"), ("topMark", "") },
        [typeof(UI_Shake)] = new[] { ("subUI", "btn_default_shake btn_cat_shake"), ("ui_reward", "spr_reward_icon btn_reward_ok lbl_reward_txt") },
        [typeof(GzNode)] = new[] { ("testLogin/buttongroup", ""), ("testLogin/functionList", "") },
    };

    // Lists the scene filled with items, by item type (the other lists are filled by the code).
    static readonly Dictionary<Type, int> Listed = new Dictionary<Type, int>
    {
        [typeof(UI_Map_Item)] = 6, [typeof(UIShopItem)] = 3, [typeof(UI_TaskSign)] = 7,
    };

    public static void Main(string[] args)
    {
        for (int i = 0; i + 1 < args.Length; i += 2)
            if (args[i] == "--server") NetManager.http_front = args[i + 1];
            else if (args[i] == "--data") EngineHost.DataPath = Path.GetFullPath(args[i + 1]);
        Directory.CreateDirectory(EngineHost.DataPath);
        Build();
        for (string line; !EngineHost.QuitRequested && (line = Console.ReadLine()) != null;)
        {
            try { if (!Run(line)) break; }
            catch (Exception e) { Console.Error.WriteLine("command failed: " + line + ": " + e.Message); }
        }
        Tell("OnApplicationQuit", null);
    }

    // What Unity tells every script when the application quits, goes to the background or comes back.
    static void Tell(string message, object value)
    {
        foreach (var go in UnityEngine.Object.FindObjectsOfType(typeof(MonoBehaviour)).Select(c => ((Component)c).gameObject).Distinct().ToList())
            go.SendMessage(message, value);
    }

    public static void Build()
    {
        foreach (var (name, with) in Scene)
        {
            var root = new GameObject(name);
            root.SetActive(false);
            Roots.Add(root);
            foreach (var t in with) Add(root, t);
        }
        var ui = Roots[1].GetComponent<UIManager>();
        // The bottom bar's sell button is where a cat is dropped to sell it.
        ui.ui_column.mainBtnGroup.btn_sell.AddComponent<BoxCollider>();
        ui.ui_column.mainBtnGroup.btn_sell.AddComponent<DragItem>().drag_type = DragItem.DT_SELL;
        // Screens start closed and open themselves; the touch input (ViewClick) and the neon light run all the time.
        foreach (var screen in Children(ui.gameObject))
            if (screen.GetComponent<ViewClick>() == null && screen.GetComponent<UI_NihongLight>() == null) screen.SetActive(false);
        // The guide's picture starts on its first texture.
        ui.ui_guide.texture.mainTexture = ui.ui_guide.t2d0;
        var task = new GameObject("taskItem");
        task.SetActive(false);
        Add(task, typeof(UITask_Item));
        Asset("ui/taskItem", task);
        foreach (var root in Roots) root.SetActive(true);
    }

    static Component Add(GameObject go, Type t)
    {
        var c = go.AddComponent(t);
        Made.Add(c);
        if (Together.TryGetValue(t, out var with))
            foreach (var w in with) Add(go, w);
        if (Found.TryGetValue(t, out var paths))
            foreach (var (path, from, to, leafType) in paths)
                for (int i = from; i <= to; i++)
                {
                    var leaf = go;
                    foreach (var part in path.Replace("#", i.ToString()).Split('/'))
                        leaf = Part(leaf, part);
                    if (leafType != null) Add(leaf, leafType);
                }
        if (t.Assembly == Game) Fill(c);
        if (Panels.TryGetValue(t, out var panels))
            foreach (var (panel, _) in panels) go.transform.Find(panel).gameObject.SetActive(false);
        return c;
    }

    // What the Inspector held: each null public object field gets a child named after it (or, for a game type
    // that exists once in another root, that one); lists and arrays get instances.
    static void Fill(Component c)
    {
        foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            Type t = f.FieldType;
            object v = f.GetValue(c);
            if (f.DeclaringType.Assembly != Game || t.IsAbstract) continue;
            if (v == null && (t.IsArray || IsList(t)))
                f.SetValue(c, v = t.IsArray ? Array.CreateInstance(t.GetElementType(), 0) : Activator.CreateInstance(t));
            if (v is IList list && list.Count == 0 && IsList(t) && Listed.TryGetValue(t.GetGenericArguments()[0], out int n))
                for (int i = 0; i < n; i++) list.Add(Add(Child(c.gameObject, f.Name + i), t.GetGenericArguments()[0]));
            else if (v == null && (t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t)))
                f.SetValue(c, Make(c, f.Name, t));
            else if (v == null && (t == typeof(Texture) || t == typeof(Texture2D)))
                f.SetValue(c, new Texture2D(64, 64) { name = f.Name });
        }
    }

    static object Make(Component owner, string name, Type t)
    {
        var shared = Made.Where(m => t.Assembly == Game && t.IsInstanceOfType(m) && Root(m.gameObject) != Root(owner.gameObject)
            && Roots.Contains(Root(m.gameObject))).ToList();
        if (shared.Count == 1) return shared[0];
        var panel = Panels.TryGetValue(owner.GetType(), out var panels) ? panels.FirstOrDefault(p => p.parts.Split(' ').Contains(name)).panel : null;
        var go = Part(panel == null ? owner.gameObject : Part(owner.gameObject, panel), name);
        // A row template (res, src...) is cloned by the code, so it stays out of the scene; an untyped one
        // carries the type of the owner's row list.
        bool template = name == "res" || name.StartsWith("src");
        var add = t != typeof(GameObject) ? t : !template ? null : owner.GetType().GetFields().Select(f => f.FieldType)
            .First(x => IsList(x) && typeof(Component).IsAssignableFrom(x.GetGenericArguments()[0])).GetGenericArguments()[0];
        var c = add == null ? null : Add(go, add);
        if (template) Asset(PathOf(go), go);
        return t == typeof(GameObject) ? go : (object)c;
    }

    static void Asset(string path, GameObject go)
    {
        go.SetActive(false);
        EngineHost.RegisterPrefab(path, go);
        go.SetActive(true);
    }

    static bool IsList(Type t) { return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>); }

    static GameObject Child(GameObject parent, string name)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        return go;
    }

    static GameObject Part(GameObject parent, string name)
    {
        return parent.transform.Find(name)?.gameObject ?? Child(parent, name);
    }

    static IEnumerable<GameObject> Children(GameObject go)
    {
        for (int i = 0; i < go.transform.childCount; i++) yield return go.transform.GetChild(i).gameObject;
    }

    static GameObject Root(GameObject go)
    {
        var t = go.transform;
        while (t.parent != null) t = t.parent;
        return t.gameObject;
    }

    public static string PathOf(GameObject go)
    {
        var p = go.transform.parent;
        if (p == null) return go.name;
        int k = Children(p.gameObject).TakeWhile(c => c != go).Count(c => c.name == go.name);
        return PathOf(p.gameObject) + "/" + go.name + (k > 0 ? "#" + k : "");
    }

    public static GameObject Find(string path)
    {
        var parts = path.Split('/');
        var cur = Roots.FirstOrDefault(r => r.name == parts[0]);
        foreach (var part in parts.Skip(1))
        {
            var bits = part.Split('#');
            cur = cur == null ? null : Children(cur).Where(c => c.name == bits[0]).Skip(bits.Length > 1 ? int.Parse(bits[1]) : 0).FirstOrDefault();
        }
        return cur ?? throw new ArgumentException("no object at " + path);
    }

    public static bool Run(string line)
    {
        var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        switch (w.Length == 0 ? "" : w[0])
        {
            case "": break;
            case "frames": Frames(int.Parse(w[1])); break;
            case "wait": Frames((int)Math.Round(float.Parse(w[1], CultureInfo.InvariantCulture) / Step)); break;
            case "click":
                var go = Find(w[1]);
                if (!go.activeInHierarchy) Console.Error.WriteLine("not shown: " + w[1]);
                UIEventListener.Get(go).Click();
                break;
            case "drag": Drag(Find(w[1]), Find(w[2])); break;
            case "activate": Find(w[1]).SetActive(true); break;
            case "tick":
                var ticked = Made.First(m => m.gameObject == Find(w[1]) && m.GetType().GetField(w[2]) != null);
                var field = ticked.GetType().GetField(w[2]);
                field.SetValue(ticked, w.Length > 3 ? Convert.ChangeType(w[3], field.FieldType, CultureInfo.InvariantCulture) : true);
                break;
            case "type": Find(w[1]).GetComponent<UILabel>().text = string.Join(" ", w.Skip(2)); break;
            case "pause": case "resume": Tell("OnApplicationPause", w[0] == "pause"); break;
            case "show": Show(); break;
            case "quit": return false;
            default: Console.Error.WriteLine("unknown command: " + line); break;
        }
        return !EngineHost.QuitRequested;
    }

    // Each frame first lets the server's replies arrive, so game time never outruns them.
    public static void Frames(int n)
    {
        for (int i = 0; i < n && !EngineHost.QuitRequested; i++)
        {
            EngineHost.WaitForRequests(10000);
            EngineHost.Tick(Step);
        }
    }

    // A finger down on FROM, moved onto TO and lifted there; ViewClick raycasts the objects under it.
    static void Drag(GameObject from, GameObject to)
    {
        EngineHost.SetTouch(new Vector2(360, 640), from);
        Frames(1);
        EngineHost.SetTouch(new Vector2(360, 600), to);
        Frames(1);
        EngineHost.ReleaseTouch();
        Frames(2);
    }

    // The screen stack, the open screens, a banner ad if one is up, then everything shown: labels with their text, buttons, pictures, and under
    // UIManager the bare parts (pages, marks, red dots).
    static void Show()
    {
        var ui = UIManager.Instance();
        Console.WriteLine("stack: " + string.Join(" > ", ui.uiList.Select(s => ((Component)s).name)));
        Console.WriteLine("open: " + string.Join(" ", Children(ui.gameObject).Where(g => g.activeSelf).Select(g => g.name)));
        if (UnityPlayerActivity.BannerShown) Console.WriteLine("banner ad");
        foreach (var root in Roots) Walk(root, root == ui.gameObject);
        Console.WriteLine();
    }

    static void Walk(GameObject go, bool parts)
    {
        if (!go.activeInHierarchy) return;
        var label = go.GetComponent<UILabel>();
        var button = go.GetComponent<UIEventListener>();
        if (label != null && !string.IsNullOrEmpty(label.text)) Console.WriteLine(PathOf(go) + " = " + label.text.Replace("\n", "\\n"));
        else if (button != null && button.onClick != null) Console.WriteLine(PathOf(go) + " (click)");
        else if (go.GetComponent<UITexture>()?.mainTexture != null) Console.WriteLine(PathOf(go) + " [" + go.GetComponent<UITexture>().mainTexture.name + "]");
        else if (parts && go.GetComponents<Component>().Length == 1) Console.WriteLine(PathOf(go));
        foreach (var c in Children(go)) Walk(c, parts);
    }
}
