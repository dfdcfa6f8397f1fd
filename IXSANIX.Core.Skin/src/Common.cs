/*
 * Serializable set of shared form and control colours plus a common font, held by Skins as
 * CommonSkin. Generator_Common sets every colour but leaves the font at its initializer value.
 */
namespace IXSANIX.Core.Skin
{
  using System;
  using System.Drawing;

  [Serializable]
  public class Common
  {
    public Color FormBgColor;        //窗体颜色
    public Color FormCaptionColor;   //标题颜色
    public Color FormBorderColor;    //边框颜色
    public Color ControlBgColor;     //控件颜色
    public Color CommonFontColor;    //文字颜色

    public Color TreeViewBgColor;    //树背景颜色
    public Color GroupBoxBgColor;    //GroupBox背景颜色
    public Color CheckBoxBgColor;    //CheckBox背景颜色
    public Color SearchPancelBG;     //条件查询面板
    public Color SearchPancelTabBG;  //条件查询面板tabord
    public Color SearchButtonBG;     //小盒子背景

    /// <summary>
    /// Each new Common builds its own 8.25-point Regular font, with 134 passed as the GDI character
    /// set.
    /// </summary>
    public Font FontEx = new Font("Microsoft YaHei", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));      //通用字体
  }
}
