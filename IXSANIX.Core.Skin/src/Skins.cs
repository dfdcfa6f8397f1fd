/*
 * Root object serialized as a skin file. Each part is created up front, so a new Skins has no null
 * sub-objects, only default colours and null images.
 */
namespace IXSANIX.Core.Skin
{
  using System;

  [Serializable]
  public class Skins
  {
    public ButtonEx BtnSkin = new ButtonEx();   
    public DataGridViewEx DgvSkin = new DataGridViewEx();
    public TabControlEx TabControlSkin = new TabControlEx();
    public ImageSources ImageSourceSkin = new ImageSources();
    public Common CommonSkin = new Common();
    public ToolBoxImage ToolStripImage = new ToolBoxImage();
    public GroupBoxSkin GroupboxSkin = new GroupBoxSkin();
  }
}
