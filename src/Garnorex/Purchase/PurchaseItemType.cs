namespace Garnorex.Purchase
{
    /// <summary>
    /// 商品種別
    /// </summary>
    public enum PurchaseItemType
    {
    }
}
