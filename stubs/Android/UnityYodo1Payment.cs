// Stand-in of the SDK's Java class UnityYodo1Payment, a billing service that is not rebuilt: every
// purchase answers unpaid. It keeps its orders and the goods it was told were sent, and answers
// the queries from them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android
{
    public class UnityYodo1Payment
    {
        // The result flag, pay status and pay types that Yodo1U3dSDK reads.
        const int FLAG_PAY = 2005, PAY_FAIL = 0, PAY_TYPE_CHANNEL = 1, PAY_TYPE_SMS = 2;

        public static readonly UnityYodo1Payment instance = new UnityYodo1Payment();

        // orderId to productId
        readonly Dictionary<string, string> orders = new Dictionary<string, string>();
        readonly List<string> sentGoods = new List<string>();

        public void init() { Console.WriteLine("UnityYodo1Payment: init"); }

        public void purchase(string productId, int payType, string extra, string gameObjectName, string callbackName)
        {
            string orderId = "order-" + (orders.Count + 1);
            orders[orderId] = productId;
            Console.WriteLine("UnityYodo1Payment: purchase " + productId + ", pay type " + payType + ", " + orderId + ": unpaid");
            UnityPlayer.Answer(gameObjectName, callbackName, new { resulType = FLAG_PAY, code = PAY_FAIL, orderId, productId, payType });
        }

        public void sendGoods(string orderId)
        {
            Console.WriteLine("UnityYodo1Payment: goods sent for " + orderId);
            sentGoods.Add(orderId);
        }

        public void requestProductData(string gameObjectName, string callbackName)
        {
            UnityPlayer.Answer(gameObjectName, callbackName, orders.Values.Distinct());
        }

        public void requestProductData(string productId, string gameObjectName, string callbackName)
        {
            UnityPlayer.Answer(gameObjectName, callbackName, orders.Values.Where(product => product == productId).Distinct());
        }

        public void restorePurchases(string gameObjectName, string callbackName)
        {
            UnityPlayer.Answer(gameObjectName, callbackName, orders.Where(order => sentGoods.Contains(order.Key)).Select(order => order.Value));
        }

        public void queryLossOrder(string gameObjectName, string callbackName)
        {
            UnityPlayer.Answer(gameObjectName, callbackName, orders.Keys.Except(sentGoods));
        }

        public string getPayTypeList() { return PAY_TYPE_CHANNEL + "," + PAY_TYPE_SMS; }
    }
}
