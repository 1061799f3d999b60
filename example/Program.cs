// The start: does the host's part that the Unity engine does in the game. It builds the scenes in
// code, runs frames and delivers the clicks typed on standard input, one a line.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Loads the scene named by the first argument, or title, then handles each standard-input line
    /// in turn: the click, a printout of what the scene shows, and, if the click asked for a scene,
    /// the build of that scene. The printout comes before the load, so it shows the scene the click
    /// happened in. The loop ends when ReadLine returns null at the end of input.
    /// </summary>
    public static void Main(string[] args)
    {
        Load(args.Length > 0 ? args[0] : "title");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Click(line);
            Print();
            // LoadScene only stores the name, and Load clears it again through World.Clear, so
            // each request is built once.
            if (SceneManager.requested != null)
            {
                Load(SceneManager.requested);
            }
        }
    }

    /// <summary>
    /// One typed line: a frame with the mouse button down, then the click on the button it names.
    /// </summary>
    public static void Click(string line)
    {
        // The frame comes first because scripts such as SEISEI and Asuuji register their click
        // listeners and find the ValueManager in Start, and only a frame runs Start. Without it,
        // the first click after a load would reach no listener.
        World.Frame(true);
        // Find skips hidden objects, so a name that is unknown, hidden or without a Button turns
        // the line into a frame and nothing more.
        GameObject.Find(line)?.GetComponent<Button>()?.onClick.Invoke();
    }

    /// <summary>
    /// Empties the world and builds the scene into it, as it is set up in the editor.
    /// </summary>
    public static void Load(string scene)
    {
        Console.WriteLine("scene: " + scene);
        // References still held to objects of the old scene now compare equal to null.
        World.Clear();
        if (scene == "title")
        {
            Button start = Make("start");
            buttonchang chang = start.gameObject.AddComponent<buttonchang>();
            chang.image = start.gameObject.AddComponent<Image>();
            // The same sprite is shown first and kept as gamestart1, the sprite the button turns
            // back to.
            chang.image.sprite = chang.gamestart1 = new Sprite { name = "gamestart1" };
            chang.gamestart2 = new Sprite { name = "gamestart2" };
            start.onClick.AddListener(start.gameObject.AddComponent<jump1>().OnButtonClick);
            Button setumei = Make("setumei");
            setumei.onClick.AddListener(setumei.gameObject.AddComponent<jump2>().OnButtonClick);
            Button gallery = Make("gallery");
            gallery.onClick.AddListener(gallery.gameObject.AddComponent<jump3>().OnButtonClick);
        }
        else if (scene == "SampleScene")
        {
            // Each build makes one ValueManager, which the scripts' Start calls find with
            // FindObjectOfType.
            ValueManager manager = new GameObject("ValueManager").AddComponent<ValueManager>();
            SEISEI seisei = Make("SEISEI").gameObject.AddComponent<SEISEI>();
            // The A script is shared: SEISEI refreshes it, and the manager holds it as
            // asuujiScript.
            seisei.asuuji = manager.asuujiScript = Make("A").gameObject.AddComponent<Asuuji>();
            seisei.asuuji.numberText = TextOn(seisei.asuuji);
            seisei.bsuuji = Make("B").gameObject.AddComponent<Bsuuji>();
            seisei.bsuuji.numberText = TextOn(seisei.bsuuji);
            seisei.csuuji = Make("C").gameObject.AddComponent<Csuuji>();
            seisei.csuuji.numberText = TextOn(seisei.csuuji);
            seisei.dsuuji = Make("D").gameObject.AddComponent<Dsuuji>();
            seisei.dsuuji.numberText = TextOn(seisei.dsuuji);
            seisei.kotae = Make("KOTAE").gameObject.AddComponent<KOTAE>();
            seisei.kotae.numberText = TextOn(seisei.kotae);
            Make("plmi").onClick.AddListener(manager.plmichange);
            Make("plmi2").onClick.AddListener(manager.plmichange2);
            Make("plmi3").onClick.AddListener(manager.plmichange3);
            Make("seikai").onClick.AddListener(manager.tensuplus);
            Make("huseikai").onClick.AddListener(manager.tenhuseikai);
            manager.Seikairitu = new GameObject("seikairitu").AddComponent<seikairitu>();
            // The three marks start hidden.
            manager.Seikairitu.maru1 = Picture("maru1", false);
            manager.Seikairitu.maru2 = Picture("maru2", false);
            manager.Seikairitu.maru3 = Picture("maru3", false);
            manager.Test = Make("test").gameObject.AddComponent<test>();
            manager.Test.Anser = new GameObject("anser").AddComponent<anser>();
            manager.Test.Anser.seikaiImage = Picture("seikai picture", false);
            manager.Test.seisei = seisei;
            manager.Test.Evemt = new GameObject("eventjump").AddComponent<eventjump>();
        }
        else if (scene == "setumei")
        {
            page page = new GameObject("page").AddComponent<page>();
            page.targetImage = Picture("setumei picture", true);
            page.nextSceneName = "SampleScene";
        }
        else
        {
            Console.WriteLine("that scene has nothing here");
        }
    }

    /// <summary>
    /// The GameObject constructor adds the object to World.objects, which makes it reachable by
    /// Find and by Print.
    /// </summary>
    static Button Make(string name) => new GameObject(name).AddComponent<Button>();

    static Text TextOn(Component button) => button.gameObject.AddComponent<Text>();

    /// <summary>
    /// Builds an object whose Image shows a sprite named after the object, visible only when shown
    /// is true.
    /// </summary>
    static GameObject Picture(string name, bool shown)
    {
        GameObject picture = new GameObject(name);
        picture.AddComponent<Image>().sprite = new Sprite { name = name };
        picture.SetActive(shown);
        return picture;
    }

    /// <summary>
    /// A line for each object that shows something, and in SampleScene the signs and the count.
    /// </summary>
    static void Print()
    {
        foreach (GameObject g in World.objects)
        {
            // Hidden objects print hidden. Otherwise a Text with non-null text wins over an
            // Image's sprite name, and objects with neither print nothing, as the number buttons
            // do before their first refresh.
            string shows = !g.activeSelf ? "hidden" : g.GetComponent<Text>()?.text ?? g.GetComponent<Image>()?.sprite.name;
            if (shows != null)
            {
                Console.WriteLine(g.name + ": " + shows);
            }
        }
        // Only SampleScene builds a ValueManager, so in the other scenes this line is skipped.
        ValueManager manager = UnityEngine.Object.FindObjectOfType<ValueManager>();
        if (manager != null)
        {
            Console.WriteLine($"plmi {manager.plmi}, plmi2 {manager.plmi2}, plmi3 {manager.plmi3}, seikairitu {manager.seikairitu}");
        }
    }
}
