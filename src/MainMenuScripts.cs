/*
 * Sets up the main menu scene. Start connects the social platform and ad SDKs, then either runs
 * first-launch setup with the language picker or restores sound, level display and panel
 * visibility from PlayerPrefs. Every menu label and shop text is filled in Russian when the stored
 * "language" is "RUS" and in English otherwise, both in Start and again when loadRUS or loadENG
 * runs. The other public methods are button handlers that switch panels on and off, and back()
 * works out the current screen from which panels are active.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using AppodealAds.Unity.Api;
using AppodealAds.Unity.Common;
public class MainMenuScripts : MonoBehaviour
{
    /// <summary>
    /// The public default is overwritten in Start by the stored value; GetInt gives 0 on a fresh
    /// install, which selects the first-launch branch.
    /// </summary>
    public int firstload = 1;
    private string language;
    public Text PlayText;
    public Text AchievmentsText;
    public Text ShopText;
    public Text ShopText2;
    public Text SettingsText;
    public Text rocketsText;
    public Text rocketsText2;
    public Text bombsText;
    public Text bombsText2;
    public Text DonateText;
    public Text SellText;
    public Text SellText2;
    public Text ExitText;
    public Text OtherText;
    public GameObject Languages;
    public GameObject AllGui;
    public GameObject MainMenu;
    public GameObject Shop;
    public GameObject Achievments;
    public GameObject Settings;
    public GameObject ShopBombs;
    public GameObject ShopRockets;
    public GameObject ShopSelling;
    public GameObject ShopOther;
    public GameObject ToExit;
    public GameObject popupBg;
    /// <summary>
    /// A stored 1 mutes all audio through AudioListener.volume; any other value gives full volume.
    /// </summary>
    private int soundOff;
    public Text MoysesName;
    public Text MoysesDescription;
    public Text Rocket1Name;
    public Text Rocket1Description;
    public Text Rocket2Name;
    public Text Rocket2Description;
    public Text Rocket3Name;
    public Text Rocket3Description;
    public Text Bomb1Name;
    public Text Bomb1Description;
    public Text Bomb2Name;
    public Text Bomb2Description;
    public Text Bomb3Name;
    public Text Bomb3Description;
    public Text sellItem1Name;
    public Text sellItem2Name;
    public Text sellItem3Name;
    public Text sellItem4Name;
    public GameObject lvl2;
    public GameObject lvl3;
    public GameObject lvl4;
    public GameObject lvl5;
    public GameObject lvl6;
    public GameObject lvl7;
    public GameObject lvl8;
    public GameObject imageLevel1;
    public GameObject imageLevel2;
    public GameObject imageLevel3;
    public GameObject imageLevel4;
    public GameObject imageLevel5;
    public GameObject imageLevel6;
    public GameObject imageLevel7;
    public GameObject imageLevel8;
    /// <summary>
    /// Highest level reached, read from PlayerPrefs and raised to at least 1; it picks which level
    /// image and which lvl objects are shown.
    /// </summary>
    public int CurrentLVL;
    public int CurrentPoints;
    public Text MenuLevelText;
    private string appKey = "YOUR_APPODEAL_APP_KEY";
    /// <summary>
    /// Activation binds Social to Play Games, so the sign-in in Start and the leaderboard in
    /// loadLeaders go through it; Awake runs before any Start in the scene, so it is in place
    /// first.
    /// </summary>
    void Awake()
    {
        // Activate the Google Play Games platform
        GooglePlayGames.PlayGamesPlatform.Activate();
    }
    void Start()
    {

        AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_PUBLISHER_KEY");
        AdBuddizBinding.CacheAds();

        // Sign-in runs in the background and its result is ignored; the menu carries on without
        // waiting.
        Social.localUser.Authenticate((bool success) =>
        {
        });

        Appodeal.disableLocationPermissionCheck();
        Appodeal.initialize(appKey, 255);
        Appodeal.hide(4);  // деактивация баннера до запуска игры 
        // A stored 1 means setup already ran, so settings are restored; anything else, such as the
        // 0 of a fresh install, runs first-launch setup.
        firstload = PlayerPrefs.GetInt("firstload");
        if (firstload == 1)
        {
            soundOff = PlayerPrefs.GetInt("soundOff");
            if (soundOff == 1)
            {
                AudioListener.volume = 0;
            }

            else
            {
                AudioListener.volume = 1;
            }
            CurrentLVL = PlayerPrefs.GetInt("CurrentLVL");
            // Values below 1, including the 0 returned when the key is unset, become 1 and are
            // written back.
            if (CurrentLVL<1)
                {
                CurrentLVL = 1;
                PlayerPrefs.SetInt("CurrentLVL", 1);
                }
            MenuLevelText.text = "LVL " + CurrentLVL;
            // For level N, imageLevelN and every lvl object numbered above N are switched on, and
            // lower ones are left as the scene has them. Example: level 3 turns on imageLevel3 and
            // lvl4 to lvl8, leaving lvl2 and lvl3 untouched.
            if (CurrentLVL <= 1)
            {
                imageLevel1.SetActive(true);
                lvl2.SetActive(true);
                lvl3.SetActive(true);
                lvl4.SetActive(true);
                lvl5.SetActive(true);
                lvl6.SetActive(true);
                lvl7.SetActive(true);
                lvl8.SetActive(true);
            }
            else if (CurrentLVL == 2)
            {
                imageLevel2.SetActive(true);
                lvl3.SetActive(true);
                lvl4.SetActive(true);
                lvl5.SetActive(true);
                lvl6.SetActive(true);
                lvl7.SetActive(true);
                lvl8.SetActive(true);
            }
            else if (CurrentLVL == 3)
            {
                imageLevel3.SetActive(true);
                lvl4.SetActive(true);
                lvl5.SetActive(true);
                lvl6.SetActive(true);
                lvl7.SetActive(true);
                lvl8.SetActive(true);
            }
            else if (CurrentLVL == 4)
            {
                imageLevel4.SetActive(true);
                lvl5.SetActive(true);
                lvl6.SetActive(true);
                lvl7.SetActive(true);
                lvl8.SetActive(true);
            }
            else if (CurrentLVL == 5)
            {
                imageLevel5.SetActive(true);
                lvl6.SetActive(true);
                lvl7.SetActive(true);
                lvl8.SetActive(true);
            }
            else if (CurrentLVL == 6)
            {
                imageLevel6.SetActive(true);
                lvl7.SetActive(true);
                lvl8.SetActive(true);
            }
            else if (CurrentLVL == 7)
            {
                imageLevel7.SetActive(true);
                lvl8.SetActive(true);
            }
            else
            {
                // Reached for 8 and any higher level; only this branch switches lvl2 to lvl8 off.
                imageLevel8.SetActive(true);
                lvl2.SetActive(false);
                lvl3.SetActive(false);
                lvl4.SetActive(false);
                lvl5.SetActive(false);
                lvl6.SetActive(false);
                lvl7.SetActive(false);
                lvl8.SetActive(false);
            }

            // Returning players skip the language picker and land on the main menu with every
            // sub-panel and the exit popup closed.
            Languages.SetActive(false);
            AllGui.SetActive(true);
            MainMenu.SetActive(true);
            Shop.SetActive(false);
            ShopOther.SetActive(false);
            Settings.SetActive(false);
            Achievments.SetActive(false);
            ToExit.SetActive(false);
            popupBg.SetActive(false);
        }
        else
        {
            // First launch shows only the language picker and writes default progress. firstload
            // is stored as 1 here, so later launches take the restoring branch whether or not a
            // language is picked.
            Languages.SetActive(true);
            AllGui.SetActive(false);
            PlayerPrefs.SetInt("CurrentLVL", 1);
            MenuLevelText.text = "LVL 1";
            PlayerPrefs.SetInt("soundOff", 0);
            PlayerPrefs.SetInt("FromLVL", 0);
            PlayerPrefs.SetInt("firstload", 1);
            PlayerPrefs.SetInt("ToLVL", 50);
            imageLevel1.SetActive(true);
            lvl2.SetActive(true);
            lvl3.SetActive(true);
            lvl4.SetActive(true);
            lvl5.SetActive(true);
            lvl6.SetActive(true);
            lvl7.SetActive(true);
            lvl8.SetActive(true);

        }
        // Only the exact string "RUS" selects Russian; any other stored value gives the English
        // texts.
        language = PlayerPrefs.GetString("language");
        if (language == "RUS")
        {
            // These texts repeat those in loadRUS, as the English ones below repeat loadENG, so a
            // change to one copy must be made to the other to keep start-up and the picker showing
            // the same words.
            PlayText.text = "Играть";
            ShopText.text = "Магазин";
            AchievmentsText.text = "Лидеры";
            SettingsText.text = "Настройки";
            rocketsText.text = "РАКЕТЫ";
            bombsText.text = "БОМБЫ";
            rocketsText2.text = "РАКЕТЫ";
            bombsText2.text = "БОМБЫ";
            DonateText.text = "ДРУГОЕ";
            OtherText.text = "ДРУГОЕ";
            SellText.text = "Продажа";
            SellText2.text = "Продажа";
            ShopText2.text = "Магазин";
            ExitText.text = "Вы уверены что хотите выйти?";
            MoysesName.text = "Моисей";
            MoysesDescription. text = "Разгоняет облака, позволяя видеть сквозь них 5 секунд";
            Rocket1Name.text = "Одноразовый";
            Rocket2Name.text = "Время бонусов";
            Rocket3Name.text = "Последний шанс";
            Bomb1Name.text = "Двойной урон";
            Bomb2Name.text = "Замри";
            Bomb3Name.text = "Снаряд смерти";
            Rocket1Description.text = "Наносит врагу 1 единицу урона";
            Rocket2Description.text = "Активирует двойное получение очков на следующие 5 выстрелов (эффект не суммируется)";
            Rocket3Description.text = "Замораживает таймер тарелки на 5 секунд (эффект суммируется)";
            Bomb1Description.text = "При попадании наносит двойной урон";
            Bomb2Description.text = "При попадании замораживает таймер врага на 5 секунд";
            Bomb3Description.text = "Мгновенно уничтожает тарелку при попадании";
        }

        else
        {
            PlayText.text = "Play Game";
            // Only the English labels set PlayText's font size; the Russian texts keep whatever
            // size it already has.
            PlayText.fontSize = 45;
            ShopText.text = "Shop";
            AchievmentsText.text = "Leaderboard";
            SettingsText.text = "Settings";
            rocketsText.text = "ROCKETS";
            bombsText.text = "BOMBS";
            rocketsText2.text = "ROCKETS";
            bombsText2.text = "BOMBS";
            DonateText.text = "OTHER";
            OtherText.text = "OTHER";
            SellText.text = "Sell";
            SellText2.text = "Selling";
            ShopText2.text = "Shop";
            ExitText.text = "Do you really want to exit?";
            MoysesName.text =  "Moyses";
            MoysesDescription.text = "Can see through clouds for 5 seconds";
            Rocket1Name.text = "One Time"; 
            Rocket2Name.text = "Bonus Time";
            Rocket3Name.text = "Last chance";
            Bomb1Name.text = "Double damage";
            Bomb2Name.text = "Freeeze";
            Bomb3Name.text = "Death cannonball";
            Rocket1Description.text = "Deal 1 damage to the enemy";
            Rocket2Description.text = "Get double points next 5 cannon shots (not stackable)";
            Rocket3Description.text = "Freezes UFO timer for 5 seconds (stackable)";
            Bomb1Description.text = "Deals double damage if hits the target";
            Bomb2Description.text = "Freezes timer for 5 seconds if hits the target";
            Bomb3Description.text = "Destroy any UFO if hits the target";
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
    
    /// <summary>
    /// Each panel handler turns on its target and turns off the panel it replaces, which is what
    /// back() relies on to tell screens apart.
    /// </summary>
    public void loadShop()
    {
        MainMenu.SetActive(false);
        Shop.SetActive(true);
    }

    public void loadSettings()
    {
        Settings.SetActive(true);
        MainMenu.SetActive(false);
    }

    public void shopSelling()
    {
        Shop.SetActive(false);
        ShopSelling.SetActive(true);
    }

    public void shopOther()
    {
        Shop.SetActive(false);
        ShopOther.SetActive(true);
    }

    public void loadLeaders()
    {
        // Shows the leaderboard of the platform Social is bound to, which Awake set to Play Games.
        Social.ShowLeaderboardUI();
    }

    /// <summary>
    /// The order of the checks matters. A top-level panel (Shop, Settings or the exit prompt) goes
    /// back to the main menu, a shop sub-page goes back to Shop, and with neither open the exit
    /// prompt appears. Sub-pages are opened with Shop switched off, so they fall to the second
    /// test. activeInHierarchy is false under an inactive parent, so while AllGui is hidden every
    /// test fails and the exit prompt opens.
    /// </summary>
    public void back()
    {
        if (Shop.activeInHierarchy || Settings.activeInHierarchy || ToExit.activeInHierarchy)
        {
            MainMenu.SetActive(true);
            Shop.SetActive(false);
            Settings.SetActive(false);
            popupBg.SetActive(false);
            ToExit.SetActive(false);
        }

        else if (ShopBombs.activeInHierarchy || ShopRockets.activeInHierarchy || ShopOther.activeInHierarchy || ShopSelling.activeInHierarchy)
        {
            Shop.SetActive(true);
            ShopBombs.SetActive(false);
            ShopRockets.SetActive(false);
            ShopOther.SetActive(false);
            ShopSelling.SetActive(false);
        }

        else
        {
            ToExit.SetActive(true);
            popupBg.SetActive(true);
        }
    }

    public void letsExit()
    {
        // Application.Quit closes a built app and does nothing in the editor.
        Application.Quit();
    }

    //----------Languages-----------
    public void loadRUS()
    {
        // The choice is stored so that Start shows the same language on later launches.
        PlayerPrefs.SetString("language", "RUS");
        PlayText.text = "Играть";
        ShopText.text = "Магазин";
        AchievmentsText.text = "Лидеры";
        SettingsText.text = "Настройки";
        rocketsText.text = "РАКЕТЫ";
        bombsText.text = "БОМБЫ";
        rocketsText2.text = "РАКЕТЫ";
        bombsText2.text = "БОМБЫ";
        DonateText.text = "ДРУГОЕ";
        OtherText.text = "ДРУГОЕ";
        SellText.text = "Продажа";
        SellText2.text = "Продажа";
        ShopText2.text = "Магазин";
        ExitText.text = "Вы уверены что хотите выйти?";
        MoysesName.text = "Моисей";
        MoysesDescription.text = "Разгоняет облака, позволяя видеть сквозь них 5 секунд";
        Rocket1Name.text = "Одноразовый";
        Rocket2Name.text = "Время бонусов";
        Rocket3Name.text = "Последний шанс";
        Bomb1Name.text = "Двойной урон";
        Bomb2Name.text = "Замри";
        Bomb3Name.text = "Снаряд смерти";
        Rocket1Description.text = "Наносит врагу 1 единицу урона";
        Rocket2Description.text = "Активирует двойное получение очков на следующие 5 выстрелов (эффект не суммируется)";
        Rocket3Description.text = "Замораживает таймер тарелки на 5 секунд (эффект суммируется)";
        Bomb1Description.text = "При попадании наносит двойной урон";
        Bomb2Description.text = "При попадании замораживает таймер врага на 5 секунд";
        Bomb3Description.text = "Мгновенно уничтожает тарелку при попадании";
        // Leaves the picker for the main menu and also closes Settings, so the menu is what shows
        // whichever of those screens was open.
        Languages.SetActive(false);
        AllGui.SetActive(true);
        MainMenu.SetActive(true);
        Settings.SetActive(false);
        // Marks setup as done, so Start skips the picker from the next launch on.
        PlayerPrefs.SetInt("firstload", 1);
            
    }

    public void loadENG()
    {
        // The English twin of loadRUS, and it must stay in step with the English branch in Start.
        PlayerPrefs.SetString("language", "ENG");
        PlayText.text = "Play Game";
        PlayText.fontSize = 45;
        ShopText.text = "Shop";
        AchievmentsText.text = "Leaderboard";
        SettingsText.text = "Settings";
        rocketsText.text = "ROCKETS";
        bombsText.text = "BOMBS";
        rocketsText2.text = "ROCKETS";
        bombsText2.text = "BOMBS";
        DonateText.text = "OTHER";
        OtherText.text = "OTHER";
        SellText.text = "Sell";
        SellText2.text = "Selling";
        ShopText2.text = "Shop";
        ExitText.text = "Do you really want to exit?";
        MoysesName.text = "Moyses";
        MoysesDescription.text = "Can see through clouds for 5 seconds";
        Rocket1Name.text = "One Time";
        Rocket2Name.text = "Bonus Time";
        Rocket3Name.text = "Last chance";
        Bomb1Name.text = "Double damage";
        Bomb2Name.text = "Freeeze";
        Bomb3Name.text = "Death cannonball";
        Rocket1Description.text = "Deal 1 damage to the enemy";
        Rocket2Description.text = "Get double points next 5 cannon shots (not stackable)";
        Rocket3Description.text = "Freezes UFO timer for 5 seconds (stackable)";
        Bomb1Description.text = "Deals double damage if hits the target";
        Bomb2Description.text = "Freezes timer for 5 seconds if hits the target";
        Bomb3Description.text = "Destroy any UFO if hits the target";
        Languages.SetActive(false);
        AllGui.SetActive(true);
        MainMenu.SetActive(true);
        Settings.SetActive(false);
        PlayerPrefs.SetInt("firstload", 1);
            
    }
}
