// The three scenes, built as the engine would load them: the objects, their scripts and the values and
// button wiring that the engine's inspector would hold.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The parent link only matters for activity: an inactive parent hides its children from
    /// Program.Find, FindGameObjectWithTag and the engine's messages through activeInHierarchy.
    /// </summary>
    static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
    {
        GameObject made = new GameObject(name);
        made.tag = tag;
        made.transform.parent = parent?.transform;
        made.SetActive(active);
        return made;
    }

    /// <summary>
    /// Listeners are added in argument order, and a click runs them in that order.
    /// </summary>
    static Button MakeButton(string name, GameObject parent, params Action[] onClick)
    {
        Button button = Make(name, parent).AddComponent<Button>();
        foreach(Action call in onClick){
            button.onClick.AddListener(call);
        }
        return button;
    }

    /// <summary>
    /// The before actions are registered ahead of ChangeToScene, so they run first on a click. Each
    /// call passes either a build index with an empty name, or -1 with a scene name.
    /// </summary>
    static Button SceneButton(string name, GameObject parent, int sceneIndex, string sceneName, params Action[] before)
    {
        Button button = MakeButton(name, parent, before);
        SceneChanger changer = button.gameObject.AddComponent<SceneChanger>();
        changer.sceneIndexToBeChangedTo = sceneIndex;
        changer.sceneNameToBeChangedTo = sceneName;
        button.onClick.AddListener(changer.ChangeToScene);
        return button;
    }

    static Text MakeText(string name, GameObject parent)
    {
        return Make(name, parent).AddComponent<Text>();
    }

    /// <summary>
    /// Engine.Prefab takes the object out of the scene, so the template itself gets no Start or
    /// Update; only copies made by Instantiate join the scene. The scale is the same on all three
    /// axes.
    /// </summary>
    static GameObject FallingCoinPrefab(string name, float scale)
    {
        GameObject coin = Engine.Prefab(new GameObject(name));
        coin.transform.localScale = new Vector3(scale, scale, scale);
        coin.AddComponent<Rigidbody>();
        coin.AddComponent<CoinGravity>().gravity = 9.8f;
        return coin;
    }

    /// <summary>
    /// Each copy is named CoinClank1(Clone) and so on, and the tests count them by the CoinClank
    /// prefix.
    /// </summary>
    static GameObject ClankPrefab(int number)
    {
        GameObject clank = Engine.Prefab(new GameObject("CoinClank" + number));
        clank.AddComponent<AudioSource>();
        clank.AddComponent<DeathTimer>().timeDelay = 1;
        return clank;
    }

    public static void MainMenu()
    {
        // One object carries the menu manager, the data wiper, the cheats and, further down,
        // SceneAwakeScript and QuitScript; the buttons below call their methods.
        GameObject managerObject = Make("MenuManager");
        MainMenuManager manager = managerObject.AddComponent<MainMenuManager>();
        WipeDataChecker wiper = managerObject.AddComponent<WipeDataChecker>();
        CheatScript cheats = managerObject.AddComponent<CheatScript>();
        manager.MainMenu = Make("MainMenu");
        // Options and credits start inactive, so their buttons cannot be found or clicked until
        // something activates those parents.
        manager.OptionsMenu = Make("OptionsMenu", active: false);
        manager.CreditsMenu = Make("CreditsMenu", active: false);

        // Continue loads build index 1, Game, without wiping anything, while NewGame below runs
        // WipeData first.
        Button continueButton = SceneButton("ContinueButton", manager.MainMenu, 1, "");
        ContinueChecker checker = continueButton.gameObject.AddComponent<ContinueChecker>();
        checker.continueButton = continueButton;
        managerObject.AddComponent<SceneAwakeScript>().cc = checker;
        SceneButton("NewGameButton", manager.MainMenu, -1, "Game", wiper.WipeData);
        MakeButton("OptionsButton", manager.MainMenu, manager.ShowOptionsMenu);
        MakeButton("CreditsButton", manager.MainMenu, manager.ShowCreditsMenu);
        MakeButton("QuitButton", manager.MainMenu, managerObject.AddComponent<QuitScript>().QuitGame);

        // A click runs ButtonPressed and then WipeData, in that order.
        wiper.wipeButton = MakeButton("WipeDataButton", manager.OptionsMenu, wiper.ButtonPressed, wiper.WipeData);
        MakeButton("CheatAddButton", manager.OptionsMenu, cheats.Add100TicketsAndCoins);
        MakeButton("CheatSetButton", manager.OptionsMenu, cheats.SetTicketsAndCoins);
        MakeButton("OptionsBackButton", manager.OptionsMenu, manager.ShowMainMenu);
        MakeButton("CreditsBackButton", manager.CreditsMenu, manager.ShowMainMenu);

        Make("Backdrop").AddComponent<BackdropSpinner>().eulerVelocity = 0.5f;
        MenuCoinSpawner spawner = Make("MenuCoinSpawner").AddComponent<MenuCoinSpawner>();
        // There are two menu coin templates, differing in name and scale. The spawner limits below
        // span x from -3 to 3, y from 4 to 5 and z from -1 to 1.
        spawner.coin1Prefab = FallingCoinPrefab("Coin1", 1);
        spawner.coin5Prefab = FallingCoinPrefab("Coin5", 1.5f);
        spawner.leftSpawnLimitX = -3;
        spawner.rightSpawnLimitX = 3;
        spawner.lowerSpawnLimitY = 4;
        spawner.upperSpawnLimitY = 5;
        spawner.leftSpawnLimitZ = -1;
        spawner.rightSpawnLimitZ = 1;
        spawner.secondsToDie = 2;
    }

    public static void Game()
    {
        // The tag lets code find the manager with GameObject.FindGameObjectWithTag, which only
        // sees active objects of the loaded scene.
        GameManager gameManager = Make("GameManager", tag: "GameManager").AddComponent<GameManager>();
        gameManager.startingCoins = 10;
        gameManager.startingTickets = 0;
        DropZoneManager dropZone = Make("DropZone", tag: "DropZone").AddComponent<DropZoneManager>();
        // ChaChing is a child of DropZone. With playOnAwake off, its AudioSource stays silent at
        // the first frame's Start, so "sound: ChaChing" appears only when something plays it.
        dropZone.chaChing = Make("ChaChing", dropZone.gameObject).AddComponent<AudioSource>();
        dropZone.chaChing.playOnAwake = false;

        Slider slider = Make("CoinSlider").AddComponent<Slider>();
        GameObject dropperObject = Make("Dropper");
        dropperObject.transform.position = new Vector3(0, 3, 0);
        SliderDropper dropper = dropperObject.AddComponent<SliderDropper>();
        dropper.sliderUI = slider;
        dropper.gameManager = gameManager;
        dropper.secondsBetweenDrops = 1;
        // The float argument is dropped here, because UpdateCurrentPosition takes none; sliding to
        // the value the slider already holds calls nothing.
        slider.onValueChanged.AddListener(value => dropper.UpdateCurrentPosition());
        // DropButton sits at the root, and its DisablerScript is given the dropper.
        MakeButton("DropButton", null, dropper.DropCoin1).gameObject.AddComponent<DisablerScript>().sliderDropper = dropper;

        GameObject pusherObject = Make("Pusher");
        // The pusher starts at x 0 with amountToMoveForward 1; the tests expect it to reach about
        // x -1 within two seconds and come back near 0.
        pusherObject.transform.position = new Vector3(0, 0.5f, 0);
        pusherObject.AddComponent<Rigidbody>();
        PusherScript pusher = pusherObject.AddComponent<PusherScript>();
        pusher.amountToMoveForward = 1;
        pusher.speed = 0.02f;

        HUDUpdater hud = Make("HUD").AddComponent<HUDUpdater>();
        hud.coinText = MakeText("CoinText", hud.gameObject);
        hud.ticketText = MakeText("TicketText", hud.gameObject);

        OutOfCoinsChecker checker = Make("OutOfCoinsChecker").AddComponent<OutOfCoinsChecker>();
        dropZone.oocc = checker;
        // Both prompts start hidden as children of the checker, so their buttons cannot be clicked
        // until a prompt is activated.
        checker.outOfCoinsPrompt = Make("OutOfCoinsPrompt", checker.gameObject, false);
        checker.outOfBothPrompt = Make("OutOfBothPrompt", checker.gameObject, false);

        GoToShopScript goToShop = Make("ShopButton").AddComponent<GoToShopScript>();
        // The Button goes on the same object as GoToShopScript, which keeps a reference to it; the
        // tests expect it to turn non-interactable while the confirmation menu is open.
        goToShop.goToShopButton = goToShop.gameObject.AddComponent<Button>();
        goToShop.goToShopButton.onClick.AddListener(goToShop.AreYouSure);
        goToShop.areYouSureMenu = Make("AreYouSureMenu", active: false);
        MakeButton("YesButton", goToShop.areYouSureMenu, goToShop.YesImSure);
        MakeButton("NoButton", goToShop.areYouSureMenu, goToShop.Nevermind);
        // The out-of-coins prompt's shop button calls YesImSure directly and skips the
        // confirmation menu.
        MakeButton("OutOfCoinsShopButton", checker.outOfCoinsPrompt, goToShop.YesImSure);
        // Restart runs StartNewGame first, then hides the prompt that holds the button.
        MakeButton("RestartButton", checker.outOfBothPrompt, gameManager.StartNewGame, () => checker.outOfBothPrompt.SetActive(false));

        SpotlightControl spotlights = Make("Spotlights").AddComponent<SpotlightControl>();
        spotlights.defaultLightIntensity = 2;
        // The eight lights are made in order Light0 to Light7, so the tests' Lit() lists them in
        // that order.
        spotlights.light0 = Make("Light0", spotlights.gameObject).AddComponent<Light>();
        spotlights.light1 = Make("Light1", spotlights.gameObject).AddComponent<Light>();
        spotlights.light2 = Make("Light2", spotlights.gameObject).AddComponent<Light>();
        spotlights.light3 = Make("Light3", spotlights.gameObject).AddComponent<Light>();
        spotlights.light4 = Make("Light4", spotlights.gameObject).AddComponent<Light>();
        spotlights.light5 = Make("Light5", spotlights.gameObject).AddComponent<Light>();
        spotlights.light6 = Make("Light6", spotlights.gameObject).AddComponent<Light>();
        spotlights.light7 = Make("Light7", spotlights.gameObject).AddComponent<Light>();

        // This button loads by name. The Shop scene has its own MenuButton, but Program.Find never
        // sees both, because a load clears the previous scene's objects.
        SceneButton("MenuButton", null, -1, "MainMenu");

        // The Game's coin template is separate from the menu's Coin1 templates. Instantiate copies
        // its Coin tag, its values and its references to the clank templates into each clone.
        GameObject coin = FallingCoinPrefab("Coin1", 1);
        coin.tag = "Coin";
        Coin coinValues = coin.AddComponent<Coin>();
        coinValues.coinValue = 1;
        coinValues.ticketValue = 2;
        ImpactSoundScript impact = coin.AddComponent<ImpactSoundScript>();
        // The tests expect a hit at speed 5 to stay silent and one at 5.5 to clank.
        impact.magnitudeRequiredToMakeNoise = 5;
        impact.coinClank1 = ClankPrefab(1);
        impact.coinClank2 = ClankPrefab(2);
        impact.coinClank3 = ClankPrefab(3);
        impact.coinClank4 = ClankPrefab(4);
        impact.coinClank5 = ClankPrefab(5);
        dropper.coin1 = coin;
    }

    /// <summary>
    /// A null prize marks the coin-buying button, which gets BuyCoins; the others get Buy.
    /// </summary>
    static void BuyButton(string name, GameObject prize)
    {
        ShopBuyButtonScript buyer = Make(name).AddComponent<ShopBuyButtonScript>();
        buyer.prizeThisIsAttachedTo = prize;
        buyer.gameObject.AddComponent<Button>().onClick.AddListener(prize == null ? buyer.BuyCoins : buyer.Buy);
    }

    /// <summary>
    /// This also makes the prize's button, named Buy, the prize name and Button, e.g.
    /// BuyPrize1Button.
    /// </summary>
    static GameObject Prize(string name, int price)
    {
        GameObject prize = Make(name);
        prize.AddComponent<PrizeScript>().prizeTicketPrice = price;
        BuyButton("Buy" + name + "Button", prize);
        return prize;
    }

    public static void Shop()
    {
        ShopController shop = Make("Shop", tag: "Shop").AddComponent<ShopController>();
        shop.startingCoins = 10;
        shop.startingTickets = 0;
        shop.prize1 = Prize("Prize1", 2);
        shop.prize2 = Prize("Prize2", 4);
        shop.prize3 = Prize("Prize3", 6);
        BuyButton("BuyCoinsButton", null);

        InventoryManager inventory = Make("Inventory").AddComponent<InventoryManager>();
        // The inventory reads the same PrizeScript instances that the shop's prizes and buy
        // buttons use.
        inventory.p1 = shop.prize1.GetComponent<PrizeScript>();
        inventory.p2 = shop.prize2.GetComponent<PrizeScript>();
        inventory.p3 = shop.prize3.GetComponent<PrizeScript>();
        inventory.p1Text = MakeText("Prize1Text", inventory.gameObject);
        inventory.p2Text = MakeText("Prize2Text", inventory.gameObject);
        inventory.p3Text = MakeText("Prize3Text", inventory.gameObject);
        inventory.ticketsText = MakeText("TicketsText", inventory.gameObject);
        inventory.coinsText = MakeText("CoinsText", inventory.gameObject);
        shop.inv = inventory;

        WinConditionCheck win = Make("WinCheck").AddComponent<WinConditionCheck>();
        win.WinPrompt = Make("WinPrompt", win.gameObject, false);
        shop.winCon = win;

        // Back goes to build index 1, Game, which is rebuilt with new objects.
        SceneButton("BackButton", null, 1, "");
        SceneButton("MenuButton", null, -1, "MainMenu");
    }
}
