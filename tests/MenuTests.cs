/*
 * Walks the menu, the deck editor and the map through clicks, pointer moves and waits, checking
 * the active scene and the objects' positions, texts and colours after each step. Each test starts
 * from the fresh state that Play sets up.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
    [Fact]
    public void MenuButtonsLoadTheirScenesAndLockedLevelsLoadNothing()
    {
        Do("click deckButton load");
        Assert.Equal("DeckScene", Scene);
        Do("click backButton load", "click creditsButton load");
        Assert.Equal("endGame", Scene);
        // The credits scene goes back to the menu by itself once enough game time has passed.
        Do("wait 54");
        Assert.Equal("MenuScene", Scene);
        Do("click playButton load", "click level2 load");
        // Level 2 is still locked: clicking it turns its image red and leaves the map open.
        Assert.Equal(new Color(255, 0, 0), Get<Image>("level2").color);
        Assert.Equal("MapScene", Scene);
        Do("click level1 load");
        Assert.Equal("mainScene", Scene);
    }

    [Fact]
    public void DeckEditorCountsBrowsesAndReplacesTheMiddleCard()
    {
        Do("click deckButton load", "wait 0.1");
        var count = Get<Text>("cardCounter");
        Assert.Equal("x13", count.text);
        Do("click kindRow moveRight");
        Assert.Equal("x4", count.text);
        Do("click kindRow moveRight", "click kindRow moveRight", "click kindRow moveRight", "click kindRow moveRight");
        Assert.Equal(15, GameObject.Find("allCardHandler").transform.position.x);
        Assert.Equal("x5", count.text);
        Do("click deckRow moveRight", "click deckRow moveLeft", "click kindRow moveLeft");
        Assert.Equal(-5, GameObject.Find("deckSlider").transform.position.x);
        Do("click deckRow moveUp", "click deckRow moveUp", "click deckRow moveUp");
        Assert.Equal(12, GameObject.Find("deckSlider").transform.position.y);
        Do("click deckRow moveDown", "click deckRow moveDown");
        Do("click setCard setCards");
        Assert.Equal("x8", count.text);
        // Instantiate names its copies with "(Clone)", so the replacing card is found by name, and
        // Assert.Same checks that the deck holds the very object from allCards.
        var middle = GameObject.FindGameObjectsWithTag("cardHand").Where(c => c.transform.position.x == 0 && c.transform.position.y == 2);
        Assert.Equal("blackWizard(Clone)", Assert.Single(middle).name);
        Assert.Same(Get<cardIndexer>("deckManager").allCards[2], Get<deckManager>("deckManager").deck[1]);
    }

    [Fact]
    public void MapShipFollowsThePointerAndTheMenuTogglesAndExits()
    {
        // The sound stub prints "sound: " and the clip's name, and the camera maps the pointer
        // unchanged into world units, so the cloud sits at the pointer's x of 3.
        var printed = Printed("click playButton sound", "click windowControl toggleFull", "click playButton load", "mouse 3 0", "press", "wait 0.5");
        Assert.Contains("sound: click", printed);
        Assert.True(Screen.fullScreen);
        Assert.True(GameObject.Find("shipMiniature").transform.position.x > 0);
        Assert.Equal(3, GameObject.Find("cloud").transform.position.x);
        Do("release", "click backButton load", "click exitButton ExitNow");
        // Application.Quit only records the request, which the test reads back.
        Assert.True(Application.quitRequested);
    }
}
