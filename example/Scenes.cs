// One builder per scene: plain lists of the objects that the scripts look up and link, as the scenes
// in the Unity editor would hold them (shared/SCENES.md). Art is a blank placeholder with a name.
using UnityEngine;
using UnityEngine.UI;
using VacuumShaders.CurvedWorld;

public static class Scenes
{
    /// <summary>
    /// Build indexes follow this order: Loading 0, Level_01 to Level_04 1 to 4, Shop 5, Effects 6.
    /// Engine.Load copies the index into Application.loadedLevel, so scripts can tell the levels
    /// apart by it.
    /// </summary>
    public static void Register()
    {
        Engine.AddScene("Loading", 0, Loading);
        // All four levels share one builder, so they hold the same objects and differ only by name
        // and index.
        for (int i = 1; i <= 4; i++) Engine.AddScene("Level_0" + i, i, Level);
        Engine.AddScene("Shop", 5, Shop);
        Engine.AddScene("Effects", 6, Effects);
    }

    /// <summary>
    /// The parent is set before the local position, so x, y and z are offsets from the parent, or
    /// world coordinates when there is none.
    /// </summary>
    static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
    {
        var go = new GameObject(name) { tag = tag };
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    /// <summary>
    /// An asset object with nothing set but its name.
    /// </summary>
    static T Art<T>(string name) where T : Object, new() { return new T { name = name }; }

    /// <summary>
    /// Sets only the size and the trigger flag; the checkpoints, detectors and doors below use
    /// trigger boxes, while cars, players and ground use solid ones.
    /// </summary>
    static BoxCollider Box(GameObject go, float x, float y, float z, bool trigger = false)
    {
        var box = go.AddComponent<BoxCollider>();
        box.size = new Vector3(x, y, z);
        box.isTrigger = trigger;
        return box;
    }

    /// <summary>
    /// Returns the same object so it can wrap a Make call inline.
    /// </summary>
    static GameObject Inactive(GameObject go) { go.SetActive(false); return go; }

    /// <summary>
    /// Names run from item_c_01 to item_c_10: the "00" format pads 1 to "01" and leaves 10 as "10".
    /// Each call makes a new set, so every car body gets its own textures.
    /// </summary>
    static Texture[] Skins()
    {
        var skins = new Texture[10];
        for (int i = 0; i < 10; i++) skins[i] = Art<Texture>("item_c_" + (i + 1).ToString("00"));
        return skins;
    }

    // Car n's body with two materials, Paint_0n and Skin_0n; the skin goes on the second.
    static void Body(Transform car, int n)
    {
        var body = Make("Body", car);
        body.AddComponent<Renderer>().materials = new[] { Art<Material>("Paint_0" + n), Art<Material>("Skin_0" + n) };
        // The fields item_c_01 to item_c_10 take the skins in the same order, s[0] to s[9].
        var update = body.AddComponent<item_c_update>();
        var s = Skins();
        update.item_c_01 = s[0]; update.item_c_02 = s[1]; update.item_c_03 = s[2]; update.item_c_04 = s[3]; update.item_c_05 = s[4];
        update.item_c_06 = s[5]; update.item_c_07 = s[6]; update.item_c_08 = s[7]; update.item_c_09 = s[8]; update.item_c_10 = s[9];
    }

    /// <summary>
    /// The callback runs for cars 1 to 4 in that order, so Car_01 is built first; the level and the
    /// shop both fill av's four player slots this way.
    /// </summary>
    static void Cars(GameObject holder, System.Func<int, GameObject> car)
    {
        var av = holder.AddComponent<av>();
        av.player_01 = car(1); av.player_02 = car(2); av.player_03 = car(3); av.player_04 = car(4);
    }

    /// <summary>
    /// The Text sits on the same object as Money; a null parent puts the counter at the scene root,
    /// as in the shop.
    /// </summary>
    static void Money(Transform parent)
    {
        var money = Make("Money", parent);
        money.AddComponent<Text>();
        money.AddComponent<Money>();
    }

    /// <summary>
    /// The offer is made and then taken out of the scene with its children, so the level and the
    /// shop hold only a prefab.
    /// </summary>
    static GameObject FullVersion()
    {
        var offer = Make("Canvas_FullVersion");
        offer.AddComponent<Canvas_FullVersion>();
        return Engine.Prefab(offer);
    }

    /// <summary>
    /// The button is a child of an object named Video, which is itself under the parent, so a score
    /// table gets Video/AdButton.
    /// </summary>
    static void AdButton(Transform parent)
    {
        Make("AdButton", Make("Video", parent).transform).AddComponent<AdButton>();
    }

    /// <summary>
    /// Ads_Service and GPGS_Service call DontDestroyOnLoad in their Awake, so Engine.Load keeps
    /// those two when another scene replaces this one.
    /// </summary>
    static void Loading()
    {
        Make("Controller").AddComponent<Controller>();
        var audio = Make("Audio_Controller");
        audio.AddComponent<AudioSource>();
        var sounds = audio.AddComponent<Audio_Controller>();
        sounds.click = Art<AudioClip>("click"); sounds.paint = Art<AudioClip>("paint"); sounds.tune = Art<AudioClip>("tune");
        sounds.money = Art<AudioClip>("money"); sounds.cant = Art<AudioClip>("cant");
        Make("Ads").AddComponent<Ads_Service>();
        Make("GPGS").AddComponent<GPGS_Service>();
        Make("ChartBoost").AddComponent<ChartBoost_Load>();
        Make("Tester").AddComponent<Tester>();
    }

    /// <summary>
    /// With win true this builds ScoreTable_Next and sets the win flag on the table and on its
    /// bonus line; false builds ScoreTable_Restart. The table and its five children (bonus, level,
    /// money, position and the Video button) leave the scene together as one prefab.
    /// </summary>
    static GameObject ScoreTable(bool win)
    {
        var table = Make(win ? "ScoreTable_Next" : "ScoreTable_Restart");
        table.AddComponent<ScoreTable>().win = win;
        var bonus = Make("Level_Bonus", table.transform);
        bonus.AddComponent<Text>();
        bonus.AddComponent<Level_Bonus>().win = win;
        var level = Make("Level_Text", table.transform);
        level.AddComponent<Text>();
        level.AddComponent<Level>();
        Money(table.transform);
        var position = Make("Position_Text", table.transform);
        position.AddComponent<Text>();
        position.AddComponent<Position>();
        AdButton(table.transform);
        return Engine.Prefab(table);
    }

    /// <summary>
    /// The Text shows the object's own name, so Number("GO") reads "GO"; the object is returned as
    /// a prefab.
    /// </summary>
    static GameObject Number(string name)
    {
        var go = Make(name);
        go.AddComponent<Text>().text = name;
        return Engine.Prefab(go);
    }

    static void Level()
    {
        // Made first and later handed to the start checkpoint.
        var fullVersion = FullVersion();
        var countdown = Make("CountDown");
        countdown.AddComponent<AudioSource>();
        var count = countdown.AddComponent<CountDown>();
        count.three = Number("3"); count.two = Number("2"); count.one = Number("1"); count.go = Number("GO");
        // CountDown leaves the scene here with its AudioSource; the main menu and the start
        // checkpoint are linked to this prefab, not to a live object.
        Engine.Prefab(countdown);

        var menu = Make("Canvas_MainMenu").AddComponent<Canvas_MainMenu>();
        var levelNumber = Make("Level_Number", Make("Level").transform);
        levelNumber.AddComponent<Text>();
        levelNumber.AddComponent<Level_Controller>();

        var intro = Make("Intro");
        var cameras = intro.AddComponent<Intro_Controller>();
        cameras.camera_01 = Make("Camera_01", intro.transform); cameras.camera_02 = Make("Camera_02", intro.transform);
        cameras.camera_03 = Make("Camera_03", intro.transform); cameras.camera_04 = Make("Camera_04", intro.transform);
        // Each intro camera gets its own Camera component after the four links are set.
        foreach (var c in new[] { cameras.camera_01, cameras.camera_02, cameras.camera_03, cameras.camera_04 }) c.AddComponent<Camera>();

        var music = Make("Music");
        music.AddComponent<AudioSource>();
        var tracks = music.AddComponent<Sound_Controller>();
        tracks.audio_01 = Art<AudioClip>("audio_01"); tracks.audio_02 = Art<AudioClip>("audio_02");
        tracks.audio_03 = Art<AudioClip>("audio_03"); tracks.audio_04 = Art<AudioClip>("audio_04");

        var scenery = Make("Scenery");
        scenery.AddComponent<Script>();
        Make("Flag", scenery.transform).AddComponent<Animation>();

        // Player_Human stands at the world origin, tagged Player, with a 1 × 2 × 1 box.
        Box(Make("Player_Human", null, 0, 0, 0, "Player"), 1, 2, 1);

        Cars(Make("Cars"), i =>
        {
            // All four cars are placed at (4, 0, 5). Each has a child named Player, also tagged
            // Player, that carries the physics, sound, body and detector.
            var car = Make("Car_0" + i, null, 4, 0, 5);
            car.AddComponent<Player_Car>();
            car.AddComponent<Car_Controller>();
            var player = Make("Player", car.transform, 0, 0, 0, "Player");
            Box(player, 2, 1.5f, 4);
            player.AddComponent<Rigidbody>();
            player.AddComponent<CharacterController>();
            var engineSound = Make("Engine_Sound", player.transform);
            engineSound.AddComponent<AudioSource>();
            engineSound.AddComponent<Player_Sound>();
            Body(player.transform, i);
            var detector = Make("Detector", player.transform);
            // The detector's trigger, 4 × 2 × 5, is larger than the 2 × 1.5 × 4 box of the Player
            // it sits on, so it reaches past the car on every side.
            Box(detector, 4, 2, 5, true);
            detector.AddComponent<Detector>();
            // Offsets are from the car: 2 units up and 1 back.
            Make("camera_point", car.transform, 0, 2, -1).AddComponent<camera_point>();
            // The door trigger sits 2 units to the car's left, at local x -2.
            var door = Make("Door", car.transform, -2, 0, 0);
            Box(door, 2, 2, 3, true);
            door.AddComponent<Door>();
            return car;
        });

        // The car camera and canvas start hidden; Cameras_Canvas_Manager shows them while driving.
        var cameraCar = Inactive(Make("Camera_Car"));
        cameraCar.AddComponent<Camera>();
        cameraCar.AddComponent<SmoothFollow>();
        var canvasHuman = Make("Canvas_Human");
        var enter = Make("Button_Enter_Car", canvasHuman.transform);
        enter.AddComponent<Image>();
        enter.AddComponent<Door_Enabler>();
        var canvasCar = Inactive(Make("Canvas_Car"));
        var buttons = Make("Buttons", canvasCar.transform);
        // The turbo sound and the Turbo_Fill bar belong to Buttons on the car canvas.
        buttons.AddComponent<AudioSource>().clip = Art<AudioClip>("turbo");
        buttons.AddComponent<Buttons>().fill = Make("Turbo_Fill", buttons.transform);
        var exit = Make("Button_Exit_Car", canvasCar.transform);
        exit.AddComponent<Image>();
        exit.AddComponent<Door_Enabler>();
        var pause = Make("Canvas_Pause");
        pause.AddComponent<Canvas_Pause>();
        // The pause canvas is a prefab held by Pause_GamePlay; only the Pause object sits in the
        // car canvas.
        Make("Pause", canvasCar.transform).AddComponent<Pause_GamePlay>().pause = Engine.Prefab(pause);
        var position = Make("Position", canvasCar.transform);
        position.AddComponent<Image>();
        var positions = position.AddComponent<Position_Controller>();
        // Only two sprites, for first and second place.
        positions.position_01 = Art<Sprite>("1st"); positions.position_02 = Art<Sprite>("2nd");
        Money(canvasCar.transform);
        var manager = Make("Cameras").AddComponent<Cameras_Canvas_Manager>();
        // Camera_Human is the only camera in this scene with the MainCamera tag, and it starts
        // active while Camera_Car is hidden.
        manager.camera_human = Make("Camera_Human", null, 0, 0, 0, "MainCamera");
        manager.camera_human.AddComponent<Camera>();
        manager.canvas_human = canvasHuman; manager.camera_car = cameraCar; manager.canvas_car = canvasCar;
        // The menu is linked to the countdown prefab, the position display and the walking canvas.
        menu.countdown = countdown; menu.position = position; menu.canvas_human = canvasHuman;

        var world = Make("World");
        world.AddComponent<CurvedWorld_Controller>();
        world.AddComponent<CurvedWorld>();

        // The start line lies at z 60, 55 units ahead of the cars at z 5, with an 8 × 4 × 4
        // trigger.
        var start = Make("CheckPoint_Start", null, 4, 0, 60);
        Box(start, 8, 4, 4, true);
        var startLine = start.AddComponent<CheckPoint_Start>();
        startLine.checkpoint_mesh = Make("Mesh", start.transform);
        startLine.countdown = countdown; startLine.canvas_fullversion = fullVersion;

        var arrow = Make("Arrow");
        arrow.AddComponent<Arrow>().arrow_obj = Make("Arrow_Mesh", arrow.transform);
        var track = Make("Track");
        track.AddComponent<Track_Manager>().track = Make("Race_Track", track.transform);

        // The challenger waits level with the start line at z 60 and x 0, tagged challenger; the
        // lane trigger lies 60 units further on, at z 120.
        var challenger = Make("Challenger", null, 0, 0, 60, "challenger");
        Box(challenger, 2, 1.5f, 4);
        challenger.AddComponent<Challengers>();
        challenger.AddComponent<Car_Controller>();
        Make("Wheel", challenger.transform).AddComponent<Challenger_Wheels>();
        var laneTrigger = Make("Lane_Trigger", null, 0, 0, 120);
        Box(laneTrigger, 8, 4, 2, true);
        laneTrigger.AddComponent<Vehicle_Set_Trigger>().lane = 3;

        // The winning table is made first because the finish line and both detectors below share
        // this one prefab.
        var next = ScoreTable(true);
        // The finish is at z 400, 340 units past the start, and its trigger is twice as wide as
        // the start's, 16 against 8.
        var finish = Make("CheckPoint_Finish", null, 4, 0, 400);
        Box(finish, 16, 4, 4, true);
        var finishLine = finish.AddComponent<CheckPoint_Finish>();
        finishLine.checkpoint_mesh = Make("Mesh", finish.transform);
        finishLine.scoretable_next = next; finishLine.scoretable_restart = ScoreTable(false);

        // Detector_Back at z 200 starts active and Detector_Front at z 240 starts hidden.
        var back = Make("Detector_Back", null, 40, 0, 200);
        var front = Inactive(Make("Detector_Front", null, 40, 0, 240));
        foreach (var d in new[] { back, front })
        {
            Box(d, 8, 4, 2, true);
            var detectors = d.AddComponent<Detectors>();
            // The flags come from identity: the back detector gets back true and front false, the
            // front detector the reverse. Both point to the front detector and to the winning
            // table.
            detectors.back = d == back; detectors.front = d == front;
            detectors.detector_front = front; detectors.scoretable = next;
        }

        // One traffic car is built as a template: its collider child is tagged Vehicle, it carries
        // a surpass distance of 30, and after Engine.Prefab it exists only as a prefab.
        var traffic = Make("Traffic_Car");
        traffic.AddComponent<Car_Controller>();
        traffic.AddComponent<Destroy_After_Surpass>().distance = 30;
        traffic.AddComponent<Destroy_After_Distance>();
        var collider = Make("Collider", traffic.transform, 0, 0, 0, "Vehicle");
        Box(collider, 2, 1.5f, 4);
        collider.AddComponent<Vehicles_Collider>();
        Make("Wheel", traffic.transform).AddComponent<Vehicles_Wheels>();
        Engine.Prefab(traffic);
        // @object escapes the C# keyword; the traffic group at z 150 and the single spawner at
        // (-4, 0, 180) both get an array holding the same prefab.
        Make("Traffic", null, 0, 0, 150).AddComponent<Vehicles>().@object = new[] { traffic };
        Make("Traffic_Spawner", null, -4, 0, 180).AddComponent<Vehicle_Creator_Single>().@object = new[] { traffic };

        // The side blocks stand 24 units apart, at x -10 and x 14; the blocker sits 40 units
        // behind the origin, in line with the cars at x 4.
        Make("Side_Left", null, -10, 0, 0).AddComponent<SideBlock>();
        Make("Side_Right", null, 14, 0, 0).AddComponent<SideBlock>();
        Make("Blocker", null, 4, 0, -40).AddComponent<Player_Blocker>();
    }

    static void Shop()
    {
        // The shop holds its own full-version prefab, built by the same helper as the level's.
        var shop = Make("Shop").AddComponent<Shop>();
        shop.canvas_fullversion = FullVersion();
        Make("Price").AddComponent<Text>();
        // These four objects get no components; only their names are made.
        foreach (var name in new[] { "button_right", "button_left", "Canvas_item_b", "Canvas_item_c" }) Make(name);
        shop.button_buy = Make("Button_Buy");
        shop.button_next = Make("Button_Next");
        // The shop cars sit at the scene root with no offset and no physics; each has the same
        // Body as level car n.
        Cars(Make("Player_Object_Update"), i =>
        {
            var car = Make("Shop_Car_0" + i);
            Body(car.transform, i);
            return car;
        });
        var bars = Make("Statistic");
        var statistic = bars.AddComponent<Statistic>();
        statistic.speed = Make("Speed_Bar", bars.transform);
        statistic.power = Make("Power_Bar", bars.transform);
        // Money and the ad button go to the scene root here, not under a table.
        Money(null);
        AdButton(null);
        Make("ChartBoost").AddComponent<ChartBoost_Show>();
    }

    static void Effects()
    {
        // The camera sits 20 units above the origin; the 90° turn about x points it straight down
        // at the ground.
        var camera = Make("Main_Camera", null, 0, 20, 0, "MainCamera");
        camera.transform.rotation = Quaternion.Euler(90, 0, 0);
        camera.AddComponent<Camera>();
        // The ground is 1 unit thick with its centre at y -0.5, so its top face lies at y 0.
        Box(Make("Ground", null, 0, -0.5f, 0), 100, 1, 100);
        var placer = Make("Placer").AddComponent<Raycast>();
        // Raycast is linked to the Marker object and to the GUIText on Selected, both live scene
        // objects.
        placer.moveThis = Make("Marker");
        placer.writeThis = Make("Selected").AddComponent<GUIText>();

        var smoke = Make("Smoke");
        smoke.AddComponent<moveThis>();
        smoke.AddComponent<destroyThisTimed>();
        var spark = Make("Spark");
        var move = spark.AddComponent<moveThisAdvanced>();
        move.forceY = 5; move.forceYRnd = 2; move.dampening = 0.9f;
        spark.AddComponent<destroyThisTimed>();
        var ring = Make("Ring");
        var scale = ring.AddComponent<scaleThisTimed>();
        scale.scale = 3; scale.delayBeforeBegin = 0.2f; scale.scaleUpTime = 0.5f; scale.remainScaled = 1; scale.scaleDownTime = 0.5f;
        ring.AddComponent<rotateThis>();
        ring.AddComponent<destroyThisTimed>();
        var burst = Make("Burst");
        burst.AddComponent<ParticleEmitter>();
        burst.AddComponent<ParticleScale>().particleScale = 2;
        burst.AddComponent<ObjectSpin>().DegreesY = 90;
        burst.AddComponent<Emitter>();
        // The flash is built hidden as a child of the burst; activateWithDelay holds it with a
        // delay of 0.5.
        var flash = Inactive(Make("Flash", burst.transform));
        flash.AddComponent<Effect>();
        var activate = burst.AddComponent<activateWithDelay>();
        activate.activateThis = flash; activate.delay = 0.5f;
        // Each Prefab call removes the object and its children from the scene, so the smoke,
        // spark, ring and burst, with the flash, remain only as these four prefabs, in that order.
        placer.createThis = new[] { Engine.Prefab(smoke), Engine.Prefab(spark), Engine.Prefab(ring), Engine.Prefab(burst) };
    }
}
