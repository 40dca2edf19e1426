/*
 * Plays the Level through Game and checks where the Player ends up after walking, turning the
 * camera and jumping, and what the held-item text shows as Fire1 picks items up and Fire2 drops
 * them.
 */
using UnityEngine;
using Xunit;

public class LevelTests
{
    [Fact]
    public void ThePlayerWalksRelativeToTheCameraAndJumpsBackToTheGround()
    {
        Assert.Contains("cursor Locked", Game.Run("click PlayGame", "2 Vertical=1", "4 Horizontal=1"));
        Assert.Equal(2, Game.At("Player").x, 3);
        Assert.Equal(1, Game.At("Player").z, 3);
        Assert.Equal(1, Game.At("Player").y, 2);

        // Turning the camera 90 degrees about y makes forward input add to x instead of z: x goes
        // from 2 to 3 while z stays at 1.
        Game.Find("Camera").transform.rotation = Quaternion.Euler(0, 90, 0);
        Game.Then("2 Vertical=1");
        Assert.Equal(3, Game.At("Player").x, 3);
        Assert.Equal(1, Game.At("Player").z, 3);

        Game.Then("4 Jump");
        Assert.True(Game.At("Player").y > 3);
        // After "20" the Player must be back at the ground height of 1 that it had before the
        // jump.
        Game.Then("20");
        Assert.Equal(1, Game.At("Player").y, 2);
        Game.Then("2 Jump", "2");
        Assert.True(Game.At("Player").y > 1.5);
    }

    [Fact]
    public void ItemsArePickedUpOneAtATimeCarriedAndDropped()
    {
        Assert.Contains("Held: None", Game.Run("click PlayGame", "Fire1"));
        Assert.Null(Game.Find("Coin").transform.parent);

        Assert.Contains("Held: Coin", Game.Then("Vertical=1", "Fire1", "8 Horizontal=1"));
        var coin = Game.Find("Coin").transform;
        Assert.Equal(Game.Find("Player").transform, coin.parent);
        Assert.Equal(Game.At("Hand"), coin.position);

        // A second Fire1 while holding the Coin keeps the Coin and leaves the Stick unparented, so
        // only one item is carried at a time.
        Assert.Contains("Held: Coin", Game.Then("Fire1"));
        Assert.Null(Game.Find("Stick").transform.parent);

        // Fire2 drops the Coin where it stands; picking up the Bone later must neither move it nor
        // reparent it.
        Assert.Contains("Held: None", Game.Then("Fire2"));
        var dropped = coin.position;
        Assert.Contains("Held: Bone", Game.Then("8 Horizontal=1", "Fire1"));
        Assert.Null(coin.parent);
        Assert.Equal(dropped, coin.position);
    }
}
