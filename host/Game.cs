// Plays Unity's part over the stubs/ stand-in: builds each scene that the scripts load as named
// objects with the inspector fields they read, runs the frames and turns typed commands into
// clicks, keys, mouse clicks and touches. Unity, its player and the scenes themselves are not here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Only one game is in play at a time, because the object list, Time, Input, SceneManager and
/// PlayerPrefs it drives are all static. A new Game clears the object list, the pending scene and
/// the time scale, but not Input or PlayerPrefs.
/// </summary>
public class Game
{
    /// <summary>
    /// This is game time per frame at time scale 1, so 50 frames make one second and the tests'
    /// 50-frame checks are one-second checks.
    /// </summary>
    const float FrameTime = 0.02f;

    // Static like the stand-in's state: a new game destroys what the last one left.
    static readonly List<GameObject> loaded = new List<GameObject>();

    readonly TextWriter output;

    public Game(TextWriter output)
    {
        this.output = output;
        // Destroying before clearing makes any reference a script still holds to an old object
        // compare equal to null.
        loaded.ForEach(UnityEngine.Object.Destroy);
        loaded.Clear();
        // Without this, a scene asked for in the last game's final frame would be loaded at the
        // end of this game's first frame.
        SceneManager.sceneToLoad = null;
        // A game left paused would otherwise start with FixedUpdate skipped and Update getting a
        // zero deltaTime.
        Time.timeScale = 1;
    }

    /// <summary>
    /// Null until the first Load; it is set before Build, so it names the scene even when Build
    /// throws for an unknown name.
    /// </summary>
    public string scene { get; private set; }

    public IReadOnlyList<GameObject> objects => loaded;

    /// <summary>
    /// Throws if no object has the name and gives the earliest one on duplicates; an object a
    /// script destroyed stays in the list until the next Load, so it can still be found.
    /// </summary>
    public GameObject Find(string name) => objects.First(o => o.name == name);

    /// <summary>
    /// Objects added here outside Load get no Awake or Start, though they take part in every later
    /// frame; a hidden one gets no messages until something shows it.
    /// </summary>
    public GameObject Add(string name, bool active = true)
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(active);
        loaded.Add(gameObject);
        return gameObject;
    }

    T Add<T>(string name) where T : Component, new() => Add(name).AddComponent<T>();

    /// <summary>
    /// Keeps the order of the names, and the scripts index these arrays, so the order given decides
    /// what each index means: AddAll(" x", true, "a", "b") gives "a x" at 0 and "b x" at 1.
    /// </summary>
    GameObject[] AddAll(string suffix, bool active, params string[] names) => names.Select(n => Add(n + suffix, active)).ToArray();

    /// <summary>
    /// The old scene's objects go, but those kept by DontDestroyOnLoad; the new ones get Awake, then Start.
    /// </summary>
    public void Load(string name)
    {
        // Kept objects stay in the list ahead of the new ones and get neither Awake nor Start
        // again.
        objects.Where(o => !o.keptOnLoad).ToList().ForEach(UnityEngine.Object.Destroy);
        loaded.RemoveAll(o => !o);
        // Counted after the dead are removed, so Skip(first) takes just what Build adds; with only
        // one kept object left, first is 1.
        int first = objects.Count;
        scene = name;
        output.WriteLine("scene: " + name);
        // If Build throws on an unknown name, the old scene is already gone by this point.
        Build(name);
        var built = objects.Skip(first).ToList();
        // Every Awake of the new scene runs before any Start, so a Start can read what another
        // object's Awake set.
        built.ForEach(o => o.SendMessage("Awake"));
        built.ForEach(o => o.SendMessage("Start"));
        // Drops objects that Awake or Start destroyed, so they no longer show up in objects.
        loaded.RemoveAll(o => !o);
    }

    void Send(string message, object value = null)
    {
        // The list is copied before sending; each method that takes a parameter gets value, and
        // the others are called with no arguments.
        objects.ToList().ForEach(o => o.SendMessage(message, value));
    }

    /// <summary>
    /// One frame: FixedUpdate and the physics step while time runs, then the clicks and touches
    /// given, Update and the agents' steps; a scene asked for is loaded after it.
    /// </summary>
    public void Frame(Action input = null)
    {
        // While paused, FixedUpdate and the physics steps are skipped but input and Update still
        // run, so clicks and keys are still taken. FixedUpdate always sees the unscaled 0.02.
        if (Time.timeScale > 0)
        {
            Time.deltaTime = FrameTime;
            Send("FixedUpdate");
            foreach (var o in objects.Where(o => o.activeSelf))
            {
                // The step clears the forces added since the last step, including those from the
                // previous frame's input. A force from a click can therefore be read after Run
                // returns, and it is gone after the next running frame.
                o.GetComponent<Rigidbody>()?.Step();
                o.GetComponent<Rigidbody2D>()?.Step();
            }
        }
        // Input comes after the physics step and before Update, so an Update in the same frame
        // sees what a click or trigger changed.
        input?.Invoke();
        // Scaled by the time scale: at 0.5 Update sees 0.01, and at 0 it sees 0, so anything moved
        // by deltaTime stops.
        Time.deltaTime = FrameTime * Time.timeScale;
        Send("Update");
        foreach (var o in objects.Where(o => o.activeSelf))
        {
            // Agents move with the scaled time. At the default speed of 3.5 a step is 0.07, so 5
            // units take 72 frames.
            o.GetComponent<NavMeshAgent>()?.Step(Time.deltaTime);
        }
        // A mouse click and a key last for one frame only; mousePosition keeps its last value.
        Input.mouseButtonDown = false;
        Input.key = KeyCode.None;
        var next = SceneManager.sceneToLoad;
        // Cleared before Load, so a LoadScene called during the new scene's Awake or Start is kept
        // and loaded at the end of the next frame rather than lost.
        SceneManager.sceneToLoad = null;
        if (next != null)
        {
            Load(next);
        }
    }

    /// <summary>
    /// Runs one typed command: frames N, click NAME, type TEXT, key NAME, mouse X Y, enter TAG,
    /// exit TAG or show.
    /// </summary>
    public void Run(string line)
    {
        // Splits only once, so "type a b" gives the text "a b" with its space; a line with no
        // argument gets "".
        var words = line.Trim().Split(' ', 2);
        var argument = words.Length > 1 ? words[1] : "";
        // An empty line gives words[0] = "" and falls through to the help text.
        switch (words[0])
        {
            case "frames":
                // int.Parse throws on a missing or non-numeric count; a count of zero or less runs
                // no frame.
                for (int i = int.Parse(argument); i > 0; i--)
                {
                    Frame();
                }
                break;
            case "click":
                // Only checks that some active object has a method of that name, of any
                // visibility. Send then calls it on every active object that has one, in the input
                // phase of a single frame.
                if (objects.Any(o => o.activeSelf && o.GetComponents<MonoBehaviour>().Any(s => s.GetType().GetMethod(argument, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic) != null)))
                {
                    Frame(() => Send(argument));
                }
                else
                {
                    output.WriteLine("nothing in " + scene + " answers " + argument);
                }
                break;
            case "type":
                // Takes the first InputField, hidden or shown; its text is set without running a
                // frame, so a later click reads it.
                var field = objects.Select(o => o.GetComponent<InputField>()).FirstOrDefault(f => f);
                if (field)
                {
                    field.text = argument;
                }
                else
                {
                    output.WriteLine("nothing in " + scene + " takes text");
                }
                break;
            case "key":
                // The name must match a KeyCode member, case included, or Enum.Parse throws; the
                // key is held for one frame.
                Input.key = Enum.Parse<KeyCode>(argument);
                Frame();
                break;
            case "mouse":
                // Needs two numbers. "mouse 3 4" gives screen point (3, 4), which the camera's ray
                // maps to ground point (3, 0, 4).
                var point = argument.Split(' ').Select(float.Parse).ToArray();
                Input.mousePosition = new Vector3(point[0], point[1], 0);
                Input.mouseButtonDown = true;
                Frame();
                break;
            case "enter":
            case "exit":
                // This object is not added to the list, so it gets no messages, is not shown and
                // cannot be found; scripts see only its tag and name, which are both the argument.
                var other = new GameObject(argument) { tag = argument };
                var collider = other.AddComponent<Collider>();
                bool enter = words[0] == "enter";
                Frame(() =>
                {
                    Send(enter ? "OnTriggerEnter" : "OnTriggerExit", collider);
                    // Enter sends the trigger call, the 3D collision call and the 2D collision
                    // call in the same frame; exit has no 2D call.
                    Send(enter ? "OnCollisionEnter" : "OnCollisionExit", new Collision { gameObject = other });
                    if (enter)
                    {
                        Send("OnCollisionEnter2D", new Collision2D { gameObject = other });
                    }
                });
                break;
            case "show":
                Show();
                break;
            default:
                output.WriteLine("commands: frames N, click NAME, type TEXT, key NAME, mouse X Y, enter TAG, exit TAG, show");
                break;
        }
    }

    void Show()
    {
        output.WriteLine($"scene: {scene}, timeScale: {Time.timeScale}");
        // A need that was never set prints "-" rather than 0, and the two strings fall back to "-"
        // as well.
        output.WriteLine(string.Join(", ", new[] { "AclikLoad", "EnergyLoad", "FunLoad" }
            .Select(k => k + ": " + (PlayerPrefs.HasKey(k) ? PlayerPrefs.GetFloat(k, 0).ToString() : "-"))
            .Concat(new[] { "Name", "Karakter" }.Select(k => k + ": " + PlayerPrefs.GetString(k, "-")))));
        foreach (var o in objects)
        {
            var line = $"  {o.name}: {(o.activeSelf ? "active" : "hidden")} at {o.transform.position}";
            var slider = o.GetComponent<Slider>();
            var input = o.GetComponent<InputField>();
            var text = o.GetComponent<Text>();
            var animator = o.GetComponent<Animator>();
            line += slider ? $", value {slider.value}" : "";
            // An InputField's text is shown in preference to a Text's.
            line += input ? $", text \"{input.text}\"" : text ? $", text \"{text.text}\"" : "";
            line += animator ? $", walking {animator.GetBool("walking")}, idle {animator.GetBool("idle")}" : "";
            output.WriteLine(line);
        }
    }

    /// <summary>
    /// Each scene's objects, with the fields and components that its scripts read.
    /// </summary>
    void Build(string name)
    {
        // One clip serves all of the scene's click sounds; AudioSource only logs its name.
        var click = new AudioClip { name = "click" };
        switch (name)
        {
            case "LoadingStart":
                Add<BGSoundScript>("BGSound");
                var loadingBar = Add<StartLoadingBar>("StartLoadingBar");
                loadingBar.YuklenmeHizi = 25;
                loadingBar.bar = Add("bar");
                break;
            case "ClickToCont":
                Add<ClicktoContunie>("ClicktoContunie");
                break;
            case "KarakterSecim":
                var secim = Add<KarakterSecim>("KarakterSecim");
                secim.gameObject.AddComponent<AudioSource>();
                secim.clickclip = click;
                // These orders differ between scenes and arrays, and the scripts pick by index, so
                // changing an order here changes which character a script shows.
                secim.karakterdanslar = AddAll(" dans", true, "lanlerel", "galviria", "fentaren", "melnono");
                break;
            case "Kisilestirme":
                var kisilestirme = Add<Kisilestirme>("Kisilestirme");
                kisilestirme.gameObject.AddComponent<AudioSource>();
                kisilestirme.clickclip = click;
                kisilestirme.customidlekarakterler = AddAll(" idle", true, "galviria", "lanlerel", "fentaren", "melnono");
                // Seven panels, with only panel 0 shown at first; the panel buttons step through
                // them one by one.
                kisilestirme.Paneller = Enumerable.Range(0, 7).Select(i => Add("panel " + i, i == 0)).ToArray();
                break;
            case "IsimGirme":
                var isim = Add<IsimGirme>("IsimGirme");
                isim.gameObject.AddComponent<AudioSource>();
                isim.clickclip = click;
                isim.isiminput = Add<InputField>("isiminput");
                break;
            case "LoadingGame":
                var gameBar = Add<StartGameBar>("StartGameBar");
                gameBar.YuklenmeHizi = 50;
                gameBar.bar = Add("bar");
                break;
            case "Simolife":
                BuildHouse();
                break;
            case "FlappyGame":
                var engeller = Add<EngellerHareket>("engeller");
                engeller.EngellerHiz = 2;
                // The tests expect the scripts to reset the fish and the obstacles to positions
                // derived from these values after a hit.
                engeller.transform.position = new Vector3(0.7f, -0.26f, 0);
                var balik = Add<BalikMovement>("balik");
                balik.gameObject.AddComponent<Rigidbody2D>();
                balik.Engeller = engeller.transform;
                balik.transform.position = new Vector3(-6.78f, 2.22f, 0);
                Add<EngellerRastgele>("engel 1");
                Add<EngellerRastgele>("engel 2");
                break;
            case "KoyunUyku":
                var kuzu = Add<KuzuMovement>("kuzu");
                kuzu.gameObject.AddComponent<Rigidbody>();
                kuzu.gameObject.AddComponent<AudioSource>();
                kuzu.kuzu = kuzu.gameObject;
                kuzu.KuzuHiz = 5;
                kuzu.ses = new AudioClip { name = "zipla" };
                kuzu.transform.position = new Vector3(0.12849f, 0.51f, -54.52f);
                break;
            case "Simder":
                var simder = Add<Simder>("Simder");
                simder.sinderslider = Add<Slider>("sinderslider");
                // Fourteen is the slider's top; the profiles start hidden so that the script can
                // show one.
                simder.sinderslider.maxValue = 14;
                simder.karakterlersimder = AddAll("", false, "Zimmerman", "Jennifer", "Sarah", "Mount", "Zaayde", "Trox", "Murtix");
                break;
            default:
                throw new ArgumentException("no scene " + name);
        }
    }

    void BuildHouse()
    {
        var kontrol = Add<OYUNKONTROL>("OYUNKONTROL");
        // Galviria is karakterler[1] but avatarlar[3], as the tests check; the index a script uses
        // for a character depends on which array it reads.
        kontrol.karakterler = AddAll("", true, "lanlerel", "galviria", "fentaren", "melnono");
        kontrol.avatarlar = AddAll(" avatar", true, "fentaren", "lanlerel", "melnono", "galviria");
        // The names become AclikSlider, EnergySlider and FunSlider; a top of 10 clamps any larger
        // value.
        var sliders = AddAll("Slider", true, "Aclik", "Energy", "Fun").Select(o => o.AddComponent<Slider>()).ToArray();
        foreach (var slider in sliders)
        {
            slider.maxValue = 10;
        }
        (kontrol.AclikSlider, kontrol.EnergySlider, kontrol.FunSlider) = (sliders[0], sliders[1], sliders[2]);
        // The same three panels go to both OYUNKONTROL and menubutton, so either script can show
        // or hide them.
        var olum = AddAll("Olum", false, "Hunger", "Energy", "Fun");
        (kontrol.HungerOlum, kontrol.EnergyOlum, kontrol.FunOlum) = (olum[0], olum[1], olum[2]);
        kontrol.RestartButton = Add("RestartButton", false);
        kontrol.isimyaz = Add<Text>("isimyaz");

        var menu = Add<menubutton>("menubutton");
        menu.MenuPanel = Add("MenuPanel", false);
        menu.NewGamePanel = Add("NewGamePanel", false);
        menu.CreditsPanel = Add("CreditsPanel", false);
        (menu.YemektenOlum, menu.EnergyOlum, menu.FunOlum) = (olum[0], olum[1], olum[2]);
        Add<PauseGame>("PauseGame");

        var karakter = Add("karakter");
        karakter.AddComponent<NavMeshAgent>();
        karakter.AddComponent<Animator>();
        karakter.AddComponent<ClickToMove>().yatakplaybutton = Add("yatakplaybutton", false);
        var trigger = karakter.AddComponent<KONTROLTRIGGER>();
        trigger.yataklaunchgame = Add("yataklaunchgame", false);
        trigger.buzdolabilaunchgame = Add("buzdolabilaunchgame", false);
        trigger.tvlaunchgame = Add("tvlaunchgame", false);

        Add<objeclickdeneme>("koltuk");
        // By the order above, avatarlar[0] is the fentaren avatar.
        Add<butondeneme>("butondeneme").fentarenavatar = kontrol.avatarlar[0];
        Add<denemesilbunu>("denemesilbunu");
        // Camera's constructor makes it Camera.main; at height 20, a click ray meets the ground 20
        // units down.
        Add<Camera>("Main Camera").transform.position = new Vector3(0, 20, 0);
    }
}
