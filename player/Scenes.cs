// The scenes, built in code as their scene files would build them: the menu (build index 0) and
// the driving level (build indexes 1 to 4 share one build), with the objects, names and values the
// scripts' fields and look-ups need.
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

public static class Scenes
{
    /// <summary>
    /// Host.Load calls this through Host.sceneBuilder while Host.building is set, so nothing built
    /// here gets Awake or OnEnable until the whole scene exists. Index 0 gives the menu, and every
    /// other index, such as 3, gives the same level.
    /// </summary>
    public static void Build(int level)
    {
        if (level == 0) Menu();
        else Level();
    }

    /// <summary>
    /// The new object joins Host.scene when it is constructed. A null parent leaves it a root, and
    /// Host.Load wakes only roots, reaching their children through them.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null)
    {
        GameObject made = new GameObject(name);
        made.transform.SetParent(parent?.transform);
        return made;
    }

    /// <summary>
    /// Returns the added component, not the object; a caller that needs the object uses its
    /// gameObject, as the MenuController children below do.
    /// </summary>
    static T Make<T>(string name, GameObject parent = null) where T : Component, new() => Make(name, parent).AddComponent<T>();

    static void Menu()
    {
        GameObject canvas = Make("Canvas");
        CanvasButtons buttons = canvas.AddComponent<CanvasButtons>();
        GameObject maps = Make("scrollViewMaps", canvas);
        GameObject pannel = Make("pannel", maps);
        pannel.AddComponent<CanvasScript>();
        // CanvasScript reads its first three children in order as the locks over maps 2 to 4, so
        // LockMap2 must stay child 0 and nothing may be parented to pannel before these.
        for (int map = 2; map <= 4; map++) Make("LockMap" + map, pannel);
        GameObject cars = Make("scrollViewCars", canvas);
        // The only ScrollSnap in the menu, which the player's page command finds and sets.
        cars.AddComponent<ScrollSnap>();
        GameObject buyButtons = Make("pannelButton", canvas);
        for (int car = 0; car < 5; car++) Make("BuyCar" + car, buyButtons);
        buttons.pannel = pannel.transform;
        buttons.scrollViewMaps = maps.transform;
        buttons.scrollViewCars = cars.transform;
        buttons.pannelButton = buyButtons.transform;
        buttons.ShowRoom = Make("ShowRoom", canvas).transform;
        buttons.ShowRoomCamera = Make("ShowRoomCamera").transform;
        buttons.pannelForMode = Make("pannelForMode", canvas).transform;
        buttons.BusShowRoom = Make("BusShowRoom", canvas).transform;
        buttons.ClickSound = Make<AudioSource>("ClickSound");
        buttons.MenuBg = Make<Image>("MenuBg", canvas);
        buttons.CarSelectionBg = Make<Image>("CarSelectionBg", canvas);
        buttons.simpleBg = Make<Image>("simpleBg", canvas);
        buttons.ExitPanel = Make("ExitPanel", canvas);
        buttons.HelpPanel = Make("HelpPanel", canvas);
        buttons.SongsPanel = Make("SongsPanel", canvas);
        buttons.PakSongs = Make("PakSongs", canvas);
        buttons.Text1 = Make<Text>("Text1", canvas);
        Make<AudioSource>("Main Camera");

        MenuController menu = Make<MenuController>("MenuController");
        menu.main = Make("main", menu.gameObject);
        menu.exit = Make("exit", menu.gameObject);
        menu.showroom = Make("showroom", menu.gameObject);
        menu.modes = Make("modes", menu.gameObject);
        menu.help = Make("help", menu.gameObject);
        menu.loading = Make("loading", menu.gameObject);
        menu.soundOn = Make("soundOn", menu.main);
        menu.soundOff = Make("soundOff", menu.main);
        menu.Text1 = Make<Text>("CoinsText", menu.main);
        // Both scripts play the one click source.
        menu.ClickSound = buttons.ClickSound;
        menu.C_audio = Make<AudioSource>("C_audio").gameObject;

        MainMenuCamera camera = Make<MainMenuCamera>("MainMenuCamera");
        camera.transform.position = new Vector3(-303.5f, 2, -10);
        camera.scroller = cars;
        for (int car = 0; car < 5; car++) Make("Car" + car, camera.gameObject);
    }

    static GameObject Prefab(string name, Vector3 size)
    {
        // A prefab stays out of Host.scene, so it gets no frames and no trigger tests; its
        // collider size is carried to each copy Instantiate makes.
        GameObject prefab = Host.Prefab(name);
        prefab.AddComponent<Collider>().size = size;
        return prefab;
    }

    static GameObject Track(string material)
    {
        GameObject track = Prefab("Track", new Vector3(20, 10, 0.5f));
        track.AddComponent<Trackscript>();
        // The material comes from a file under Resources/Material; with no such file the array
        // holds a single null.
        track.AddComponent<Renderer>().materials = new[] { Resources.Load<Material>("Material/" + material) };
        TextureShifter shifter = track.AddComponent<TextureShifter>();
        shifter.shift = new Vector2(0, 1);
        shifter.dt = 3;
        return track;
    }

    static GameObject Vehicle(string name, Vector3 size)
    {
        GameObject vehicle = Prefab(name, size);
        // AlwaysForward is what gamemanager looks for on a touching object to fail the run, so
        // every copy of a vehicle prefab made here ends the run when it meets the bus.
        vehicle.AddComponent<AlwaysForward>();
        return vehicle;
    }

    static Transform Pickup(string name)
    {
        GameObject pickup = Prefab(name, new Vector3(2, 2, 2));
        // Disabled in the prefab, and Host's trigger pass calls only enabled scripts, so a pickup
        // collects nothing until its powerUpsScript is enabled.
        pickup.AddComponent<powerUpsScript>().enabled = false;
        // Returned as a Transform because the InstantiatePowerUps fields it fills hold Transforms.
        return pickup.transform;
    }

    static void Level()
    {
        GameObject[] tracks = { Track("road texture"), Track("road cracked texture"), Track("snow road texture"), Track("road texture") };
        GameObject[] traffic = { Vehicle("TrafficCar", new Vector3(2, 2, 4)), Vehicle("TrafficVan", new Vector3(2, 2.5f, 5)) };

        GameObject bus = Make("Bus");
        bus.transform.position = new Vector3(0, 0, 10);
        // Host's trigger pass tests only objects with a Rigidbody against the others, so the bus
        // is the only body here. Each new touch sends OnTriggerEnter both to the bus's scripts
        // (gamemanager) and to the other object's scripts (powerUpsScript).
        bus.AddComponent<Rigidbody>();
        // Example: with the bus at z 10, a 2 by 2 by 4 traffic car at the same x and y and at z 13
        // overlaps it, since 3 times 2 is 6, which is under 4 plus 4. At z 14 the product is 8,
        // not under 8, so there is no hit.
        bus.AddComponent<Collider>().size = new Vector3(2, 2, 4);
        PlayerControll player = bus.AddComponent<PlayerControll>();
        player.lookat = Make("LookAt").transform;
        player.followcamera = Make("FollowCamera").transform;
        player.followcamera.position = new Vector3(0, 4, 5);
        bus.AddComponent<gamemanager>();
        // powerUpsScript counts a touch only from an object carrying powerUpsTrigger.
        bus.AddComponent<powerUpsTrigger>();
        bus.AddComponent<SwipeControls>();
        bus.AddComponent<InstnatiatePath>().tracks = tracks;

        InstantiatePowerUps powerUps = bus.AddComponent<InstantiatePowerUps>();
        powerUps.coinsDutation = 5;
        powerUps.bonusTimeDuration = 10;
        powerUps.turboDutation = 15;
        powerUps.magnetDutation = 20;
        powerUps.shieldDutation = 25;
        powerUps.truckDuration = 30;
        powerUps.magnet = Pickup("Magnet");
        powerUps.turbo = Pickup("Turbo");
        powerUps.shield = Pickup("Shield");
        powerUps.coins = new[] { Pickup("Coin"), Pickup("Coins") };
        powerUps.bonusTime = Pickup("BonusTime");
        powerUps.truckPower = new[] { Vehicle("Truck", new Vector3(2.5f, 3, 8)).transform };

        // Each lane spawns at its own interval, so the lanes rarely close together.
        for (int lane = 0; lane < 4; lane++)
        {
            SingleLineTraffic line = bus.AddComponent<SingleLineTraffic>();
            line.CurrentLine = (SingleLineTraffic.Line)lane;
            line.trafficcarobj = traffic;
            line.speed = 40;
            // Gives durations of 300, 350, 400 and 450 for lanes 0 to 3.
            line.duration = 300 + 50 * lane;
            line.distance = 300;
        }
        // AudioScript's OnEnable and OnDisable use the bus's first AudioSource, and this is its
        // only one.
        bus.AddComponent<AudioSource>();
        AudioScript engine = bus.AddComponent<AudioScript>();

        // Road already in the scene leads the bus to the pool's first piece at 715.5.
        for (int piece = 0; piece < 3; piece++)
        {
            // Copies made while building are not woken until Load finishes, and renaming them
            // drops the (Clone) suffix. The three pieces sit at z 0, 238.5 and 477 and take the
            // first three materials of the pool.
            Object.Instantiate(tracks[piece], new Vector3(0, 0, 238.5f * piece), Quaternion.identity).name = "Track";
        }

        GUIManagerScript gui = Make<GUIManagerScript>("GUI");
        gui.CoinText = Make<Text>("CoinText", gui.gameObject);
        gui.BusHorn = Make<AudioSource>("BusHorn", gui.gameObject);
        gui.AS = engine;
        // These textures are made in place, not loaded through Resources.
        gui.backGround = new Texture { name = "backGround" };
        gui.pauseBackground = new Texture { name = "pauseBackground" };
        gui.totalCoins = new Texture { name = "totalCoins" };
    }
}
