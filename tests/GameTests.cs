/*
 * Drives the example scenes end to end: each test feeds host commands through Play and checks the
 * printed text, scene objects, script fields and PlayerPrefs keys. Timing checks rely on the fixed
 * 0.02-second frames, so waits are split to land just before and just after a scripted delay. Some
 * tests call script methods directly to reach states that no button offers.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests : Session
{
    /// <summary>
    /// Objects without a Light give a null intensity, and the lifted comparison makes that false;
    /// the result is an empty string when every light is dark.
    /// </summary>
    static string Lit()
    {
        return string.Join(" ", Engine.objects.FindAll(o => o.GetComponent<Light>()?.intensity > 0).ConvertAll(o => o.name));
    }

    /// <summary>
    /// This counts by prefix and includes inactive objects, but never prefabs, which are not in
    /// Engine.objects.
    /// </summary>
    static int Count(string name)
    {
        return Engine.objects.FindAll(o => o.name.StartsWith(name)).Count;
    }

    [Fact]
    public void GameStartSavesTheStartingCountsAndShowsThem()
    {
        string hud = Play("click NewGameButton", "show");
        Assert.Contains("\"Coins: 10\"", hud);
        Assert.Contains("\"Tickets: 0\"", hud);
        Assert.Equal(10, PlayerPrefs.GetInt("PlayerCoinCountKey"));
    }

    [Fact]
    public void DropLaysACoinFlatAtTheSliderAndWaitsOutTheDelay()
    {
        string screen = Play("click NewGameButton", "slide CoinSlider 2", "click DropButton", "show");
        // A rotation of -90 about x would read back here as 270, because the stub wraps angles
        // into 0 to 360.
        Assert.Contains("Coin1(Clone) (0, 3, -2) rotation (270, 0, 90)", screen);
        Assert.Contains("\"Coins: 9\"", screen);
        Assert.Contains("DropButton is not interactable", Play("click DropButton"));
        // While the button is disabled, a direct call still produces no second coin.
        Get<SliderDropper>("Dropper").DropCoin1();
        Assert.Equal(1, Count("Coin1(Clone)"));
        // One second is 50 frames, which matches secondsBetweenDrops of 1.
        Play("wait 1");
        Assert.True(Get<Button>("DropButton").interactable);
    }

    [Fact]
    public void PusherGoesForwardToItsLimitAndBack()
    {
        Play("click NewGameButton");
        Transform pusher = Program.Find("Pusher").transform;
        float farthest = 0;
        // One hundred waits of 0.02 make 100 frames, or two seconds; farthest keeps the most
        // negative x reached.
        for(int i = 0; i < 100; i++){
            Play("wait 0.02");
            farthest = Math.Min(farthest, pusher.position.x);
        }
        Assert.InRange(farthest, -1.05f, -0.95f);
        Assert.InRange(pusher.position.x, -0.1f, 0.05f);
    }

    [Fact]
    public void CoinInTheDropZonePaysItsTicketsAndGoes()
    {
        Play("click NewGameButton", "click DropButton");
        // A ticket value of 3 tells this payout apart from the template's default of 2.
        Get<Coin>("Coin1(Clone)").SetTicketValue(3);
        Assert.Contains("sound: ChaChing", Play("hit Coin1(Clone) DropZone 3"));
        Assert.False(Shown("Coin1(Clone)"));
        Assert.Contains("\"Tickets: 3\"", Play("show"));
    }

    [Fact]
    public void TaggedThingWithoutCoinScriptPaysNothingAndGoes()
    {
        Play("click NewGameButton");
        // A new GameObject joins the loaded scene at once; it has the Coin tag but no Coin script.
        new GameObject("Junk").tag = "Coin";
        Assert.Contains("warning:", Play("hit Junk DropZone 3"));
        Assert.False(Shown("Junk"));
        Assert.Equal(0, PlayerPrefs.GetInt("PlayerTicketCountKey"));
    }

    [Fact]
    public void OutOfCoinsThenOutOfBothPromptAfterThreeSecondsAndRestart()
    {
        // The wait of 2.9 seconds (145 frames) stops just short of the three-second delay, which
        // the 0.1 seconds (5 frames) after it completes.
        Play("click OptionsButton", "click CheatSetButton", "click OptionsBackButton", "click ContinueButton", "wait 2.9");
        Assert.False(Shown("OutOfCoinsPrompt"));
        Play("wait 0.1");
        Assert.True(Shown("OutOfCoinsPrompt"));
        Assert.False(Shown("OutOfBothPrompt"));
        Assert.False(Get<Button>("DropButton").interactable);
        Get<SliderDropper>("Dropper").DropCoin1();
        Assert.Equal(0, Count("Coin1(Clone)"));

        // No button takes the tickets away and reruns the check, so both are called directly
        // before the same 2.9 and 0.1 split.
        Get<GameManager>("GameManager").PenaltyTickets(9);
        Get<OutOfCoinsChecker>("OutOfCoinsChecker").CheckForConditions();
        Play("wait 2.9");
        Assert.False(Shown("OutOfBothPrompt"));
        Play("wait 0.1");
        Assert.True(Shown("OutOfBothPrompt"));
        Assert.False(Shown("OutOfCoinsPrompt"));
        Assert.Contains("\"Coins: 10\"", Play("click RestartButton", "show"));
        Assert.False(Shown("OutOfBothPrompt"));
    }

    [Fact]
    public void HardImpactClanksAndTheClankRemovesItself()
    {
        Play("click NewGameButton", "click DropButton");
        // The two hits bracket the threshold of 5: a speed of exactly 5 stays silent.
        Assert.DoesNotContain("sound:", Play("hit Coin1(Clone) Pusher 5"));
        Assert.Contains("sound: CoinClank", Play("hit Coin1(Clone) Pusher 5.5"));
        Assert.Equal(1, Count("CoinClank"));
        Play("wait 1");
        Assert.Equal(0, Count("CoinClank"));
    }

    [Fact]
    public void ShopAsksFirst()
    {
        Play("click NewGameButton", "click ShopButton");
        Assert.True(Shown("AreYouSureMenu"));
        Assert.False(Get<Button>("ShopButton").interactable);
        Play("click NoButton");
        Assert.False(Shown("AreYouSureMenu"));
        Play("click ShopButton", "click YesButton");
        Assert.True(Shown("BuyCoinsButton"));
    }

    [Fact]
    public void SpiralsWalkTheLightsEachWay()
    {
        Play("click NewGameButton", "wait 1.1");
        Assert.Equal("Light0", Lit());
        Play("wait 1");
        Assert.Equal("Light1", Lit());
        Play("wait 7.4");
        Get<SpotlightControl>("Spotlights").SpiralCounterClockwise();
        Play("wait 1.1");
        Assert.Equal("Light7", Lit());
        Play("wait 1");
        Assert.Equal("Light6", Lit());
        Play("wait 6");
        Assert.Equal("Light0", Lit());
    }

    [Fact]
    public void FlashLightsAllTogetherAndLeavesThemOff()
    {
        Play("click NewGameButton", "wait 9.05");
        Get<SpotlightControl>("Spotlights").FlashSequence(2);
        string all = "Light0 Light1 Light2 Light3 Light4 Light5 Light6 Light7";
        Play("wait 0.45");
        Assert.Equal(all, Lit());
        Play("wait 1");
        Assert.Equal("", Lit());
        Play("wait 1");
        Assert.Equal(all, Lit());
        Play("wait 1");
        Assert.Equal("", Lit());
    }

    [Fact]
    public void JackpotFlashesOverAndOver()
    {
        Play("click NewGameButton", "wait 9.05");
        Get<SpotlightControl>("Spotlights").JackpotLightSequence();
        Play("wait 8.45");
        Assert.Equal("Light0 Light1 Light2 Light3 Light4 Light5 Light6 Light7", Lit());
    }

    [Fact]
    public void TicketCallsNeverGoBelowZeroAndSpendAllOrNothing()
    {
        Play("click NewGameButton", "click DropButton");
        GameManager game = Get<GameManager>("GameManager");
        game.AddTickets(3);
        Assert.False(game.SpendTicketsRequest(4));
        Assert.Equal(3, game.playerTicketCount);
        // Spending is all or nothing: 4 of 3 fails and leaves 3, while 3 of 3 empties the count.
        // Adding 2 and then taking 5 leaves 0, not -3.
        Assert.True(game.SpendTicketsRequest(3));
        Assert.Equal(0, game.playerTicketCount);
        game.AddTickets(2);
        game.PenaltyTickets(5);
        Assert.Equal(0, PlayerPrefs.GetInt("PlayerTicketCountKey"));
        game.playerCoinCount = 1;
        // The save holds 9 after the one drop, so loading overrides the 1 set in memory; a wipe
        // then restores startingCoins, 10.
        game.LoadGame();
        Assert.Equal(9, game.playerCoinCount);
        game.WipeAllData();
        Assert.False(PlayerPrefs.HasKey("PlayerCoinCountKey"));
        Assert.Equal(10, game.playerCoinCount);
        Get<Coin>("Coin1(Clone)").ScaleUp(2);
        Assert.Equal("(2, 2, 2)", Program.Find("Coin1(Clone)").transform.localScale.ToString());
    }
}
