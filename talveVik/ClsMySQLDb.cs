using MySql.Data.MySqlClient;
using System;
using System.ComponentModel;
using System.Data;

namespace talveVik
{
    public class ClsMySQLDb : IDisposable
    {
        public delegate void ErrorHandler(object sender, string errorStr, string errorId);

        [Description("发生错误时发生")]
        public event ErrorHandler OnError;

        public MySqlConnection SQL_cn;
        public string fv_ConnStr = "";
        private bool disposed;

        public ClsMySQLDb()
        {
            disposed = false;
        }

        public ClsMySQLDb(string ConnStr)
        {
            disposed = false;
            fv_ConnStr = ConnStr;
        }

        public ClsMySQLDb(string DataSource, string DbName, string uId, string pwd)
        {
            disposed = false;
            if (uId == "")
                fv_ConnStr = "Data Source=" + DataSource + ";database=" + DbName + ";Integrated Security=True;Pooling=False";
            else
                fv_ConnStr = "Data Source=" + DataSource + ";database=" + DbName + ";uid=" + uId + ";pwd=" + pwd;
        }

        ~ClsMySQLDb()
        {
            CloseDb();
        }

        public int ConnDb()
        {
            try
            {
                SQL_cn = new MySqlConnection
                { ConnectionString = fv_ConnStr };
                SQL_cn.Open();
                return 1;
            }
            catch (Exception exp)
            {
                if (OnError != null) OnError(this, exp.Message, "errorconn");
                return -1;
            }
        }

        public void CloseDb()
        {
            try
            {
                if (SQL_cn != null && SQL_cn.State != ConnectionState.Closed)
                {
                    SQL_cn.Close();
                }
            }
            catch
            {
                if (OnError != null) OnError(this, "关闭数据库出错", "errorclose");
            }
        }

        public int ExecuteNonQuery(string SQLText, MySqlParameter[] commandParameters)
        {
            try
            {
                MySqlCommand cmd = SQL_cn.CreateCommand();
                cmd.Parameters.Clear();
                cmd.CommandText = SQLText;
                if (commandParameters.Length > 0)
                {
                    foreach (MySqlParameter param in commandParameters)
                        cmd.Parameters.Add(param);
                }

                cmd.Connection = SQL_cn;
                int Result = cmd.ExecuteNonQuery();
                cmd.Dispose();

                return Result;
            }
            catch (Exception exp)
            {
                if (OnError != null) OnError(this, exp.Message, "errorconn");
                return -1;
            }
        }

        public int ExecuteNonQuery(string SQLText)
        {
            try
            {
                MySqlCommand cmd = SQL_cn.CreateCommand();
                cmd.Parameters.Clear();
                cmd.CommandText = SQLText;

                cmd.Connection = SQL_cn;
                int Result = cmd.ExecuteNonQuery();
                cmd.Dispose();

                return Result;
            }
            catch (Exception exp)
            {
                if (OnError != null) OnError(this, exp.Message, "errorconn");
                return -1;
            }
        }

        public string[] ExecuteSQL(string SQLText, MySqlParameter[] commandParameters)
        {
            MySqlDataReader reader = null;
            try
            {
                MySqlCommand cmd = SQL_cn.CreateCommand();
                cmd.Parameters.Clear();
                cmd.CommandText = SQLText;
                if (commandParameters.Length > 0)
                    cmd.Parameters.AddRange(commandParameters);
                reader = cmd.ExecuteReader();
                string[] result = null;
                while (reader.Read())
                {
                    result = new string[reader.FieldCount];
                    for (int count = 0; count < reader.FieldCount; count++)
                        result[count] = reader[count].ToString();
                    break;
                }
                reader.Close();
                cmd.Dispose();
                return result;
            }
            catch (Exception exp)
            {
                if (reader != null) reader.Close();
                if (OnError != null) OnError(this, exp.Message, "errorconn");
                return null;
            }
        }

        public string[] ExecuteSQL(string SQLText, MySqlParameter[] commandParameters, string DefFristValue)
        {
            MySqlDataReader reader = null;
            try
            {
                MySqlCommand cmd = SQL_cn.CreateCommand();
                cmd.Parameters.Clear();
                cmd.CommandText = SQLText;
                if (commandParameters.Length > 0)
                    cmd.Parameters.AddRange(commandParameters);
                reader = cmd.ExecuteReader();
                string[] result = null;
                while (reader.Read())
                {
                    result = new string[reader.FieldCount];
                    for (int count = 0; count < reader.FieldCount; count++)
                        result[count] = reader[count].ToString();
                    break;
                }

                if (result == null)
                {
                    result = new string[1];
                    result[0] = DefFristValue;
                }
                cmd.Parameters.Clear();
                reader.Close();
                cmd.Dispose();
                return result;
            }
            catch (Exception exp)
            {
                if (reader != null) reader.Close();
                string[] result = null;
                result = new string[1];
                result[0] = DefFristValue;
                if (OnError != null) OnError(this, exp.Message, "errorconn");
                return result;
            }
        }

        public string[] ExecuteSQL(string SQLText)
        {
            MySqlDataReader reader = null;
            try
            {
                MySqlCommand cmd = SQL_cn.CreateCommand();
                cmd.Parameters.Clear();
                cmd.CommandText = SQLText;

                reader = cmd.ExecuteReader();
                string[] result = null;
                while (reader.Read())
                {
                    result = new string[reader.FieldCount];
                    for (int count = 0; count < reader.FieldCount; count++)
                        result[count] = reader[count].ToString();
                    break;
                }
                reader.Close();
                cmd.Dispose();
                return result;
            }
            catch (Exception exp)
            {
                if (reader != null) reader.Close();
                if (OnError != null) OnError(this, exp.Message, "errorconn");
                return null;
            }
        }

        public string[] ExecuteSQL(string SQLText, string DefFristValue)
        {
            MySqlDataReader reader = null;
            try
            {
                MySqlCommand cmd = SQL_cn.CreateCommand();
                cmd.Parameters.Clear();
                cmd.CommandText = SQLText;
                reader = cmd.ExecuteReader();
                string[] result = null;
                while (reader.Read())
                {
                    result = new string[reader.FieldCount];
                    for (int count = 0; count < reader.FieldCount; count++)
                        result[count] = reader[count].ToString();
                    break;
                }
                reader.Close();
                cmd.Dispose();

                if (result == null)
                {
                    result = new string[1];
                    result[0] = DefFristValue;
                }
                return result;
            }
            catch (Exception exp)
            {
                if (reader != null) reader.Close();
                string[] result = null;
                result = new string[1];
                result[0] = DefFristValue;
                if (OnError != null) OnError(this, exp.Message, "errorconn");
                return result;
            }
        }

        public int ClearTableData(string TableName)
        {
            try
            {
                MySqlCommand cmd = SQL_cn.CreateCommand();
                cmd.Parameters.Clear();
                cmd.CommandText = "delete from " + TableName;
                cmd.Connection = SQL_cn;
                int Result = cmd.ExecuteNonQuery();
                cmd.Dispose();

                return Result;
            }
            catch (Exception exp)
            {
                if (OnError != null) OnError(this, exp.Message, "errorconn");
                return -1;
            }
        }

        public bool IsExistValue(string TableName, string valueField, string value, int curId)
        {
            MySqlDataReader reader = null;
            try
            {
                MySqlCommand cmd = SQL_cn.CreateCommand();
                cmd.Parameters.Clear();
                cmd.CommandText = "select * from " + TableName + " where " + valueField + "=@tvalue";
                cmd.Parameters.AddWithValue("@tvalue", DbType.String);
                cmd.Parameters["@tvalue"].Value = value;

                reader = cmd.ExecuteReader();
                bool result = false;
                while (reader.Read())
                {
                    if (curId < 0)
                        result = true;
                    else
                    {
                        if (reader["id"].ToString() == curId.ToString())
                            result = false;
                        else
                            result = true;
                    }
                    break;
                }
                reader.Close();
                cmd.Dispose();
                return result;
            }
            catch (Exception exp)
            {
                if (reader != null) reader.Close();
                if (OnError != null) OnError(this, exp.Message, "errorconn");
                return false;
            }
        }

        public int ExecuteReadResult(string SQLText, MySqlParameter[] commandParameters)
        {
            MySqlDataReader reader = null;
            try
            {
                MySqlCommand cmd = SQL_cn.CreateCommand();
                cmd.Parameters.Clear();
                cmd.CommandText = SQLText;
                if (commandParameters.Length > 0)
                    cmd.Parameters.AddRange(commandParameters);
                reader = cmd.ExecuteReader();
                int result = 0;
                while (reader.Read())
                {
                    result = 1;
                    break;
                }
                reader.Close();
                cmd.Parameters.Clear();
                cmd.Dispose();
                return result;
            }
            catch (Exception exp)
            {
                if (reader != null) reader.Close();
                if (OnError != null) OnError(this, exp.Message, "errorconn");
                return -1;
            }
        }

        public int ExecuteReadResult(string SQLText)
        {
            MySqlDataReader reader = null;
            try
            {
                MySqlCommand cmd = SQL_cn.CreateCommand();
                cmd.Parameters.Clear();
                cmd.CommandText = SQLText;
                reader = cmd.ExecuteReader();
                int result = 0;
                while (reader.Read())
                {
                    result = 1;
                    break;
                }
                reader.Close();
                cmd.Dispose();
                return result;
            }
            catch (Exception exp)
            {
                if (reader != null) reader.Close();
                if (OnError != null) OnError(this, exp.Message, "errorconn");
                return -1;
            }
        }

        public virtual void Dispose()
        {
            if (!disposed)
            {
                try
                {
                    CloseDb();
                }
                finally
                {
                    disposed = true;
                    GC.SuppressFinalize(this);
                }
            }
        }
    }
}
