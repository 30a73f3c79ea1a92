/*
 * Plays whole battles through the player's commands and checks what the game's scripts leave on
 * the ship, the enemy, the hand and the UI. Each test calls Battle to pick an enemy and enter the
 * first level, places cards by dragging them or with OnSpace, and advances with EndTurn. Calm and
 * a zeroed enemy damage remove the enemy's own moves where a test needs exact numbers. Play fixes
 * the random seed before each test, so the expected values hold for that seed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BattleTests : Play
{
    [Fact]
    public void BattleOpensWithThePickedEnemyAndFourCards()
    {
        Battle(2);
        Assert.Equal("mainScene", Scene);
        Assert.Equal(1, Enemy.enemyType);
        Assert.Equal(4, Hand.Length);
    }

    [Fact]
    public void CardDroppedOnAFreeSpaceLiesThereAndOnATakenOneGoesBack()
    {
        Battle(3);
        // Cards in the hand lie at x 5.7, so this drags the card at height 3 onto the middle card
        // space at (0, -4), the row that OnSpace also uses.
        Drag(3, 0, -4);
        var placed = GameObject.FindGameObjectsWithTag("card").Single();
        Assert.Equal(0, placed.transform.position.x);
        Assert.True(placed.GetComponent<Animator>().GetBool("table"));
        // The second card is dropped on the space that is already taken, so it stays in the hand
        // instead of joining the tagged cards on the table.
        Drag(1, 0, -4);
        Assert.Single(GameObject.FindGameObjectsWithTag("card"));
        Assert.Equal(3, Hand.Length);
        Assert.All(Hand, card => Assert.Equal(5.7f, card.transform.position.x));
    }

    [Fact]
    public void TwoDiscardedCardsGoAndOneIsDrawn()
    {
        Battle(3);
        // The point (-7, 0) is where a card is dropped to discard it.
        Drag(3, -7, 0);
        Assert.Equal(3, Hand.Length);
        Drag(1, -7, 0);
        Assert.Equal(3, Hand.Length);
        Assert.Equal(5, Get<cardDeck>("ship").cardPos);
    }

    [Fact]
    public void EndingTheTurnPlaysLeftToRightWhileAPLastsAndSendsTheRestBack()
    {
        // Filling the deck with kind 2 makes every card the same, so only the action points decide
        // how many of the three placed cards get played.
        Battle(3, kind: 2);
        Calm();
        Drag(3, -3, -4);
        Drag(1, 0, -4);
        Drag(-1, 3, -4);
        // After the first end of turn the unpaid cards are expected back in the hand; the second
        // end of turn then finds nothing to play, so the enemy's health stays at 24.
        EndTurn();
        Assert.Equal(24, Enemy.health);
        Assert.Equal(2, Ship.ap);
        Assert.Equal(4, Hand.Length);
        EndTurn();
        Assert.Equal(24, Enemy.health);
        Assert.Equal(3, Ship.ap);
        Assert.Equal(5, Hand.Length);
    }

    [Fact]
    public void CardsApplyTheirEffectsInTheOrderOfTheSpaces()
    {
        Battle(3);
        Calm();
        // Zero enemy damage and twenty action points leave only the cards' own effects on the
        // ship's and enemy's numbers.
        Enemy.GetComponent<enemyDamage>().damageAmount = 0;
        Ship.ap = 20;
        Ship.shield = 2;
        Enemy.shield = 8;
        // The three cards lie left to right at x -3, 0 and 3, so the end of turn applies them in
        // that order.
        OnSpace(6, -3); OnSpace(0, 0); OnSpace(3, 3);
        EndTurn();
        Assert.Equal((41, 0), (Ship.health, Ship.shield));
        int hand = Hand.Length;
        OnSpace(2, -3); OnSpace(4, 0); OnSpace(5, 3);
        EndTurn();
        Assert.Equal((27, 0), (Enemy.health, Enemy.shield));
        Assert.Equal((2, 2), (Enemy.poisonDamage, Enemy.poisonLast));
        Assert.Equal(hand + 2, Hand.Length);
        OnSpace(1, 0);
        EndTurn();
        // The expected action points are written as steps from the 20 set above, so each card's
        // cost or gain stays readable in the sum.
        Assert.Equal(20 - 5 - 6 + 1 + 3, Ship.ap);
    }

    [Fact]
    public void EnemyTurnHitsThroughTheShieldAndPoisonRunsOut()
    {
        Battle(2);
        Calm();
        Ship.shield = 3;
        Ship.PoisonPlayer(2, 2);
        Enemy.poisoned = true;
        Enemy.poisonDamage = 4;
        Enemy.poisonLast = 2;
        EndTurn();
        // The shield of 3 set above is expected to be used up by the enemy's hit.
        Assert.Equal((29, 0, 1), (Ship.health, Ship.shield, Enemy.shield));
        EndTurn(2);
        Assert.Equal((23, 0), (Ship.health, Ship.poisonDmg));
        Assert.Equal(15, Enemy.health);
        Assert.False(Enemy.poisoned);
        // The health is set after the poison has run out, to check that a further turn takes
        // nothing from the enemy.
        Enemy.health = 20;
        EndTurn();
        Assert.Equal(20, Enemy.health);
    }

    [Fact]
    public void RoundCountdownSinksTheShipAtRoundTen()
    {
        Battle(1);
        Calm();
        Enemy.GetComponent<enemyDamage>().damageAmount = 0;
        // Nine turns with no enemy damage keep the battle going; the counter shows the round
        // reached, and the tenth end of turn loses the battle.
        EndTurn(9);
        Assert.Equal("mainScene", Scene);
        Assert.Equal("Rounds: 9/10", Get<Text>("KOEnemyCounter").text);
        EndTurn();
        Assert.Equal("LoseScene", Scene);
        Do("key space");
        Assert.Equal("MapScene", Scene);
    }

    [Fact]
    public void AttackMonsterHitsHarderFromRoundsSevenAndThirteen()
    {
        Battle(3);
        Calm();
        Ship.health = 1000;
        var damage = Enemy.GetComponent<enemyDamage>();
        EndTurn(6);
        Assert.Equal(2, damage.damageAmount);
        EndTurn();
        Assert.Equal(3, damage.damageAmount);
        EndTurn(6);
        Assert.Equal(4, damage.damageAmount);
        // Thirteen turns in all: the expected health subtracts seven hits of 2 and six of 3, so
        // the seventh turn still hits for 2 and the raise shows after it.
        Assert.Equal(1000 - 7 * 2 - 6 * 3, Ship.health);
        Assert.Equal(7, Hand.Length);
    }

    [Fact]
    public void EnemyAbilityPoisonsShieldsHealsOrCures()
    {
        Battle(3);
        Enemy.GetComponent<enemyDamage>().damageAmount = 0;
        var ability = Enemy.GetComponent<enemyAbility>();
        // The chance fields are set to 100 for the branch under test and to -1 for the branches to
        // skip.
        ability.pHitChance = ability.gsSuccessChance = ability.rpSuccessChance = 100;
        ability.playerpoisonchance = 100;
        EndTurn();
        Assert.Equal((1, 3), (Ship.poisonDmg, Ship.poisonLast));
        ability.playerpoisonchance = -1;
        ability.getshieldchance = 100;
        EndTurn();
        Assert.Equal(3, Enemy.shield);
        ability.getshieldchance = -1;
        EndTurn();
        Assert.Equal(32, Enemy.health);
        Enemy.poisoned = true;
        Enemy.poisonLast = 100;
        // The loop is bounded at twenty turns, so a cure that never comes fails the assertion
        // instead of running forever.
        for (int turn = 0; turn < 20 && Enemy.poisoned; turn++) EndTurn();
        Assert.False(Enemy.poisoned);
        Assert.Equal(3, Enemy.shield);
    }

    [Fact]
    public void BarsAndNumbersShowTheShipAndTheEnemy()
    {
        Battle(1);
        Calm();
        Do("wait 2");
        OnSpace(2, 0);
        Enemy.poisoned = true;
        Enemy.poisonLast = 5;
        EndTurn();
        Assert.Equal((27, 30), (Get<Slider>("ShipHealthBar").value, Get<Slider>("ShipHealthBar").maxValue));
        Assert.Equal(2, Get<Slider>("ShipAPBar").value);
        Assert.Equal(34, Get<Slider>("EnemyHealthBar").value);
        Assert.Equal(new Color(0, 250, 0, 255), Get<Image>("EnemyPoison").color);
        Assert.Equal("Rounds: 1/10", Get<Text>("KOEnemyCounter").text);
        Assert.Equal(" -6", Get<Text>("Number_enemy_health").text);
        Assert.Equal(" -3", Get<Text>("Player_damaged_feedback").text);
        Assert.Equal(255, Get<Text>("Player_damaged_feedback").color.a);
    }

    [Fact]
    public void SinkingTheEnemyWinsAndTheFifthWinEndsTheGame()
    {
        Battle(2);
        Enemy.health = 1;
        Ship.health = 1;
        OnSpace(2, 0);
        EndTurn();
        // The win needs further frames, because SceneManager.LoadScene only takes effect at the
        // end of a frame.
        Do("wait 0.02");
        Assert.Equal("WinScene", Scene);
        Assert.Equal(2, Get<levelBlocker>("levelBlocker").beatenLevels);
        Do("key space", "click level2 load", "wait 0.2");
        Assert.Equal("mainScene", Scene);
        // With four beaten levels recorded, the next sunken enemy is the fifth win and leads to
        // endGame instead of WinScene.
        Get<levelBlocker>("levelBlocker").beatenLevels = 4;
        Enemy.health = 0;
        Do("wait 0.02");
        Assert.Equal("endGame", Scene);
    }

    [Fact]
    public void CheatsHoldTheShipsHealth()
    {
        Battle(3);
        Calm();
        // The same click turns cheats on and off; with them on, an enemy turn leaves the ship's
        // health at 30.
        Do("click cheatsButton enable");
        Assert.Equal("CHEATS ON", Get<Text>("cheatsButton").text);
        EndTurn();
        Assert.Equal(30, Ship.health);
        Do("click cheatsButton enable");
        Assert.Equal("CHEATS OFF", Get<Text>("cheatsButton").text);
        EndTurn();
        Assert.Equal(28, Ship.health);
    }

    [Fact]
    public void TutorialShowsInTheFirstBattleOnlyAndGoesAfterItsLastText()
    {
        Battle(2);
        Do("click tutorialText updateText", "wait 0.3");
        Assert.StartsWith("Look", Get<Text>("tutorialText").text);
        // Host.Call prints a callback's exception by its type name, so this catches any script
        // exception thrown during the thirty seconds.
        Assert.DoesNotContain("Exception", Printed("wait 30"));
        Assert.EndsWith("on the bottom of the screen).", Get<Text>("tutorialText").text);
        // Four more clicks go past the last text, after which the tutorial object is gone.
        for (int i = 0; i < 4; i++) Do("click tutorialText updateText");
        Assert.Null(GameObject.Find("tutorial"));
        Enemy.health = 0;
        // A second battle on level 1 brings back the tutorial object but not its text.
        Do("wait 0.02", "key space", "click level1 load", "wait 0.2");
        Assert.NotNull(GameObject.Find("tutorial"));
        Assert.Null(GameObject.Find("tutorialText"));
    }
}
