/*
 * Serializable border and text colours for group boxes, set by Generator_GroupBox.
 */
namespace IXSANIX.Core.Skin
{
  using System;
  using System.Drawing;

  [Serializable]
  public class GroupBoxSkin
  {
    public Color BorderColor;        //边框颜色
    public Color TextColor;          //文字颜色
  }
}
