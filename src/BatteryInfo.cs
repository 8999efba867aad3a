/// <summary>
/// バッテリー情報のクラス。
/// </summary>
public class BatteryInfo
{
    //----------- Enumeration.

    /// <summary>
    /// バッテリーの充電状態の列挙です。
    /// </summary>
    public enum BatteryState
    {
        /// <summary>
        /// BatteryManagerが提供されていない場合の状態です。
        /// </summary>
        STATUS_NONE = 0,

        /// <summary>
        /// 不明な状態です。
        /// </summary>
        STATUS_UNKNOWN = 1,

        /// <summary>
        /// 充電中です。
        /// </summary>
        STATUS_CHARGING = 2,

        /// <summary>
        /// 放電中です。
        /// </summary>
        STATUS_DISCHARGING = 3,

        /// <summary>
        /// 充電していません。
        /// </summary>
        STATUS_NOT_CHARGING = 4,

        /// <summary>
        /// 満充電の状態です。
        /// </summary>
        STATUS_FULL = 5,
    }

    //----------- Field.

    /// <summary>
    /// バッテリの充電状態を表す値。
    /// </summary>
    /// <see cref="BatteryState" />
    public BatteryState state;

    /// <summary>
    /// バッテリーの充電残量を表す値。0～100を返す。
    /// </summary>
    public int level;

    //----------- Constructor & Destructor.

    /// <summary>
    /// Constructor.
    /// </summary>
    internal BatteryInfo() { }
}
