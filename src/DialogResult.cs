/// <summary>
/// ダイアログの選択結果を含むクラス。
/// </summary>
public class DialogResult
{
    /// <summary>
    /// 呼び出したダイアログのID。
    /// </summary>
    public byte dialogID;

    /// <summary>
    /// 選択された項目の配列(色を表します)の番号
    /// </summary>
    public int selectedNum;

    /// <summary>
    /// 選択された項目の文字列。
    /// ダイアログ(単一選択)の場合に使用する。
    /// </summary>
    public string selected;

    //----------- Constructor & Destructor.

    /// <summary>
    /// Constructor.
    /// </summary>
    internal DialogResult() { }
}
