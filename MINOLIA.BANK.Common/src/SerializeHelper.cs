/*
 * Converts objects to and from byte arrays with BinaryFormatter, with optional GZip compression
 * and a variant that carries the object as a JSON string. The serialize methods and their
 * deserialize counterparts are meant to be used in matching pairs. The binary
 * serialize/deserialize pairs return null for null input. Every deserializing path binds type
 * names through LocalTypeBinder, which rejects any type outside the allowed assemblies and core
 * namespaces by throwing SerializationException.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace MINOLIA.BANK.Common
{
    public class SerializeHelper
    {
        /// <summary>
        /// 序列化
        /// </summary>
        public static byte[] SerializeObject(object pObj)
        {
            // Stays null when pObj is null, so callers get null rather than an empty array.
            byte[] serializedResult = null;

            if (pObj != null)
            {
                MemoryStream memStream = new MemoryStream();
                BinaryFormatter binFormatter = new BinaryFormatter();
                binFormatter.Serialize(memStream, pObj);
                // Rewinding is required because Serialize leaves the position at the end, where
                // Read would copy nothing and leave the array all zero.
                memStream.Position = 0;
                serializedResult = new byte[memStream.Length];
                memStream.Read(serializedResult, 0, serializedResult.Length);
                memStream.Close();
            }

            return serializedResult;
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        public static object DeserializeObject(byte[] pBytes)
        {
            object newObj = null;
            if (pBytes != null)
            {
                MemoryStream memStream = new MemoryStream(pBytes);
                memStream.Position = 0;
                BinaryFormatter binFormatter = new BinaryFormatter();
                // The binder is set before Deserialize so every type name in the stream is
                // checked; a rejected type aborts the whole call with SerializationException.
                binFormatter.Binder = new LocalTypeBinder();
                newObj = binFormatter.Deserialize(memStream);
                memStream.Close();
            }

            return newObj;
        }

        /// <summary>
        /// 序列化并压缩
        /// </summary>
        public static byte[] SerializeObjectGZip(object pObj)
        {
            //序列化
            byte[] serializedResult = null;

            if (pObj != null)
            {
                MemoryStream memStream = new MemoryStream();
                BinaryFormatter binFormatter = new BinaryFormatter();
                binFormatter.Serialize(memStream, pObj);
                memStream.Position = 0;
                serializedResult = new byte[memStream.Length];
                memStream.Read(serializedResult, 0, serializedResult.Length);
                memStream.Close();
            }

            //压缩
            return serializedResult == null ? null : Compress(serializedResult);
        }

        /// <summary>
        /// 解压并反序列化
        /// </summary>
        public static object DeserializeObjectGZip(byte[] pBytes)
        {
            object newObj = null;

            //解压
            if (pBytes != null)
            {
                // The input must be GZip data as produced by SerializeObjectGZip; it is inflated
                // first, then read exactly as DeserializeObject reads its bytes.
                MemoryStream memStream = new MemoryStream(Decompress(pBytes));
                memStream.Position = 0;
                BinaryFormatter binFormatter = new BinaryFormatter();
                binFormatter.Binder = new LocalTypeBinder();
                newObj = binFormatter.Deserialize(memStream);
                memStream.Close();
            }

            return newObj;
        }

        /// <summary>
        /// 对象转换为JSON再转换为压缩byte
        /// </summary>
        public static byte[] ObjectToJsonToBytes(object obj)
        {
            // The JSON string itself is binary-serialized and then compressed, so the output can
            // only be read back by BytesToJsonToObject; a null obj becomes the JSON text "null"
            // rather than a null result.
            return Compress(SerializeObject(JsonConvert.SerializeObject(obj)));
        }

        /// <summary>
        /// byte转换为JSON再转换为对象
        /// </summary>
        public static T BytesToJsonToObject<T>(byte[] bytes)
        {
            // Reverses ObjectToJsonToBytes step by step: inflate, binary-deserialize to a string
            // (string passes the binder), then parse the JSON into T.
            return JsonConvert.DeserializeObject<T>((string)DeserializeObject(Decompress(bytes)));
        }

        /// <summary>
        /// 压缩数据
        /// </summary>
        public static byte[] Compress(Byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            GZipStream compressedzipStream = new GZipStream(ms, CompressionMode.Compress);
            compressedzipStream.Write(data, 0, data.Length);
            // Closing the GZipStream writes the final block and footer into ms; calling ToArray
            // before this would return truncated data.
            compressedzipStream.Close();
            return ms.ToArray();
        }

        /// <summary>
        /// 解压数据
        /// </summary>
        public static byte[] Decompress(byte[] data)
        {
            MemoryStream outMemoryStream = new MemoryStream();
            GZipStream outZStream = new GZipStream(new MemoryStream(data), CompressionMode.Decompress);
            // Reads in 40960-byte chunks until Read returns 0, so output of any size is
            // accumulated without knowing the inflated length in advance.
            byte[] buffer = new byte[1024 * 40];
            int len;
            while ((len = outZStream.Read(buffer, 0, buffer.Length)) != 0)
            {
                outMemoryStream.Write(buffer, 0, len);
            }
            outZStream.Close();
            return outMemoryStream.ToArray();
        }

        /// <summary>
        /// 反序列化只接受本程序的类型及其用到的基础类型和泛型集合，其他类型一律拒绝
        /// </summary>
        private class LocalTypeBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Passing true makes an unresolvable name throw here instead of returning null.
                Type type = Type.GetType(typeName + ", " + assemblyName, true);
                if (!IsLocalType(type))
                    throw new SerializationException("不允许反序列化的类型: " + type.FullName);
                return type;
            }

            private static bool IsLocalType(Type type)
            {
                // Arrays, pointers and by-ref types are judged by their element type, so MyType[]
                // is allowed exactly when MyType is.
                if (type.HasElementType)
                    return IsLocalType(type.GetElementType());
                string assembly = type.Assembly.GetName().Name;
                // Because && binds tighter than ||, the core-library test applies only together
                // with the namespace checks: int and string qualify, but object, although in
                // System, is neither a value type nor string and is rejected.
                bool local = assembly.StartsWith("MINOLIA.") || assembly.StartsWith("DRANOZA.") || assembly.StartsWith("RenmeTix.")
                    || type.Assembly == typeof(object).Assembly
                    && (type.Namespace == "System" && (type.IsValueType || type == typeof(string)) || type.Namespace == "System.Collections.Generic");
                // Generic arguments are checked recursively, so List<int> passes while
                // List<object> fails on its argument.
                return local && Array.TrueForAll(type.GetGenericArguments(), IsLocalType);
            }
        }
    }
}
