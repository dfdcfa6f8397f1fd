/*
 * Wraps BinaryFormatter to write and read skin objects. Writing closes the stream it is given.
 * Reading installs SkinTypeBinder, which decides, for each type named in the stream, whether it
 * may be loaded, so only the skin library's types, Bitmap's assembly and simple primitives get
 * through.
 */
namespace IXSANIX.Core.Skin
{
  using System;
  using System.IO;
  using System.Reflection;
  using System.Runtime.Serialization;
  using System.Runtime.Serialization.Formatters.Binary;

  public class Serialization
  {
    /// <summary>
    /// 构造函数
    /// </summary>
    public Serialization()
    {

    }

    /// <summary>
    /// 序列化函数
    /// </summary>
    /// <param name="stream"></param>
    /// <param name="Items"></param>
    public void Serialize(Stream stream, object Items)
    {
      BinaryFormatter serializer = new BinaryFormatter();
      serializer.Serialize(stream, Items);                //串行化对象
      // The stream is closed here, so callers cannot write anything after the serialized object.
      stream.Close();
    }

    /// <summary>
    /// 反序列化函数
    /// </summary>
    /// <param name="stream"></param>
    /// <returns></returns>
    public object Deserialize(Stream stream)
    {
      BinaryFormatter serializer = new BinaryFormatter();
      // The binder is consulted for each type named in the stream before any object of that type
      // is built.
      serializer.Binder = new SkinTypeBinder();
      return serializer.Deserialize(stream);
    }

    /// <summary>
    /// 只允许皮肤结构及绘图类型
    /// </summary>
    private sealed class SkinTypeBinder : SerializationBinder
    {
      /// <summary>
      /// Returning null lets BinaryFormatter resolve the type itself, returning a Type makes it use
      /// that type, and throwing aborts the whole deserialization.
      /// </summary>
      public override Type BindToType(string assemblyName, string typeName)
      {
        // Only the simple assembly name is compared, so the version, culture and key in the
        // stream's assembly string do not affect the check.
        string name = new AssemblyName(assemblyName).Name;
        // Any type from this library's assembly or from the assembly that defines Bitmap is passed
        // on to default resolution.
        if (name == typeof(Skins).Assembly.GetName().Name || name == typeof(System.Drawing.Bitmap).Assembly.GetName().Name)
        {
          return null;
        }
        // Types from other assemblies are looked up without throwing; a name that cannot be found
        // gives null and falls through to the exception.
        Type type = Type.GetType(typeName + ", " + assemblyName, false);
        // From other assemblies, only primitives and string are accepted: for example,
        // System.Int32 from mscorlib is returned, while a generic list is rejected.
        if (type != null && (type.IsPrimitive || type == typeof(string)))
        {
          return type;
        }
        throw new SerializationException("Type not allowed: " + typeName);
      }
    }


  }
}
