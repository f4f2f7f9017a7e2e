using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;

namespace CommonLib
{
    /// <summary>
    /// Marshalled struct bytes (the raw records of the data files) and BinaryFormatter copies and files.
    /// </summary>
    public static class CoSerialize
    {
        public static T ByteArrToStruct<T>(byte[] buffer)
        {
            // the readers stop at the end of a file on this exception
            if (buffer == null || buffer.Length < Marshal.SizeOf(typeof(T)))
                throw new ArgumentException("buffer is shorter than " + typeof(T).Name);
            GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                return (T)Marshal.PtrToStructure(handle.AddrOfPinnedObject(), typeof(T));
            }
            finally
            {
                handle.Free();
            }
        }

        public static byte[] StructureToByteArray(object obj)
        {
            byte[] buffer = new byte[Marshal.SizeOf(obj)];
            GCHandle handle = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(obj, handle.AddrOfPinnedObject(), false);
            }
            finally
            {
                handle.Free();
            }
            return buffer;
        }

        /// <summary>
        /// Deep copy through a BinaryFormatter round trip; T must be [Serializable].
        /// </summary>
        public static T Clone<T>(T obj)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, obj);
                ms.Position = 0;
                return (T)bf.Deserialize(ms);
            }
        }

        /// <summary>
        /// False when the file can't be written.
        /// </summary>
        public static bool SerializeToFile(string file, object obj)
        {
            try
            {
                using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
                {
                    new BinaryFormatter().Serialize(fs, obj);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Null (default) for a missing or unreadable file, or one holding another type.
        /// </summary>
        public static T SerializeFromFile<T>(string file)
        {
            try
            {
                if (!File.Exists(file))
                    return default(T);
                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                {
                    object obj = new BinaryFormatter().Deserialize(fs);
                    return obj is T ? (T)obj : default(T);
                }
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
