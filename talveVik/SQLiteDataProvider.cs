using quadaDex;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Microsoft.Data.Sqlite;

namespace talveVik
{
    /// <summary>
    /// SQLite数据库操作，连接字符串为 "文件路径|密码"，路径可含 &lt;app&gt;
    /// </summary>
    public class SQLiteDataProvider : IDbInterface
    {
        /// <summary>
        /// Null until ConnDb succeeds, and null again after Free.
        /// </summary>
        SqliteConnection conn;
        SqliteTransaction tr;
        private List<SQLIitem> list_param = new List<SQLIitem>();

        public int ConnDb(string sql)
        {
            try
            {
                // The format is "path|password". Without a "|" the whole string is the path, and
                // an empty password sets none.
                string[] item = sql.Split('|');
                string path = RyFiles.GetRealPath(item[0]);
                string folder = Path.GetDirectoryName(Path.GetFullPath(path));
                // SQLite creates the file but not missing folders, so the folder is made first.
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                // With pooling off, disposing the connection closes the file instead of keeping it
                // in a pool.
                var builder = new SqliteConnectionStringBuilder { DataSource = path, Pooling = false };
                if (item.Length > 1 && item[1].Length > 0) builder.Password = item[1];
                conn = new SqliteConnection(builder.ToString());
                conn.Open();
                return 1;
            }
            catch
            {
                // Any failure, whether in the path, the folder or Open, returns -1 and leaves conn
                // null.
                Free();
                return -1;
            }
        }

        public int CloseDb()
        {
            conn?.Close();
            return 1;
        }

        public int GetCount(string tableName, string wheresql)
        {
            string sql1 = "";
            if (wheresql != "")
            {
                sql1 = " where " + wheresql;
            }
            // Binds the values collected with AddParameter, so wheresql may use them as @name.
            DataSet ds = ReadData("select count(*) from " + tableName + sql1, GetParameter());
            return new DataProvider().GetValue(ds);
        }

        public int ChangePwd(string newPwd)
        {
            return -1000;
        }

        public void AddParameter(string name, object value)
        {
            this.list_param.Add(new SQLIitem(name, value));
        }

        public void ClearParameter(object name, object value)
        {
            list_param.Clear();
        }

        private static SqliteParameter ToParameter(SQLIitem item)
        {
            // A null value is sent as DBNull.Value, because Microsoft.Data.Sqlite will not bind a
            // parameter whose Value is null.
            return new SqliteParameter("@" + item.Field.TrimStart('@').TrimStart('[').TrimEnd(']'), item.value ?? DBNull.Value);
        }

        public object[] GetParameter()
        {
            // Builds a new array on each call, so later changes to list_param do not affect an
            // array already returned.
            return list_param.ConvertAll(ToParameter).ToArray();
        }

        public object[] GetParameter(RyQuickSQL mySQL)
        {
            var param = mySQL.List.ConvertAll(ToParameter);
            param.AddRange(mySQL.List_param.ConvertAll(ToParameter));
            return param.ToArray();
        }

        public string GetPageSQL(string tableName, string wheresql, string orderSQL)
        {
            return GetPageSQL("*", tableName, wheresql, orderSQL);
        }

        public string GetPageSQL(string field, string tableName, string wheresql, string orderSQL)
        {
            string sql1 = wheresql != "" ? " where " + wheresql : "";
            string sql2 = orderSQL != "" ? " " + orderSQL : "";
            return "select " + field + " from " + tableName + sql1 + sql2 + " limit {recordnum},{pagesize}";
        }

        public string GetPageSQL2(string tableName, string wheresql, string orderSQL)
        {
            return "";
        }

        public string GetPageSQL2(string field, string tableName, string wheresql, string orderSQL)
        {
            return "";
        }

        public bool ContainsData(string sql, object[] Parameter)
        {
            return new DataProvider().HaveData(ReadData(sql, Parameter));
        }

        private SqliteCommand CreateCommand(string sql, object[] Parameter)
        {
            SqliteCommand cmd = conn.CreateCommand();
            // Microsoft.Data.Sqlite rejects a command on a connection with a pending transaction
            // unless the command carries it. When tr is null, the command runs outside any
            // transaction.
            cmd.Transaction = tr;
            cmd.CommandText = sql;
            if (Parameter != null)
            {
                // Each element must be a SqliteParameter, or the cast throws. Only the name and
                // value are copied into new parameters of this command.
                foreach (SqliteParameter p in Parameter)
                {
                    cmd.Parameters.AddWithValue(p.ParameterName, p.Value);
                }
            }
            return cmd;
        }

        public DataSet ReadData(string sql, object[] Parameter)
        {
            DataSet ds = new DataSet();
            using (SqliteCommand cmd = CreateCommand(sql, Parameter))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                DataTable dt = new DataTable();
                // Only one table is added, so from a batch with several result sets only the first
                // is kept.
                dt.Load(reader);
                ds.Tables.Add(dt);
            }
            return ds;
        }

        public DataSet ReadData(string sql, RyQuickSQL mySQL)
        {
            return ReadData(sql, GetParameter(mySQL));
        }

        public DataSet ReadData(string sql)
        {
            return ReadData(sql, (object[])null);
        }

        public DataSet ReadData(string tableName, string id)
        {
            return ReadData("select * from " + tableName + " where id=@id", new object[] { new SqliteParameter("@id", id) });
        }

        public int ExecuteNonQuery(string sql, object[] Parameter)
        {
            using (SqliteCommand cmd = CreateCommand(sql, Parameter))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public int ExecuteNonQuery(RyQuickSQL mySQL, string wheresql, bool IsAdd)
        {
            // The update path keeps Update's -1 result for an empty where clause.
            return IsAdd ? Insert(mySQL) : Update(mySQL, wheresql);
        }

        public int Insert(RyQuickSQL mySQL)
        {
            return ExecuteNonQuery(mySQL.GetInsertSQL(), mySQL);
        }

        public int Update(RyQuickSQL mySQL, string wheresql)
        {
            // An update without a where clause is refused with -1 rather than run against every
            // row.
            if (wheresql.Length == 0) return -1;
            return ExecuteNonQuery(mySQL.GetUpdateSQL() + " where " + wheresql, mySQL);
        }

        public int ExecuteNonQuery(string sql, RyQuickSQL mySQL)
        {
            return ExecuteNonQuery(sql, GetParameter(mySQL));
        }

        public int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(sql, (object[])null);
        }

        public int DelById(string tableName, string id)
        {
            return ExecuteNonQuery("delete from " + tableName + " where id=@id", new object[] { new SqliteParameter("@id", id) });
        }

        /// <summary>
        /// 按字段值的类型建表，表已存在时不变
        /// </summary>
        public int CreateDb(RyQuickSQL mySQL)
        {
            // An existing table is left as it is, even if its columns differ. ID INTEGER PRIMARY
            // KEY becomes the rowid, so inserts fill it automatically.
            string sql = "CREATE TABLE IF NOT EXISTS " + mySQL.TableName + " ([ID] INTEGER PRIMARY KEY,";
            foreach (SQLIitem item in mySQL.List)
            {
                if (item.value is string)
                {
                    sql += "[" + item.Field + "] " + (item.len == 0 ? "TEXT" : "nvarchar(" + item.len + ")") + ",";
                }
                else if (item.value is int || item.value is Int64 || item.value is bool)
                {
                    // A bool is stored as an integer 0 or 1.
                    sql += "[" + item.Field + "] INTEGER DEFAULT 0,";
                }
                else if (item.value is double || item.value is float)
                {
                    sql += "[" + item.Field + "] REAL DEFAULT 0,";
                }
                else if (item.value is DateTime)
                {
                    sql += "[" + item.Field + "] DATETIME,";
                }
                else if (item.value is byte[])
                {
                    sql += "[" + item.Field + "] BLOB,";
                }
            }
            // Removes the comma after the last column before closing the list.
            return ExecuteNonQuery(sql.Substring(0, sql.Length - 1) + ")");
        }

        public void BeginTransaction()
        {
            // Only one transaction can be open at a time; Microsoft.Data.Sqlite throws on a second
            // BeginTransaction.
            tr = conn.BeginTransaction();
        }

        public void Commit()
        {
            tr.Commit();
            // Clearing tr lets later commands run outside a transaction.
            tr = null;
        }

        public void Free()
        {
            list_param.Clear();
            // tr is dropped without a rollback. Disposing the connection discards uncommitted
            // work, which the tests check.
            tr = null;
            // Null-safe, so Free can run twice or after a failed ConnDb.
            conn?.Dispose();
            conn = null;
        }
    }
}
