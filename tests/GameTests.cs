/*
 * Drives Game through Load and typed commands as a player would, then checks scene changes, saved
 * PlayerPrefs values, which objects are shown and component values. xUnit builds a new instance
 * for each test, so the constructor's DeleteAll and new Game give every test a fresh start. Shown
 * and Get look objects up by name in the current scene, and House seeds the three needs before
 * loading the house. Frame counts are game time at 0.02 s a frame, so 50 frames make one second.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Random = UnityEngine.Random;

/// <summary>
/// Each test drives host/'s Game as a player types, from cleared PlayerPrefs and time scale 1.
/// </summary>
public class GameTests
{
    static readonly string[] Names = { "lanlerel", "galviria", "fentaren", "melnono" };
    static readonly string[] Needs = { "AclikLoad", "EnergyLoad", "FunLoad" };

    readonly Game game;

    public GameTests()
    {
        PlayerPrefs.DeleteAll();
        // TextWriter.Null discards the scene lines and the "nothing answers" messages, so a
        // mistyped click fails only through the asserts that follow.
        game = new Game(TextWriter.Null);
    }

    void Run(params string[] lines)
    {
        foreach (var line in lines)
        {
            game.Run(line);
        }
    }

    bool Shown(string name) => game.Find(name).activeSelf;

    T Get<T>(string name) => game.Find(name).GetComponent<T>();

    /// <summary>
    /// Opens the house with every need at 1000 but the one given, which is nearly empty.
    /// </summary>
    void House(string low = null)
    {
        foreach (var need in Needs)
        {
            // Both 0.05 and 1000 are kept across the Load, because the house reads the needs from
            // PlayerPrefs.
            PlayerPrefs.SetFloat(need, need == low ? 0.05f : 1000);
        }
        game.Load("Simolife");
    }

    [Fact]
    public void LoadingBarFillsThenOpensClickToContOrTheSavedGame()
    {
        game.Load("LoadingStart");
        Run("frames 100");
        // 100 frames are 2 seconds; the bar's x scale is its fill, here half.
        Assert.Equal(0.5f, game.Find("bar").transform.localScale.x, 3);
        Run("frames 110");
        Assert.Equal("ClickToCont", game.scene);

        // With a saved name, LoadingStart leads to the house instead; 210 frames are 4.2 seconds.
        PlayerPrefs.SetString("Name", "Ayse");
        game.Load("LoadingStart");
        Run("frames 210");
        Assert.Equal("Simolife", game.scene);
    }

    [Fact]
    public void ClickToContOpensKarakterSecimByClickOrButton()
    {
        // Both a mouse-down on the object and the button's method must lead to character choice.
        foreach (var message in new[] { "OnMouseDown", "DegistirSahne" })
        {
            game.Load("ClickToCont");
            Run("click " + message);
            Assert.Equal("KarakterSecim", game.scene);
        }
    }

    [Fact]
    public void KarakterSecimShowsTheChoiceAndSavesItOnNext()
    {
        game.Load("KarakterSecim");
        Run("click NextKarakter");
        // Pressing next without choosing saves lanlerel.
        Assert.Equal("lanlerel", PlayerPrefs.GetString("Karakter", null));

        foreach (var chosen in Names)
        {
            game.Load("KarakterSecim");
            // Builds the button method from the name: "galviria" gives "GalviriaSec".
            Run("click " + char.ToUpper(chosen[0]) + chosen.Substring(1) + "Sec");
            // Inverts every model's visibility, so only an Update that sets each one every frame
            // can pass the check that follows.
            Array.ForEach(Names, name => game.Find(name + " dans").SetActive(name != chosen));
            Run("frames 1");
            Assert.All(Names, name => Assert.Equal(name == chosen, Shown(name + " dans")));
            Run("click NextKarakter");
            Assert.Equal(chosen, PlayerPrefs.GetString("Karakter", null));
            Assert.Equal("Kisilestirme", game.scene);
        }
    }

    [Fact]
    public void KisilestirmeShowsTheSavedModelAndStepsThroughThePanels()
    {
        // The null pass has no saved Karakter, and then every idle model must end up shown.
        foreach (var chosen in Names.Append(null))
        {
            PlayerPrefs.DeleteKey("Karakter");
            if (chosen != null)
            {
                PlayerPrefs.SetString("Karakter", chosen);
            }
            game.Load("Kisilestirme");
            Array.ForEach(Names, name => game.Find(name + " idle").SetActive(name != chosen));
            Run("frames 1");
            Assert.All(Names, name => Assert.Equal(chosen == null || name == chosen, Shown(name + " idle")));
        }

        var buttons = new[] { "Burclar", "Panel1", "Panel2", "Panel3", "Panel4", "Panel5" };
        // Button i hides panel i and shows panel i + 1: Burclar moves from panel 0 to panel 1, and
        // Panel5 moves from panel 5 to panel 6.
        for (int i = 0; i < buttons.Length; i++)
        {
            Run("click " + buttons[i]);
            Assert.False(Shown("panel " + i));
            Assert.True(Shown("panel " + (i + 1)));
        }
        Run("click Panel6");
        Assert.Equal("IsimGirme", game.scene);
    }

    [Fact]
    public void IsimGirmeSavesTheTypedName()
    {
        game.Load("IsimGirme");
        // "type" sets the field without a frame; the click then saves the name and moves on.
        Run("type Ayse", "click IsimInput");
        Assert.Equal("Ayse", PlayerPrefs.GetString("Name", null));
        Assert.Equal("LoadingGame", game.scene);
    }

    [Fact]
    public void LoadingGameFillsTheNeedsThenOpensTheHouse()
    {
        game.Load("LoadingGame");
        // The needs are already full right after Load, so Awake or Start sets them.
        Assert.All(Needs, need => Assert.Equal(1000, PlayerPrefs.GetFloat(need, 0)));
        // 99 frames are 1.98 seconds and not enough; 3 more make 2.04 seconds, which is past the
        // change.
        Run("frames 99");
        Assert.Equal("LoadingGame", game.scene);
        Run("frames 3");
        Assert.Equal("Simolife", game.scene);
    }

    [Fact]
    public void TheChosenCharacterIsShownInTheHouse()
    {
        game.Load("KarakterSecim");
        // Plays the whole chain from choosing galviria through to the house, so the first pass
        // below checks the house reached by play rather than by House.
        Run("click GalviriaSec", "click NextKarakter", "click Panel6", "type Ayse", "click IsimInput", "frames 102");
        Assert.Equal("Simolife", game.scene);

        // Each tuple gives the expected index in karakterler and in avatarlar; -1 marks the case
        // with no choice, where every model and avatar is shown.
        foreach (var (chosen, karakter, avatar) in new[] { ("galviria", 1, 3), ("lanlerel", 0, 1), ("fentaren", 2, 0), ("melnono", 3, 2), (null, -1, -1) })
        {
            if (chosen != "galviria")
            {
                PlayerPrefs.DeleteKey("Karakter");
                if (chosen != null)
                {
                    PlayerPrefs.SetString("Karakter", chosen);
                }
                House();
            }
            var kontrol = Get<OYUNKONTROL>("OYUNKONTROL");
            for (int i = 0; i < 4; i++)
            {
                Assert.Equal(chosen == null || i == karakter, kontrol.karakterler[i].activeSelf);
                Assert.Equal(chosen == null || i == avatar, kontrol.avatarlar[i].activeSelf);
            }
        }
    }

    [Fact]
    public void NeedsDrainAndAnEmptyOneEndsTheGame()
    {
        PlayerPrefs.SetString("Name", "Ayse");
        House();
        Run("frames 50");
        Assert.Equal("Ayse", Get<Text>("isimyaz").text);
        foreach (var (need, slider) in Needs.Zip(new[] { "AclikSlider", "EnergySlider", "FunSlider" }))
        {
            float saved = PlayerPrefs.GetFloat(need, 0);
            // After one second each need has dropped by between 2.9 and 7.1 from 1000.
            Assert.InRange(saved, 992.9f, 997.1f);
            // Each slider shows its need divided by 100, e.g. 995 as 9.95, below the slider's top
            // of 10.
            Assert.Equal(saved / 100, Get<Slider>(slider).value, 4);
        }

        var panels = new[] { "HungerOlum", "EnergyOlum", "FunOlum" };
        foreach (var (need, panel) in Needs.Zip(panels))
        {
            // A need of 0.05 empties within the first frame, which pauses the game.
            House(need);
            Run("frames 1");
            Assert.Equal(0, Time.timeScale);
            Assert.True(Shown("RestartButton"));
            Assert.All(panels, other => Assert.Equal(other == panel, Shown(other)));
            var left = Needs.Select(n => PlayerPrefs.GetFloat(n, 0)).ToArray();
            // With time stopped, 10 more frames must leave every saved need unchanged.
            Run("frames 10");
            Assert.Equal(left, Needs.Select(n => PlayerPrefs.GetFloat(n, 0)).ToArray());
            // Only a new Game resets the time scale, and House reloads within the same game.
            Time.timeScale = 1;
        }
    }

    [Fact]
    public void MenuPausesAndItsButtonsStartAgain()
    {
        var subPanels = new[] { "MenuPanel", "NewGamePanel", "CreditsPanel" };
        House();
        // Opening the menu, the new game panel and the credits leaves all three shown and time
        // stopped.
        Run("click MenuAcil", "click YeniOyun", "click CreditsAc");
        Assert.Equal(0, Time.timeScale);
        Assert.All(subPanels, panel => Assert.True(Shown(panel)));
        Run("click menukapat");
        Assert.Equal(1, Time.timeScale);
        Assert.All(subPanels, panel => Assert.False(Shown(panel)));

        PlayerPrefs.SetString("Name", "Ayse");
        // Starting a new game from the menu deletes the saved name and returns to LoadingStart
        // with time running.
        Run("click MenuAcil", "click YeniButtonOyunBasla");
        Assert.Equal(("LoadingStart", 1f), (game.scene, Time.timeScale));
        Assert.False(PlayerPrefs.HasKey("Name"));

        House("AclikLoad");
        Run("frames 1");
        var panels = new[] { "HungerOlum", "EnergyOlum", "FunOlum" }.Select(game.Find).ToArray();
        // Shows all three panels first, so the restart must hide each one, not only the one the
        // empty need opened.
        Array.ForEach(panels, panel => panel.SetActive(true));
        Run("click RestartButton");
        Assert.All(panels, panel => Assert.False(panel.activeSelf));
        Assert.Equal(("LoadingStart", 1f), (game.scene, Time.timeScale));
        Assert.All(Needs, need => Assert.Equal(1000, PlayerPrefs.GetFloat(need, 0)));
    }

    [Fact]
    public void PhoneAndLaunchButtonsOpenTheMiniGames()
    {
        // Seed 1 makes the 30 phone clicks repeat the same picks, and all three mini-games must
        // turn up among them.
        Random.InitState(1);
        // Enumerable.Select is lazy, so these 30 loads run only when Distinct enumerates the
        // results in the assert.
        var games = Enumerable.Range(0, 30).Select(_ =>
        {
            House();
            Run("click TelefonTiklama");
            return game.scene;
        });
        Assert.Equal(new[] { "FlappyGame", "KoyunUyku", "Simder" }, games.Distinct().OrderBy(s => s));

        foreach (var (button, scene) in new[] { ("YatakLauchButton", "KoyunUyku"), ("BuzdolabiLaunchButton", "FlappyGame"), ("TvLaunchButton", "Simder") })
        {
            House();
            Run("click " + button);
            Assert.Equal(scene, game.scene);
        }
    }

    [Fact]
    public void PauseStopsTimeAndPlayStartsIt()
    {
        House();
        Run("click PauseTiklama");
        Assert.Equal(0, Time.timeScale);
        Run("click PlayTiklama");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void AClickOnNearGroundWalksTheCharacterThere()
    {
        House();
        var karakter = game.Find("karakter");
        var animator = karakter.GetComponent<Animator>();
        // Screen point (3, 4) maps to ground point (3, 0, 4) through the camera at height 20.
        Run("mouse 3 4");
        Assert.True(animator.GetBool("walking"));
        Assert.False(animator.GetBool("idle"));
        // At the agent's default speed of 3.5 the 5 units take 72 frames, so 100 frames reach the
        // point and leave time for the idle check.
        Run("frames 100");
        Assert.Equal(new Vector3(3, 0, 4), karakter.transform.position);
        Assert.False(animator.GetBool("walking"));
        Assert.True(animator.GetBool("idle"));

        // A click on a frame with no physics step (here, while paused) is still taken.
        Run("click PauseTiklama", "mouse 6 8", "click PlayTiklama", "frames 100");
        Assert.Equal(new Vector3(6, 0, 8), karakter.transform.position);

        // With the camera 150 up, the ground lies too far along the ray for the script's ray cast,
        // so the click is ignored.
        Camera.main.transform.position = new Vector3(0, 150, 0);
        Run("mouse 10 10", "frames 10");
        Assert.Equal(new Vector3(6, 0, 8), karakter.transform.position);
        Assert.True(animator.GetBool("idle"));
    }

    [Fact]
    public void EachAreaShowsItsOwnButtonsWhileTheCharacterIsInside()
    {
        House();
        var areas = new[] { ("YatakTag", new[] { "yataklaunchgame", "yatakplaybutton" }), ("BuzdolabiTag", new[] { "buzdolabilaunchgame" }), ("TvTag", new[] { "tvlaunchgame" }) };
        var buttons = areas.SelectMany(area => area.Item2).ToArray();
        foreach (var (tag, shown) in areas)
        {
            Run("enter " + tag);
            // Inside an area only that area's buttons are shown; the bed area shows two of them.
            Assert.All(buttons, button => Assert.Equal(shown.Contains(button), Shown(button)));
            Run("exit " + tag);
            Assert.All(buttons, button => Assert.False(Shown(button)));
        }
    }

    [Fact]
    public void FishFlapsObstaclesMoveAndTheFinishFillsHunger()
    {
        game.Load("FlappyGame");
        // Setting ihtimal to 1 must hide its obstacle and 0 must show it, once the frame runs.
        Get<EngellerRastgele>("engel 1").ihtimal = 1;
        Get<EngellerRastgele>("engel 2").ihtimal = 0;
        Run("frames 1");
        Assert.False(Shown("engel 1"));
        Assert.True(Shown("engel 2"));

        var fish = game.Find("balik");
        var body = fish.GetComponent<Rigidbody2D>();
        body.velocity = new Vector2(0, -4);
        Run("click BalikHareket");
        // The flap's force is read before the next frame's physics step clears it; the flap also
        // zeroes the falling velocity.
        Assert.Equal(new Vector2(0, 170), body.totalForce);
        Assert.Equal(new Vector2(0, 0), body.velocity);

        var group = game.Find("engeller").transform;
        float x = group.position.x;
        Run("frames 50");
        // 50 frames are one second, over which the group moves 6 units left.
        Assert.Equal(x - 3 * 2, group.position.x, 3);

        foreach (var tag in new[] { "F_Engel", "F_AltUstEngel" })
        {
            fish.transform.position = new Vector3(1, 1, 0);
            group.position = new Vector3(-3, 1, 0);
            Run("enter " + tag);
            Assert.Equal(new Vector3(-6.78f, 2.22f, 0), fish.transform.position);
            // A hit on either obstacle tag puts the fish back at its build position and the group
            // at x 0.7 − 0.12 = 0.58, at its build height.
            Assert.Equal(0.7f - 0.12f, group.position.x, 3);
            Assert.Equal(-0.26f, group.position.y);
        }

        PlayerPrefs.SetFloat("AclikLoad", 5);
        Run("enter F_Bitis");
        Assert.Equal(1000, PlayerPrefs.GetFloat("AclikLoad", 0));
        Assert.Equal("Simolife", game.scene);
    }

    [Fact]
    public void LambRunsJumpsOnlyOnTheGroundAndTheFinishFillsEnergy()
    {
        game.Load("KoyunUyku");
        var lamb = game.Find("kuzu");
        var body = lamb.GetComponent<Rigidbody>();
        float speed = lamb.GetComponent<KuzuMovement>().KuzuHiz;
        var start = lamb.transform.position;
        Run("frames 50");
        // 50 frames are one second at KuzuHiz 5, so z advances by 5.
        Assert.Equal(start.z + speed, lamb.transform.position.z, 3);

        Run("click Zipla");
        // Every Run starts with a physics step that clears the forces, so each check sees only
        // that command's force.
        Assert.Equal(new Vector3(0, 330, 0), body.GetAccumulatedForce());
        Run("exit KuzuZemin", "click Zipla");
        Assert.Equal(Vector3.zero, body.GetAccumulatedForce());
        Run("key Space");
        Assert.Equal(new Vector3(0, 200, 0), body.GetAccumulatedForce());
        Run("enter KuzuZemin", "click Zipla");
        Assert.Equal(new Vector3(0, 330, 0), body.GetAccumulatedForce());

        lamb.transform.position = new Vector3(3, 3, 3);
        Run("enter Engel");
        Assert.Equal((start.x, start.y), (lamb.transform.position.x, lamb.transform.position.y));
        // The hit restores x and y, while z is the start plus one frame of running: 5 × 0.02 =
        // 0.1.
        Assert.Equal(start.z + speed * 0.02f, lamb.transform.position.z, 3);

        PlayerPrefs.SetFloat("EnergyLoad", 5);
        Run("enter Basari");
        Assert.Equal(1000, PlayerPrefs.GetFloat("EnergyLoad", 0));
        Assert.Equal("Simolife", game.scene);
    }

    [Fact]
    public void SimderVotesStepTheSliderAndFourteenFillsFun()
    {
        PlayerPrefs.SetFloat("FunLoad", 5);
        game.Load("Simder");
        var profiles = new[] { "Zimmerman", "Jennifer", "Sarah", "Mount", "Zaayde", "Trox", "Murtix" };
        Assert.Single(profiles, Shown);
        var slider = Get<Slider>("sinderslider");
        // A +1 profile's like moves 7 to 8 and a −1 profile's like moves 7 to 6; the dislike
        // brings the value back to 7 either way.
        foreach (var (profile, like) in profiles.Zip(new[] { 1, 1, 1, -1, -1, -1, 1 }))
        {
            slider.value = 7;
            Run("click " + profile + "Like");
            Assert.Equal(7 + like, slider.value);
            Run("click " + profile + "Dislike");
            Assert.Equal(7, slider.value);
        }

        Run("click KapatSimder");
        Assert.Equal("Simolife", game.scene);
        // Closing at a value below 14 leaves the fun need where it was.
        Assert.Equal(5, PlayerPrefs.GetFloat("FunLoad", 0));

        game.Load("Simder");
        Get<Slider>("sinderslider").value = 13;
        // 13 + 1 reaches the slider's top of 14, which fills fun and returns to the house.
        Run("click ZimmermanLike");
        Assert.Equal(1000, PlayerPrefs.GetFloat("FunLoad", 0));
        Assert.Equal("Simolife", game.scene);
    }

    [Fact]
    public void OneMusicObjectIsKeptAcrossLoads()
    {
        game.Load("LoadingStart");
        var music = game.Find("BGSound");
        game.Load("ClickToCont");
        game.Load("LoadingStart");
        // After two reloads there is still exactly one music object, the first one built.
        Assert.Same(music, game.objects.Single(o => o.name == "BGSound"));
    }

    [Fact]
    public void RotateTurnsFiftyDegreesASecondAboutZ()
    {
        // An object added outside Load gets no Awake or Start, so Rotate must do its work in
        // Update.
        var spinner = game.Add("spinner");
        spinner.AddComponent<Rotate>();
        Run("frames 50");
        // 50 frames are one second, which gives 50 degrees about z.
        Assert.Equal(new Vector3(0, 0, 50), spinner.transform.eulerAngles);
    }

    [Fact]
    public void WheelKeysPushTorqueAndSpeedSetsTheClampedMotionAmount()
    {
        var wheel = game.Add("wheel");
        var body = wheel.AddComponent<Rigidbody>();
        var controller = wheel.AddComponent<ExampleWheelController>();
        controller.acceleration = 10;
        controller.motionVectorRenderer = game.Add("motion").AddComponent<Renderer>();
        // Start is sent by hand because Add does not send it.
        wheel.SendMessage("Start");

        Run("key UpArrow");
        // UpArrow gives a torque of −acceleration about x; DownArrow gives +acceleration.
        Assert.Equal(new Vector3(-10, 0, 0), body.GetAccumulatedTorque());
        Run("key DownArrow");
        Assert.Equal(new Vector3(10, 0, 0), body.GetAccumulatedTorque());

        var material = controller.motionVectorRenderer.material;
        // Each pair gives the spin about x and the motion amount it must produce: −10 gives 0.1,
        // while −50 and 50 give the clamped ±0.25.
        foreach (var (spin, amount) in new[] { (-10f, 0.1f), (-50f, 0.25f), (50f, -0.25f) })
        {
            body.angularVelocity = new Vector3(spin, 0, 0);
            Run("frames 1");
            // PropertyToID gives the same id for the same name, so this reads the value the script
            // set.
            Assert.Equal(amount, material.GetFloat(Shader.PropertyToID("_MotionAmount")), 4);
        }
    }
}
