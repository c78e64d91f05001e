using System;
using System.Data;
using System.Text.RegularExpressions;

namespace quadaDex
{
    /// <summary>
    /// 变量扩展方法
    /// </summary>
    public static class VarExtension
    {
        /// <summary>
        /// 转换成整数，失败时返回0
        /// </summary>
        public static int ToInt(this object value)
        {
            if (value == null || value == DBNull.Value) { return 0; }
            if (value is int i) { return i; }
            // A long outside the int range makes Convert.ToInt32 throw, and true converts to 1.
            if (value is long || value is short || value is byte || value is bool) { return Convert.ToInt32(value); }
            double d;
            // Other values go through their text and are truncated toward zero: "3.7" gives 3 and
            // "-3.7" gives -3.
            return double.TryParse(value.ToString(), out d) ? (int)d : 0;
        }

        /// <summary>
        /// 转换成日期，失败时返回DateTime.MinValue
        /// </summary>
        public static DateTime ToDateTime(this object value)
        {
            if (value is DateTime dt) { return dt; }
            DateTime result;
            // Text is parsed with the current culture.
            return value != null && DateTime.TryParse(value.ToString(), out result) ? result : DateTime.MinValue;
        }

        /// <summary>
        /// 转换成 yyyy-MM-dd HH:mm:ss 格式的文本
        /// </summary>
        public static string ToDateTimeStr(this DateTime value)
        {
            return value.ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 不区分大小写查找
        /// </summary>
        public static int IndexOfEx(this string value, string find)
        {
            return value.IndexOf(find, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 是否只含英文字母和数字
        /// </summary>
        public static bool IsEngOrNum(this string value)
        {
            // The + requires at least one character, so an empty string gives false.
            return Regex.IsMatch(value, "^[A-Za-z0-9]+$");
        }

        /// <summary>
        /// 数据集第一个表是否有数据
        /// </summary>
        public static bool HaveData(this DataSet ds)
        {
            return ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// 获取第一个表的第index行
        /// </summary>
        public static DataRow GetRow(this DataSet ds, int index)
        {
            // Throws when there is no table or the row does not exist, so check HaveData first.
            return ds.Tables[0].Rows[index];
        }

        /// <summary>
        /// 获取第一个表的第一行
        /// </summary>
        public static DataRow GetFirstRowData(this DataSet ds)
        {
            return ds.GetRow(0);
        }

        /// <summary>
        /// 获取第一个表第一行第一列的值(整数)
        /// </summary>
        public static int GetFirstRowCellValue(this DataSet ds)
        {
            // A DBNull cell reads as 0.
            return ds.GetFirstRowData()[0].ToInt();
        }
    }
}
