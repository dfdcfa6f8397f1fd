/*
 * Builds a Skins object from hard-coded colours and from image files in one folder, then writes it
 * to a binary file or reloads one. The constructor supplies the working Skins, and the public
 * filepath must name the image folder before any image-loading method runs. Each Generator_ method
 * fills a separate part, so they can run in any order. Serializer persists whatever has been
 * filled so far, and Deserializer replaces the working object from a fixed file.
 */
namespace IXSANIX.Core.Skin
{
  using System;
  using System.IO;
  using System.Drawing;


  public class Generator
  {
    /// <summary>
    /// The skin being built: every Generator_ method writes into its sub-objects, Serializer reads
    /// it and Deserializer replaces it.
    /// </summary>
    private Skins _skins;                                               //单一皮肤结构
    /// <summary>
    /// Image folder without a trailing backslash, because each file name is appended with a leading
    /// one: C:\skin plus \button1.png gives C:\skin\button1.png. Left null, it concatenates as
    /// empty, giving \button1.png relative to the current drive root.
    /// </summary>
    public string filepath;


 
    #region 构造函数
    /// <summary>
    /// A null argument gets a fresh Skins whose sub-objects are already allocated, so the
    /// Generator_ methods can write into them without null checks; otherwise the caller's object is
    /// changed in place.
    /// </summary>
    public Generator(Skins skins)
    {
      if (skins == null)
      {
        _skins = new Skins();                                         //初始化单一的皮肤
      }
      else
      {
        _skins = skins;
      }
    }
    #endregion

    #region 生成皮肤
    /// <summary>
    /// 系统Button皮肤
    /// </summary>
    public void Generator_Button()
    {
      _skins.BtnSkin.BgColor = Color.FromArgb(242, 242, 242);
      _skins.BtnSkin.TextColor = Color.FromArgb(255, 255, 255);
      _skins.BtnSkin.ClickTextColor = Color.FromArgb(255, 255, 255);
      _skins.BtnSkin.EnableTextColor = Color.Gray;
      // Image.FromFile throws if the file is missing or is not an image, leaving the fields set
      // earlier in this method already assigned. It keeps the file open until the bitmap is
      // disposed, and the Bitmap cast requires a raster image.
      _skins.BtnSkin.NormalImage = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\button1.png");                      //生成按钮背景图片
      _skins.BtnSkin.NormalFocusImage = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\button2.png");                //生成按钮选中背景图片
      // The pixel-strip images load the same two files as the normal images, and each call
      // produces a separate Bitmap.
      _skins.BtnSkin.PixelImage = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\button1.png");                      //生成像素条背景图片
      _skins.BtnSkin.PixelFocusImage = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\button2.png");                //生成选中像素条背景图片

    }
    /// <summary>
    /// 生成系统DataGridView皮肤
    /// </summary>
    public void Generator_DataGridView()
    {
      // The header is the only part of the grid skin that uses an image; the rest is colours.
      _skins.DgvSkin.HeaderImage = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\menu.png");
      _skins.DgvSkin.HeaderTextColor = Color.FromArgb(255, 255, 255);      //RGB(255,255,255)   生成表头文字颜色
      _skins.DgvSkin.BorderColor = Color.FromArgb(204, 204, 204);          //RGB(204,204,204)   生成边框颜色
      // Unlike the RGB values around it, this is a system colour taken from SystemColors.
      _skins.DgvSkin.FontColor = SystemColors.ControlText;              //字体颜色
      _skins.DgvSkin.OddRowsColor = Color.FromArgb(252, 252, 252);         //RGB(252,252,252)   生成奇数原始背景颜色
      _skins.DgvSkin.EventRowsColor = Color.FromArgb(245, 245, 245);       //生成偶数原始背景颜色
      _skins.DgvSkin.SelectRowsColor = Color.FromArgb(25, 112, 158);      //RGB(25,112,158)    生成选中时整行背景颜色
      _skins.DgvSkin.SelectRowsFontColor = Color.FromArgb(255, 255, 255);  //RGB(255,255,255)   生成选中时整行文字颜色

    }
    /// <summary>
    /// 生成系统Tab皮肤
    /// </summary>
    public void Generator_Tab()
    {
      // Both tab states get white background and white text here; they differ only in the two
      // images loaded below.
      _skins.TabControlSkin.NormalBgColor = Color.FromArgb(255, 255, 255);
      _skins.TabControlSkin.SelectedBgColor = Color.FromArgb(255, 255, 255);
      _skins.TabControlSkin.TextColor = Color.FromArgb(255, 255, 255);
      _skins.TabControlSkin.SelectedTextColor = Color.FromArgb(255, 255, 255);
      _skins.TabControlSkin.BorderColor = Color.FromArgb(204, 204, 204);

      _skins.TabControlSkin.NormalBgImage = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\tabcontrol.png");
      _skins.TabControlSkin.SelectedBgImage = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\tabcontrol1.png");
    }
    /// <summary>
    /// 生成系统资源图片
    /// </summary>
    public void Generator_ImagesSource()
    {
      // Fills the shared decoration images; a missing file throws and leaves the remaining fields
      // of this call unset.
      _skins.ImageSourceSkin.CaptionImage = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\menu1.jpg");
      _skins.ImageSourceSkin.ToolstripBgImage = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\tool.jpg");
      _skins.ImageSourceSkin.FoldingHeaderBgImage = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\searchtitle.png");
      _skins.ImageSourceSkin.HorizontalBgImage = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\register.png");
      // SplitLineImage and SplitLeftImage are loaded from the same file, as two separate Bitmap
      // objects.
      _skins.ImageSourceSkin.SplitLineImage = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\split_left.png");
      _skins.ImageSourceSkin.SplitLeftImage = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\split_left.png");
      _skins.ImageSourceSkin.SplitRightImage = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\split_right.png");
      _skins.ImageSourceSkin.HeaderImage = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\menu2.png");
    }
    /// <summary>
    /// 生成通用结构
    /// </summary>
    public void Generator_Common()
    {
      // Sets every colour in Common; FontEx is not touched, so the font from the Common
      // initializer is the one that gets saved.
      _skins.CommonSkin.FormBgColor = Color.FromArgb(235, 235, 235);
      _skins.CommonSkin.ControlBgColor = Color.FromArgb(204, 204, 204);
      _skins.CommonSkin.CommonFontColor = SystemColors.ControlText;
      _skins.CommonSkin.TreeViewBgColor = Color.FromArgb(230, 230, 230);
      _skins.CommonSkin.GroupBoxBgColor = Color.FromArgb(190, 190, 190);
      _skins.CommonSkin.CheckBoxBgColor = Color.FromArgb(237, 237, 237);
      _skins.CommonSkin.FormCaptionColor = Color.White;
      _skins.CommonSkin.FormBorderColor = Color.Black;
      _skins.CommonSkin.SearchButtonBG = Color.FromArgb(186, 186, 186);
      _skins.CommonSkin.SearchPancelBG = Color.FromArgb(185, 185, 185);
      _skins.CommonSkin.SearchPancelTabBG = Color.FromArgb(229, 230, 227);
    }
    /// <summary>
    /// 生成工具箱图片
    /// </summary>
    public void Generator_ToolImage()
    {
      // Each toolbar entry gets four images, with file suffixes 1 to 4 going into indices 0 to 3;
      // for example, newpatient3.png lands in NewPatientBox[2]. Eight of the twelve arrays are
      // filled here, while RegisterBox, CallBox, HolterBox and LogoutBox keep four null entries
      // each.
      _skins.ToolStripImage.NewPatientBox[0] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\newpatient1.png");                //生成新病人0号图片
      _skins.ToolStripImage.NewPatientBox[1] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\newpatient2.png");                //生成新病人1号图片
      _skins.ToolStripImage.NewPatientBox[2] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\newpatient3.png");                //生成新病人2号图片
      _skins.ToolStripImage.NewPatientBox[3] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\newpatient4.png");                //生成新病人3号图片

      _skins.ToolStripImage.ShortcutECGBox[0] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\ecg1.png");                   //生成快速心电0号图片
      _skins.ToolStripImage.ShortcutECGBox[1] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\ecg2.png");                   //生成快速心电1号图片
      _skins.ToolStripImage.ShortcutECGBox[2] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\ecg3.png");                   //生成快速心电2号图片
      _skins.ToolStripImage.ShortcutECGBox[3] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\ecg4.png");                   //生成快速心电3号图片

      _skins.ToolStripImage.SearchBox[0] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\data1.png");                       //生成病历查询0号图片
      _skins.ToolStripImage.SearchBox[1] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\data2.png");                       //生成病历查询1号图片
      _skins.ToolStripImage.SearchBox[2] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\data3.png");                       //生成病历查询2号图片
      _skins.ToolStripImage.SearchBox[3] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\data4.png");                       //生成病历查询3号图片

      _skins.ToolStripImage.StatisticsBox[0] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\total1.png");                  //生成统计0号图片
      _skins.ToolStripImage.StatisticsBox[1] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\total2.png");                  //生成统计1号图片
      _skins.ToolStripImage.StatisticsBox[2] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\total3.png");                  //生成统计2号图片
      _skins.ToolStripImage.StatisticsBox[3] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\total4.png");                  //生成统计3号图片

      _skins.ToolStripImage.CollectionDataBox[0] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\case1.png");               //生成收集数据0号图片
      _skins.ToolStripImage.CollectionDataBox[1] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\case2.png");               //生成收集数据1号图片
      _skins.ToolStripImage.CollectionDataBox[2] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\case3.png");               //生成收集数据2号图片
      _skins.ToolStripImage.CollectionDataBox[3] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\case4.png");               //生成收集数据3号图片

      _skins.ToolStripImage.SettingBox[0] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\system1.png");                    //生成系统设置0号图片
      _skins.ToolStripImage.SettingBox[1] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\system2.png");                    //生成系统设置1号图片
      _skins.ToolStripImage.SettingBox[2] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\system3.png");                    //生成系统设置2号图片
      _skins.ToolStripImage.SettingBox[3] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\system4.png");                    //生成系统设置3号图片

      _skins.ToolStripImage.HolterManagementBox[0] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\holterManagement1.png");  //生成HOLTER管理0号图片
      _skins.ToolStripImage.HolterManagementBox[1] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\holterManagement2.png");    //生成HOLTER管理1号图片
      _skins.ToolStripImage.HolterManagementBox[2] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\holterManagement3.png");    //生成HOLTER管理2号图片
      _skins.ToolStripImage.HolterManagementBox[3] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\holterManagement4.png");   //生成HOLTER管理3号图片

      _skins.ToolStripImage.SportsECGBox[0] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\sportecg1.png");                //生成运动负荷心电0号图片
      _skins.ToolStripImage.SportsECGBox[1] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\sportecg2.png");                //生成运动负荷心电1号图片
      _skins.ToolStripImage.SportsECGBox[2] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\sportecg3.png");                //生成运动负荷心电2号图片
      _skins.ToolStripImage.SportsECGBox[3] = (Bitmap)System.Drawing.Image.FromFile(filepath + @"\sportecg4.png");               //生成运动负荷心电3号图片
    }
    /// <summary>
    /// 生成GroundBox
    /// </summary>
    public void Generator_GroupBox()
    {
      // Only colours are set, since GroupBoxSkin has no image fields.
      _skins.GroupboxSkin.BorderColor = Color.FromArgb(204, 204, 204);
      _skins.GroupboxSkin.TextColor = Color.FromArgb(255, 255, 255);

    }
    #endregion

    #region 串行化相关
    /// <summary>
    /// 串行化保存相应皮肤
    /// </summary>
    public void Serializer(string skin)
    {
      // FileMode.Create replaces an existing file of that name; the working skin, including every
      // loaded bitmap, is written through Serialization.
      using (FileStream SaveFile = new FileStream(skin, FileMode.Create))
      {
        Serialization ser = new Serialization();                          //初始化串行化类
        ser.Serialize(SaveFile, _skins);                                   //调用串行化方法         
        // Serialization.Serialize has already closed the stream, so this Close and the using
        // block's dispose act on a closed stream.
        SaveFile.Close();
      }
    }

    /// <summary>
    /// 反串行化特定标识的结构
    /// </summary>
    public void Deserializer()
    {
      // This local hides the filepath field, so the file is always 1.Skin in the process's current
      // directory, not the image folder.
      string filepath = Environment.CurrentDirectory + @"\1.Skin";
      // When the file is absent, nothing changes and no error is raised; read errors or binder
      // rejections from Deserialize are not caught here and reach the caller.
      if (File.Exists(filepath))
      {
        //当前是否存在皮肤
        //打开反串行化
        using (FileStream outFile = new FileStream(filepath, FileMode.Open))
        {
          Serialization ser = new Serialization();                           //初始化串行化类
          // Replaces the working skin object and discards anything the Generator_ methods had
          // filled; an object passed to the constructor is no longer the one being changed.
          _skins = (Skins)ser.Deserialize(outFile);
        }
      }
    }


    #endregion
  }
}
