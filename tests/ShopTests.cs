/*
 * Tests the shop by taking a session through Options, a cheat, Continue and the shop prompt. Each
 * test then checks balances in the printed screen, button states and the values kept in
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : Session
{
    void ToShop(string cheat)
    {
        // Each call goes Options, cheat, back, Continue, Shop, Yes, in that order.
        Play("click OptionsButton", "click " + cheat, "click OptionsBackButton", "click ContinueButton", "click ShopButton", "click YesButton");
    }

    [Fact]
    public void PrizeBuysWithTicketsAndItsCountLasts()
    {
        ToShop("CheatAddButton");
        string screen = Play("click BuyPrize2Button", "show");
        // Starting from 100 tickets, 96 remain, so Prize2 costs 4 tickets.
        Assert.Contains("Prize2Text (0, 0, 0) \"1x trophies owned\"", screen);
        Assert.Contains("\"96x tickets owned\"", screen);
        Play("click BackButton", "click ShopButton", "click YesButton");
        // Leaving and reopening the shop reloads the count, so the purchase lasts.
        Assert.Equal(1, Get<PrizeScript>("Prize2").GetTimesPurchased());
    }

    [Fact]
    public void PrizeDearerThanTheTicketsIsNotBought()
    {
        ToShop("CheatSetButton");
        Assert.False(Get<Button>("BuyPrize3Button").interactable);
        // With 5 tickets, calling the purchase directly returns false, and neither the tickets nor
        // the stored count change.
        Assert.False(Get<ShopController>("Shop").BuyItemWithTickets(Get<PrizeScript>("Prize3")));
        Assert.Contains("\"5x tickets owned\"", Play("show"));
        Assert.Equal(0, PlayerPrefs.GetInt("Prize3TimesPurchased"));
    }

    [Fact]
    public void TicketBuysFiveCoinsWhileThereIsOne()
    {
        ToShop("CheatSetButton");
        // Five clicks turn the five tickets into 25 coins. With no ticket left, the button is
        // disabled.
        Play("click BuyCoinsButton", "click BuyCoinsButton", "click BuyCoinsButton", "click BuyCoinsButton", "click BuyCoinsButton");
        string screen = Play("show");
        Assert.Contains("\"25x coins owned\"", screen);
        Assert.Contains("\"0x tickets owned\"", screen);
        Assert.False(Get<Button>("BuyCoinsButton").interactable);
    }

    [Fact]
    public void ThreePrizesWinHundredCoinsOnce()
    {
        ToShop("CheatAddButton");
        Play("click BuyPrize1Button", "click BuyPrize2Button");
        Assert.False(Shown("WinPrompt"));
        Play("click BuyPrize3Button");
        Assert.True(Shown("WinPrompt"));
        // The win adds 100 coins to the cheat's 100.
        Assert.Equal(200, PlayerPrefs.GetInt("PlayerCoinCountKey"));
        // Buying again and reopening the shop shows no prompt and leaves the stored 200 unchanged.
        Play("click BuyPrize1Button", "click BackButton", "click ShopButton", "click YesButton");
        Assert.False(Shown("WinPrompt"));
        Assert.Equal(200, PlayerPrefs.GetInt("PlayerCoinCountKey"));
    }
}
