using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts afresh with the scenes that example/ registers and plays them with the player's commands.
public abstract class Play
{
    protected Play()
    {
        Scenes.Start();
        // A fixed seed makes the deck order and the enemy's rolls the same on every run.
        Random.InitState(7);
    }

    protected static void Do(params string[] lines)
    {
        foreach (var line in lines) Game.Run(line);
    }

    // Runs the commands and returns what they printed.
    protected static string Printed(params string[] lines)
    {
        var output = new StringWriter();
        System.Console.SetOut(output);
        Do(lines);
        // Standard output is put back, so later tests print to the console again, not into this
        // writer.
        System.Console.SetOut(new StreamWriter(System.Console.OpenStandardOutput()) { AutoFlush = true });
        return output.ToString();
    }

    protected static T Get<T>(string name) => GameObject.Find(name).GetComponent<T>();
    protected static string Scene => SceneManager.GetActiveScene().name;
    protected static GameObject[] Hand => GameObject.FindGameObjectsWithTag("cardHand");
    protected static shipController Ship => Get<shipController>("ship");
    protected static enemyController Enemy => GameObject.FindWithTag("enemy").GetComponent<enemyController>();

    // Picks the enemy (1 to 3) in the menu and opens the first level; a kind given fills the deck with it.
    protected static void Battle(int enemy, int kind = -1)
    {
        Do($"click setCheats enemy{enemy}");
        var deck = Get<deckManager>("deckManager");
        // Forty copies of the one kind, so every draw gives that card.
        if (kind >= 0) deck.deck = Enumerable.Repeat(deck.GetComponent<cardIndexer>().allCards[kind], 40).ToArray();
        Do("click playButton load", "click level1 load", "wait 0.2");
    }

    // Drags the hand's card at height y onto the world point x, y.
    protected static void Drag(float from, float x, float y)
    {
        // The hand's cards lie at x 5.7. Moving to 0 0 at the end means the next drag starts from
        // a known pointer.
        Do($"mouse 5.7 {from}", "press", $"mouse {x} {y}", "wait 0.1", "release", "mouse 0 0");
    }

    protected static void EndTurn(int turns = 1)
    {
        for (int i = 0; i < turns; i++) Do("click endTurnButton endTurn");
    }

    // The enemy's turn without chance: its ability does nothing.
    protected static void Calm()
    {
        var ability = Enemy.GetComponent<enemyAbility>();
        // Zero chances and no heal leave only the enemy's plain hit, so turns play the same with
        // any seed.
        ability.pHitChance = ability.gsSuccessChance = ability.dHealthAmount = 0;
        ability.removePoisonenemy = false;
    }

    // A card of that kind (the index of cardIndexer.allCards) lies on the card space at x.
    protected static GameObject OnSpace(int kind, float x)
    {
        var card = Object.Instantiate(Get<cardIndexer>("deckManager").allCards[kind]);
        card.tag = "card";
        card.transform.position = new Vector3(x, -4, 0);
        return card;
    }
}
