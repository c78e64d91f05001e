/*
 * Stores the program's data in SQLite files: a settings table, the Softs and Columns tables, and a
 * log store. Every method asks CreateDataProvider for a fresh IDbInterface, connects with a path
 * string, does its work and calls Free before returning, so no connection is shared between calls.
 * SetSetting and GetSetting read and write name/value pairs in a Setting table, while the count
 * and first-child helpers take an already connected provider from the caller. The CreateTable
 * overloads build the tables; the settings and counting methods expect those tables to exist.
 */
using quadaDex;
using talveVik;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using RentaRel.Config;


namespace RentaRel.Prams
{
    public class Obvitec_Db
    {
        /* 
         * 数据库连接定义
        */


        public static string SQLConnStr_SysDb = @"<app>\SysDb\SysConfig.dat";
        /// <summary>
        /// The folder comes from Soft_Info.UserDataFolder when the type is initialized; the
        /// trailing "|" is part of the string handed to ConnDb.
        /// </summary>
        public static string SQLConnStr = Soft_Info.UserDataFolder + @"\Softs.dat" + "|";
        public static string SQLConnStr_Logs = Soft_Info.UserDataFolder + @"\logs.dat|";

        /// <summary>
        /// Provider type used by every method here that is not given one explicitly.
        /// </summary>
        public static DataProvider.DataProviderType dataType = DataProvider.DataProviderType.fSQLite;

        /// <summary>
        /// Only fSQLite yields a provider; any other value returns null.
        /// </summary>
        public static IDbInterface CreateDataProvider(DataProvider.DataProviderType dataProviderType)
        {
            switch (dataProviderType)
            {

                case DataProvider.DataProviderType.fSQLite:
                    return new SQLiteDataProvider();
            }

            return null;
        }



        /// <summary>
        /// Writes one setting as an upsert and returns the affected-row count from ExecuteNonQuery,
        /// or -1000 when the connection fails.
        /// </summary>
        public static int SetSetting(string _SQLConnStr, string name, string value)
        {
            IDbInterface db = CreateDataProvider(dataType);
            int res = db.ConnDb(_SQLConnStr);
            // ConnDb returning 1 is the only case treated as a successful connection.
            if (res == 1)
            {
                RyQuickSQL rsql = new RyQuickSQL("Setting");
                rsql.AddField("sName", name);
                rsql.AddField("sValue", value);

                // The update is matched on sName, and the same rsql object supplies the @sName and
                // @sValue parameter values.
                res = db.ExecuteNonQuery(rsql.GetUpdateSQL() + " where sName=@sName",
                    rsql);
                // A name not yet stored updates no rows. For example, the first
                // SetSetting("dbVer", "2") gets 0 here and falls through to the insert.
                if (res == 0)
                {
                    res = db.ExecuteNonQuery(rsql.GetInsertSQL(), rsql);
                }
                db.Free();
            }
            else
            {
                // Free is called on both the success and failure paths before returning.
                db.Free();
                return -1000;
            }

            return res;
        }

        public static int SetSetting(string name, string value)
        {
            return SetSetting(SQLConnStr, name, value);
        }



        /// <summary>
        /// Returns def_value unchanged when the connection fails or no row matches name.
        /// </summary>
        public static string GetSetting(string _SQLConnStr, string name, string def_value)
        {
            DataProvider dsTools = new DataProvider();

            IDbInterface db = CreateDataProvider(dataType);
            string value = def_value;
            int res = db.ConnDb(_SQLConnStr);
            if (res == 1)
            {


                RyQuickSQL rsql = new RyQuickSQL("Setting");
                rsql.AddField("sName", name);
                // The parameterised query reuses the sName field added just above as the value of
                // @sName.
                DataSet ds = db.ReadData("select * from Setting where sName=@sName", rsql);
                if (dsTools.HaveData(ds))
                {
                    // Only the first matching row is read, so duplicate names after it are
                    // ignored.
                    DataRow dr = ds.Tables[0].Rows[0];
                    value = dr["sValue"].ToString();

                }

            }

            // Free runs whether or not ConnDb succeeded.
            db.Free();

            return value;
        }

        public static string GetSetting(string name, string def_value)
        {
            return GetSetting(SQLConnStr, name, def_value);
        }

        /// <summary>
        /// The caller owns db and its connection. count(*) always produces one row, so Rows[0][0]
        /// is present even when nothing matches.
        /// </summary>
        public static int GetColumnCount(IDbInterface db, int ColumnId)
        {
            DataSet ds = db.ReadData("select count(*) from Columns where parentId=" + ColumnId);
            int count = ds.Tables[0].Rows[0][0].ToInt();
            ds.Dispose();
            return count;
        }

        public static int GetSoftCount(IDbInterface db, int ColumnId)
        {
            DataSet ds = db.ReadData("select count(*) from Softs where ColumnId=" + ColumnId);
            int count = ds.Tables[0].Rows[0][0].ToInt();
            ds.Dispose();
            return count;

        }

        /// <summary>
        /// 获取列的第一个子节点的ID
        /// </summary>
        /// <param name="db"></param>
        /// <param name="ColumnId"></param>
        /// <returns></returns>
        public static int GetFirstColumnId(IDbInterface db, int ColumnId)
        {
            // Picks the child with the smallest sortindex, or returns -1 when ColumnId has no
            // children.
            DataSet ds = db.ReadData("select id from Columns where parentId=" + ColumnId + " order by sortindex asc limit 1");
            if (ds.Tables[0].Rows.Count == 0)
            {
                return -1;
            }
            int ret = ds.Tables[0].Rows[0][0].ToInt();
            ds.Dispose();
            return ret;
        }


        /// <summary>
        /// 获取数据库版本
        /// </summary>
        /// <returns></returns>
        public static int GetDbVer()
        {
            // Reads from the default SQLConnStr store; a missing dbVer row gives version 1.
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
        /// 创建软件数据库的表
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="ConnStr"></param>
        public static void CreateTable(DataProvider.DataProviderType dataType, string ConnStr)
        {
            // Builds the Softs, Columns and Setting tables in the store at ConnStr. Nothing is
            // created if ConnDb does not return 1.
            IDbInterface db = CreateDataProvider(dataType);
            int res = db.ConnDb(ConnStr);
            if (res == 1)
            {
                //创建Softs
                RyQuickSQL rsql = new RyQuickSQL("Softs");
                rsql.AddField("Name", "");
                rsql.AddField("CmdId", "");
                rsql.AddField("SoftType", 0);//软件类型
                rsql.AddField("Path", "");
                rsql.AddField("RunPram", "");
                rsql.AddField("StartPath", "");
                rsql.AddField("IconPath", "");
                rsql.AddField("ClickCount", 0);
                rsql.AddField("SetJson", "");
                rsql.AddField("Des", "");
                rsql.AddField("Hotkey", "");
                rsql.AddField("PinYin", "");
                rsql.AddField("ColumnId", 0);
                rsql.AddField("sortindex", 0);
                rsql.AddField("editTime", DateTime.Now);
                rsql.AddField("addTime", DateTime.Now);
                db.CreateDb(rsql);
                // Clear empties the field list so Softs columns do not carry into the Columns
                // table; the same object is then renamed and reused.
                rsql.Clear();

                rsql.TableName = "Columns";
                rsql.AddField("Name", "");
                rsql.AddField("sortindex", 0);
                rsql.AddField("depth", 0);
                rsql.AddField("parentId", 0);
                rsql.AddField("Hotkey", "");
                rsql.AddField("Des", "");
                rsql.AddField("editTime", DateTime.Now);
                rsql.AddField("addTime", DateTime.Now);
                db.CreateDb(rsql);
                rsql.Clear();

                // Same two-column shape that SetSetting and GetSetting query.
                rsql.TableName = "Setting";
                rsql.AddField("sName", "");
                rsql.AddField("sValue", "");
                db.CreateDb(rsql);

            }

            db.Free();
        }

        /// <summary>
        /// 创建系统数据库
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="ConnStr"></param>
        public static void CreateSysTable(DataProvider.DataProviderType dataType, string ConnStr)
        {
            // Creates only a Setting table in the store at ConnStr.
            IDbInterface db = CreateDataProvider(dataType);
            int res = db.ConnDb(ConnStr);
            if (res == 1)
            {

                RyQuickSQL rsql = new RyQuickSQL("Setting");
                rsql.AddField("sName", "");
                rsql.AddField("sValue", "");
                db.CreateDb(rsql);
            }
            db.Free();

        }

        /// <summary>
        /// 创建日志的表
        /// </summary>
        public static void CreateTable_Logs(DataProvider.DataProviderType dataType)
        {
            DataProvider dsTools = new DataProvider();
            IDbInterface db = CreateDataProvider(dataType);
            // Always connects to SQLConnStr_Logs, not to a caller-supplied path.
            int res = db.ConnDb(SQLConnStr_Logs);
            if (res == 1)
            {

                RyQuickSQL rsql = new RyQuickSQL("Logs");
                rsql.AddField("LogId", "");
                rsql.AddField("LogStr", "");
                rsql.AddField("TaskId", 1);
                rsql.AddField("TaskGUID", "");
                rsql.AddField("LogResult", "");
                rsql.AddField("CreateId", 1);
                rsql.AddField("addTime", DateTime.Now);
                db.CreateDb(rsql);
                rsql.Clear();

                rsql.TableName = "Setting";
                rsql.AddField("sName", "");
                rsql.AddField("sValue", "");
                db.CreateDb(rsql);

            }

            db.Free();
        }

        /// <summary>
        /// 创建所有数据库
        /// </summary>
        public static void CreateTable()
        {
            // The system store goes through CreateTable, so it also gets the Softs, Columns and
            // Setting tables.
            CreateTable(dataType, SQLConnStr_SysDb);
            CreateTable(dataType, SQLConnStr);
            CreateTable_Logs(dataType);
        }



    }

}
