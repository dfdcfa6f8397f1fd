/*
 * Serializable holder for button colours and four bitmaps; Generator fills it, and Skins carries
 * it into the saved skin file.
 */
namespace IXSANIX.Core.Skin
{
  using System;
  using System.Drawing;

  [Serializable]
  public class ButtonEx
  {
    public Color BgColor ;
    public Color TextColor;
    public Color ClickTextColor ;
    public Color EnableTextColor ;

    public Bitmap NormalImage ;
    public Bitmap NormalFocusImage ;
    public Bitmap PixelImage ;
    public Bitmap PixelFocusImage ;
  }
}
