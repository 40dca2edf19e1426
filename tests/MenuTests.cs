/*
 * Checks the Menu: each button's scene is known by its screen heading, escape from a sub-scene
 * goes back to the Menu and from the Menu quits, and the Collectables and Alt children that show
 * follow the rank flags on GameManager.Instance.
 */
using System.Linq;
using Xunit;

public class MenuTests
{
    [Fact]
    public void EachButtonReachesItsSceneAndExitOrEscapeQuits()
    {
        Assert.StartsWith("== Level ==", Game.Run("click PlayGame"));
        Assert.StartsWith("== WhatToDo ==", Game.Then("escape", "click Instructions"));
        Assert.StartsWith("== Credits ==", Game.Then("escape", "click Credits"));
        var menu = Game.Then("escape");
        // An empty line must leave the Menu screen unchanged, so the Menu neither quits nor
        // redraws differently by itself.
        Assert.Equal(menu, Game.Then(""));
        Assert.DoesNotContain("quit", menu);
        Assert.EndsWith("quit\n", Game.Then("click Exit"));
        Assert.EndsWith("quit\n", Game.Run("escape"));
    }

    [Fact]
    public void BadgesShowTheEarnedRanksAndAltSwapsOnceAllTenAre()
    {
        Game.Run();
        (GameManager.Instance.RankA, GameManager.Instance.RankEdgy) = (true, true);
        Game.Then("");
        // RankA and RankEdgy light Collectables children 1 and 7; the check comes after the empty
        // line so the scene has a line in which to pick up the flags.
        Assert.Equal(new[] { 1, 7 }, Enumerable.Range(0, 10).Where(i => Game.Shown("Collectables")[i]));
        Assert.Equal(new[] { true, false }, Game.Shown("Alt"));

        var manager = GameManager.Instance;
        (manager.RankS, manager.RankB, manager.RankC, manager.RankD, manager.RankLoser) = (true, true, true, true, true);
        (manager.RankBrutality, manager.RankSexy) = (true, true);
        Game.Then("");
        Assert.Equal(new[] { true, false }, Game.Shown("Alt"));
        manager.RankYummy = true;
        // With nine ranks set Alt still shows its first child; setting the tenth, RankYummy, swaps
        // it to the second after two more lines.
        Game.Then("", "");
        Assert.All(Game.Shown("Collectables"), Assert.True);
        Assert.Equal(new[] { false, true }, Game.Shown("Alt"));
    }
}
