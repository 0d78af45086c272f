/*
 * Checks that account answers from the Java side reach the listeners set on
 * ElviRio.ElviRio.Instance. Login, switch and logout answers each land on their own delegate.
 * ResultRules feeds raw answers straight to the SDK object to pin which answers are routed to a
 * listener and which are dropped.
 */
using System;
using System.Collections.Generic;
using Android;
using ElviRio;
using Xunit;

public class AccountTests
{
    static ElviRio.ElviRio Account
    {
        get { return ElviRio.ElviRio.Instance; }
    }

    /// <summary>Runs a job with listeners of all three kinds and gives back what they got.</summary>
    static List<string> Results(Action job)
    {
        List<string> results = new List<string>();
        // Each delegate tags its entry with its kind and arguments, so one list shows which
        // delegate fired and with what, e.g. "login Channel SUCCESS".
        Account.setAccountListener((type, result) => results.Add("login " + type + " " + result),
            (type, result) => results.Add("switch " + type + " " + result),
            result => results.Add("logout " + result));
        // Scene.Run runs the job and then a frame of the engine, so answers queued for the next
        // frame are already in the list when this returns.
        Scene.Run(job);
        return results;
    }

    static void Answer(string result)
    {
        // Hands a raw answer to the SDK's object and method as the Java side would, skipping the
        // calls that normally lead to it.
        UnityPlayer.UnitySendMessage(Account.sdkGameObjectName, ElviRio.ElviRio.sdkMethodName, result);
    }

    [Fact]
    public void LoginReachesTheLoginDelegate()
    {
        Assert.Equal(new[] { "login Channel SUCCESS" }, Results(() => Account.login(LoginType.Channel, "")));
    }

    [Fact]
    public void ChangeAccountReachesTheSwitchDelegate()
    {
        Assert.Equal(new[] { "switch Channel SUCCESS" }, Results(() => Account.changeAccount((int)LoginType.Channel, "")));
    }

    [Fact]
    public void LogoutReachesTheLogoutDelegate()
    {
        Assert.Equal(new[] { "logout SUCCESS" }, Results(Account.logout));
    }

    [Fact]
    public void SubmittedUserComesBackAndNullClearsIt()
    {
        Account.submitUser(new Yodo1User { PlayedId = "player-7" });
        Assert.Equal("player-7", Account.getUser().PlayedId);
        // null clears the stored user, so getUser gives null afterwards.
        Account.submitUser(null);
        Assert.Null(Account.getUser());
    }

    [Fact]
    public void ResultRules()
    {
        // resulType picks the delegate, 1001 for login and 1002 for switch; an answer with no code
        // counts as failed, and a type with no enum name, 3, prints as its number.
        Assert.Equal(new[] { "login Channel FAIELD" }, Results(() => Answer("{\"resulType\":1001,\"type\":0}")));
        Assert.Equal(new[] { "login 3 SUCCESS" }, Results(() => Answer("{\"resulType\":1001,\"code\":1,\"type\":3}")));
        Assert.Equal(new[] { "switch Channel SUCCESS" }, Results(() => Answer("{\"resulType\":1002,\"code\":1}")));
        // An unknown resulType, a JSON array and text that is not JSON all reach no listener.
        Assert.Empty(Results(() => Answer("{\"resulType\":1004,\"code\":1}")));
        Assert.Empty(Results(() => Answer("[1001]")));
        Assert.Empty(Results(() => Answer("not json")));
    }
}
