/*
 * Plays trades in the Level, where Fire3 offers the held item to a trade object, and checks which
 * items are refused or taken, which objects appear or vanish, and where a new object lands and how
 * its holder turns and shows its children.
 */
using System;
using System.IO;
using Xunit;

public class TradeTests
{
    [Fact]
    public void ANamedTradeRefusesTheWrongItemAndTakesItsOwn()
    {
        Assert.Contains("Held: Stick", Game.Run("click PlayGame", "Vertical=1", "8 Horizontal=1", "Fire1", "11 Vertical=1", "40 Horizontal=1", "6 Vertical=1", "Fire3", ""));
        Assert.Null(Game.Find("Crown"));

        // Standard error is captured so the refused offers can be shown to write nothing to it.
        var errors = new StringWriter();
        Console.SetError(errors);
        Game.Then("6 Vertical=-1", "Fire2", "24 Horizontal=-1", "11 Vertical=-1", "Fire1", "11 Vertical=1", "24 Horizontal=1", "6 Vertical=1", "Fire2", "Fire3");
        // Offering with empty hands after dropping the item makes no Crown and writes no error.
        Assert.Null(Game.Find("Crown"));
        Assert.Empty(errors.ToString());
        Assert.Contains("Held: None", Game.Then("Fire1", "Fire3"));
        Assert.Null(Game.Find("Sword"));
        // The accepted trade removes the Sword, places the Crown at (24, 0.25, 7), tips Pivote to
        // 90 degrees about x and hides its last child.
        Assert.Equal((24, 0.25f, 7), (Game.At("Crown").x, Game.At("Crown").y, Game.At("Crown").z));
        Assert.Equal(90, Game.Find("Pivote").transform.eulerAngles.x, 3);
        Assert.Equal(new[] { true, true, true, true, true, true, false }, Game.Shown("Pivote"));
    }

    [Fact]
    public void AnyItemTradeTakesTheItemAndRemovesItself()
    {
        Game.Run("click PlayGame", "Vertical=1", "8 Horizontal=1", "Fire1", "11 Vertical=1", "64 Horizontal=-1", "6 Vertical=1", "Fire3");
        Assert.Null(Game.Find("Stick"));
        // The any-item trade Behive takes the Stick and removes both, leaving a Bee Hive tagged
        // Swaggy to be picked up.
        Assert.Null(Game.Find("Behive"));
        Assert.Equal("Swaggy", Game.Find("Bee Hive").tag);
        Assert.Contains("Held: Bee Hive", Game.Then("4 Vertical=-1", "Fire1", ""));
    }

    [Fact]
    public void PiveTakesTheSnakeSinksAndLeavesItsFace()
    {
        Game.Run("click PlayGame", "Vertical=1", "16 Horizontal=1", "Fire1", "11 Vertical=1", "56 Horizontal=-1", "6 Vertical=1", "Fire3");
        Assert.Contains("Held: Snake", Game.Then("4 Vertical=-1", "Fire1", ""));
        Game.Then("2 Vertical=-1", "104 Horizontal=1", "6 Vertical=1", "Fire3");
        // The Mask is not there right after the trade; after "4" Pive has sunk to y 0.25, turned
        // 90 degrees about x, shows only children 1 and 2, and the Mask stands at its position.
        Assert.Null(Game.Find("Mask"));
        Game.Then("4");
        Assert.Equal((32, 0.25f, 11), (Game.At("Pive").x, Game.At("Pive").y, Game.At("Pive").z));
        Assert.Equal(new[] { false, true, true, false, false }, Game.Shown("Pive"));
        Assert.Equal(90, Game.Find("Pive").transform.eulerAngles.x, 3);
        Assert.Equal(Game.At("Pive"), Game.At("Mask"));
        Assert.Contains("Held: Mask", Game.Then("2 Vertical=1", "Fire1", ""));
    }

    [Fact]
    public void TheRockRollsOnceItsItemIsTakenAndTurnsDeadIntoItsItem()
    {
        Game.Run("click PlayGame", "Vertical=1", "32 Horizontal=1", "5");
        Assert.Equal(2, Game.At("Rock").z);
        // The Rock stays at z 2 until Fire1 takes its item, then rolls to z 12; Dead is gone and a
        // Skull stands at (16, 0.5, 8).
        Game.Then("Fire1", "20");
        Assert.Equal(12, Game.At("Rock").z, 3);
        Assert.Null(Game.Find("Dead"));
        Assert.Equal((16, 0.5f, 8), (Game.At("Skull").x, Game.At("Skull").y, Game.At("Skull").z));
    }
}
