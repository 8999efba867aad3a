/*
 * Holds the data for one store product and for one completed purchase. ProductData carries the
 * product ID, purchase type, linked item type, price as a display string and as a number, currency
 * code, name, description and, optionally, daily purchase counts. PurchaseData pairs a ProductData
 * with the receipt and signature strings used for store purchase verification, fixed at
 * construction.
 */
using System;

namespace Garnorex.Purchase
{
    public class ProductData
    {
        /// <summary>
        /// This overload leaves TodayPaidCount and DailyLimit at their default of 0.
        /// </summary>
        public ProductData(string productId, PurchaseItemType type, string itemType, string priceStr, double price, string priceCurrencyCode, string name, string description)
        {
            this.ProductId = productId;
            this.Type = type;
            this.ItemType = itemType;
            this.PriceString = priceStr;
            // PriceString and Price are stored as given, with neither derived from the other, so
            // they can disagree.
            this.Price = price;
            this.PriceCurrencyCode = priceCurrencyCode;
            this.ItemName = name;
            this.Description = description;
        }
        /// <summary>
        /// Same assignments as the shorter overload, plus the two daily counters.
        /// </summary>
        public ProductData(string productId, PurchaseItemType type, string itemType, string priceStr, double price, string priceCurrencyCode, string name, string description, int todayPaidCount, int dailyLimit)
        {
            this.ProductId = productId;
            this.Type = type;
            this.ItemType = itemType;
            this.PriceString = priceStr;
            this.Price = price;
            this.PriceCurrencyCode = priceCurrencyCode;
            this.ItemName = name;
            this.Description = description;

            this.TodayPaidCount = todayPaidCount;
            this.DailyLimit = dailyLimit;
        }

        //商品ID
        public string ProductId { get; set; }
        //商品種別
        
        public PurchaseItemType Type { get; set; }
        //商品紐づけ
        public string ItemType { get; set; }
        //金額(文字列)
        public string PriceString { get; set; }
        //金額(数値)
        public double Price { get; set; }
        //通貨コード
        public string PriceCurrencyCode { get; set; }
        //商品名
        public string ItemName { get; set; }
        // 過去24時間の決済残り上限数
        public int DailyLimit { get; set; }
        // 過去24時間で決済した回数
        public int TodayPaidCount { get; set; }
        // 商品説明文
        public string Description { get; set; }
    }
    public class PurchaseData
    {
        /// <summary>
        /// No null checks are made, and the ProductData reference is kept as passed. Later changes
        /// to its settable properties show through here.
        /// </summary>
        public PurchaseData(ProductData productData, string receipt, string signature)
        {
            this.ProductData = productData;
            this.Receipt = receipt;
            this.Signature = signature;
        }
        // 商品情報
        public ProductData ProductData { get; private set; }
        //ストアでの購入検証時に使うレシート
        public string Receipt { get; private set; }
        //ストアでの購入検証時に使う署名
        public string Signature { get; private set; }
    }
}
