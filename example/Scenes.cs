// The game's scenes, built as Unity's scene files would build them: objects with their names,
// tags and components, the scripts' public fields bound to them, prefabs and blank placeholder
// sprites. Buttons are named Class.method after what they call, or after the scene they load.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        // The names are the keys Engine.Load and Application.LoadLevel look up, so "main_level 1"
        // must keep its space; each builder runs after Engine.Load has cleared the previous
        // scene's objects.
        Engine.Register("loading_null", () => Add<loading_null>("loading_null"));
        Engine.Register("loading", () => Add<loading>("loading"));
        Engine.Register("loading_menu", () => Add<loading_menu>("loading_menu"));
        Engine.Register("languages", Languages);
        Engine.Register("training", Training);
        Engine.Register("main_menu", MainMenu);
        Engine.Register("main_level 1", Level);
    }

    static void Languages()
    {
        SetLanguage script = Add<SetLanguage>("SetLanguage");
        // The lambdas capture the SetLanguage instance, so each click calls it with "training" as
        // the scene to go to next.
        Button("SetLanguage.loadRUS", null, null, () => script.loadRUS("training"));
        Button("SetLanguage.loadENG", null, null, () => script.loadENG("training"));
    }

    static void Training()
    {
        trainingScript script = Add<trainingScript>("trainingScript");
        Labels(null, "dialog_mor1", "dialog_mor2", "dialog_mor3", "dialog_pirate1");
        Button("loading_menu", null, null, Load("loading_menu"));
        // Wire runs last because it looks fields up among the objects already in Engine.Objects;
        // the labels and button above must exist first.
        Wire(script);
    }

    static void MainMenu()
    {
        MainMenuScripts menu = Add<MainMenuScripts>("MainMenuScripts");
        Store store = Add<Store>("Store");
        SellItems sell = Add<SellItems>("SellItems");
        soundOffComponent sound = Add<soundOffComponent>("soundOffComponent");
        Add<UFOMotion>("MenuUFO").transform.position = new Vector3(0, 2.3f, 0);

        // The same button names appear again under Settings; Program.Press and Wire take the
        // oldest match, so these top-level ones win whenever both are active.
        Transform languages = Obj("Languages", null).transform;
        Button("MainMenuScripts.loadRUS", languages, null, menu.loadRUS);
        Button("MainMenuScripts.loadENG", languages, null, menu.loadENG);

        Transform all = Obj("AllGui", null).transform;
        Labels(all, "MenuLevelText", "moneyDisplay");
        // Names expands to imageLevel1..imageLevel8 and lvl2..lvl8, fifteen inactive objects for
        // the menu scripts to switch on.
        Objs(all, false, Names("imageLevel", 1, 8).Concat(Names("lvl", 2, 8)).ToArray());
        Button("MainMenuScripts.back", all, null, menu.back);

        Transform main = Obj("MainMenu", all).transform;
        Button("loading", main, "PlayText", Load("loading"));
        Button("MainMenuScripts.loadShop", main, "ShopText", menu.loadShop);
        Button("MainMenuScripts.loadLeaders", main, "AchievmentsText", menu.loadLeaders);
        Button("MainMenuScripts.loadSettings", main, "SettingsText", menu.loadSettings);

        // Each shop panel is created inactive, and its buttons are children, so activeInHierarchy
        // keeps them out of reach of Press until a menu method activates the panel.
        Transform shop = Obj("Shop", all, false).transform;
        Labels(shop, "ShopText2");
        Button("Store.buyRockets", shop, "rocketsText", store.buyRockets);
        Button("Store.buyBombs", shop, "bombsText", store.buyBombs);
        Button("MainMenuScripts.shopOther", shop, "DonateText", menu.shopOther);
        // Two listeners are added, menu.shopSelling first, then sell.sellItems.
        Button("MainMenuScripts.shopSelling", shop, "SellText", menu.shopSelling, sell.sellItems);

        Transform rockets = Obj("ShopRockets", all, false).transform;
        Labels(rockets, "rocketsText2", "Rocket1Description", "Rocket2Description", "Rocket3Description");
        // Button returns the GameObject, not the Button component, so these Store fields receive
        // the object itself and Wire(store) later skips them as already set.
        store.buyDamage = Button("Store.buyRocketDamage", rockets, "Rocket1Name", store.buyRocketDamage);
        store.buyBonus = Button("Store.buyRocketBonus", rockets, "Rocket2Name", store.buyRocketBonus);
        store.buyTimer = Button("Store.buyRocketTimer", rockets, "Rocket3Name", store.buyRocketTimer);
        // Pips(rockets, "rdCount", 6) makes rdCount1..rdCount6, each tagged with its own name.
        Pips(rockets, "rdCount", 6);
        Pips(rockets, "rtCount", 4);
        Pips(rockets, "rbCount", 4);

        Transform bombs = Obj("ShopBombs", all, false).transform;
        Labels(bombs, "bombsText2", "Bomb1Description", "Bomb2Description", "Bomb3Description", "bdamText", "bfText", "bdeathText");
        store.buyBombDam = Button("Store.buyBombDamageButton", bombs, "Bomb1Name", store.buyBombDamageButton);
        store.buyBombFrozen = Button("Store.buyBombFrozenButton", bombs, "Bomb2Name", store.buyBombFrozenButton);
        store.buyBombDeath = Button("Store.buyBombDeathButton", bombs, "Bomb3Name", store.buyBombDeathButton);
        Pips(bombs, "bdamCount", 4);
        Pips(bombs, "bfCount", 4);
        Pips(bombs, "bdeathCount", 4);

        Transform other = Obj("ShopOther", all, false).transform;
        Labels(other, "OtherText", "MoysesDescription");
        store.MosesButton = Button("Store.buyMoses", other, "MoysesName", store.buyMoses);
        Button("Store.sbros", other, null, store.sbros);
        Pips(other, "clCount", 3);

        Transform selling = Obj("ShopSelling", all, false).transform;
        Labels(selling, "SellText2");
        Labels(selling, Names("sellItem", 1, 4, "Name"));
        store.siButton1 = Button("Store.sell1", selling, "sellItem1Text", store.sell1);
        store.siButton2 = Button("Store.sell2", selling, "sellItem2Text", store.sell2);
        store.siButton3 = Button("Store.sell3", selling, "sellItem3Text", store.sell3);
        store.siButton4 = Button("Store.sell4", selling, "sellItem4Text", store.sell4);

        Transform settings = Obj("Settings", all, false).transform;
        // Both sound buttons share one name and one method; their label children named soundON and
        // soundOFF are Text objects, while the fields get the button objects.
        sound.soundON = Button("soundOffComponent.soundSettings", settings, "soundON", sound.soundSettings);
        sound.soundOFF = Button("soundOffComponent.soundSettings", settings, "soundOFF", sound.soundSettings);
        Button("MainMenuScripts.loadRUS", settings, null, menu.loadRUS);
        Button("MainMenuScripts.loadENG", settings, null, menu.loadENG);

        Obj("Achievments", all, false);
        Transform exit = Obj("ToExit", all, false).transform;
        Labels(exit, "ExitText");
        Button("MainMenuScripts.letsExit", exit, null, menu.letsExit);
        Obj("popupBg", all, false);

        Wire(menu);
        // These copies read fields that Wire(menu) has just filled, so they must stay after it;
        // moved before, they would copy nulls.
        store.ShopUI = sell.ShopUI = menu.Shop;
        store.shopRockets = store.buyRocketsUI = menu.ShopRockets;
        store.shopBombs = store.buyBombsUI = menu.ShopBombs;
        store.shopOther = menu.ShopOther;
        // Store is wired last; every field assigned above is non-null and therefore left alone,
        // and only the remaining null ones are matched by name.
        Wire(store);
    }

    static void Level()
    {
        // Bomb.Start finds fingers_code through GameObject.Find("ParentUFO"), so this name must
        // not change.
        GameObject parent = Obj("ParentUFO", null);
        fingers_code game = parent.AddComponent<fingers_code>();
        parent.AddComponent<UFO_spawner>();
        game.ufo_spawner_obj = parent;
        // Bomb.FixedUpdate compares its height with the first active object tagged ufo_all; the
        // UFO1..UFO11 prefabs share the tag but are out of the scene, so this one at y 3 is the
        // target.
        Obj("UFO", null, true, "ufo_all").transform.position = new Vector3(0, 3, 0);
        // Range(1, 11) gives UFO1 to UFO11, eleven prefabs.
        game.UFO_prefab = Enumerable.Range(1, 11).Select(i => Prefab("UFO" + i, "ufo_all").transform).ToArray();
        // Two separate chest prefabs, each with its own SundukDrop and Collider2D.
        game.sunduk = new[] { Sunduk(), Sunduk() };
        game.ChestAnim = Prefab("ChestAnim", "ChestDrop");

        Spawner spawner = Add<Spawner>("Spawner");
        spawner.BombObjNormal = BombPrefab<Bomb>("BombObjNormal");
        spawner.BombObjDouble = BombPrefab<BombDouble>("BombObjDouble");
        spawner.BombObjFrozen = BombPrefab<BombFrozen>("BombObjFrozen");
        spawner.BombObjDeath = BombPrefab<BombDeath>("BombObjDeath");
        spawner.Smoke = Prefab("Smoke", "canonSmoke");

        Transform hud = Obj("HUD", null).transform;
        Labels(hud, "points_text", "budilCountText", "giftsCountText");
        EnergyBar energy = Add<EnergyBar>("EnergyBar");
        energy.energySlider = Add<Slider>("energySlider", hud);
        Health_bar health = Add<Health_bar>("Health_bar");
        health.healthSlider = Add<Slider>("healthSlider", hud);
        Add<Animator>("startTimerUI", hud);
        // countDown1..countDown3 are each tagged with their own name and start disabled.
        for (int i = 1; i <= 3; i++) Add<AudioSource>("countDown" + i, hud, "countDown" + i).enabled = false;
        GameObject lazer = Obj("ufo_lazer", null, true, "ufo_lazer");
        lazer.AddComponent<SpriteRenderer>().enabled = false;
        lazer.AddComponent<Animator>().enabled = false;
        lazer.AddComponent<AudioSource>().enabled = false;

        GameObject pirat = Add<Animator>("pirat", hud).gameObject;
        pirat.GetComponent<Animator>().enabled = false;
        Objs(hud, true, "LVL2Lock", "LVL4Lock", "LVL6Lock", "LVL8Lock");
        // The count texts sit under inactive placeholders, so they stay inactive in the hierarchy
        // until a placeholder is switched on.
        Label("RocketDamCountText", Obj("rocketTextPlaceholder1", hud, false).transform);
        Label("RocketBonusCountText", Obj("rocketTextPlaceholder2", hud, false).transform);
        Label("RocketTimerCountText", Obj("rocketTextPlaceholder3", hud, false).transform);
        Label("MosesCountText", Obj("mosesTextPlaceholder", hud, false).transform);

        RocketDamage damage = Add<RocketDamage>("RocketDamage");
        damage.button = Button("RocketDamage.instantiateRocket", hud, null, damage.instantiateRocket);
        damage.rocketPref = Rocket("rocketDamage");
        RocketTimer timer = Add<RocketTimer>("RocketTimer");
        timer.button = Button("RocketTimer.instantiateRocket", hud, null, timer.instantiateRocket);
        timer.rocketPref = Rocket("rocketTimer");
        RocketBonus bonus = Add<RocketBonus>("RocketBonus");
        bonus.button = Button("RocketBonus.instantiateRocket", hud, null, bonus.instantiateRocket);
        bonus.rocketPref = Rocket("rocketBonus");
        // All three rocket scripts share one pirat object and, on the next line, one explosion
        // prefab.
        damage.pirat = timer.pirat = bonus.pirat = pirat;
        damage.RocketExplode = timer.RocketExplode = bonus.RocketExplode = Prefab("rocket_explosion", "rocket_explosion");

        CloudsOpacity clouds = Add<CloudsOpacity>("CloudsOpacity");
        // Four top-level cloud objects with a SpriteRenderer each, created after CloudsOpacity.
        for (int i = 1; i <= 4; i++) Add<SpriteRenderer>("cloud" + i);
        clouds.button = Button("CloudsOpacity.CloudsDisable", hud, null, clouds.CloudsDisable);

        Add<UFO_explosion>("UFO_explosion").UFO_explode_prefab = Prefab("ufo_explosion", "ufo_explosion").transform;
        PauseGame pause = Add<PauseGame>("PauseGame");
        Button("PauseGame.pauseGame", hud, null, pause.pauseGame);
        Transform paused = Obj("PauseOvelay", null, false).transform;
        Labels(paused, "PauseText");
        Button("PauseGame.UnpauseGame", paused, null, pause.UnpauseGame);
        // The pause screen's replay button calls replayLevel and then UnpauseGame, added as
        // listeners in that order.
        Button("fingers_code.replayLevel", paused, null, game.replayLevel, pause.UnpauseGame);
        pause.pausePanel = paused.gameObject;

        Transform over = Obj("GameOverOverlay", null, false).transform;
        Labels(over, "points_total_text", "points_best_text", "moneyCurrentText", "moneyTotalText", "ufoCurrentText", "ufoTotalText");
        Button("fingers_code.replayLevel", over, null, game.replayLevel);
        Button("loading_menu", over, null, Load("loading_menu"));
        // The level slider is on the game-over screen: levels starts with it and counts each round's points there.
        Labels(over, "MenuLevelText", "currentToLevel");
        Add<Slider>("SlideLVL", over);
        Objs(over, false, Names("imageLevel", 1, 8));
        // While GameOverOverlay is inactive, Engine.Awake skips this script, so it gets neither
        // Awake nor Start before the overlay is shown.
        levels level = Add<levels>("levels", over);
        // For i from 2 to 8 this makes inactive top-level opened2Level..opened8Level, each holding
        // a Text named like it with "Text" appended.
        for (int i = 2; i <= 8; i++) Labels(Obj("opened" + i + "Level", null, false).transform, "opened" + i + "LevelText");

        RandomBG background = Add<RandomBG>("RandomBG");
        background.backgroundSpriteRenderer = Add<SpriteRenderer>("background");
        // The sprites are plain Sprite objects, not GameObjects, so they never enter
        // Engine.Objects.
        background.backgroundSprites = Enumerable.Range(1, 3).Select(i => new Sprite { name = "background" + i }).ToArray();
        Add<TumanFront>("TumanFront").transform.position = new Vector3(-7, -3.5f, 0);
        Add<Tests>("Tests");

        // Wiring comes after every object of the level exists; fields set directly above are
        // non-null and kept.
        Wire(game);
        Wire(level);
        Wire(clouds);
    }

    static Transform Sunduk()
    {
        // The chest prefab is already out of the scene when its components are added; Instantiate
        // copies them to each clone.
        GameObject chest = Prefab("sunduk", "Untagged");
        chest.AddComponent<SundukDrop>();
        chest.AddComponent<Collider2D>();
        return chest.transform;
    }

    static Transform BombPrefab<T>(string name) where T : Bomb, new()
    {
        // Every bomb type shares the tag "Bomb" and differs only by the script T added here.
        GameObject bomb = Prefab(name, "Bomb");
        bomb.AddComponent<T>();
        bomb.AddComponent<Collider2D>();
        return bomb.transform;
    }

    static GameObject Rocket(string tag)
    {
        // Each rocket prefab uses its tag as its name too; RocketFlight moves clones toward
        // (-0.07, 3.07).
        GameObject rocket = Prefab(tag, tag);
        rocket.AddComponent<RocketFlight>();
        return rocket;
    }

    /// <summary>
    /// Engine.Asset removes the object from Engine.Objects, so a prefab gets no messages and is
    /// invisible to Find, Wire and Show.
    /// </summary>
    static GameObject Prefab(string name, string tag) { return Engine.Asset(Obj(name, null, true, tag)); }

    static GameObject Obj(string name, Transform parent, bool active = true, string tag = "Untagged")
    {
        // The GameObject constructor already adds the object to Engine.Objects; the parent and
        // active flag are set afterwards.
        GameObject o = new GameObject(name) { tag = tag };
        o.transform.parent = parent;
        o.SetActive(active);
        return o;
    }

    static void Objs(Transform parent, bool active, params string[] names)
    {
        foreach (string name in names) Obj(name, parent, active);
    }

    static T Add<T>(string name, Transform parent = null, string tag = "Untagged") where T : Component, new()
    {
        // The object is always created active; only its parent decides whether it is active in the
        // hierarchy.
        return Obj(name, parent, true, tag).AddComponent<T>();
    }

    static Text Label(string name, Transform parent) { return Add<Text>(name, parent); }

    static void Labels(Transform parent, params string[] names)
    {
        foreach (string name in names) Label(name, parent);
    }

    /// <summary>Shop pips: unlit images tagged NAME1, NAME2... that Store finds by tag and lights.</summary>
    static void Pips(Transform parent, string name, int count)
    {
        // Disabling only the Image leaves each pip active, so FindGameObjectsWithTag still finds
        // it.
        foreach (string pip in Names(name, 1, count)) Add<Image>(pip, parent, pip).enabled = false;
    }

    static string[] Names(string prefix, int first, int last, string suffix = "")
    {
        // Inclusive range: Names("sellItem", 1, 4, "Name") gives sellItem1Name..sellItem4Name;
        // with last equal to first - 1 it is empty, and with a lower last Enumerable.Range throws
        // ArgumentOutOfRangeException.
        return Enumerable.Range(first, last - first + 1).Select(i => prefix + i + suffix).ToArray();
    }

    /// <summary>A button that calls each of calls when clicked; label names a Text on it.</summary>
    static GameObject Button(string name, Transform parent, string label, params UnityAction[] calls)
    {
        GameObject o = Obj(name, parent);
        Button button = o.AddComponent<Button>();
        foreach (UnityAction call in calls) button.onClick.AddListener(call);
        // With a null label the button gets no Text child.
        if (label != null) Label(label, o.transform);
        return o;
    }

    /// <summary>
    /// LoadLevel only records the pending scene; Engine.Frame loads it at the end of the frame,
    /// after that frame's messages.
    /// </summary>
    static UnityAction Load(string scene) { return () => Application.LoadLevel(scene); }

    /// <summary>Binds each of the script's unset public object fields to the scene object of the same name.</summary>
    static void Wire(MonoBehaviour script)
    {
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            // Already-set fields and fields of non-Object types are skipped, so explicit
            // assignments made before the call take precedence.
            if (field.GetValue(script) != null || !typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType)) continue;
            // The match is by name among all scene objects, active or not, oldest first, so
            // duplicate names bind the earliest one.
            GameObject o = Engine.Objects.FirstOrDefault(x => x.name == field.Name);
            // A component-typed field gets the first component of that type on the object, or null
            // when it has none.
            if (o != null) field.SetValue(script, field.FieldType == typeof(GameObject) ? o : (object)o.GetComponent(field.FieldType));
        }
    }
}
