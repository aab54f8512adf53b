// Plays the part of the Unity host: builds the game's scene, sends Awake and Start, then turns
// each line of standard input into what the engine and NGUI would send, and prints the screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// These are the five buttons of the exit dialog. AddButton makes ExitFps1's object the
    /// receiver of each one, so a click on any of them calls ExitFps1's OnClick and not a BtnClick.
    /// </summary>
    static readonly string[] exitButtons = { "Exit", "Rate", "Close", "Game1", "Game2" };

    // Each button and the object whose OnClick NGUI calls for it.
    static readonly Dictionary<string, (GameObject button, GameObject receiver)> buttons =
        new Dictionary<string, (GameObject, GameObject)>();

    /// <summary>
    /// Set once per BuildScene and read by every AddLoadGame, so a LoadGame made later by the load
    /// command shares the same prefab.
    /// </summary>
    static GameObject gamePrefab;

    /// <summary>Builds the scene as the game's scene holds it, wires it, then sends Awake and Start.</summary>
    public static void BuildScene()
    {
        // The tests call BuildScene once each, so the scene list and the button table are emptied
        // first; the statics that components publish are then overwritten by the new Awake calls.
        GameObject.scene.Clear();
        buttons.Clear();
        Add<Ads>("Ads");
        Add<AdmobAds>("AdmobAds");
        Add<UnityAds>("UnityAds");
        Add<ChartboostAds>("ChartboostAds");

        ShowMessage message = Add<ShowMessage>("ShowMessage");
        message.guiText = Add<UILabel>("MessageLabel");
        message.msgPanel = new GameObject("MessagePanel");
        // The panel starts inactive; showing a message activates it, as the tests check.
        message.msgPanel.SetActive(false);
        message.ta = new[] { message.msgPanel.AddComponent<TweenAlpha>() };

        ExitFps1 exit = Add<ExitFps1>("ExitFps1");
        exit.exitFps1 = new GameObject("ExitPanel");
        exit.ts = exit.exitFps1.AddComponent<TweenScale>();
        foreach (string name in exitButtons)
        {
            AddButton(name, exit.gameObject);
        }
        // These lookups need the loop above to have created the buttons. ShowExit shows or hides
        // these two together with the panel.
        exit.exit = buttons["Exit"].button;
        exit.rate = buttons["Rate"].button;

        Add<CommonUI>("CommonUI").coinsLabel = Add<UILabel>("CoinsLabel");
        // The game starts with 100 coins. For example, the test that buys 3 items at 10 coins each
        // expects 70 to be left.
        Add<PlayerRManager>("PlayerRManager").coins = 100;
        // The two click sources have different names, so the output shows which one was played;
        // the tests expect ClickSound at level 0 and PlayClickSound at level 1.
        Add<GameSoundResR>("GameSoundResR").click = Add<AudioSource>("ClickSound");
        Add<GameSoundResPlayR>("GameSoundResPlayR").click = Add<AudioSource>("PlayClickSound");
        foreach (Type screen in new[] { typeof(MapUI), typeof(AESWComm), typeof(WeaponUI), typeof(EquipUI),
            typeof(ShopUI), typeof(AttributeUI), typeof(RecommandEquiped), typeof(SettingUI), typeof(LevelUI),
            typeof(ModeUI), typeof(GCountAndAiUI), typeof(PlayUI), typeof(PauseUI), typeof(OverUI),
            typeof(UpgradeUI), typeof(ShopCoinsUI), typeof(LevelInfoUI), typeof(UpgradeTjUI), typeof(TJWpUI),
            typeof(GiftUI), typeof(KeFu), typeof(Exchange), typeof(NewPGiftUI), typeof(PlayRateFps1) })
        {
            // This uses the Type overload of AddComponent because the screen type is only known at
            // run time.
            new GameObject(screen.Name).AddComponent(screen);
        }

        // The game prefab is an asset, not an object of the scene.
        gamePrefab = new GameObject("Game") { tag = "GamePlay" };
        // The constructor adds every new GameObject to the scene, so the prefab is taken out
        // again. Only objects made from it then carry the GamePlay tag in the scene.
        GameObject.scene.Remove(gamePrefab);
        AddLoadGame();
        // Passing null makes the Fire button its own receiver, so a click reaches FireBtnClick's
        // OnClick on the same object.
        AddButton("Fire", null).button.AddComponent<FireBtnClick>();

        // Awake goes to every object before Start goes to any, so each static an Awake publishes
        // is set before any Start reads it.
        Send("Awake");
        Send("Start");
    }

    public static void Main()
    {
        bool quit = false;
        // Application.Quit raises quitting. The flag ends the loop after the current command; end
        // of input also ends it.
        Application.quitting += () => quit = true;
        BuildScene();
        Console.WriteLine(Screen());
        string line;
        while (!quit && (line = Console.ReadLine()) != null)
        {
            Run(line);
            Console.WriteLine(Screen());
        }
    }

    /// <summary>Carries out one command of the host, as the README lists them.</summary>
    public static void Run(string line)
    {
        // Splitting into at most two parts keeps the rest of the line whole as arg. For example,
        // "buy 3 10" gives words ["buy", "3 10"] and args ["3", "10"]. An empty line leaves
        // words[0] empty and falls to the default case.
        string[] words = line.Trim().Split(' ', 2);
        string arg = words.Length > 1 ? words[1] : "";
        string[] args = arg.Split(' ');
        try
        {
            switch (words[0])
            {
                case "state":
                    GameR.gameState = Enum.Parse<GameState>(arg);
                    break;
                case "level":
                    Application.loadedLevel = int.Parse(arg);
                    break;
                case "click":
                    var (button, receiver) = Button(arg);
                    // The handler can read the clicked button from UIButton.current during
                    // OnClick. It is cleared afterwards, so a direct OnClick call sees null.
                    UIButton.current = button.GetComponent<UIButton>();
                    receiver.SendMessage("OnClick");
                    UIButton.current = null;
                    break;
                case "press":
                case "release":
                    // Press and release go to the button's own components, not to the receiver;
                    // the bool is true only for press.
                    Button(arg).button.SendMessage("OnPress", words[0] == "press");
                    break;
                case "focus":
                    Send("OnApplicationFocus", bool.Parse(arg));
                    break;
                case "pause":
                    Send("OnApplicationPause", bool.Parse(arg));
                    break;
                case "wait":
                    // The invariant culture makes "1.5" parse with a dot whatever the machine's
                    // locale is.
                    Time.Pass(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture));
                    break;
                case "fill":
                    // Any other network name throws FormatException, and a missing second word
                    // throws IndexOutOfRangeException when args[1] is read; the catch below
                    // reports both.
                    AdNetwork network = args[0] == "admob" ? AdmobAds.admobAds : args[0] == "unity" ? UnityAds.unityads
                        : args[0] == "chartboost" ? ChartboostAds.chartboostAds : throw new FormatException("no network " + args[0]);
                    network.fill = bool.Parse(args[1]);
                    break;
                case "ads":
                    // The method is looked up by its exact public name. A method that takes a
                    // parameter gets an action that prints that it ran, so the output shows
                    // whether the ad code called it.
                    MethodInfo method = typeof(Ads).GetMethod(arg) ?? throw new FormatException("Ads has no " + arg);
                    Action action = () => Console.WriteLine("the action ran");
                    object result = method.Invoke(Ads.ads, method.GetParameters().Length == 0 ? null : new object[] { action });
                    // A void method gives null through Invoke, which is printed as "nothing".
                    Console.WriteLine(arg + " returned " + (result ?? "nothing"));
                    break;
                case "exit":
                    ExitFps1.exitScript.ShowExit(bool.Parse(arg));
                    break;
                case "buy":
                case "buy2":
                    int count = int.Parse(args[0]), price = int.Parse(args[1]);
                    Console.WriteLine("bought " + (words[0] == "buy" ? Shop.Buy(count, price) : Shop.Buy2(count, price)));
                    break;
                case "msg":
                    ShowMessage.msg.showMsg(arg);
                    break;
                case "hide":
                    ShowMessage.msg.HideMsg();
                    break;
                case "encode":
                    Console.WriteLine(Base64.EncodeBase64(arg));
                    break;
                case "decode":
                    Console.WriteLine(Base64.DecodeBase64(arg));
                    break;
                case "load":
                    GameObject loader = AddLoadGame();
                    loader.SendMessage("Awake");
                    loader.SendMessage("Start");
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    break;
            }
        }
        catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
        {
            Console.WriteLine("wrong argument in \"" + line + "\": " + e.Message);
        }
    }

    /// <summary>
    /// Makes a new object, which joins the scene, and gives it one component of type T.
    /// </summary>
    static T Add<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();

    static GameObject AddLoadGame()
    {
        // Each call makes another LoadGame aimed at the same prefab; the load command sends Awake
        // and Start to this one alone.
        LoadGame loader = Add<LoadGame>("LoadGame");
        loader.game = gamePrefab.transform;
        return loader.gameObject;
    }

    static (GameObject button, GameObject receiver) AddButton(string name, GameObject receiver)
    {
        GameObject button = new GameObject(name);
        button.AddComponent<UIButton>();
        // A null receiver makes the button receive its own click, and a repeated name replaces the
        // earlier entry.
        return buttons[name] = (button, receiver ?? button);
    }

    // Any button that is not ExitFps1's or Fire is one of the many buttons with BtnClick.
    static (GameObject button, GameObject receiver) Button(string name)
    {
        // An empty name throws FormatException, which Run reports.
        if (name == "")
        {
            throw new FormatException("no button named");
        }
        // Unknown names are created on first use, so click accepts any name; the new button gets
        // BtnClick and is its own receiver.
        if (!buttons.ContainsKey(name))
        {
            AddButton(name, null).button.AddComponent<BtnClick>();
        }
        return buttons[name];
    }

    static void Send(string message, object value = null)
    {
        // Copying the list first lets a handler create objects, which join the scene, without
        // breaking the loop; objects created during the send do not get this message.
        foreach (GameObject o in GameObject.scene.ToList())
        {
            o.SendMessage(message, value);
        }
    }

    static string Screen()
    {
        // This reads only statics published in Awake, so it works only after BuildScene.
        GameObject exitPanel = ExitFps1.exitScript.exitFps1;
        return "[" + GameR.gameState + "] coins label: \"" + CommonUI.commonUIScript.coinsLabel.text
            + "\" | message: \"" + ShowMessage.msg.guiText.text + "\" " + Shown(ShowMessage.msg.msgPanel)
            + " | exit dialog " + Shown(exitPanel) + " (Exit " + Shown(ExitFps1.exitScript.exit)
            + ", Rate " + Shown(ExitFps1.exitScript.rate) + ")"
            + " | fire " + (FireBtnClick.bPressedFireBtn ? "held" : "not held")
            + " | AdMob ad " + (AdmobAds.bShowAdmobIng ? "on screen" : "off");
    }

    static string Shown(GameObject o) => o.activeSelf ? "shown" : "hidden";
}
