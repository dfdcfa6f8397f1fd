namespace IXSANIX.Core.Skin
{
  using System;
  using System.Drawing;

  /// <summary>
  /// EventRowsColor holds the even-row colour. Colours stay Color.Empty and HeaderImage stays null
  /// until Generator_DataGridView sets them.
  /// </summary>
  [Serializable]
  public class DataGridViewEx
  {
    #region 颜色
    /// <summary>
    /// 表头字体颜色
    /// </summary>
    public Color HeaderTextColor;
    /// <summary>
    /// 行字体颜色
    /// </summary>
    public Color FontColor;
    /// <summary>
    /// 边框色
    /// </summary>
    public Color BorderColor;
    /// <summary>
    /// 奇数行颜色
    /// </summary>
    public Color OddRowsColor;
    /// <summary>
    /// 偶数行颜色
    /// </summary>
    public Color EventRowsColor;
    /// <summary>
    /// 选中时的字体颜色
    /// </summary>
    public Color SelectRowsFontColor;
    /// <summary>
    /// 选中时的背景颜色
    /// </summary>
    public Color SelectRowsColor;
    #endregion
    #region 图片
    /// <summary>
    /// 表头图片
    /// </summary>
    public Bitmap HeaderImage;
    #endregion
  }
}
