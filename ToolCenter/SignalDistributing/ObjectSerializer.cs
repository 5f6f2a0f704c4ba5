/*
 * Saves objects to files and loads them back using DataContractSerializer's XML format. Load never
 * throws for a missing or unreadable file; it returns default(T) instead. Save replaces any
 * existing file and passes serializer errors on to the caller.
 */
using System;
using System.Runtime.Serialization;
using System.IO;


namespace  ToolCenter.SignalDistributing
{
    /// <summary>
    /// 实现任意对象的操作
    /// </summary>
    public static class ObjectSerializer
    {
        /// <summary>
        /// 静态方法，主要功能是从文件中序列化任意类型的对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="FileName">文件名</param>
        /// <returns>返回构造的对象</returns>
        public static T Load<T>(string FileName)
        {
            // A missing file gives default(T), which is null for reference types.
            if (File.Exists(FileName) == false)
            {
                return default(T);
            }
            else
            {
                T data;

                XmlObjectSerializer FMT = new DataContractSerializer(typeof(T));
                Stream fs = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);

                try
                {
                    data = (T)FMT.ReadObject(fs);
                }
                catch (Exception)
                {
                    // Any read or parse error is swallowed, and default(T) is returned.
                    data = default(T);

                }
                finally
                {
                    fs.Close();
                }

                return data;
            }
        }

        /// <summary>
        /// 主要用于将泛型对象序列化到指定文件中去
        /// </summary>
        /// <typeparam name="T">不确定的类型参数</typeparam>
        /// <param name="obj">不确定的对象参数</param>
        /// <param name="FileName">需要序列化到的文件名和路径</param>
        public static void Save<T>(T obj, string FileName)
        {
            XmlObjectSerializer FMT = new DataContractSerializer(typeof(T));
            // FileMode.Create truncates an existing file, and FileShare.None blocks other access
            // while writing.
            Stream fs = new FileStream(FileName, FileMode.Create, FileAccess.Write,
                FileShare.None);
            try
            {
                fs.Seek(0, SeekOrigin.Begin);
                FMT.WriteObject(fs, obj);
            }
            finally
            {
                // The stream is closed even when serialization throws, and the exception then
                // reaches the caller.
                fs.Close();
            }
        }
    }
}
