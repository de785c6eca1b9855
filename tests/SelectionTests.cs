/*
 * Covers scene 2, the vehicle selection: Forward, Previous, A and B move the ChairSelection camera
 * between four vehicles and swap their buttons, dragging orbits it, purchases spend Cash from
 * PlayerPrefs, choosing a vehicle sets one GameManager chair flag and opens Level Selection,
 * Escape returns through loading to the menu, and keys A to D move AnimCamera along fixed legs.
 * Chairs seeds Cash, starts the scene, waits 0.1 seconds and returns the ChairSelection, whose
 * transform is the camera that moves.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : GameTest
{
    /// <summary>
    /// End of the first camera leg, reached both by Forward and by key A on the animated camera.
    /// </summary>
    static readonly Vector3 legOneEnd = new Vector3(181.9805f, 153.3468f, 761.4643f);

    static ChairSelection Chairs(int cash = 0)
    {
        PlayerPrefs.SetInt("Cash", cash);
        Host.Start(2);
        Do("wait 0.1");
        return Object.FindObjectOfType<ChairSelection>();
    }

    /// <summary>
    /// Normalises the direction from the camera to the target and requires the camera's forward
    /// vector to match it within Near's tolerance.
    /// </summary>
    static void Facing(Transform camera, string target)
    {
        Vector3 toTarget = GameObject.Find(target).transform.position - camera.position;
        Near(toTarget / toTarget.magnitude, camera.forward);
    }

    [Fact]
    public void ForwardAndPreviousSwapTheButtonsAndMoveTheCameraToTheVehicle()
    {
        ChairSelection chairs = Chairs();
        Do("click Camera Forward");
        Assert.True(Shown("PurchaseButton1") && Shown("BikePrice1") && Shown("Bike02PriceText"));
        Assert.False(Shown("PurchaseButton0") || Shown("BikePrice0"));
        // The move takes between one and two seconds: after 1 second the camera is still more than
        // a unit from the leg end.
        Do("wait 1");
        Assert.True((chairs.transform.position - legOneEnd).magnitude > 1f);
        Do("wait 1");
        Near(legOneEnd, chairs.transform.position);
        Facing(chairs.transform, "Rikhshaw2");
        Do("click Camera Previous", "wait 2");
        Assert.True(Shown("PurchaseButton0") && Shown("BikePrice0"));
        Assert.False(Shown("PurchaseButton1") || Shown("BikePrice1"));
        // Previous returns to the same point where the key D leg ends.
        Near(new Vector3(217.9f, 155.6531f, 760f), chairs.transform.position);
        Facing(chairs.transform, "Rikhshaw1");
    }

    [Fact]
    public void AAndBWrapTheIndexWhileTheEndButtonsHide()
    {
        // At index 0 the Previous button is hidden; A wraps back to 3, the last of four, hiding
        // Next, and B wraps forward to 0.
        ChairSelection chairs = Chairs();
        Assert.False(Shown("PreviousBikebutton"));
        Do("click Camera A");
        Assert.Equal(3, chairs.Index);
        Assert.False(Shown("NextBikeButton"));
        Assert.True(Shown("PreviousBikebutton"));
        Do("click Camera B");
        Assert.Equal(0, chairs.Index);
        Assert.True(Shown("NextBikeButton"));
        Assert.False(Shown("PreviousBikebutton"));
    }

    [Fact]
    public void DragOrbitsTheSelectionCameraAndTurnsTheOtherInPlace()
    {
        ChairSelection chairs = Chairs();
        Transform turning = GameObject.Find("TurnCamera").transform;
        Vector3 bike = GameObject.Find("Rikhshaw1").transform.position, from = chairs.transform.position;
        Do("drag 10 0");
        Assert.True((chairs.transform.position - from).magnitude > 1f);
        // The orbit keeps the camera's distance to Rikhshaw1 to three decimal places, while
        // TurnCamera keeps its position and only rotates.
        Assert.Equal((from - bike).magnitude, (chairs.transform.position - bike).magnitude, 3);
        Facing(chairs.transform, "Rikhshaw1");
        Near(from, turning.position);
        Near(new Vector3(-0.5f, 0f, 0.866f), turning.forward);
    }

    /// <summary>
    /// Each row pairs a vehicle's padlock with the next vehicle's price text. One below the price
    /// shows the notice for about two seconds without buying; the price plus 5 buys and leaves 5
    /// Cash.
    /// </summary>
    [Theory]
    [InlineData("Bike01PurchaseButton", "Bike01", 1000, "PurchaseLockedBike01", "Bike02PriceText")]
    [InlineData("Bike02PurchaseButton", "Bike02", 2000, "PurchaseLockedBike02", "Bike03PriceText")]
    [InlineData("Bike03PurchaseButton", "Bike03", 3000, "PurchaseLockedBike03", "Bike04PriceText")]
    public void AVehicleBuysAtExactlyItsPriceAndOneLessShowsTheNotice(string button, string key, int price, string padlock, string priceText)
    {
        ChairSelection chairs = Chairs(price - 1);
        Do("click Camera " + button);
        Assert.True(Shown("NotEnoughtMoneyText"));
        Assert.Equal(0, PlayerPrefs.GetInt(key));
        Do("wait 1.9");
        Assert.True(Shown("NotEnoughtMoneyText"));
        Do("wait 0.2");
        Assert.False(Shown("NotEnoughtMoneyText"));
        PlayerPrefs.SetInt("Cash", price + 5);
        Do("click Camera " + button);
        Assert.Equal(1, PlayerPrefs.GetInt(key));
        Assert.Equal("5", chairs.CashText.text);
        Assert.False(Named(padlock).activeSelf || Named(priceText).activeSelf);
    }

    [Theory]
    [InlineData("selectBike01", 1)]
    [InlineData("selectBike02", 2)]
    [InlineData("selectBike03", 3)]
    [InlineData("Selectbike04", 4)]
    public void ChoosingAVehicleSetsItsChairFlagAloneAndOpensLevelSelection(string button, int chair)
    {
        // All four flags start true so the test proves choosing clears the other three.
        GameManager.chair1 = GameManager.chair2 = GameManager.chair3 = GameManager.chair4 = true;
        Chairs();
        Do("click Camera " + button);
        Assert.Equal(new[] { chair == 1, chair == 2, chair == 3, chair == 4 },
            new[] { GameManager.chair1, GameManager.chair2, GameManager.chair3, GameManager.chair4 });
        Assert.Equal("Level Selection", Engine.sceneName);
    }

    [Fact]
    public void EscapeGoesBackThroughLoadingToTheMainMenu()
    {
        // leveltoload starts at 4, so ending in scene 1 shows that Escape set it before going to
        // scene 0.
        Loading.leveltoload = 4;
        Chairs();
        Do("key Escape");
        Assert.Equal(0, Engine.scene);
        Do("wait 3.1");
        Assert.Equal(1, Engine.scene);
    }

    [Fact]
    public void KeysAToDMoveTheAnimatedCameraAlongItsLegs()
    {
        Chairs();
        Transform camera = GameObject.Find("AnimCamera").transform;
        Do("key A", "wait 2");
        Near(legOneEnd, camera.position);
        Do("key B", "wait 2");
        Near(new Vector3(187.0385f, 153.6162f, 747.9229f), camera.position);
        Do("key C", "wait 2");
        Near(new Vector3(206.5776f, 153.4912f, 747.9791f), camera.position);
        Do("key D", "wait 2");
        Near(new Vector3(217.9f, 155.6531f, 760f), camera.position);
    }
}
