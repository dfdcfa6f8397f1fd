/*
 * Serializable set of decoration bitmaps for menus, toolbars, folding panels and split lines, held
 * in Skins as ImageSourceSkin and loaded from image files by Generator_ImagesSource.
 */
namespace IXSANIX.Core.Skin
{
  using System;
  using System.Drawing;

  [Serializable]
  public class ImageSources
  {
    public Bitmap CaptionImage;                //菜单条背景图片
    public Bitmap ToolstripBgImage;            //工具条背景图片
    public Bitmap FoldingHeaderBgImage;        //折叠控件背景图片
    public Bitmap HorizontalBgImage;           //水平折叠控件背景图片
    public Bitmap SplitLineImage;              //去掉分隔线的背景图片
    public Bitmap HeaderImage;                 //菜单条拿东西的小点
    public Bitmap SplitLeftImage;              //分割线左边的小圆点
    public Bitmap SplitRightImage;             //分割线右边的小圆点
  }
}
