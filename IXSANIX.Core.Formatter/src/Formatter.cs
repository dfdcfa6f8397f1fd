/*
 * Wraps BinaryFormatter for the file-backed stores. Serialize closes the stream it is given once
 * it has written. Deserialize uses a binder that accepts only RunTime and DbType, so data naming
 * any other type throws SerializationException.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;

namespace IXSANIX.Core.Formatter
{
    public class Formatter
    {
        public Formatter() { }

        public void Serialize(Stream stream, Object Items)
        {
            BinaryFormatter BF = new BinaryFormatter();
            BF.Serialize(stream, Items);
            stream.Close();
        }

        public Object Deserialize(Stream stream)
        {
            BinaryFormatter BF = new BinaryFormatter();
            BF.Binder = new KnownTypesBinder();
           return BF.Deserialize(stream);    
        }

        private sealed class KnownTypesBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // With throwOnError set to false, GetType returns null for names it cannot
                // resolve, which fails the check below and throws.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == typeof(RunTime) || type == typeof(DbType))
                    return type;
                throw new SerializationException("Unexpected type in stored data: " + typeName);
            }
        }
    }
}
