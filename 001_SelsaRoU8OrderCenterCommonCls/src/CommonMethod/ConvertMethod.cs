/*
 * Provides static helpers that turn loosely typed values, often grid cells or input-control text,
 * into numbers, booleans, strings, database parameters, XML and format strings. Most numeric
 * converters share one pattern: "0" or "" returns zero at once, and any exception is caught and
 * mapped to zero, so callers never see a conversion failure. That includes the
 * NullReferenceException from calling ToString on null. The IsCanConvert methods instead report
 * whether Convert would throw. The date and number formatters chain through GetFormatDataString
 * and ConvertToDouble, and fall back to the input text or zero when parsing fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq.Expressions;

namespace SelsaRo.U8.OrderCenter.CommonCls.CommonMethod
{
    public class ConvertMethod
    {
        #region 类型转换

        /// <summary>
        ///   转换成Short类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static short ConvertToInt16(object value)
        {
            // Null input throws on ToString and lands in the catch. So null, "", "0", non-numeric
            // text such as "abc" and out-of-range values such as 40000 all return 0.
            try
            {
                if (value.ToString() == "0" || value.ToString() == "")
                    return 0;

                return Convert.ToInt16(value);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        ///   bool 转换成int类型
        /// </summary>
        /// <param name="bvalue"></param>
        /// <returns></returns>
        public static int ConvertBoolToInt(bool bvalue)
        {
            // bool.ToString gives "True" or "False", so after lowering, true maps to 1 and false
            // to 0.
            if (bvalue.ToString().ToLower() == "true" || bvalue.ToString() == "1")
                return 1;
            else
                return 0;
        }
        /// <summary>
        ///   转换成int类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int ConvertToInt32(object value)
        {
            // Same rules as ConvertToInt16: null, empty, non-numeric and overflowing input such as
            // "3000000000" all yield 0, either from the early return or the catch.
            try
            {
                if (value.ToString() == "0" || value.ToString() == "")
                    return 0;

                return Convert.ToInt32(value);
            }
            catch (Exception)
            {
                return 0;
            }
        }


        /// <summary>
        ///   转换成Long类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static long ConvertToInt64(object value)
        {
            try
            {
                // Strings beyond the long range, or with a fraction such as "1.5" that
                // Convert.ToInt64 rejects, fall to the catch and return 0.
                if (value.ToString() == "0" || value.ToString() == "")
                    return 0;

                return Convert.ToInt64(value);
            }
            catch (Exception)
            {
                return 0;
            }
        }


        /// <summary>
        /// 转换成布尔值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool ConvertToBoolean(object value)
        {
            try
            {
                if (value == null)
                    return false;

                // Only "1", "true" in any casing, or the Chinese word for yes count as true; "0",
                // "false", "yes", DBNull and anything else return false.
                if (value.ToString() == "1" || value.ToString().ToLower() == "true" || value.ToString().ToLower() == "是")
                    return true;

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        ///   转换成decimal类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static decimal ConvertToDecimal(object value)
        {
            try
            {
                // Null throws on ToString and is caught, so it returns decimal.Zero, as do "", "0"
                // and non-numeric text.
                if (value.ToString() == "0" || value.ToString() == "")
                    return decimal.Zero;

                return Convert.ToDecimal(value);
            }
            catch (Exception)
            {
                return decimal.Zero;
            }
        }

        /// <summary>
        ///   转换成double类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static double ConvertToDouble(object value)
        {
            try
            {
                // Unlike the integer and decimal converters, null is checked explicitly here.
                // ConvertFromInputToDB_Decimal and FormatNumpoint rely on this method returning 0,
                // not throwing, for bad text.
                if ((value == null) || (value.ToString() == "0") || value.ToString() == "")
                    return 0;

                return Convert.ToDouble(value);
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        ///   转换成String类型
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ConvertToString(object value)
        {
            try
            {
                // Convert.ToString yields an empty string for null and for DBNull, so both come
                // back as "".
                return Convert.ToString(value);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// 从输入控件转换到数据库（可为空）-Decimal
        /// </summary>
        /// <param name="strInput">控件取值string</param>
        /// <param name="numpoint">小数点后保留位数</param>
        public static object ConvertFromInputToDB_Decimal(string strInput, int numpoint)
        {
            object oRet = null;
            // Null or empty text becomes DBNull.Value, so the database column is stored as NULL
            // instead of zero.
            if (string.IsNullOrEmpty(strInput))
            {
                oRet = DBNull.Value;
            }
            else
            {
                // Non-numeric text becomes 0 through ConvertToDouble, and the "f" format fixes the
                // decimals. For numpoint 2, "3.14159" gives "3.14" and "abc" gives "0.00"; the
                // result is a string, not a decimal.
                oRet = ConvertToDouble(strInput).ToString("f" + numpoint);
            }
            return oRet;
        }

        /// <summary>
        /// 值是否存在
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool HasValue(object value)
        {
            // DBNull's ToString is empty, so null, DBNull and "" all count as no value, while "0"
            // or whitespace count as present.
            if (value != null && value.ToString() != "")
                return true;
            else
                return false;
        }

        /// <summary>
        /// 转换DataTable为XMl
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetDataTableXML(DataTable dt)
        {
            string strResult = "";

            // A null table yields an empty string.
            if (dt != null)
            {
                // A DataTable can belong to only one DataSet. An unowned table is therefore
                // attached to a temporary DataSet and detached again afterwards, which leaves it
                // unowned.
                if (dt.DataSet == null)
                {
                    DataSet ds = new DataSet();
                    ds.Tables.Add(dt);
                    strResult = ds.GetXml();
                    ds.Tables.Remove(dt);
                }
                else
                {
                    // A table already in a DataSet cannot be added to another, so a copy of its
                    // schema and rows is serialised instead.
                    DataSet ds = new DataSet();
                    ds.Tables.Add(dt.Copy());
                    strResult = ds.GetXml();
                }
            }

            return strResult;
        }

        /// <summary>
        ///  获取数值型的格式化字符串
        /// </summary>
        /// <param name="numpoint"></param>
        /// <returns></returns>
        public static string GetFormatNumericString(int numpoint)
        {
            // The template holds 36 zeros, which caps numpoint; a larger value makes Substring
            // throw, and nothing here catches it.
            string format = "000000000000000000000000000000000000";
            if (numpoint >= 0)
            {
                format = format.Substring(0, numpoint);
                // numpoint 2 yields "{0:0.00}" for use with string.Format. A negative numpoint
                // returns an empty string instead of a format.
                return "{0:0." + format + "}";
            }
            else
                return "";
        }

        /// <summary>
        /// 获取数值型的格式化字符串
        /// </summary>
        /// <param name="fieldtype"></param>
        /// <param name="formatdata"></param>
        /// <returns></returns>
        public static string GetFormatDataString(string fieldtype, string formatdata)
        {
            //date类型
            if (fieldtype == "5")
            {
                // Field type "5" is a date; case is ignored and spaces are removed. So "YYYY-MM-DD
                // hh:mm:ss" maps to .NET's "yyyy-MM-dd HH:mm:ss", where capital MM is month and HH
                // is the 24-hour clock. Other patterns pass through unchanged, and a null pattern
                // throws.
                if (formatdata.ToLower().Replace(" ", "") == "yyyy-mm-ddhh:mm:ss")
                    return "yyyy-MM-dd HH:mm:ss";
                else if (formatdata.ToLower().Replace(" ", "") == "yyyy-mm-dd")
                    return "yyyy-MM-dd";
                else
                    return formatdata;
            }
            //time类型
            else if (fieldtype == "7")
            {
                // Type "7" (time) ignores formatdata and always uses the 24-hour time pattern.
                return "HH:mm:ss";
            }

            // Every other field type returns formatdata as given.
            return formatdata;
        }

        /// <summary>
        /// 转换到Int类型错误返回false
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static bool IsCanConvertToInt(object o)
        {
            try
            {
                // Convert.ToInt32 returns 0 for null rather than throwing, so null is reported as
                // convertible. The string "12.5" fails, while a boxed 12.5 double is rounded and
                // passes.
                int x = Convert.ToInt32(o);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 转换到Int类型错误返回false
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static bool IsCanConvertToDecimal(object o)
        {
            try
            {
                // As with the integer check, null converts to zero and counts as convertible;
                // non-numeric or overflowing text returns false.
                decimal x = Convert.ToDecimal(o);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 转换到Int类型错误返回false
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static bool IsCanConvertToDateTime(object o)
        {
            try
            {
                // Null converts to DateTime.MinValue and so counts as valid; strings are parsed
                // with the current culture.
                DateTime dt = Convert.ToDateTime(o);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 按指定格式将日期转换为字符窜
        /// </summary>
        /// <param name="strDT">时间字符串</param>
        /// <param name="formatdata">要转换的指定格式 格式化时间样式符:yyyy-MM-dd hh:mm:ss:表示2005-01-31 03:41:18</param>
        /// <returns>以指定格式返回字符窜</returns>
        public static string FormatDateTime(string strDT, string formatdata)
        {
            try
            {
                // If parsing or formatting fails, the original text is returned unchanged, for
                // example "abc" comes back as "abc".
                DateTime dt = Convert.ToDateTime(strDT);
                string strFormat = dt.ToString(GetFormatDataString("5", formatdata));
                return strFormat;
            }
            catch (Exception ex)
            {
                return strDT;
            }

        }

        /// <summary>
        /// 按指定格式将日期转换为字符窜
        /// </summary>
        /// <param name="strDT">时间字符串</param>
        /// <param name="formatdata">要转换的指定格式 格式化时间样式符:yyyy-MM-dd hh:mm:ss:表示2005-01-31 03:41:18</param>
        /// <returns>以指定格式返回字符窜</returns>
        public static string FormatTime(string strDT, string formatdata)
        {
            try
            {
                DateTime dt = Convert.ToDateTime(strDT);
                // This uses the date mapping "5", like FormatDateTime, so the output follows
                // formatdata rather than the fixed "HH:mm:ss" of type "7".
                string strFormat = dt.ToString(GetFormatDataString("5", formatdata));
                return strFormat;
            }
            catch (Exception ex)
            {
                return strDT;
            }
        }

        /// <summary>
        ///  格式化数字小数点后保留位数
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string FormatNumpoint(string str, int numpoint)
        {
            string temp = "0.00000000";
            // The pattern is cut to numpoint + 2 characters: numpoint 2 gives "0.00", so "3.14159"
            // becomes "3.14". A numpoint above 8 or below -2 makes Substring throw before the try.
            temp = temp.Substring(0, numpoint + 2);
            try
            {
                // ConvertToDouble turns non-numeric text into 0, so "abc" with numpoint 2 yields
                // "0.00" rather than reaching the catch.
                double dResult = ConvertToDouble(str);
                return dResult.ToString(temp);
            }
            catch
            {
                return temp;
            }
        }

        #endregion
    }
}
