/*
 * Tests the payment flow of the game's Android bridge: whether Pay goes by SMS or channel, how
 * paid and unpaid answers reach goCall listeners, the retry on vivo, the pay switches read from
 * online parameters, and the product, restore and lost-order queries. Heard adds a listener to the
 * static goCall for one scene run and then removes it, so listeners don't pile up across tests.
 * payType and the channel name are static too, and each test that changes them sets them back.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Android;
using Xunit;

public class PaymentTests
{
    /// <summary>
    /// These are the pay type numbers the purchase log lines show, taken from the enum so the tests
    /// follow its values.
    /// </summary>
    static readonly int SMS = (int)Yodo1U3dConstants.PayType.PayTypeSMS;
    static readonly int CHANNEL = (int)Yodo1U3dConstants.PayType.PayTypeChannel;

    /// <summary>Runs a job with a game listener on goCall and gives back what it heard.</summary>
    static List<string> Heard(Action job, out string log)
    {
        List<string> heard = new List<string>();
        Yodo1AndroidNewSDK.GoCall listener = heard.Add;
        Yodo1AndroidNewSDK.goCall += listener;
        log = Scene.Run(job);
        Yodo1AndroidNewSDK.goCall -= listener;
        return heard;
    }

    [Fact]
    public void PayBuysBySmsOrChannelAndTheUnpaidAnswerReachesTheGame()
    {
        string log;
        Yodo1AndroidNewSDK.payType = Yodo1AndroidNewSDK.PayType.Message;
        // With payType Message the purchase goes out as PayTypeSMS, and the unpaid answer reaches
        // the game as "pay_fail," with nothing after the comma.
        Assert.Equal(new[] { "pay_fail," }, Heard(() => Yodo1AndroidNewSDK.Pay("p1"), out log));
        Assert.Contains("purchase p1, pay type " + SMS, log);

        Yodo1AndroidNewSDK.payType = Yodo1AndroidNewSDK.PayType.Other;
        Heard(() => Yodo1AndroidNewSDK.Pay("p2"), out log);
        Assert.Contains("purchase p2, pay type " + CHANNEL, log);
        // Reset, so later tests start from SMS.
        Yodo1AndroidNewSDK.payType = Yodo1AndroidNewSDK.PayType.Message;

        // PayForGift goes through the channel even though payType is Message.
        Heard(() => Yodo1AndroidNewSDK.PayForGift("gift"), out log);
        Assert.Contains("purchase gift, pay type " + CHANNEL, log);
    }

    [Fact]
    public void PaidAnswerTellsTheGameAndSendsTheGoods()
    {
        // A paid answer in the form the Java side sends it: the pay flag, a success code, and the
        // order and product ids.
        string paid = "{\"resulType\":" + Yodo1U3dSDK.FLAG_PAY + ",\"code\":" + (int)Yodo1U3dConstants.PayStatus.PaySuccess
            + ",\"orderId\":\"paid-1\",\"productId\":\"gem\",\"payType\":" + CHANNEL + "}";
        string log;
        Assert.Equal(new[] { "pay_success,paid-1" }, Heard(() => UnityPlayer.UnitySendMessage("Yodo1U3dSDK", "Yodo1U3dSDKCallBackResult", paid), out log));
        // After the game is told, the goods for paid-1 are confirmed back to the Java side.
        Assert.Contains("UnityYodo1Payment: goods sent for paid-1", log);
    }

    [Fact]
    public void FailedSmsPurchaseOnVivoIsBoughtAgainThroughTheChannel()
    {
        Yodo1AndroidNewSDK.Instance.t_ChannelName = "vivo";
        Yodo1AndroidNewSDK.payType = Yodo1AndroidNewSDK.PayType.Message;
        // Removing before adding leaves exactly one ItemManager handler on goCall, whichever test
        // ran first, since removing an absent delegate does nothing.
        Yodo1AndroidNewSDK.goCall -= ItemManager.Instance.PayCallback;
        Yodo1AndroidNewSDK.goCall += ItemManager.Instance.PayCallback;
        string log;
        // ItemManager's handler buys again after the failed SMS purchase on vivo, so two failures
        // are heard and the log holds one SMS and one channel purchase.
        Assert.Equal(new[] { "pay_fail,vivo", "pay_fail," }, Heard(() => Yodo1AndroidNewSDK.Pay("coins"), out log));
        Assert.Contains("purchase coins, pay type " + SMS, log);
        Assert.Contains("purchase coins, pay type " + CHANNEL, log);
        // payType is Message again after the retry, so the switch to channel is not left behind.
        Assert.Equal(Yodo1AndroidNewSDK.PayType.Message, Yodo1AndroidNewSDK.payType);
        // Sets the name back to CMCC, the channel the scene is loaded with.
        Yodo1AndroidNewSDK.Instance.t_ChannelName = "CMCC";
    }

    [Fact]
    public void PaySwitchesComeFromTheOnlineParameters()
    {
        Yodo1AndroidNewSDK sdk = Yodo1AndroidNewSDK.Instance;
        // With none of the online parameters set, all three switches read false.
        Assert.False(sdk.IsUseChannelPay || sdk.isOpenThirdPay || sdk.IsOpenRedeemCode);

        Scene.Set("ONLINE_ISOPENCHANNELTHIRDPAY", "true");
        Scene.Set("ONLINE_ISOPENREDEEMCODE", "true");
        Assert.True(sdk.IsUseChannelPay && sdk.isOpenThirdPay && sdk.IsOpenRedeemCode);

        Scene.Set("ONLINE_ISOPENCHANNELTHIRDPAY", "false");
        // With ISOPENCHANNELTHIRDPAY false, ISOPENCHANNELTHIROPAYFORONEBTN alone keeps channel pay
        // on, and payType is then found as Other, hence the reset to Message below.
        Scene.Set("ONLINE_ISOPENCHANNELTHIROPAYFORONEBTN", "true");
        Assert.False(sdk.isOpenThirdPay);
        Assert.True(sdk.IsUseChannelPay);
        Assert.Equal(Yodo1AndroidNewSDK.PayType.Other, Yodo1AndroidNewSDK.payType);

        // Setting null removes the variable, so the parameters read as unset again for other
        // tests.
        Scene.Set("ONLINE_ISOPENCHANNELTHIRDPAY", null);
        Scene.Set("ONLINE_ISOPENREDEEMCODE", null);
        Scene.Set("ONLINE_ISOPENCHANNELTHIROPAYFORONEBTN", null);
        Yodo1AndroidNewSDK.payType = Yodo1AndroidNewSDK.PayType.Message;
    }

    [Fact]
    public void QueriesAnswerFromTheOrdersAndTheSentGoods()
    {
        string log;
        Heard(() => Yodo1AndroidNewSDK.PayForGift("box"), out log);
        // The order id is taken from the log line of the unpaid gift order, which has the form
        // order-<digits>.
        string orderId = Regex.Match(log, @"(order-\d+): unpaid").Groups[1].Value;
        // Scene.Answers keeps only the lines answered to Receiver, in order, so answers[i] belongs
        // to the i-th query below.
        List<string> answers = Scene.Answers(Scene.Run(() =>
        {
            Yodo1PaymentForAndroid.requestProductData("Receiver", "OnResult");
            Yodo1PaymentForAndroid.requestProductData("box", "Receiver", "OnResult");
            Yodo1PaymentForAndroid.restorePurchases("Receiver", "OnResult");
            Yodo1PaymentForAndroid.queryLossOrder("Receiver", "OnResult");
            Yodo1PaymentForAndroid.sendGoods(orderId);
            Yodo1PaymentForAndroid.restorePurchases("Receiver", "OnResult");
            Yodo1PaymentForAndroid.queryLossOrder("Receiver", "OnResult");
        }));
        Assert.Contains("\"box\"", answers[0]);
        // With a product id the data holds just that id; without one it holds the whole list, box
        // included.
        Assert.Equal("[\"box\"]", answers[1]);
        // Before sendGoods, restore doesn't list box and the order counts as lost; after it,
        // restore lists box and the order is no longer lost.
        Assert.DoesNotContain("\"box\"", answers[2]);
        Assert.Contains(orderId, answers[3]);
        Assert.Contains("\"box\"", answers[4]);
        Assert.DoesNotContain("\"" + orderId + "\"", answers[5]);
        // The pay type list is the channel and SMS numbers, in that order, joined with a comma.
        Assert.Equal(CHANNEL + "," + SMS, Yodo1PaymentForAndroid.getPayTypeList());
    }
}
