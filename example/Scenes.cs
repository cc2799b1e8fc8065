// The game's two scenes, SampleScene and Shop, built in code the way Unity loads them from scene
// files: the objects, names, tags and references the scripts need, with blank placeholder art.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TMPro;

public static class Scenes
{
    /// <summary>The ball skins: the ball's list and the shop's entries.</summary>
    public static readonly Ball[] skins =
    {
        new Ball { Name = "Classic", Texture = new Sprite("ball classic"), cost = 0, Score = 0 },
        new Ball { Name = "Lava", Texture = new Sprite("ball lava"), cost = 30, Score = 200 },
        new Ball { Name = "Ice", Texture = new Sprite("ball ice"), cost = 100, Score = 1000 },
    };

    public static void Register()
    {
        Engine.scenes["SampleScene"] = BuildSampleScene;
        Engine.scenes["Shop"] = BuildShop;
    }

    static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, string tag = "Untagged", string sprite = null)
    {
        GameObject g = new GameObject(name) { tag = tag };
        g.transform.parent = parent;
        g.transform.localPosition = new Vector3(x, y, 0);
        if (sprite != null) g.AddComponent<SpriteRenderer>().sprite = new Sprite(sprite);
        return g;
    }

    static GameObject Prefab<C>(string name, string tag, float width, float height, bool trigger = false) where C : Collider2D
    {
        GameObject g = GameObject.Prefab(name);
        g.tag = tag;
        g.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
        C collider = g.AddComponent<C>();
        collider.size = new Vector2(width, height);
        collider.isTrigger = trigger;
        return g;
    }

    static void Button(string name, Transform parent, string tag, params UnityAction[] onClick)
    {
        Button button = Make(name, parent, tag: tag).AddComponent<Button>();
        foreach (UnityAction a in onClick) button.onClick.AddListener(a);
    }

    static T Label<T>(string name, Transform parent) where T : Component => Make(name, parent).AddComponent<T>();

    static void Common()
    {
        Make("Main Camera", tag: "MainCamera").AddComponent<Camera>();
        Make("pozadie", y: -4.43f, sprite: "shop background").AddComponent<pozadie2>();
        Make("pozadie2", y: -4.43f, sprite: "shop stars").AddComponent<pozadie2>();
    }

    static void BuildSampleScene()
    {
        Common();
        Make("Background", y: -4.43f, sprite: "game background").AddComponent<BackgroundScroller>();
        Make("Background2", sprite: "game backdrop");

        GameObject ball = Prefab<Collider2D>("ball", "Player", 0.6f, 0.6f);
        movement move = ball.AddComponent<movement>();
        // The screen's width in world units, so that the ball follows the finger.
        move.speed = Screen.width * 2f / Screen.height * 5;
        move.balls = skins;
        move.BoostTime = 3;
        ball.AddComponent<score>();
        ball.AddComponent<gravity>();
        ball.AddComponent<Rain>();
        Make("FX_Fire", ball.transform, 0, -0.4f).AddComponent<ParticleSystem>();
        Make("FX_Smoke", ball.transform, 0, -0.5f).AddComponent<ParticleSystem>();

        GameObject coin = Prefab<Collider2D>("coin", "Coin", 0.5f, 0.5f, true);
        coin.AddComponent<pickupmoney>().addAmount = 1;
        coin.AddComponent<gravity>();
        GameObject cloud = Prefab<Collider2D>("cloud", "Obstacle", 1, 0.6f);
        GameObject movingCloud = Prefab<PolygonCollider2D>("moving cloud", "Obstacle", 1, 0.6f);
        foreach (GameObject c in new[] { cloud, movingCloud })
        {
            c.AddComponent<Cloud>().materials = new[] { new Material("cloud white"), new Material("cloud grey"), new Material("cloud dark") };
            c.AddComponent<gravity>();
        }
        movingCloud.AddComponent<secondobstacle>().speed = 2;
        GameObject spinner = Prefab<Collider2D>("spinner", "Obstacle", 0.8f, 0.8f);
        spinner.AddComponent<Rotate>().RotateSpeed = 90;
        spinner.AddComponent<gravity>();
        GameObject meteor = Prefab<Collider2D>("meteor", "Obstacle", 0.8f, 0.8f);
        meteor.AddComponent<Meteor>();
        meteor.AddComponent<Down>().SpeedMultiplayer = 2;
        GameObject boost = Prefab<Collider2D>("boost", "Boost", 0.5f, 0.5f, true);
        boost.AddComponent<gravity>();
        boost.AddComponent<Rotate>().RotateSpeed = 90;

        Cannon cannon = Make("Cannon", y: -3, sprite: "launcher").AddComponent<Cannon>();
        cannon.balls = new[] { ball };

        GameObject canvas = Make("Canvas");
        Animator menuAnimator = canvas.AddComponent<Animator>();
        cannon.startmenuanim = menuAnimator;
        gamemanager gm = canvas.AddComponent<gamemanager>();
        gm.scene = menuAnimator;
        gm.cANNON = cannon;
        Label<TMP_Text>("Scoretext", canvas.transform);
        gm.highscoreText = Label<TMP_Text>("Highscoretext", canvas.transform);
        TMP_Text coinText = Label<TMP_Text>("Cointext", canvas.transform);
        Button("StartButton", canvas.transform, "Untagged", cannon.CANNON);
        Button("ShopButton", canvas.transform, "Menu", gm.OnPlayButton3);
        Make("Title", canvas.transform, tag: "Menu", sprite: "title");

        GameObject menu = Make("DeathMenu", canvas.transform);
        gm.DeathMEnu = menu.AddComponent<deathmenu>();
        gm.deathMenuAnim = gm.deathmenuanimup = menu.AddComponent<Animator>();
        gm.DeathMEnu.obrazok = Label<Image>("Ring", menu.transform);
        gm.DeathMEnu.timetext = Label<Text>("Countdown", menu.transform);
        IA ads = Make("Ads").AddComponent<IA>();
        Button("Continue", menu.transform, "continue", gm.OnPlayButton2);
        Button("Restart", menu.transform, "Untagged", ads.showInterstitialAd, gm.OnPlayButton);

        Make("GameController", tag: "GameController").AddComponent<currency>().currencytext = coinText;
        Make("restartgame");
        Make("firework").AddComponent<ParticleSystem>();

        Spawn spawn = Make("Spawn", y: 6).AddComponent<Spawn>();
        spawn.zoznam = new[] { coin, cloud, movingCloud, spinner, spinner, meteor, boost };
        spawn.WaitTime = 1;
        spawn.corList = new string[27];
        for (int i = 0; i < 27; i++) spawn.corList[i] = i < 11 ? "simple" + (i + 1) : "medium" + (i - 10);
        for (int lane = 0; lane < 5; lane++) Make("Lane" + lane, spawn.transform, -2.2f + 1.1f * lane);

        GameObject deleter = Make("deleter", y: -7);
        deleter.AddComponent<deleter>();
        Collider2D bottom = deleter.AddComponent<Collider2D>();
        bottom.size = new Vector2(20, 1);
        bottom.isTrigger = true;

        GameObject rain = Make("Rain", x: 2.5f, tag: "rain", sprite: "rain");
        rain.AddComponent<ParticleSystem>();
        rain.AddComponent<Collider2D>().size = new Vector2(0.5f, 2);
    }

    static void BuildShop()
    {
        Common();
        GameObject canvas = Make("Canvas");
        Button("Back", canvas.transform, "Untagged", canvas.AddComponent<gamemanager2>().back);
        TMP_Text coinText = Label<TMP_Text>("Cointext", canvas.transform);
        coinText.gameObject.AddComponent<currency2>().currencytext = coinText;
        foreach (Ball b in skins)
        {
            GameObject entry = Make(b.Name, canvas.transform);
            entry.AddComponent<Image>();
            Shop shop = entry.AddComponent<Shop>();
            shop.ball = b;
            foreach (string part in new[] { "Cost", "Name", "Score" }) Label<Text>(part, entry.transform);
            Button("Buy", entry.transform, "Untagged", shop.Buy);
            Button("Equip", entry.transform, "Untagged", shop.Equip);
        }
    }
}
