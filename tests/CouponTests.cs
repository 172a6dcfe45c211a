/*
 * Sends coupon codes through the game host to a CouponServer running in this process, listening on
 * a free loopback port. Each test checks the message the game prints, the profile fields it
 * changed, and the screen. Restart is called after the server has been disposed, so the values it
 * returns can only come from what the game saved. The refusal cases also check that touch input
 * and the screen are restored after a failed request.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Xunit;
using static GameData;

/// <summary>A coupon code goes to the coupon server (its stand-in, run in-process) and
/// GameData applies the reply.</summary>
public class CouponTests
{
    /// <summary>A free loopback port, with the game's coupon address pointed at it.</summary>
    static int CouponPort()
    {
        // Port 0 lets the operating system pick an unused port. The listener is stopped at once,
        // so CouponServer can bind the same port.
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        // This is a process-wide environment variable, so every TestGame created after this call
        // uses this address.
        Environment.SetEnvironmentVariable("COUPON_SERVER_URL", "http://127.0.0.1:" + port + "/coupon");
        return port;
    }

    [Fact]
    public void CoinCouponAddsCoinsAndTheMainUIShowsThem()
    {
        TestGame game;
        using (CouponServer.Start(CouponPort()))
        {
            // The profile starts with 200 coins, so redeeming COIN1000 is expected to give 200 +
            // 1000 = 1200.
            game = new TestGame(progress: u => u.coinCount = 200);
            string shown = game.Run("RequestServer requestCoupon COIN1000\nscreen");
            Assert.Contains("[message] COUPON_COMPLETE", shown);
            Assert.Contains("MainUICoin: \"1200\"", shown);
            Assert.DoesNotContain("ui_connecting", shown);
        }
        Assert.Equal(1200, game.Restart().User.coinCount);
    }

    [Theory]
    [InlineData("GEM50", "gemCount", 60)]
    [InlineData("CRYSTAL20", "crystalCount", 30)]
    [InlineData("TOTAL5000", "TotalScore", 5000)]
    [InlineData("BEST300", "BestScore", 300)]
    [InlineData("BATTLE700", "BattleScore", 700)]
    [InlineData("WEEKLY5", "weeklyItemCount", 5)]
    [InlineData("EGG3", "dragonEgg", 3)]
    public void CouponAppliesToTheProfileAndIsSaved(string code, string field, int value)
    {
        TestGame game;
        using (CouponServer.Start(CouponPort()))
        {
            // Every case starts the field at 10. Some coupons add to it: GEM50 gives 60 and
            // CRYSTAL20 gives 30. Others replace it: TOTAL5000 gives 5000, not 5010, and EGG3
            // gives 3.
            game = new TestGame(progress: u => typeof(UserData).GetField(field).SetValue(u, 10));
            Assert.Contains("[message] COUPON_COMPLETE", game.Run("RequestServer requestCoupon " + code));
        }
        Assert.Equal(value, typeof(UserData).GetField(field).GetValue(game.Restart().User));
    }

    [Fact]
    public void ItemPetEventAndPvpCouponsApply()
    {
        TestGame game;
        using (CouponServer.Start(CouponPort()))
        {
            game = new TestGame();
            game.Run("RequestServer requestCoupon ITEMPACK\nRequestServer requestCoupon PET1X3\nRequestServer requestCoupon EVENTCOUNT5\nRequestServer requestCoupon PVPWIN30");
        }
        // This reads the live singleton before Restart, not the saved profile.
        Assert.Equal(30, GPGSManager.getInstance().playerInfo.winCount);
        UserData user = game.Restart().User;
        Assert.Equal((1, 2), (user.itemDictionary[ITEM_ID.GLOVE], user.itemDictionary[ITEM_ID.MOUSE]));
        Assert.Equal(3, user.getPetInfo(PET_ID.PET_DOG).count);
        Assert.Equal(5, user.getEventData(EVENT_ID.EVENT_ITEM_COUNT));
        // The expected 3 is the glove and mouse counts from ITEMPACK, 1 + 2.
        Assert.Equal("3", GameDataTests.Value(game, "GameData getItemAmount"));
    }

    [Theory]
    [InlineData(true, "COIN1000", "COUPON_USED", 1000)]
    [InlineData(true, "NOPE", "COUPON_NOT_USE", 1000)]
    [InlineData(false, "COIN1000", "NETWORK_ERROR", 0)]
    public void RefusedCouponShowsItsMessageAndGivesBackTheScreen(bool serverUp, string code, string message, int coins)
    {
        int port = CouponPort();
        // When the server is down, the port is still reserved but nothing listens on it, which
        // forces NETWORK_ERROR. A null in a using statement disposes nothing.
        using (serverUp ? CouponServer.Start(port) : null)
        {
            TestGame game = new TestGame();
            // The first COIN1000 always runs first. A second COIN1000 is therefore a repeat
            // (COUPON_USED), while NOPE is unknown to the server (COUPON_NOT_USE). The coins stay
            // at 1000, or at 0 when the server is down.
            string shown = game.Run("RequestServer requestCoupon COIN1000\nRequestServer requestCoupon " + code + "\nscreen");
            // Cutting the output at the screen command makes sure the message is the last thing
            // the coupon commands printed.
            Assert.EndsWith("[message] " + message, shown.Substring(0, shown.IndexOf("> screen")).TrimEnd());
            Assert.Equal(coins, game.User.coinCount);
            // Checks that touch input on the UI camera is switched back on after the refusal.
            Assert.True(UnityEngine.GameObject.Find("Camera").GetComponent<UICamera>().useTouch);
            Assert.DoesNotContain("ui_connecting", shown);
        }
    }
}
