/*
 * Settings storage over a SQLite database. CreateDataProvider maps the configured provider type to
 * an IDbInterface, and every operation connects with SQLConnStr, does its work and then calls
 * Free. CreateTable builds the test1 and Setting tables. The Setting table holds name and info
 * pairs that SetSetting upserts and GetSetting reads, and the database version is stored under the
 * name dbVer.
 */
using System;
using System.Data;
using talveVik;
using quadaDex;

namespace MiveNix
{
    public static class Obvitec_Db
    {
        public static string SQLConnStr = @"<app>\UserDb\myDb.dat|";
        public static DataProvider.DataProviderType dataType = DataProvider.DataProviderType.SQLite;
        public static IDbInterface CreateDataProvider()
        {
            return CreateDataProvider(dataType);
        }
        public static IDbInterface CreateDataProvider(DataProvider.DataProviderType dataProviderType)
        {
            switch(dataProviderType)
            {
                case DataProvider.DataProviderType.SQLite:
                    return new SQLiteDataProvider();
                default:
                    // Only SQLite has a provider; any other type returns null.
                    return null;
            }
        }        
        /// <summary>
        /// 创建表
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="ConnStr"></param>
        private static void CreateTable(DataProvider.DataProviderType dataType, string ConnStr)
        {
            IDbInterface dbi = CreateDataProvider(dataType);
            // ConnDb returns 1 on success. On any other value no tables are created, but Free
            // still runs.
            if(dbi.ConnDb(ConnStr)==1)
            {
                RyQuickSQL rsql = new RyQuickSQL("test1");
                rsql.AddField("addTime", DateTime.Now);
                rsql.AddField("editTime", DateTime.Now);
                dbi.CreateDb(rsql);
                //Setting
                rsql.Clear();
                // After Clear the same builder is reused for the Setting table, whose name and
                // info fields are both strings.
                rsql.TableName = "Setting";
                rsql.AddField("name", "");
                rsql.AddField("info", "");
                dbi.CreateDb(rsql);
                //End
            }
            dbi.Free();
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Each single quote is doubled so the value stays inside the quoted literal, so it's
            // becomes it''s. A null value becomes an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="name"></param>
        /// <param name="info"></param>
        /// <returns>1成功</returns>
        private static int SetSetting(string name, string info)
        {
            IDbInterface dbi = CreateDataProvider(dataType);
            if(dbi.ConnDb(SQLConnStr) == 1)
            {
                var rsql = new RyQuickSQL("Setting");
                rsql.AddField("name", name);
                rsql.AddField("info", info);

                // The code updates first and inserts only when no row matched, so each name keeps
                // a single row. The method returns the affected-row count, or -1000 when the
                // connection fails.
                int v = dbi.ExecuteNonQuery(rsql.GetUpdateSQL() + " where name='" + SqlText(name) + "'", rsql);
                if(v == 0)
                {
                    v = dbi.ExecuteNonQuery(rsql.GetInsertSQL(), rsql);
                }
                dbi.Free();
                return v;
            }
            else
            {
                dbi.Free();
                return -1000;
            }
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="name"></param>
        /// <param name="defValue"></param>
        /// <returns></returns>
        private static string GetSetting(string name, string defValue)
        {
            DataProvider dp = new DataProvider();
            IDbInterface dbi = CreateDataProvider(dataType);
            // The default is returned both when the connection fails and when no row has that
            // name. If several rows match, the first one wins.
            string s = defValue;
            if(dbi.ConnDb(SQLConnStr) == 1)
            {
                DataSet ds = dbi.ReadData("select * from Setting where name='" + SqlText(name) + "'");
                if(dp.HaveData(ds))
                {
                    DataRow dr = ds.Tables[0].Rows[0];
                    s = dr["info"].ToString();
                }
            }
            dbi.Free();
            return s;
        }
        /// <summary>
        /// 获取数据库版本
        /// </summary>
        /// <returns></returns>
        public static int GetDbVer()
        {
            // Reads dbVer and converts it to an int, so a database without that row reports
            // version 1.
            return GetSetting("dbVer", "1").ToInt();
        }
        /// <summary>
        /// 设置数据库版本
        /// </summary>
        /// <param name="DbVer"></param>
        /// <returns></returns>
        public static int SetDbVer(int DbVer)
        {
            return SetSetting("dbVer", DbVer.ToString());
        }
        /// <summary>
        /// 创建表
        /// </summary>
        public static void CreateTable()
        {
            CreateTable(dataType, SQLConnStr);
        }
    }
}
