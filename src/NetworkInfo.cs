/// <summary>
/// Network 状態を保持するクラス。
/// </summary>
public class NetworkInfo
{
    //----------- Enumeration.

    /// <summary>
    /// ネットワークで使用されている通信回線を表す列挙です。
    /// </summary>
    public enum NetworkType
    {
        /// <summary>
        /// モバイル網(モバイルフォン)を意味する定数です。
        /// </summary>
        TYPE_MOBILE = 0,

        /// <summary>
        /// Wifiを意味する定数です。
        /// </summary>
        TYPE_WIFI = 1,

        /// <summary>
        /// オフラインを意味する定数です。
        /// </summary>
        TYPE_NONE = 15,
    }

    //----------- Field.

    /// <summary>
    /// ネットワークで使用されている通信回線の種類。
    /// </summary>
    public NetworkType type;

    /// <summary>
    /// セルの場合はstrengthを、wifiの場合はwifi_levelを取得します。
    /// </summary>
    public int level;

    //----------- Constructor & Destructor.

    /// <summary>
    /// Constructor.
    /// </summary>
    internal NetworkInfo() { }
}
