/*
 * Keeps one shared DbType record backed by DbType.braletia in the current directory. The single
 * instance, reached through Default, loads the file when it is built, or starts from an empty
 * record if the file is absent. ConnectFault changes stay in memory until Save writes them back.
 */
using System;
using System.IO;

namespace IXSANIX.Core.Formatter
{
    public class DbTypeEx
    {
       private DbType dbtype;

       private static DbTypeEx dbtypeex = new DbTypeEx();
       public static DbTypeEx Default
       {
           get { return dbtypeex; }
       }

       /// <summary>
       /// Path is fixed when the singleton is built, so the current directory at that moment
       /// decides which file is read and written.
       /// </summary>
       string Path = Environment.CurrentDirectory+ "\\DbType.braletia";

       private DbTypeEx()
       {
           Deserialize();
       }

       private void Serialize()
       {
           using (FileStream fs = new FileStream(Path, FileMode.OpenOrCreate))
           {
               Formatter BF = new Formatter();
               BF.Serialize(fs, dbtype);
           }
       }

       private void Deserialize()
       {
           if (File.Exists(Path))
           {
               using (FileStream fs = new FileStream(Path, FileMode.Open))
               {
                   Formatter BF = new Formatter();
                   dbtype = (DbType)BF.Deserialize(fs);
               }
           }
           else
               dbtype = new DbType();
       }

       public void Save()
       {
           Serialize();
       }

      public string ConnectFault
      {
          get { return dbtype.ConnectFault; }
          set { dbtype.ConnectFault = value; }
      }
    }
}
