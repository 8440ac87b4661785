using System;
using System.Xml.Serialization;

/// <summary>
/// ウィンドウ位置クラス
/// </summary>
public class WindowPlacement
{
    /// <summary>
    /// フラグ
    /// </summary>
    [XmlElement("Flags")]
    public uint m_flags;

    /// <summary>
    /// 表示コマンド
    /// </summary>
    [XmlElement("ShowCommand")]
    public uint m_showCmd;

    /// <summary>
    /// 最小化時座標
    /// </summary>
    [XmlElement("MinimizedPosition")]
    public Point m_ptMinPosition;

    /// <summary>
    /// 最大化時座標
    /// </summary>
    [XmlElement("MaximizedPosition")]
    public Point m_ptMaxPosition;

    /// <summary>
    /// 通常時座標
    /// </summary>
    [XmlElement("Coordinates")]
    public Rect m_rcNormalPosition;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="flags">フラグ</param>
    /// <param name="showCmd">表示コマンド</param>
    /// <param name="ptMinPosition">最小化時座標</param>
    /// <param name="ptMaxPosition">最大化時座標</param>
    /// <param name="rcNormalPosition">通常時座標</param>
    public WindowPlacement(uint flags, uint showCmd, Point ptMinPosition, Point ptMaxPosition, Rect rcNormalPosition)
    {
        this.m_flags = flags;
        this.m_showCmd = showCmd;
        this.m_ptMinPosition = ptMinPosition;
        this.m_ptMaxPosition = ptMaxPosition;
        this.m_rcNormalPosition = rcNormalPosition;
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public WindowPlacement()
    {
        // XmlSerializer needs this parameterless constructor to create instances when reading the
        // settings file.
        this.m_ptMinPosition = new Point();
        this.m_ptMaxPosition = new Point();
        this.m_rcNormalPosition = new Rect();
        this.m_flags = 0;
        this.m_showCmd = 0;
    }
} //end class WindowPlacement

/// <summary>
/// メインフレーム設定
/// </summary>
public class MainFrameSetting : Setting
{
    /// <summary>
    /// true:初期化済み
    /// </summary>
    private bool init = false;

    /// <summary>
    /// メインフレーム解像度
    /// </summary>
    [XmlElement("MainFrameActual")]
    public WindowResolution m_actualRes;

    /// <summary>
    /// メインフレーム過去解像度
    /// </summary>
    [XmlElement("MainFrameOld")]
    public WindowResolution m_oldRes;

    /// <summary>
    /// highDPIの場合の実体仮想解像度を記入
    /// </summary>
    /// <param name="x">幅</param>
    /// <param name="y">高さ</param>
    public void setActualResolution(int x, int y)
    {
        // The first call records x,y as both old and actual; later calls shift the previous actual
        // into old. For example, 1920x1080 then 3840x2160 leaves old at 1920x1080 and actual at
        // 3840x2160.
        if (this.init) 
        {
            // Old must be copied here, before actual is overwritten below, or both would end up
            // holding the new values.
            this.m_oldRes.m_nX = this.m_actualRes.m_nX;
            this.m_oldRes.m_nY = this.m_actualRes.m_nY;
        }
        else
        {
            // init is private, so XML serialization skips it; after loading, the first call
            // overwrites the stored old resolution with x,y.
            this.init = true;
            this.m_oldRes.m_nX = x;
            this.m_oldRes.m_nY = y;
        }  
         
        this.m_actualRes.m_nX = x;
        this.m_actualRes.m_nY = y;
    }
}//class MainFrameSetting
