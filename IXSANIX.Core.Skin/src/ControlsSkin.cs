/*
 * Keeps one process-wide Skins instance in a static field. CreateInstance loads it from a binary
 * skin file, GetInstance hands it out, and SaveSerializedFile writes it back. CreateInstance has
 * to run first, because the field starts as null.
 */
namespace IXSANIX.Core.Skin
{
  using System;
  using System.IO;


  public class ControlsSkin
  {
    //单例模式
    static Skins skins = null;
    /// <summary>
    /// Returns whatever the last successful CreateInstance stored; it is null before any load and
    /// does not load on demand.
    /// </summary>
    public static Skins GetInstance
    {
      get
      {


        return skins;
      }
    }

    public static Skins CreateInstance(string skinpath)
    {
      // A missing file returns null without touching the stored instance.
      if (File.Exists(skinpath))
      {
        try
        {
          Serialization ser = new Serialization();
          using (FileStream outFile = new FileStream(skinpath, FileMode.Open))
          {
            // The field is assigned only after deserialization succeeds, so a failed load leaves
            // any earlier instance in place.
            skins = (Skins)ser.Deserialize(outFile);
            return skins;
          }

        }
        catch (Exception)
        {


          // Any failure, including a type rejected by the serializer's binder or an unreadable
          // file, is swallowed and reported as null, while GetInstance keeps returning the
          // previous instance.
          return null;
        }
      }
      else
      {
        return null;
      }
    }


    public static void SaveSerializedFile(string PathName)
    {

      // FileMode.Create replaces an existing file; what gets written is whatever GetInstance would
      // return at that moment.
      using (FileStream SaveFile = new FileStream(PathName, FileMode.Create))
      {
        Serialization ser = new Serialization();
        ser.Serialize(SaveFile, skins);
        SaveFile.Close();
      }



    }

    public static string currentSkin = "0";





  }
}
