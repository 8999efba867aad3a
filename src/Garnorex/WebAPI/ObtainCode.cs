namespace Garnorex.WebAPI
{
    /// <summary>
    /// 商品獲得コード
    /// </summary>
    public enum ObtainCode
    {
    }
}
