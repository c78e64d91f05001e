using System.Collections.Generic;

namespace talveVik
{
    /// <summary>
    /// 一个字段及其值，len为字符串长度(0为不限)
    /// </summary>
    public class SQLIitem
    {
        public string Field;
        public object value;
        public int len;

        public SQLIitem(string Field, object value, int len = 0)
        {
            this.Field = Field;
            this.value = value;
            this.len = len;
        }
    }

    /// <summary>
    /// 快速生成插入/更新语句，字段值以参数@字段名传入
    /// </summary>
    public class RyQuickSQL
    {
        public string TableName { get; set; }
        public List<SQLIitem> List { get; } = new List<SQLIitem>();
        public List<SQLIitem> List_param { get; } = new List<SQLIitem>();

        public RyQuickSQL(string tableName)
        {
            TableName = tableName;
        }

        public void AddField(string field, object value)
        {
            List.Add(new SQLIitem(field, value));
        }

        public void Clear()
        {
            List.Clear();
            List_param.Clear();
        }

        private static string ParamName(string field)
        {
            return "@" + field.TrimStart('@').TrimStart('[').TrimEnd(']');
        }

        public string GetInsertSQL()
        {
            var fields = new List<string>();
            var values = new List<string>();
            foreach (SQLIitem item in List)
            {
                fields.Add(item.Field);
                values.Add(ParamName(item.Field));
            }
            return "insert into " + TableName + " (" + string.Join(",", fields) + ") values (" + string.Join(",", values) + ")";
        }

        public string GetUpdateSQL()
        {
            var sets = new List<string>();
            foreach (SQLIitem item in List)
            {
                sets.Add(item.Field + "=" + ParamName(item.Field));
            }
            return "update " + TableName + " set " + string.Join(",", sets);
        }
    }
}
