/*
 * Plays the monsters Wobby and Swaggy taking items, then the Results scene, and checks the item,
 * points and special each monster records in GameManager.Instance, the rank text and its colour,
 * and what survives the return to the Menu. The shared script walks to the Coin, picks it up with
 * Fire1, carries it to Wobby and offers it with Fire3.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MonsterTests
{
    /// <summary>
    /// The lines are joined by '|' and split before use, so two tests share the same opening run.
    /// </summary>
    const string PlayAndGiveTheCoinToWobby = "click PlayGame|Vertical=1|Fire1|16 Horizontal=1|36 Vertical=1|Fire3";

    [Fact]
    public void AMonsterTakesOneItemOfItsTagAndRecordsIt()
    {
        Assert.Contains("Held: None", Game.Run(PlayAndGiveTheCoinToWobby.Split('|')));
        Game.Then("");
        var manager = GameManager.Instance;
        Assert.Equal(("Coin", 1, "No", 1), (manager.wobbyItem, manager.wobbyPoints, manager.wobbySpecial, manager.totalPoints));
        var coin = Game.Find("Coin").transform;
        Assert.Equal(Game.Find("Wobby").transform, coin.parent);
        // The given Coin becomes a child of Wobby placed at Wobby's child at index 1, and
        // afterwards the child at index 3 is hidden.
        Assert.Equal(Game.Find("Wobby").transform.GetChild(1).position, coin.position);
        Assert.Equal(new[] { true, true, true, false, true, true }, Game.Shown("Wobby"));

        Game.Then("24 Vertical=-1", "24 Horizontal=-1", "11 Vertical=-1", "Fire1", "11 Vertical=1", "24 Horizontal=1", "24 Vertical=1");
        // A second offer with Fire3 leaves the item held as Coin, Wobby still has six children and
        // totalPoints stays at 1: Wobby takes only one item.
        Assert.Contains("Held: Coin", Game.Then("Fire3", ""));
        Assert.Equal(6, Game.Find("Wobby").transform.childCount);
        Assert.Equal(1, manager.totalPoints);

        // Fire2 drops the held item before Fire3, so there is nothing to give and the Rose stays
        // unparented until Fire1 picks it up again.
        Game.Run("click PlayGame", "Vertical=1", "16 Horizontal=-1", "Fire1", "36 Vertical=1", "Fire2", "Fire3");
        Assert.Null(Game.Find("Rose").transform.parent);
        Game.Then("Fire1", "Fire3", "");
        // Given to Swaggy, the Rose records 100 points and the special Sexy.
        Assert.Equal(("Rose", 100, "Sexy"), (GameManager.Instance.swaggyItem, GameManager.Instance.swaggyPoints, GameManager.Instance.swaggySpecial));
    }

    [Fact]
    public void ARunEndsOnResultsAndGoesBackToTheMenuKeepingOnlyTheRank()
    {
        Game.Run(PlayAndGiveTheCoinToWobby.Split('|'));
        // These moves end the run on the Results screen, which lists each monster's points, item
        // and special, the total, and the rank with its colour, and sets the cursor to None.
        var results = Game.Then("16 Horizontal=-1", "60 Vertical=-1");
        Assert.StartsWith("== Results ==", results);
        foreach (var text in new[] { "Wobby points: 1 ", "Wobby item: Coin ", "Swaggy item: None ", "Toots points: 0 ", "Total: 1 ", "Rank: D RGBA(0, 0, 1, 1)", "cursor None" })
            Assert.Contains(text, results);
        Assert.Contains("Wobby special: Nop RGBA(1, 1, 1, 1)", results);

        Assert.StartsWith("== Menu ==", Game.Then("click Menuster"));
        // Back on the Menu only the badge at index 4 shows, the D rank earned in the run.
        Assert.Equal(new[] { false, false, false, false, true, false, false, false, false, false }, Game.Shown("Collectables"));
        Game.Then("click PlayGame");
        var manager = GameManager.Instance;
        // A new game starts with item None, zero points and special No, yet RankD stays set, and
        // only one object carries a GameManager.
        Assert.Equal(("None", 0, "No", 0, true), (manager.wobbyItem, manager.wobbyPoints, manager.wobbySpecial, manager.totalPoints, manager.RankD));
        Assert.Single(Engine.Objects, o => o.GetComponent<GameManager>() != null);
    }

    /// <summary>
    /// Each row sets the three specials and tootsPoints: three equal specials give a named rank
    /// whatever the points, the row with two Brutal and one Edgy at 300 gives S, and with no
    /// specials points of 200, 150, 100 and 1 give A to D while zero gives LOSER.
    /// </summary>
    [Theory]
    [InlineData("Brutal", "Brutal", "Brutal", 300, "Brutality!!! RGBA(1, 0, 0, 1)")]
    [InlineData("Edgy", "Edgy", "Edgy", 0, "Edgelord!!! RGBA(1, 0, 1, 1)")]
    [InlineData("Sexy", "Sexy", "Sexy", 0, "Hot Stuff ;) RGBA(1, 0.7, 0.7, 1)")]
    [InlineData("Yummy", "Yummy", "Yummy", 0, "Delicious :P RGBA(1, 1, 0, 1)")]
    [InlineData("Brutal", "Brutal", "Edgy", 300, "S RGBA(1, 0, 1, 1)")]
    [InlineData("No", "No", "No", 200, "A RGBA(1, 0, 0, 1)")]
    [InlineData("No", "No", "No", 150, "B RGBA(1, 1, 0, 1)")]
    [InlineData("No", "No", "No", 100, "C RGBA(0, 1, 0, 1)")]
    [InlineData("No", "No", "No", 1, "D RGBA(0, 0, 1, 1)")]
    [InlineData("No", "No", "No", 0, "LOSER!!! RGBA(1, 1, 1, 1)")]
    public void RankPutsAShareOfOneSpecialBeforeThePointBands(string swaggy, string toots, string wobby, int points, string rank)
    {
        Game.Run();
        var manager = GameManager.Instance;
        (manager.swaggySpecial, manager.tootsSpecial, manager.wobbySpecial, manager.tootsPoints) = (swaggy, toots, wobby, points);
        // Results is loaded straight from the Menu, so the rank comes only from the values set
        // above, shown after the next empty line.
        SceneManager.LoadScene("Results");
        Assert.Contains($"Rank: {rank}\n", Game.Then(""));
    }
}
