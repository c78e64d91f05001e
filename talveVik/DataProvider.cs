using System;
using System.Data;

namespace talveVik
{
    /// <summary>
    /// 数据库类型及数据集辅助方法
    /// </summary>
    public class DataProvider
    {
        public enum DataProviderType
        {
            SQLite,
            fSQLite
        }

        /// <summary>
        /// 数据集是否含有数据
        /// </summary>
        public bool HaveData(DataSet ds)
        {
            // Only the first table is checked, so rows in any later table do not count.
            return ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// 获取第一行第一列的值(整数)
        /// </summary>
        public int GetValue(DataSet ds)
        {
            // A null or empty set and a DBNull first cell all give 0, so they cannot be told apart
            // from a real zero.
            if (!HaveData(ds)) { return 0; }
            object value = ds.Tables[0].Rows[0][0];
            return value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }
    }
}
