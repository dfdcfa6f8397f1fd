/*
 * Serializable colours and background images for normal and selected tabs, filled by Generator_Tab
 * and stored in Skins as TabControlSkin.
 */
namespace IXSANIX.Core.Skin
{
  using System;
  using System.Drawing;


  [Serializable]
  public class TabControlEx
  {
    public Color TextColor;                 //Tab字体颜色
    public Color SelectedTextColor;         //选中的Tab字体颜色
    public Color BorderColor;               //边框颜色
    public Color NormalBgColor;             //未选中的TabPage背景色
    public Color SelectedBgColor;           //选中的TabPage背景色

    public Bitmap NormalBgImage;           //未选中的TabPage背景
    public Bitmap SelectedBgImage;         //选中的TabPage背景
  }
}
