/*
 * Builds each scene by registering a builder under its name. The engine calls the builder when
 * that scene loads, and its Awake pass runs after the builder returns, so every field set here is
 * in place by then. Make places an object relative to its parent. Item, Zone and Monster build on
 * Make to create the level's trigger objects. Prefab takes a built item out of the live scene so
 * that scripts can clone it later. Zone's count of placeholder children sets the child indices
 * that Spawn and Monster rely on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, made in code from the scripts in src/; art is blank placeholder objects. The Level
/// lies on the ground's layer 8 with the player on layer 9; the camera looks along +z.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The masks below are bits of these layers: 1 &lt;&lt; 8 is 256 for the ground check, and 1
    /// &lt;&lt; 9 is 512 for the items' player mask.
    /// </summary>
    const int GroundLayer = 8, PlayerLayer = 9;
    /// <summary>
    /// Each name gives three labels on the Results scene: points, item and special.
    /// </summary>
    static readonly string[] Monsters = { "Swaggy", "Toots", "Wobby" };

    /// <summary>
    /// Keys must match the names passed to LoadScene. A name with no builder throws when the engine
    /// looks it up at the end of the frame.
    /// </summary>
    public static void Register()
    {
        SceneManager.builders["Menu"] = Menu;
        SceneManager.builders["WhatToDo"] = () => Page("Instructions", "Walk with the axes and jump with Jump. Fire1 picks an item up, Fire2 drops it and Fire3 gives it away: trade it on, or give each monster the item of its own.");
        SceneManager.builders["Credits"] = () => Page("Credits", "A small third-person game.");
        SceneManager.builders["Level"] = Level;
        SceneManager.builders["Results"] = Results;
    }

    static void Menu()
    {
        // A fresh GameManager is made, with its fields set to None and No, every time Menu is
        // built.
        var manager = Make("GameManager").AddComponent<GameManager>();
        manager.swaggyItem = manager.tootsItem = manager.wobbyItem = "None";
        manager.swaggySpecial = manager.tootsSpecial = manager.wobbySpecial = "No";
        var start = Make("StartGame").AddComponent<StartGame>();
        // Each button shows its label, but when pressed it calls the named method on the StartGame
        // component, so Play calls PlayGame.
        Button("Play", start, "PlayGame");
        Button("Instructions", start, "Instructions");
        Button("Credits", start, "Credits");
        Button("Exit", start, "Exit");
        Make("Escape").AddComponent<Exit>();
        var badges = Make("Collectables");
        badges.AddComponent<Collectables>();
        // Children are made in this order, so S is child 0 and Yummy is child 9.
        foreach (var rank in new[] { "S", "A", "B", "C", "D", "Loser", "Brutality", "Edgy", "Sexy", "Yummy" })
            Make(rank, badges.transform);
        // Plain is child 0 and All ranks is child 1.
        var alt = Make("Alt");
        alt.AddComponent<Alt>();
        Make("Plain", alt.transform);
        Make("All ranks", alt.transform);
    }

    static void Page(string title, string text)
    {
        Label(title, text);
        Make("ToMenu").AddComponent<ToMenu>();
    }

    static void Level()
    {
        // The centre sits at y -0.5 with a height of 1, which puts the top surface at y 0.
        var ground = Make("Ground", null, 0, -0.5f, 0);
        ground.layer = GroundLayer;
        // Not a trigger, so the player's CharacterController stops against it.
        ground.AddComponent<Collider>().size = new Vector3(200, 1, 200);
        var camera = Make("Camera", null, 0, 3, -6);

        // A body 2 tall centred at y 1 spans y 0 to 2, so it rests on the ground's top.
        var player = Make("Player", null, 0, 1, 0);
        player.tag = "Player";
        player.layer = PlayerLayer;
        var body = player.AddComponent<CharacterController>();
        body.size = new Vector3(1, 2, 1);
        var walk = player.AddComponent<ThirdPersonController>();
        walk.controller = body;
        walk.cam = camera.transform;
        // The feet sit 1 below the player's centre, at world y 0, the ground surface.
        walk.groundCheck = Make("Feet", player.transform, 0, -1, 0).transform;
        walk.groundMask = 1 << GroundLayer;
        Make("Body", player.transform);
        Make("Head", player.transform, 0, 0.8f, 0);
        Make("Hand", player.transform, 0.4f, 0, 0.8f);
        player.AddComponent<ItemManagement>();
        Make("ToMenu").AddComponent<ToMenu>();

        // Loose items along z = 2; the rock carries one.
        Item("Coin", "Wobby", 1, "No", 0, 2);
        // Items default to y 0.25 with a 0.5 box, so each one's bottom touches the ground.
        Item("Stick", "Toots", 20, "No", 4, 2);
        Item("Bone", "Toots", 20, "No", 8, 2);
        Item("Sword", "Toots", 100, "Edgy", 12, 2);
        Item("Coin", "Wobby", 1, "No", -4, 2);
        Item("Rose", "Swaggy", 100, "Sexy", -8, 2);
        Item("Spikes", "Wobby", 100, "Edgy", -12, 2);
        Item("Cookie", "Wobby", 100, "Yummy", -16, 2);

        // A solid unit box centred at y 0.5, so it sits on the ground and blocks the player.
        var rock = Make("Rock", null, 16, 0.5f, 2);
        rock.tag = "Piedra";
        rock.AddComponent<Collider>();
        rock.AddComponent<Rock>().cont = 2;
        // The apple is a child 0.75 above the rock's centre, which is world y 1.25, just on the
        // rock's top.
        Item("Apple", "Toots", 100, "Yummy", 0, 0, rock.transform, 0.75f);
        // Made with no children, then the trigger is shrunk from 4 to a 2 by 1 by 2 box.
        var dead = Zone<Dead>("Dead", 16, 0.5f, 8, 0);
        dead.GetComponent<Collider>().size = new Vector3(2, 1, 2);
        dead.item = Prefab("Skull", "Swaggy", 100, "Brutal");

        // Trades along z = 10; each spawns its item 3 in front, at z = 7.
        var behive = Zone<Behive>("Behive", -28, 1, 10, 1);
        (behive.item, behive.spawnPoint) = (Prefab("Bee Hive", "Swaggy", 50, "Edgy"), Spawn(behive));
        var snake = Zone<Snake>("Snake", -20, 1, 10, 1);
        (snake.item, snake.spawnPoint) = (Prefab("Snake", "Toots", 20, "No"), Spawn(snake));
        // MrBee gets 11 placeholder children, Pivote 7 and Pive 5; Spawn uses only child 0.
        var bee = Zone<MrBee>("MrBee", -12, 1, 10, 11);
        (bee.item, bee.spawnPoint) = (Prefab("Honey", "Swaggy", 100, "Yummy"), Spawn(bee));
        var fountain = Zone<Fountain>("Fountain", -4, 1, 10, 1);
        (fountain.item, fountain.spawnPoint) = (Prefab("Lipstick", "Wobby", 100, "Sexy"), Spawn(fountain));
        var shady = Zone<Shady>("Shady", 4, 1, 10, 1);
        (shady.item, shady.spawnPoint) = (Prefab("Knife", "Wobby", 100, "Brutal"), Spawn(shady));
        var pivote = Zone<Pivote>("Pivote", 24, 1, 10, 7);
        (pivote.item, pivote.spawnPoint) = (Prefab("Crown", "Toots", 100, "Sexy"), Spawn(pivote));
        // Pive gets no spawn point; its prefab goes into cara, and cont is set to 0.2.
        var pive = Zone<Pive>("Pive", 32, 1.25f, 10, 5);
        (pive.cara, pive.cont) = (Prefab("Mask", "Toots", 100, "Brutal"), 0.2f);

        // The monsters along z = 20.
        Monster<Swaggy>(-8);
        Monster<Toots>(0);
        Monster<Wobby>(8);
        // End lies behind the start.
        Zone<End>("End", 0, 1, -10, 0);
        // The Held label starts with empty text, and WhatItem is attached to it.
        Label("Held", "").AddComponent<WhatItem>();
    }

    /// <summary>Child 1 holds what the monster is given; child 3 shows before and 4 after.</summary>
    static void Monster<T>(float x) where T : MonoBehaviour, new()
    {
        // Zone is given zero children, so the parts below take indices 0 to 4 in the order listed.
        var monster = Zone<T>(typeof(T).Name, x, 1, 20, 0).transform;
        foreach (var part in new[] { "Body", "Hold", "Head", "Before", "After" })
            Make(part, monster, 0, part == "Hold" ? 1 : 0, 0);
        // After starts hidden, so Before is the one that shows at first.
        monster.GetChild(4).gameObject.SetActive(false);
    }

    static void Results()
    {
        foreach (var monster in Monsters)
        {
            // The points label and the item label both use Results. Only the item label has points
            // set to false.
            var points = Label(monster + " points", "").AddComponent<Results>();
            points.monster = monster;
            var item = Label(monster + " item", "").AddComponent<Results>();
            (item.monster, item.points) = (monster, false);
            Label(monster + " special", "").AddComponent<Special>().monster = monster;
        }
        Label("Total", "").AddComponent<TotalPoints>();
        Label("Rank", "").AddComponent<Rank>();
        // Back shows the text Back and calls Menuster on its ToMenu component.
        Button("Back", Make("ToMenu").AddComponent<ToMenu>(), "Menuster");
    }

    static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
    {
        var go = new GameObject(name);
        // The object is attached without keeping its world pose, so the x, y and z set next are
        // relative to the parent, or are world values when parent is null.
        go.transform.SetParent(parent, false);
        go.transform.localPosition = new Vector3(x, y, z);
        return go;
    }

    static GameObject Label(string name, string text)
    {
        var go = Make(name);
        go.AddComponent<Text>().text = text;
        return go;
    }

    static void Button(string label, MonoBehaviour target, string method)
    {
        var button = Label(label, label).AddComponent<Button>();
        (button.target, button.method) = (target, method);
    }

    /// <summary>A loose item, tagged with the monster it is meant for; its data is the level's.</summary>
    static GameObject Item(string name, string monster, int points, string bonus, float x, float z, Transform parent = null, float y = 0.25f)
    {
        var go = Make(name, parent, x, y, z);
        // The tag holds the name of the monster the item is meant for.
        go.tag = monster;
        go.AddComponent<Rigidbody>();
        var box = go.AddComponent<Collider>();
        (box.isTrigger, box.size) = (true, new Vector3(0.5f, 0.5f, 0.5f));
        var key = go.AddComponent<KeyX>();
        key.objeto = new Items { name = name, type = monster, points = points, bonus = bonus };
        key.point = Make("Point", go.transform).transform;
        key.characterDistance = 1.5f;
        // Items are at least 1.5 apart along z = 2, and the box's half size is 0.25.
        key.playerMask = 1 << PlayerLayer;
        return go;
    }

    static Transform Prefab(string name, string monster, int points, string bonus) =>
        Engine.Prefab(Item(name, monster, points, bonus, 0, 0)).transform;

    /// <summary>A trigger 4 wide with its script and count placeholder children.</summary>
    static T Zone<T>(string name, float x, float y, float z, int children) where T : MonoBehaviour, new()
    {
        var go = Make(name, null, x, y, z);
        var zone = go.AddComponent<Collider>();
        (zone.isTrigger, zone.size) = (true, new Vector3(4, 4, 4));
        for (int i = 0; i < children; i++) Make(name + " " + i, go.transform);
        // The script is added last, after the collider and children it may look up, though Awake
        // runs only once the whole scene is built.
        return go.AddComponent<T>();
    }

    static Transform Spawn(MonoBehaviour trade)
    {
        // The zone must have at least one child, or GetChild throws. Every caller here passes one
        // or more.
        var spawn = trade.transform.GetChild(0);
        // Subtracting the zone's height puts the spawn at world y 0.25, given the zone's
        // parent-free, unrotated pose. For Behive at (-28, 1, 10), the local y is -0.75, so the
        // spawn lands at (-28, 0.25, 7).
        spawn.localPosition = new Vector3(0, 0.25f - trade.transform.position.y, -3);
        return spawn;
    }
}
