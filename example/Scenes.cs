/*
 * Builds every scene of the game in code: each builder makes named GameObjects at fixed positions,
 * adds the game's scripts and fills their fields with prefabs, sliders, texts and images made
 * here. MakePrefabs fills the static fields first, and Battle, DeckEditor and the buttons hand
 * those prefabs and clips out later. Start pairs each scene name with its builder, makes a few
 * objects outside any builder and loads the menu. Make, Prefab, Shows and the chaining Add
 * extension do all the building.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

// The scenes that the scripts name, as the host makes them: objects carrying the real scripts, their
// inspector fields set. Art is a blank placeholder: a white Image or SpriteRenderer.
public static class Scenes
{
    /// <summary>
    /// Filled once by MakePrefabs and read by the builders; a builder run before MakePrefabs would
    /// hand nulls to its scripts.
    /// </summary>
    static AudioClip click, cardSound;
    static GameObject[] cards, enemies;
    static GameObject healPrefab, shieldPrefab, attackPrefab, apPrefab, turnFeedback;

    // Registers the scenes, makes the kept objects and loads the menu.
    public static void Start()
    {
        Host.Reset();
        // Must come before Load, because Menu's buttons already take the click clip.
        MakePrefabs();
        Host.Register("MenuScene", Menu);
        Host.Register("MapScene", Map);
        Host.Register("mainScene", Battle);
        Host.Register("WinScene", () => End("You won! Press space to sail on."));
        Host.Register("LoseScene", () => End("Your ship sank. Press space to sail on."));
        // The credits scene has no builder method of its own: it is one object with creditsRoll
        // and a Text reading Credits.
        Host.Register("endGame", () => Make("credits", 0, 0).Add<creditsRoll>().Add<Text>(t => t.text = "Credits"));
        Host.Register("DeckScene", DeckEditor);
        // cardIndexer gets all seven card prefabs in the order MakePrefabs lists them.
        Make("deckManager", 0, 0).Add<deckManager>().Add<cardIndexer>(i => i.allCards = cards);
        Make("levelBlocker", 0, 0).Add<levelBlocker>();
        Make("tutorialManager", 0, 0).Add<tutorialManager>();
        Make("enemyPickCheats", 0, 0).Add<pickCheats>();
        Make("windowControl", 0, 0).Add<windowControl>();
        Host.Load("MenuScene");
    }

    static void MakePrefabs()
    {
        click = new AudioClip { name = "click" };
        cardSound = new AudioClip { name = "card" };
        // DeckEditor reads these by index, from 0 for cowOfShields to 6 for whiteWizard, so the
        // order matters. The second argument is the AP cost; hitAndSteal, for example, costs 3 and
        // carries both a cardDamage of 3 and a cardAbility that steals 1.
        cards = new[]
        {
            Card("cowOfShields", 1).Add<cardShield>(c => c.shieldAmount = 4),
            Card("fastChiken", 0).Add<cardAbility>(c => { c.apGain = true; c.apAmount = 1; }),
            Card("blackWizard", 2).Add<cardDamage>(c => c.damageAmount = 6),
            Card("orangeBloop", 2).Add<cardAbility>(c => c.fuseShield = true),
            Card("acidBloop", 1).Add<cardAbility>(c => { c.poison = true; c.poisonDmg = 2; c.poisonLast = 3; }),
            Card("hitAndSteal", 3).Add<cardDamage>(c => c.damageAmount = 3).Add<cardAbility>(c => { c.steal = true; c.stealAmount = 1; }),
            Card("whiteWizard", 2).Add<cardHealth>(c => c.healthAmount = 5),
        };
        // The arguments are type, health, shield and damage; shieldMonster, for example, is type 1
        // with 15 health, 5 shield and 2 damage.
        enemies = new[]
        {
            Enemy("normalMonster", 0, 40, 0, 3),
            Enemy("shieldMonster", 1, 15, 5, 2),
            Enemy("attackMonster", 2, 30, 0, 2),
        };
        healPrefab = Prefab("healEffect").Add<HealEffect>(e => e.speed = 10);
        // Uses the HealEffect script, like healPrefab; only the name differs.
        shieldPrefab = Prefab("shieldEffect").Add<HealEffect>(e => e.speed = 10);
        attackPrefab = Prefab("attackEffect").Add<AttackEffect>(e => e.speed = 10);
        apPrefab = Prefab("apEffect").Add<APEffect>(e => e.speed = 10);
        turnFeedback = Prefab("turnFeedback").Add<TurnPassFeedBack>();
    }

    /// <summary>
    /// Gives every card the same five components and the cardHand tag; the caller then adds the
    /// scripts that make up the card's effect.
    /// </summary>
    static GameObject Card(string name, int apCost)
    {
        var card = Prefab(name).Add<cardController>(c => c.apCost = apCost).Add<cardDrag>(c => c.soundCard = cardSound)
            .Add<cardPlacing>().Add<animationManager>().Add<Animator>();
        card.tag = "cardHand";
        return card;
    }

    static GameObject Enemy(string name, int type, int health, int shield, int damage)
    {
        // The damage argument goes into both enemyController.damage and enemyDamage.damageAmount.
        var enemy = Prefab(name).Add<enemyController>(e => { e.enemyType = type; e.health = health; e.shield = shield; e.damage = damage; })
            .Add<enemyAbility>(a =>
            {
                // These ability settings are the same for every enemy; only the four arguments
                // differ.
                a.poisonDmg = 1; a.poisonLast = 3; a.pHitChance = 50; a.rpSuccessChance = 50;
                a.shieldAmount = 3; a.gsSuccessChance = 50; a.dHealthAmount = 2; a.removePoisonenemy = true;
            })
            .Add<enemyDamage>(d => d.damageAmount = damage);
        enemy.tag = "enemy";
        return enemy;
    }

    static void Menu()
    {
        // Each menu button loads its scene with level number 0. The exit button below is built by
        // hand because it carries MenuManager, not loadScene.
        Button("playButton", 0, 2, 0, "MapScene");
        Button("deckButton", 0, 0, 0, "DeckScene");
        Button("creditsButton", 0, -2, 0, "endGame");
        Make("exitButton", 0, -4).Add<MenuManager>().Add<buttonSound>(b => b.click = click).Add<Image>();
        Make("setCheats", 6, -4).Add<setCheats>();
    }

    static void Map()
    {
        // The script pushes away from the pointer; a negative speed takes the ship towards it, as its comment says.
        Make("shipMiniature", 0, 0).Add<shipMiniatureController>(s => s.speed = -5).Add<Rigidbody2D>().Add<SpriteRenderer>();
        Make("cloud", 0, 0).Add<cloudController>().Add<SpriteRenderer>();
        // Places four buttons at x -6, -2, 2 and 6, each loading mainScene with its own levelNum
        // from 1 to 4.
        for (int level = 1; level <= 4; level++) Button("level" + level, -6 + 4 * (level - 1), 2, level, "mainScene");
        Button("backButton", -8, -4, 0, "MenuScene");
    }

    static void Battle()
    {
        // Made first, so that its NumberEnemyHealth can be handed to turnController below.
        var feedback = Shows<Text, NumberEnemyHealth>("Number_enemy_health", 0, 4, (n, t) => n.textContainer = t);
        Make("ship", 5.7f, 0)
            .Add<shipController>(s => { s.health = 30; s.ap = 3; })
            .Add<turnController>(t =>
            {
                t.HealPrefab = healPrefab; t.ShieldPrefab = shieldPrefab; t.AttackPrefab = attackPrefab; t.APPrefab = apPrefab;
                t.turnFeedback = turnFeedback; t.healthbar_feedback = feedback.GetComponent<NumberEnemyHealth>();
            })
            .Add<cardDeck>().Add<cardHand>();
        Make("enemySpawner", 0, 2.5f).Add<enemyGenerator>(e => e.enemyPrefabs = enemies);
        // Makes three slots tagged cardSpace, at x -3, 0 and 3 along y -4.
        for (int i = -1; i <= 1; i++) Make("cardSpace", 3 * i, -4).tag = "cardSpace";
        Make("discardZone", -7, 0).Add<removeController>().Add<SpriteRenderer>();
        Shows<Slider, ShipHealthBar>("ShipHealthBar", -7, 4.5f, (b, s) => b.slider = s);
        Shows<Slider, ShipShieldBar>("ShipShieldBar", -7, 4, (b, s) => b.slider = s);
        Shows<Slider, ShipAPBar>("ShipAPBar", -8.5f, 0, (b, s) => b.slider = s);
        Shows<Slider, EnemyHealthBar>("EnemyHealthBar", 0, 4.5f, (b, s) => b.slider = s);
        Shows<Slider, EnemyShieldBar>("EnemyShieldBar", 0, 3.5f, (b, s) => b.slider = s);
        Shows<Image, EnemyPoison>("EnemyPoison", 2, 4.5f, (p, i) => p.image = i);
        Shows<Text, NumberPlayerFeedback>("Player_damaged_feedback", -5, 4.5f, (n, t) => n.textContainer = t);
        Shows<Text, KOEnemyCounter>("KOEnemyCounter", 5, 4.5f, (k, t) => k.textContainer = t);
        Make("cheatController", 0, 0).Add<cheatController>();
        // The Text starts as CHEATS OFF and becomes enableCheats' text.
        Shows<Text, enableCheats>("cheatsButton", 8, 4.5f, (e, t) => { t.text = "CHEATS OFF"; e.text = t; });
        Make("endTurnButton", 8, -4).Add<endTurnDebug>().Add<Image>();
        Make("levelManager", 0, 0).Add<levelManager>();
        var tutorial = Make("tutorial", -4, 2);
        var text = Make("tutorialText", -4, 2).Add<Text>();
        var image = Make("tutorialImage", -6, 2).Add<Image>();
        // The chained assignment makes tutorial the parent of both the text and the image.
        text.transform.parent = image.transform.parent = tutorial.transform;
        tutorial.Add<tutorialController>(t => { t.text = text; t.image = image; });
        // Added after tutorialController, so the GetComponent here finds that script on tutorial.
        text.Add<tutorialText>(t => { t.text = text.GetComponent<Text>(); t.control = tutorial.GetComponent<tutorialController>(); });
        // These are empty objects at the same positions as the AP bar (-8.5, 0), the enemy spawner
        // (0, 2.5) and the ship health bar (-7, 4.5).
        Make("APEffectTarget", -8.5f, 0);
        Make("AttackEffectTarget", 0, 2.5f);
        Make("HealingEffectTarget", -7, 4.5f);
    }

    /// <summary>
    /// The win and lose scenes share this: one message Text plus a levelManager.
    /// </summary>
    static void End(string message)
    {
        Make("message", 0, 0).Add<Text>(t => t.text = message);
        Make("levelManager", 0, 0).Add<levelManager>();
    }

    static void DeckEditor()
    {
        Make("ship", 0, 0).Add<shipController>();
        var slider = Make("deckSlider", 0, 2);
        // Makes forty slots with IDs 0 to 39, all tagged cardSpace, all starting at (0, 2) under
        // deckSlider. The lambda runs at once inside Add, so each slot gets the id of its own
        // pass.
        for (int id = 0; id < 40; id++)
        {
            var slot = Make("deckSlot" + id, 0, 2).Add<deckSliderPlacer>(p => p.ID = id);
            slot.tag = "cardSpace";
            slot.transform.parent = slider.transform;
        }
        // The kind shown at x 0 is the one that setCard adds and cardCounter counts.
        var kinds = Make("allCardHandler", 0, -2);
        // Seven kinds at x -15 to 15 in steps of 5, so fastChiken, the fourth, starts at x 0.
        string[] order = { "acidBloop", "blackWizard", "cowOfShields", "fastChiken", "hitAndSteal", "orangeBloop", "whiteWizard" };
        for (int i = 0; i < order.Length; i++) Make(order[i], -15 + 5 * i, -2).Add<SpriteRenderer>().transform.parent = kinds.transform;
        var counter = Shows<Text, cardCounter>("cardCounter", 0, -4, (c, t) =>
        {
            c.text = t; c.cards = kinds;
            // Matches each name to its prefab by its index in cards, not by the alphabetical order
            // above.
            c.cowOfShields = cards[0]; c.fastChiken = cards[1]; c.blackWizard = cards[2]; c.orangeBloop = cards[3];
            c.acidBloop = cards[4]; c.hitAndSteal = cards[5]; c.whiteWizard = cards[6];
        });
        var count = counter.GetComponent<cardCounter>();
        // The deck row moves deckSlider with offsets 0 and 195; the kind row moves allCardHandler
        // with both offsets at 15, the outer x of its kinds.
        Make("deckRow", 0, 2).Add<cardSliderMove>(m => { m.slider = slider; m.rightOffset = 0; m.leftOffset = 195; m.counter = count; });
        Make("kindRow", 0, -2).Add<cardSliderMove>(m => { m.slider = kinds; m.rightOffset = 15; m.leftOffset = 15; m.counter = count; });
        Make("setCard", 0, 0).Add<setCard>(s => s.counter = count);
        Button("backButton", -8, -4, 0, "MenuScene");
    }

    /// <summary>
    /// Every scene-loading button is an Image, a loadScene given its scene, level number and image,
    /// and a buttonSound with the click clip.
    /// </summary>
    static void Button(string name, float x, float y, int levelNum, string scene)
    {
        Shows<Image, loadScene>(name, x, y, (l, i) => { l.levelNum = levelNum; l.scene = scene; l.mySprite = i; })
            .Add<buttonSound>(b => b.click = click);
    }

    // An object with a part that shows (a Text, Slider or Image) and the script that is handed that part.
    static GameObject Shows<TPart, T>(string name, float x, float y, Action<T, TPart> set)
        where TPart : Component, new() where T : Component, new()
    {
        // The part is added first, so set can pass it to the script while the script is being
        // added; the object, not the script, is returned.
        var g = Make(name, x, y).Add<TPart>();
        return g.Add<T>(script => set(script, g.GetComponent<TPart>()));
    }

    static GameObject Make(string name, float x, float y)
    {
        var g = new GameObject(name);
        g.transform.position = new Vector3(x, y, 0);
        return g;
    }

    static GameObject Prefab(string name)
    {
        var g = GameObject.Prefab(name);
        // Moved to y 10, outside the y range that Game's Show prints.
        g.transform.position = new Vector3(0, 10, 0);
        return g;
    }

    /// <summary>
    /// Returns the object, not the component, so calls chain; set runs at once, before the next Add
    /// in the chain.
    /// </summary>
    static GameObject Add<T>(this GameObject g, Action<T> set = null) where T : Component, new()
    {
        var component = g.AddComponent<T>();
        set?.Invoke(component);
        return g;
    }
}
