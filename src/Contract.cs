using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

/// <summary>
/// Two-column rows; the meaning of each column is given beside it.
/// </summary>
public class ControlTable//制御軸情報
{
    public string Header1 { get; set; }//モデル名
    public string Header2 { get; set; }//ソフトウェアシリーズ
}

public class BasicSpecTable//基本仕様情報
{
    public string Header1 { get; set; }//系統数
    public string Header2 { get; set; }//加工種類
}
public class FiveAxisTable//5軸仕様情報
{
    public string Header1 { get; set; }//系統名
    public string Header2 { get; set; }//工具軸方向
}
