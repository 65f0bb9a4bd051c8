/*
 * Plays the menu scene through commands, starting each test from an empty save in a temporary
 * file. Play sends each command to the program and returns what it printed. Shown and Get look
 * objects up by name. Assertions check both that printed text and the live objects.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Session
{
    [Fact]
    public void PanelsSwitchBetweenMainOptionsAndCredits()
    {
        // Opening Options hides the main panel, so NewGameButton is no longer found.
        Play("click OptionsButton");
        Assert.True(Shown("WipeDataButton"));
        Assert.False(Shown("NewGameButton"));
        Play("click OptionsBackButton", "click CreditsButton");
        Assert.True(Shown("CreditsBackButton"));
        Assert.False(Shown("NewGameButton"));
        Play("click CreditsBackButton");
        Assert.True(Shown("NewGameButton"));
        Assert.False(Shown("CreditsBackButton"));
    }

    [Fact]
    public void ContinueNeedsASaveAndNewGameStartsOver()
    {
        // A fresh session has no save, so Continue refuses the click and prints why.
        Assert.Contains("ContinueButton is not interactable", Play("click ContinueButton"));
        Play("click NewGameButton", "click DropButton", "click MenuButton");
        Assert.True(Get<Button>("ContinueButton").interactable);
        // New Game starts at 10 coins and one drop spends one, so Continue restores 9 from the
        // save.
        Assert.Contains("\"Coins: 9\"", Play("click ContinueButton", "show"));
        // New Game resets the balance to 10 even when a save exists.
        Assert.Contains("\"Coins: 10\"", Play("click MenuButton", "click NewGameButton", "show"));
    }

    [Fact]
    public void BackdropSpinsAndMenuCoinsFallThenVanish()
    {
        Play("wait 1");
        Assert.NotEqual(0, Program.Find("Backdrop").transform.eulerAngles.z);
        // Either coin prefab may have spawned within the first second, so the test takes whichever
        // it finds first.
        GameObject coin = Engine.objects.Find(o => o.name == "Coin1(Clone)" || o.name == "Coin5(Clone)");
        float height = coin.transform.position.y;
        Play("wait 0.5");
        Assert.True(coin.transform.position.y < height);
        Play("wait 2");
        // After two more seconds the coin is gone from the engine's object list.
        Assert.DoesNotContain(coin, Engine.objects);
    }

    [Fact]
    public void QuitEndsTheRunAndTheSaveLastsToTheNext()
    {
        // Run reads the commands as standard input, so the show after Quit prints no QuitButton.
        string first = Run("click NewGameButton", "click DropButton", "click MenuButton", "click QuitButton", "show");
        Assert.DoesNotContain("QuitButton", first);
        // The second Run uses the same save path, so Continue is on and the 9 coins from the first
        // run are restored.
        string second = Run("show", "click ContinueButton", "show");
        Assert.Contains("ContinueButton (0, 0, 0) on", second);
        Assert.Contains("\"Coins: 9\"", second);
    }

    [Fact]
    public void WipeDataRemovesTheSave()
    {
        // The cheat creates a save first, so there is something for Wipe Data to remove.
        Play("click OptionsButton", "click CheatAddButton", "click WipeDataButton");
        Assert.False(Get<Button>("WipeDataButton").interactable);
        Play("click OptionsBackButton");
        Assert.False(Get<Button>("ContinueButton").interactable);
    }

    [Fact]
    public void CheatAddsHundredTicketsAndCoins()
    {
        string hud = Play("click OptionsButton", "click CheatAddButton", "click OptionsBackButton", "click ContinueButton", "show");
        Assert.Contains("\"Coins: 100\"", hud);
        Assert.Contains("\"Tickets: 100\"", hud);
    }
}
