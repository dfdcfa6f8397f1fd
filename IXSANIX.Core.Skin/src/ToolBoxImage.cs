/*
 * Serializable set of toolbar images, four per entry, stored in Skins as ToolStripImage and loaded
 * from numbered image files by Generator_ToolImage.
 */
namespace IXSANIX.Core.Skin
{
  using System;
  using System.Drawing;

  [Serializable]
  public class ToolBoxImage
  {
    /// <summary>
    /// Every array has a fixed length of four, matching the indices 0 to 3 written by
    /// Generator_ToolImage; entries start as null until loaded.
    /// </summary>
    public Bitmap[] NewPatientBox = new Bitmap[4];                      //新病人盒子图片
    public Bitmap[] ShortcutECGBox = new Bitmap[4];                     //快速心电盒子图片
    /// <summary>
    /// Generator_ToolImage does not fill this array, nor CallBox, HolterBox or LogoutBox, so their
    /// entries stay null after generation.
    /// </summary>
    public Bitmap[] RegisterBox = new Bitmap[4];                        //挂号登记盒子图片
    public Bitmap[] SearchBox = new Bitmap[4];                          //病历查询盒子图片
    public Bitmap[] StatisticsBox = new Bitmap[4];                      //统计盒子图片
    public Bitmap[] CallBox = new Bitmap[4];                            //呼叫盒子图片
    public Bitmap[] HolterBox = new Bitmap[4];                          //Holter盒子图片
    public Bitmap[] CollectionDataBox = new Bitmap[4];                  //数据收集盒子图片
    public Bitmap[] SettingBox = new Bitmap[4];                         //系统设置盒子图片
    public Bitmap[] LogoutBox = new Bitmap[4];                          //注销盒子图片
    public Bitmap[] SportsECGBox = new Bitmap[4];                       //运动负荷心电盒子图片
    public Bitmap[] HolterManagementBox = new Bitmap[4];                //Holter管理图片
  }
}
