/*
 * Builds the two scenes in code and turns typed commands into engine calls. Boot registers the
 * menu builder and the level builder under build indices 0 and 1. Each builder creates objects,
 * adds components, fills private fields by reflection and sets button onClick handlers to script
 * methods. Run splits a line into words and chooses a case from the first word joined to the count
 * of the rest. Taps run inside a frame, while axis and pref only store state that later frames
 * read. Show walks the active objects of the loaded scene and prints their UI state, then fields
 * of the player and the zombie.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CnControls;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the Unity player's part: builds the scenes in code (art left out), wires the buttons as
/// the scenes would, and runs frames from typed commands.
/// </summary>
public static class Game
{
    /// <summary>
    /// The order of the pairs sets the build indices, so Menu is 0 and Game is 1. Engine.Boot loads
    /// index 0 and runs one frame, so the menu's Start methods have run before the first command is
    /// read.
    /// </summary>
    public static void Boot() => Engine.Boot(("Menu", Menu), ("Game", Level));

    /// <summary>Builds scene 0: the loader with its Play button and the subscribe button.</summary>
    static void Menu()
    {
        var loader = new GameObject("SceneLoader").AddComponent<SceneLoader>();
        // Set finds only non-public instance fields, so the name must match a private field
        // exactly. A public or misspelt field gives a null FieldInfo and a NullReferenceException.
        // The value 1 is the build index of "Game".
        Set(loader, "scene", 1);
        Set(loader, "loadingText", Add<Text>("LoadingText"));
        // Assigning onClick replaces any handler already set, because onClick is a plain Action.
        Add<Button>("Play").onClick = loader.GoGame;
        var link = new GameObject("Subscribe").AddComponent<Link>();
        link.gameObject.AddComponent<Button>().onClick = link.Youtube;
    }

    /// <summary>Builds scene 1: the player, ground, zombie, pickups, shops, HUD and death menu.</summary>
    static void Level()
    {
        new GameObject("Lighting").AddComponent<Sayaç>();

        var player = new GameObject("Player") { tag = "Player" };
        player.transform.position = new Vector3(0, 1, 0);
        player.AddComponent<BoxCollider>().size = new Vector3(1, 2, 1);
        player.AddComponent<Rigidbody>();
        var motor = player.AddComponent<PlayerMotor>();
        var controller = player.AddComponent<PlayerController>();
        var shoot = player.AddComponent<PlayerShoot>();
        var graphics = player.AddComponent<WeaphonGraphics>();
        shoot.weaphonGraphics = graphics;
        shoot.m_MovementAudio = player.AddComponent<AudioSource>();
        var cam = Add<Camera>("Camera", player.transform);
        // Add creates the camera at the world origin. Parenting it keeps that world pose, which
        // would make its local position (0, -1, 0). This line overwrites it, so the camera sits at
        // world (0, 1.8, 0).
        cam.transform.localPosition = new Vector3(0, 0.8f, 0);
        Set(motor, "kamera", cam);
        shoot.cam = cam;
        // -1 has every bit set, so the mask covers every layer.
        shoot.mask = -1;
        // Each weapon model starts inactive. Show later names the first of these seven whose
        // activeSelf is true.
        shoot.m4a1 = Model("m4a1", cam.transform);
        shoot.ak47 = Model("ak47", cam.transform);
        shoot.pistol = Model("pistol", cam.transform);
        shoot.doublebarrelshotgun = Model("doublebarrelshotgun", cam.transform);
        shoot.minigun = Model("minigun", cam.transform);
        shoot.sniper = Model("sniper", cam.transform);
        shoot.flamethower = Model("flamethower", cam.transform);
        // Each clip carries only a name, which AudioSource.Play prints.
        shoot.M4A1SOUND = new AudioClip { name = "M4A1SOUND" };
        shoot.MİNİGUNSOUND = new AudioClip { name = "MİNİGUNSOUND" };
        shoot.SNİPERSOUND = new AudioClip { name = "SNİPERSOUND" };
        shoot.DOUBLEBARRELSOUND = new AudioClip { name = "DOUBLEBARRELSOUND" };
        shoot.PİSTOLSOUND = new AudioClip { name = "PİSTOLSOUND" };
        shoot.FLAMETHROWERSOUND = new AudioClip { name = "FLAMETHROWERSOUND" };
        // Muzzle turns playOnAwake off, so the flashes print nothing when the scene awakens, only
        // when a script plays them.
        graphics.MuzzleFlashForPistol = Muzzle("MuzzleFlashForPistol", cam.transform);
        graphics.MuzzleFlash = Muzzle("MuzzleFlash", cam.transform);
        graphics.MuzzleDoublebarrelShotgun = Muzzle("MuzzleDoublebarrelShotgun", cam.transform);
        graphics.MuzzleMinigun = Muzzle("MuzzleMinigun", cam.transform);
        graphics.MuzzleSniper = Muzzle("MuzzleSniper", cam.transform);
        graphics.FlameTower = Muzzle("FlameTower", cam.transform);
        // Effect objects come from Engine.Asset, so they are left out of the scene list. They are
        // never awakened or found by name and serve only as originals for Instantiate, whose
        // copies do play on awake.
        graphics.hitEffectPrefab = Effect("hitEffect").gameObject;
        shoot.ZombieHitParticle = Effect("ZombieHitParticle").gameObject;
        shoot.ZombideathParticle = Effect("ZombideathParticle").gameObject;
        controller.Green = Effect("Green");
        controller.Blue = Effect("Blue");
        controller.Yellow = Effect("Yellow");

        // The ground is 1 unit thick and centred at -0.5, so its top is at y = 0. The player's
        // 2-unit box centred at y = 1 rests on it.
        var ground = new GameObject("Ground") { tag = "zemin" };
        ground.transform.position = new Vector3(0, -0.5f, 0);
        ground.AddComponent<BoxCollider>().size = new Vector3(200, 1, 200);

        var zombie = new GameObject("SA_Character") { tag = "Enemy" };
        // The zombie starts 25 units ahead of the player along z.
        zombie.transform.position = new Vector3(0, 1, 25);
        zombie.AddComponent<BoxCollider>().size = new Vector3(1, 2, 1);
        var zombieMotor = zombie.AddComponent<ZombieMotor>();
        zombieMotor.karakter = player.transform;
        zombie.AddComponent<Animator>();
        zombieMotor.a = zombie.AddComponent<AudioSource>();
        zombie.AddComponent<Zombises>().kanefekti = Effect("kanefekti").gameObject;

        // Each pickup is 3 units from the player, on a different side.
        Pickup("money", new Vector3(-3, 1, 0), player.transform);
        Pickup("health", new Vector3(3, 1, 0), player.transform);
        Pickup("ammo", new Vector3(0, 1, -3), player.transform);
        new GameObject("ReklamScript").AddComponent<ReklamScript>();

        var shop = new GameObject("Shop").AddComponent<Butonlar>();
        shop.Player = player;
        shop.gameObject.AddComponent<Canvas>().Money = Add<Text>("Money");
        Tap("EarnBtn", shop.EarnBtn);
        Tap("Pistol_btn", shop.Pistol);
        Tap("AK47_btn", shop.AK47);
        Tap("M4A1_btn", shop.M4A1);
        Tap("DoubleBarrelS_btn", shop.DoubleBarrelShotgun);
        Tap("Flamethrower_btn", shop.Flamethrower);
        Tap("Sniper_btn", shop.Sniper);
        Tap("Minigun_btn", shop.Minigun);
        foreach (string image in new[] { "AK-47", "M4A1", "DoubleBarrel", "Flame", "Sniper", "Minigun" })
        {
            Add<Image>(image);
            Add<Image>(image + "BUY");
        }

        var characters = Add<KarakterManager>("KarakterManager");
        var characterShop = characters.gameObject.AddComponent<KarakterButonlar>();
        characters.Player = player;
        characters.Boss = Model("Boss", characters.transform);
        characters.Huntergirl = Model("Huntergirl", characters.transform);
        characters.Farmer = Model("Farmer", characters.transform);
        characters.Spy = Model("Spy", characters.transform);
        characters.Prisoner = Model("Prisoner", characters.transform);
        characters.Sheriff = Model("Sheriff", characters.transform);
        characters.BuyBtn = Tap("BuyBtn", characterShop.Buy);
        // CloseBtn gets a null handler. Run invokes onClick with ?., so tapping it does nothing.
        characters.CloseBtn = Tap("CloseBtn", null);
        Tap("BossBtn", characterShop.Boss);
        Tap("HuntergirlBtn", characterShop.Huntergirl);
        Tap("FarmerBtn", characterShop.Farmer);
        Tap("SpyBtn", characterShop.Spy);
        Tap("PrisonerBtn", characterShop.Prisoner);
        Tap("SheriffBtn", characterShop.Sheriff);

        controller.Paratext = Add<Text>("Coins");
        controller.HealthBar = Add<Slider>("HealthBar");
        shoot.AmmoText = Add<Text>("Ammo");
        motor.crosshair = new GameObject("Crosshair");
        controller.GameButtons = new GameObject("GameButtons");
        // Each control is a child of GameButtons. CnInputManager gives input for a control only
        // while it is found, so deactivating GameButtons silences all six at once.
        foreach (string control in new[] { "Horizontal", "Vertical", "MouseX", "MouseY", "Fire", "Jump" })
        {
            new GameObject(control).transform.parent = controller.GameButtons.transform;
        }
        controller.DeathMenu = new GameObject("DeathMenu");
        // RestartBtn and MenuBtn are children of DeathMenu. While DeathMenu is inactive,
        // GameObject.Find cannot reach them, and a tap reports that no such button is on screen.
        controller.DeathMenu.AddComponent<GöstergeDeathmenu>().Sayaç = Add<Text>("SurvivalTime", controller.DeathMenu.transform);
        Tap("RestartBtn", shop.RestartGame, controller.DeathMenu.transform);
        // The name "Menu" must match the one given in Boot, because the scene is looked up by
        // name.
        Tap("MenuBtn", () => shop.SceneChange("Menu"), controller.DeathMenu.transform);
    }

    static T Add<T>(string name, Transform parent = null) where T : Component, new()
    {
        var go = new GameObject(name);
        // The parent is set after creation at the origin and the world pose is kept. A child of a
        // moved parent therefore gets a local position that offsets the parent's, unless the
        // caller resets it.
        go.transform.parent = parent;
        return go.AddComponent<T>();
    }

    static Button Tap(string name, Action handler, Transform parent = null)
    {
        var button = Add<Button>(name, parent);
        button.onClick = handler;
        return button;
    }

    /// <summary>A model under parent, hidden until a script shows it.</summary>
    static GameObject Model(string name, Transform parent)
    {
        var model = new GameObject(name);
        model.transform.parent = parent;
        // Deactivating the model also hides it from GameObject.Find until a script activates it.
        model.SetActive(false);
        return model;
    }

    static ParticleSystem Muzzle(string name, Transform parent)
    {
        var muzzle = Add<ParticleSystem>(name, parent);
        muzzle.playOnAwake = false;
        return muzzle;
    }

    static ParticleSystem Effect(string name) => Engine.Asset(name).AddComponent<ParticleSystem>();

    static void Pickup(string tag, Vector3 position, Transform player)
    {
        // The object is named after the tag plus "Pickup", so "money" gives an object
        // "moneyPickup" tagged "money". Its collider is a trigger.
        var item = Add<BoxCollider>(tag + "Pickup");
        item.gameObject.tag = tag;
        item.isTrigger = true;
        item.transform.position = position;
        item.gameObject.AddComponent<pickup>().Player = player;
    }

    /// <summary>Fills a private [SerializeField] field, as Unity's scene loader does.</summary>
    static void Set(object script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);

    /// <summary>Runs one command: tap, axis, press, release, wait, pref or show.</summary>
    public static void Run(string line)
    {
        // Splitting on null separators splits on any whitespace. RemoveEmptyEntries drops repeated
        // spaces, so "  tap   Play " gives two words, and a blank line returns at once.
        string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0)
        {
            return;
        }
        // The invariant culture makes "0.5" parse the same on every machine. A word that is not a
        // number throws FormatException, which Run does not catch.
        float Number(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
        // The key is the verb followed by its argument count, so "axis Horizontal 1" gives
        // "axis2". A wrong count falls through to the default case, so "tap" alone is "tap0".
        switch (w[0] + (w.Length - 1))
        {
            case "tap1":
                // The tap runs inside the frame, after new scripts get Start and before
                // FixedUpdate. Only an active object is found, and only an interactable button
                // responds.
                Engine.Frame(() =>
                {
                    var button = GameObject.Find(w[1])?.GetComponent<Button>();
                    if (button == null)
                    {
                        Console.WriteLine("no button " + w[1] + " on screen");
                    }
                    else if (button.interactable)
                    {
                        button.onClick?.Invoke();
                    }
                });
                break;
            case "axis2":
                // This only stores the value; no frame runs. The value holds for every later frame
                // until it is set again.
                CnInputManager.SetAxis(w[1], Number(2));
                break;
            case "press1":
                // Press records the next frame number, and the Frame call that follows is that
                // frame. GetButtonDown is therefore true during exactly that one frame.
                CnInputManager.Press(w[1]);
                Engine.Frame();
                break;
            case "release1":
                CnInputManager.Release(w[1]);
                Engine.Frame();
                break;
            case "wait1":
                // The number of frames is seconds / 0.02, rounded, so "wait 1" runs 50 frames.
                Engine.Run(Number(1));
                break;
            case "pref2":
                // The cast truncates toward zero, so 2.9 is stored as 2. No frame runs.
                PlayerPrefs.SetInt(w[1], (int)Number(2));
                break;
            case "show0":
                Show();
                break;
            default:
                Console.WriteLine("unknown command: " + line);
                break;
        }
    }

    /// <summary>Prints the screen as text, then the player and the zombie.</summary>
    static void Show()
    {
        Console.WriteLine("scene " + Engine.sceneName);
        foreach (GameObject o in Engine.sceneObjects)
        {
            Text t = o.GetComponent<Text>();
            Button b = o.GetComponent<Button>();
            Image i = o.GetComponent<Image>();
            Slider s = o.GetComponent<Slider>();
            // The checks go in order: Text, then Button, Image and Slider. An object with both
            // Text and a Button prints its text, and an object with none of these prints nothing.
            string state = t != null ? "text " + t.text : b != null ? (b.interactable ? "button, interactable" : "button, not interactable")
                : i != null ? (i.enabled ? "image, shown" : "image, hidden") : s != null ? "slider " + s.value.ToString(CultureInfo.InvariantCulture) : null;
            if (state != null)
            {
                Console.WriteLine($"  {o.name}: {state}");
            }
        }
        // Find returns null in the menu scene or while the player is inactive, so nothing is
        // printed then.
        var player = GameObject.Find("Player");
        if (player != null)
        {
            var pc = player.GetComponent<PlayerController>();
            var ps = player.GetComponent<PlayerShoot>();
            Vector3 f = player.transform.forward;
            // The check uses activeSelf, so a model counts as held even if its parent is inactive.
            // If no model is active, the result is null and "none" is printed.
            var weapon = new[] { ps.m4a1, ps.ak47, ps.pistol, ps.doublebarrelshotgun, ps.minigun, ps.sniper, ps.flamethower }.FirstOrDefault(m => m.activeSelf);
            // The angle is Atan2(x, z) in degrees: 0 is facing +z, and a forward of (1, 0, 0)
            // gives 90.
            Console.WriteLine(FormattableString.Invariant($"  player at {player.transform.position} facing {Math.Atan2(f.x, f.z) * 180 / Math.PI:F0}°, health {pc.CurrentHealth}, speed {pc.speed}, damage {pc.damage}, weapon {weapon?.name ?? "none"}, ammo {ps.currentWeapon.ammo}"));
        }
        var zombie = GameObject.Find("SA_Character");
        if (zombie != null)
        {
            // A bool the Animator was never given reads false.
            Console.WriteLine(FormattableString.Invariant($"  zombie at {zombie.transform.position}, Zombicanı {zombie.GetComponent<ZombieMotor>().Zombicanı}, walking {zombie.GetComponent<Animator>().GetBool("Zombiyürüme")}"));
        }
    }
}
