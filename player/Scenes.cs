// The game's scenes, built in code as the Unity editor would have laid them out (no scene files, no art):
// each creates the objects that the scripts look up, attaches the scripts and sets their inspector values.
// A public object or UI field left empty is filled from the scene object of the same name, as in the inspector.
using System;
using System.Linq;
using System.Reflection;
using StandIn;
using TurnTheGameOn;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds every scene in code: the scripts are attached with their inspector values set, and the
/// empty object and UI fields are then filled by name, the way the editor's scene files would do
/// it.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Each call pairs a scene name with the method that builds it. Splash gets only the
    /// _GameManager object with its four scripts, and World1 to World4 share one builder that
    /// differs only in the best-time script and the world number.
    /// </summary>
    public static void Register()
    {
        Add("Splash", () => O("_GameManager").With<SplashScreen>().With<Fading>().With<LoadLevelAsync>().With<MusicInitialVolume>());
        Add("MainMenu", MainMenu);
        Add("Garage", GarageScene);
        Add("WorldSelect", WorldSelect);
        Add("World1", () => LevelSelectScene<BestTimeWorld1>(1));
        Add("World2", () => LevelSelectScene<BestTimeWorld2>(2));
        Add("World3", () => LevelSelectScene<BestTimeWorld3>(3));
        Add("World4", () => LevelSelectScene<BestTimeWorld4>(4));
        Add("LevelFreeRide", FreeRide);
        Add("Level1_Main", Parking);
        Add("Level2_Main", TrailerLevel);
        Add("Level3_Main", Objectives);
        Add("Level4_Main", Chase);
        Add("LevelFinished", Finished);
    }

    /// <summary>
    /// Wire must run after build, because it looks up objects by name and can only find those the
    /// builder has already created.
    /// </summary>
    static void Add(string name, Action build) => Engine.AddScene(name, () => { build(); Wire(); });

    /// <summary>
    /// Fills every public instance field typed GameObject or a Component subtype that is still
    /// null. The field gets the first scene object whose name equals the field name, or that
    /// object's component of the field's type. For example, a public AudioSource field named Music
    /// would receive the AudioSource on the Music object.
    /// </summary>
    static void Wire()
    {
        // Iterates a snapshot of the scene's objects and checks each component's public fields in
        // turn.
        foreach (GameObject o in Engine.Objects.ToArray())
            foreach (Component c in o.GetComponents<Component>())
                foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    // Fields already set, such as those assigned in With lambdas, are left alone,
                    // as are fields of any other type. The test is a plain reference check, not
                    // Unity's bool conversion.
                    if (f.GetValue(c) != null || (f.FieldType != typeof(GameObject) && !typeof(Component).IsAssignableFrom(f.FieldType))) continue;
                    // Names match exactly and case-sensitively, and the first match wins. The
                    // duplicated names Sensor, CarSensor and xpCurrentLevelText therefore resolve
                    // to the earliest one, while xpTotalText and XPTotalText stay distinct.
                    GameObject named = Engine.Objects.FirstOrDefault(x => x.name == f.Name);
                    // If the named object lacks a component of the field's type, GetComponent
                    // gives null and the field stays empty.
                    if (named != null) f.SetValue(c, f.FieldType == typeof(GameObject) ? named : named.GetComponent(f.FieldType));
                }
    }

    /// <summary>
    /// Parents the object before setting localPosition, so x, y and z are offsets from the parent
    /// rather than world coordinates.
    /// </summary>
    static GameObject O(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
    {
        GameObject o = new GameObject(name) { tag = tag };
        if (parent != null) o.transform.parent = parent.transform;
        o.transform.localPosition = new Vector3(x, y, z);
        return o;
    }

    /// <summary>
    /// Adds the component, then runs the optional setter on it, and returns the object rather than
    /// the component so that calls can be chained.
    /// </summary>
    static GameObject With<T>(this GameObject o, Action<T> set = null) where T : Component, new()
    {
        T c = o.AddComponent<T>();
        set?.Invoke(c);
        return o;
    }

    /// <summary>
    /// Each name becomes a Text label; with a null parent the labels are top-level objects.
    /// </summary>
    static void Labels(GameObject parent, params string[] names)
    {
        foreach (string name in names) O(name, parent).With<Text>();
    }

    /// <summary>An object with a box collider, standing on the ground.</summary>
    static GameObject Box(string name, float x, float z, float width, float length, string tag = "Untagged", bool trigger = false) =>
        O(name, null, x, 0.5f, z, tag).With<Collider>(c => { c.size = new Vector3(width, 2, length); c.isTrigger = trigger; });

    static void MainMenu()
    {
        O("_GameManager").With<GoogleMobileAdsDemoScript>().With<adMobShowBanner>().With<MusicPlay>().With<MusicVolumeSlider>()
            .With<LevelLoader>().With<PlayerPrefsReset>().With<QuitGameScreen>().With<changePlayerName>();
        O("Music").With<AudioSource>();
        GameObject panel = O("panelScreen").With<MainUtility>().With<ShareButtons>().With<SocialNetworkConnect>().With<GooglePlayOtherApps>();
        Labels(panel, "playerName");
        O("quitScreen");
        // The settingsScreen and changeNameScreen parents are created inline, and the slider and
        // input field become their children.
        O("VolumeControlSlider", O("settingsScreen")).With<Slider>();
        O("playerNameInput", O("changeNameScreen")).With<InputField>();
    }

    static void GarageScene()
    {
        // Only cars 3 to 8 get XP thresholds here, rising from 1000 to 10000.
        O("GameManager").With<GarageCarSelect>().With<GarageUnlockCarByXP>(x =>
            {
                x.xpNeededForCar3 = 1000; x.xpNeededForCar4 = 2000; x.xpNeededForCar5 = 3500;
                x.xpNeededForCar6 = 5000; x.xpNeededForCar7 = 7500; x.xpNeededForCar8 = 10000;
            })
            .With<GoogleMobileAdsDemoScript>().With<adMobShowInterstitial>().With<GarageDisplayXPTotal>().With<AddFreeXP>()
            .With<GaragePlayerRankLevelUpBasedOnKm>().With<UnlockedCarSaver>().With<internetCheck>().With<ShareToUnlockCars>()
            .With<LevelLoader>().With<BackButton2MainMenu>().With<MusicPlay>();
        O("Music").With<AudioSource>();
        GameObject turntable = O("Turntable").With<GarageRotateTurntable>();
        // Runs i from 0 to 8, giving nine turntable cars and nine panels. Car 0's panel has no
        // Locked or Unlocked children, and only car 1's locked panel also shows a pick-ups count.
        for (int i = 0; i <= 8; i++)
        {
            O("car" + i, turntable);
            GameObject panel = O("uiCar" + i);
            if (i == 0) continue;
            GameObject locked = O("uiCar" + i + "Locked", panel);
            O("uiCar" + i + "Unlocked", panel);
            Labels(locked, "kmRemainingCar" + i + "Text");
            if (i == 1) Labels(locked, "pickUpsTextCar1");
        }
        O("arrowNextCar");
        O("arrowPreviousCar");
        Labels(null, "kmTravelledText", "xpTotalText", "playerLevelText", "playerRankText", "kmCurrentRequiredText");
        O("kmProgressBar").With<Slider>();
        O("WatchAVideoButton").With<Button>();
        O("NoInternetText2");
    }

    static void WorldSelect()
    {
        O("GameManager").With<CompletedGameModes>().With<LevelLoader>().With<BackButton2Garage>().With<ResetSoundTime>();
        // Each of the four modes gets its own Button, LevelLoader and a LevelSelect for world n.
        // Only modes 2 to 4 get a lock object with its label.
        for (int n = 1; n <= 4; n++)
        {
            // With(World(n)) infers LevelSelect as the component type from the Action<LevelSelect>
            // that World returns.
            O("Mode" + n).With<Button>().With<LevelLoader>().With(World(n));
            O("CompletedText" + n);
            if (n > 1) Labels(O("LockMode" + n), "LockTextUI" + n);
        }
        O("FreeRide").With<Button>().With<LevelLoader>();
    }

    /// <summary>The inspector values of a world's LevelSelect: every world has three levels.</summary>
    static Action<LevelSelect> World(int world) => s => { s.worldNumber = world; s.numLevels = 3; };

    static void LevelSelectScene<T>(int world) where T : Component, new()
    {
        // The three BestTimeText labels match the numLevels of 3 that World sets.
        O("GameManager").With(World(world)).With<T>().With<BackButton2WorldSelect>();
        Labels(null, "BestTimeText1", "BestTimeText2", "BestTimeText3");
    }

    /// <summary>What every level has: the managers, the HUD and its screens, three obstacles, and the nine police cars.</summary>
    static GameObject Level(string levelName, float timeLeft, int xp, Action<GameObject> car = null)
    {
        O("GameManager").With<CharacterSpawner>().With<UnlockCarMessages>().With<PauseController>().With<Controls>()
            .With<XPManager>().With<XPHudDisplay>().With<LevelLoader>();
        // Level returns this object so that a level can add more scripts to it, as Objectives does
        // with ObjectiveManager. timerDelay is fixed at 3 for every level.
        GameObject game = O("game", tag: "game").With<GameplayController>(g => { g.timeLeft = timeLeft; g.timerDelay = 3; }).With<GoogleMobileAdsDemoScript>()
            .With<XPToWinThisLevel>(x => x.xpToWinThisLevel = xp).With<LevelNameAndNumber>(l => l.levelName = levelName);
        GameObject gui = O("GUI");
        O("Timer", gui).With<Text>().With<AudioSource>();
        Labels(gui, "LevelNumberText", "XPTotalGUI", "xpTotalGUIText", "xpTotalText", "xpCurrentLevelText");
        // Creates three lives, each as an on/off pair of objects.
        for (int i = 1; i <= 3; i++) { O("LiveOn" + i, gui); O("LiveOff" + i, gui); }
        O("PoliceHPBar", gui);
        O("SirenButton", gui).With<AudioSource>().With<SirenToggle>();
        O("RepairButton", gui).With<CarRepairButton>();
        O("ResetButton", gui).With<CarResetButton>();
        GameObject rcc = O("RCCui");
        foreach (string name in new[] { "Gas", "Brake", "ControlSelected0", "ControlSelected1", "ControlSelected2" }) O(name, rcc);
        O("Pause");
        GameObject win = O("Win");
        Labels(win, "LevelCompletedTimeText", "XPWonText", "XPTotalText", "xpCurrentLevelText2");
        O("NewBestTimeText", win);
        Labels(O("Fail"), "tooManyMistakes");
        O("Collision");
        GameObject unlocked = O("uiNewCarUnlocked");
        for (int i = 1; i <= 8; i++) O("iconMediumCar" + i, unlocked);
        O("ArrowGameObject", tag: "arrow");
        O("RCCMainCamera", null, 0, 5, -10).With<Camera>();
        // The single ball rigidbody, parked at z = -100, is shared by every police car's Throw.
        Rigidbody ball = O("BallPrefab", null, 0, 0, -100).With<Rigidbody>().GetComponent<Rigidbody>();
        // Places the obstacles at x = -10 and z = 20, 40 and 60, each 2 wide, 1 long and tagged
        // obstacles.
        for (int i = 1; i <= 3; i++) Box("Obstacle" + i, -10, 20 * i, 2, 1, "obstacles");
        // All nine police cars start at the same point, and the optional car callback is applied
        // to each one in turn.
        foreach (string name in new[] { "PoliceCar1000", "PoliceCar101", "PoliceCar102", "PoliceCar103", "PoliceCar104", "PoliceCar105", "PoliceCar106", "PoliceCar107", "PoliceCar108" })
        {
            GameObject policeCar = PoliceCar(name, ball);
            car?.Invoke(policeCar);
        }
        return game;
    }

    /// <summary>A police car at the start, with its parking sensors, a wheel, the light bar and the trailer hook.</summary>
    static GameObject PoliceCar(string name, Rigidbody ball)
    {
        // Gives the car a body 2 by 1.5 by 4.5 and tags it car.
        GameObject car = O(name, null, 0, 0.5f, 0, "car").With<Rigidbody>().With<Collider>(c => c.size = new Vector3(2, 1.5f, 4.5f))
            .With<RCCCarControllerV2>().With<Car>().With<Throw>(t => t.ball = ball);
        // Places four car sensors at the corners, at x ±1 and z ±2 from the car's centre.
        foreach (float x in new[] { -1f, 1f })
            foreach (float z in new[] { -2f, 2f }) O("CarSensor", car, x, 0, z, "carsensor");
        // Radius plus suspension is 0.6. The car sits at y = 0.5, so the ground ray from this
        // wheel, which reaches 0.6 down, hits y = 0.
        GameObject wheelCollider = O("WheelCollider", car, 1, 0, 1.5f).With<WheelCollider>(w => { w.radius = 0.4f; w.suspensionDistance = 0.2f; });
        O("Wheel", car, 1, 0, 1.5f).With<Wheel>(w => w.wCollider = wheelCollider.GetComponent<WheelCollider>());
        GameObject girofar = O("Girofar", car, 0, 1, 0, "girofar");
        // The red and blue lights are created inside the setter as children of the light bar.
        girofar.With<AnimatedLights>(a => { a.redLight = O("RedLight", girofar); a.blueLight = O("BlueLight", girofar); });
        // Turns the blue light off so that only red starts lit.
        girofar.GetComponent<AnimatedLights>().blueLight.SetActive(false);
        // The hook sits 3 behind the car's centre, at world z = -3 for a car at the start.
        O("Hook", car, 0, 0, -3, "hook");
        return car;
    }

    /// <summary>The 3-2-1-0 countdown that blocks the screen at the start of a level.</summary>
    static void CountDown()
    {
        O("CountDown").With<StartCountDown>();
        Labels(O("panelBlock"), "guiCountDown");
    }

    /// <summary>
    /// Wires each car's PlayerCarDamage to that car's own controller. Chase and FreeRide pass this
    /// as the car callback, so all nine cars get it.
    /// </summary>
    static Action<GameObject> Damage = car => car.With<PlayerCarDamage>(d => d.playerCarControllerV2Script = car.GetComponent<RCCCarControllerV2>());

    static void Parking()
    {
        Level("Parking", 120, 1000);
        Box("ParkingSpot", 0, 40, 4, 6, trigger: true).With<CarParkingSpot>();
        CountDown();
        O("Help").With<HelpScreen>();
        O("HelpScreen");
    }

    static void TrailerLevel()
    {
        Level("Trailer", 180, 1500);
        CountDown();
        // The trailer's centre at z = -6 with length 4 spans z = -8 to -4, just behind a car's
        // hook at z = -3.
        GameObject trailer = Box("Trailer", 0, -6, 2, 4, "trailer").With<Rigidbody>().With<Guide>(g => g.connectSpeed = 1).With<Trailer>().With<Cargo>();
        // Places four corner sensors plus a centre one, all named Sensor, so Wire would give a
        // Sensor field the first one created.
        foreach (float z in new[] { -1.5f, 1.5f })
            foreach (float x in new[] { -1f, 1f }) O("Sensor", trailer, x, 0, z, "sensor");
        O("Sensor", trailer, 0, 0, 0, "sensor");
        // The CarSpot box covers z = 37 to 43 and the TrailerSpot covers z = 34 to 40, so the two
        // overlap between 37 and 40.
        Box("CarSpot", 0, 40, 4, 6, trigger: true).With<Garage>(g => g.parkCar = true);
        Box("TrailerSpot", 0, 37, 4, 6, trigger: true).With<parkingspot>().With<Garage>(g => g.parkTrailer = true);
        Box("Cone", 6, 20, 1, 1, "cone");
    }

    static void Objectives()
    {
        // Sets three intermediate objectives, matching the spots at z = 20, 40 and 60; the final
        // spot is at z = 80.
        Level("Objectives", 180, 2000).With<ObjectiveManager>(m => m.obiectiveIntermediare = 3);
        CountDown();
        Box("ParkingSpot1", 0, 20, 4, 6, trigger: true).With<Objective1>();
        Box("ParkingSpot2", 0, 40, 4, 6, trigger: true).With<Objective2>();
        Box("ParkingSpot3", 0, 60, 4, 6, trigger: true).With<Objective3>();
        Box("ParkingSpotFinal", 0, 80, 4, 6, trigger: true).With<CarParkingSpot>();
    }

    static void Chase()
    {
        Level("Chase", 300, 3000, Damage);
        // Finds the GameManager that Level created and adds the chase scripts to it.
        GameObject.Find("GameManager").With<EnemyManager>().With<ArrowTarget>();
        Enemy(1, 0, 30, 0);
        // Enemy 2 moves at 8 m/s toward the barrier at z = 40. Its front (centre + 2.25) meets the
        // barrier's near face at 39.5 when its centre reaches z = 37.25, about 4.7 s after the
        // start at time scale 1.
        Enemy(2, 20, 0, 8);
        Box("Barrier", 20, 40, 4, 1, "obstacles");
    }

    /// <summary>An enemy car; the second one flees along x = 20 at its speed (m/s) into a barrier.</summary>
    static void Enemy(int n, float x, float z, float speed)
    {
        // Tags the enemies EnemyCar1 and EnemyCar2; their names contain a space, as in "EnemyCar
        // 1".
        GameObject enemy = Box("EnemyCar " + n, x, z, 2, 4.5f, "EnemyCar" + n).With<Rigidbody>(b => b.velocity = new Vector3(0, 0, speed))
            .With<RCCCarControllerV2>().With<RCCAICarController>();
        if (n == 1) enemy.With<Enemy1CarDamage>(); else enemy.With<Enemy2CarDamage>();
        O("Waypoint Controller", enemy).With<WaypointController>();
        // Only enemy 1 gets an Offender child, and that child carries the plain EnemyCar tag.
        if (n == 1) O("Offender", enemy, tag: "EnemyCar");
        O("HPBar" + n, enemy, 0, 2, 0).With<EnemyCarHealthLookAtCamera>();
        O("Smoke" + n, enemy).With<ParticleSystem>();
        O("FireMobile" + n, enemy).With<ParticleSystem>();
    }

    static void FreeRide()
    {
        // Each police car gets distance tracking, a pick-up unlock needing 5 pick-ups, and then
        // Damage. The five pick-ups created below match that count.
        Level("Free Ride", 600, 500, car => Damage(car.With<DistanceTravelled>().With<UnlockCarByPickUps>(p => p.pickUpsNeededForCar1 = 5)));
        // Car unlocks come every 0.2 km, from 0.2 km for car 1 up to 1.6 km for car 8.
        O("FreeRide").With<UnlockCarByKm>(k =>
            {
                k.kmNeededForCar1 = 0.2f; k.kmNeededForCar2 = 0.4f; k.kmNeededForCar3 = 0.6f; k.kmNeededForCar4 = 0.8f;
                k.kmNeededForCar5 = 1f; k.kmNeededForCar6 = 1.2f; k.kmNeededForCar7 = 1.4f; k.kmNeededForCar8 = 1.6f;
            })
            .With<PickUpsManager>().With<FreeRideUnlimitedLife>().With<CheckPointsRemaining>().With<tutorialMessages>();
        // The tutorial screen starts inactive, so GameObject.Find cannot see it until it is
        // activated.
        O("tutorialScreen").SetActive(false);
        Labels(null, "checkpointsGUIText", "pickUpCounterText", "kmTravelledText");
        GameObject collected = O("uiNewPickUpCollected");
        for (int i = 1; i <= 8; i++) O("iconSmallCar" + i, collected);
        // Reuses the main camera that Level created, so each pick-up faces that camera.
        Camera camera = GameObject.Find("RCCMainCamera").GetComponent<Camera>();
        // Places the pick-ups at x = 10 and z = 10, 20, 30, 40 and 50.
        for (int i = 0; i < 5; i++)
            Box("pickUpCar1_" + i + "image", 10, 10 + 10 * i, 1, 1, trigger: true).With<RotatePickUpImage>().With<PickUpsLookAtCamera>(p => p.myCamera = camera);
        GameObject checkpoints = O("Waypoint Controller").With<WaypointController>();
        // The checkpoint controller sits at the origin, so the checkpoints land at x = 20 and z =
        // 20, 40 and 60.
        for (int i = 1; i <= 3; i++) O("Checkpoint" + i, checkpoints, 20, 0.5f, 20 * i);
    }

    /// <summary>
    /// Repeats the level object names as bare objects without their scripts. Here ArrowGameObject
    /// keeps the Untagged tag rather than arrow.
    /// </summary>
    static void Finished()
    {
        O("GameManager").With<Congratulations>().With<BackButtonPause>().With<LevelLoader>();
        O("game", tag: "game");
        O("GUI");
        O("RCCui");
        O("ArrowGameObject");
        GameObject podium = O("Podium");
        O("RCCMainCamera", null, 0, 3, -8).With<Camera>().With<CameraRotationLevelFinished>(c => c.target = podium);
    }
}
