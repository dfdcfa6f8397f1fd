/*
 * Serializable holder for a skin name that defaults to Default; Skins has no field of this type.
 */
namespace IXSANIX.Core.Skin
{
  using System;

    [Serializable]
  public class SkinStyle
  {
    public string SkinName = "Default";                     //皮肤名称，默认为Default
  }
}
