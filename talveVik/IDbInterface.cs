using System.Data;

namespace talveVik
{
    /// <summary>
    /// 数据库操作接口，SQLite与MySql共用
    /// </summary>
    public interface IDbInterface
    {
        /// <summary>
        /// The argument is a connection string, not a query. SQLite returns 1 on success and -1 on
        /// failure, and the tests expect 1 from both providers.
        /// </summary>
        int ConnDb(string sql);
        int CloseDb();
        int GetCount(string tableName, string wheresql);
        int ChangePwd(string newPwd);
        /// <summary>
        /// Values added here build up until ClearParameter and are bound by GetCount.
        /// ClearParameter drops them all and ignores its arguments.
        /// </summary>
        void AddParameter(string name, object value);
        void ClearParameter(object name, object value);
        object[] GetParameter();
        object[] GetParameter(RyQuickSQL mySQL);
        /// <summary>
        /// The SQL keeps the literal placeholders {recordnum} and {pagesize}, which the caller
        /// replaces before running it. {recordnum} is the number of rows to skip.
        /// </summary>
        string GetPageSQL(string tableName, string wheresql, string orderSQL);
        string GetPageSQL(string field, string tableName, string wheresql, string orderSQL);
        string GetPageSQL2(string tableName, string wheresql, string orderSQL);
        string GetPageSQL2(string field, string tableName, string wheresql, string orderSQL);
        bool ContainsData(string sql, object[] Parameter);
        DataSet ReadData(string sql, object[] Parameter);
        DataSet ReadData(string sql, RyQuickSQL mySQL);
        DataSet ReadData(string sql);
        DataSet ReadData(string tableName, string id);
        int ExecuteNonQuery(string sql, object[] Parameter);
        int ExecuteNonQuery(RyQuickSQL mySQL, string wheresql, bool IsAdd);
        int Insert(RyQuickSQL mySQL);
        int Update(RyQuickSQL mySQL, string wheresql);
        int ExecuteNonQuery(string sql, RyQuickSQL mySQL);
        int ExecuteNonQuery(string sql);
        int DelById(string tableName, string id);
        int CreateDb(RyQuickSQL mySQL);
        void BeginTransaction();
        void Commit();
        void Free();
    }
}
