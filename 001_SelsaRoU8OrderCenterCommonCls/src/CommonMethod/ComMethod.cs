/*
 * Two static helpers. MergeDictionary adds to the first dictionary the keys it lacks from the
 * second. DeepCopy clones an object graph by binary-serializing it into memory and reading it
 * back.
 */
using System;
using System.Collections.Generic;

namespace SelsaRo.U8.OrderCenter.CommonCls.CommonMethod
{
    public class ComMethod
    {
        # region 合并字典

        /// <summary>
        /// 合并两个字典
        /// 遍历第二个字典
        /// </summary>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        public static Dictionary<string, string> MergeDictionary(Dictionary<string, string> first, Dictionary<string, string> second) {
            if (first == null) first = new Dictionary<string, string>();

            if (second == null) return first;

            foreach (string key in second.Keys) {
                // Keys already in first keep their values, and first is changed in place and
                // returned: first {a:1} plus second {a:2, b:3} gives {a:1, b:3}.
                if (!first.ContainsKey(key)) first.Add(key, second[key]);
            }
            return first;
        }

        #endregion

        #region 对象克隆


        /// <summary>
        /// 深度Copy对象,支持带序列化，如果DataSet类型需要手动反序列化
        /// 对象必须为可序列化,尤其是与UDT相关的类型,需要在类上标记 [Serializable]. 
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static T DeepCopy<T>(T obj)
        {
            object retval;
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                bf.Serialize(ms, obj);
                // Serialize leaves the stream positioned at its end, so rewinding lets Deserialize
                // read from the start; any object in the graph that is not serializable makes
                // Serialize throw.
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                retval = bf.Deserialize(ms);

            }

            return (T)retval;

        }

        #endregion

    }
}
