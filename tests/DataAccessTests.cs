using System;
using System.Data;
using System.IO;
using MySql.Data.MySqlClient;
using quadaDex;
using talveVik;
using Xunit;

namespace Tests
{
    public class DataAccessTests
    {
        static readonly string MySqlConn = Environment.GetEnvironmentVariable("RENTAREL_MYSQL")
            ?? "server=localhost;port=3306;uid=rentarel;pwd=rentarel;database=rentarel_test";

        /// <summary>
        /// The values only choose column types: text, integer and datetime.
        /// </summary>
        static RyQuickSQL SoftTable(string table)
        {
            var rsql = new RyQuickSQL(table);
            rsql.AddField("Name", "");
            rsql.AddField("ClickCount", 0);
            rsql.AddField("addTime", DateTime.Now);
            return rsql;
        }

        /// <summary>
        /// Create, insert, update, read, count, page, delete and transactions, as Obvitec_Db uses them;
        /// leaves one uncommitted insert behind.
        /// </summary>
        static void Job(IDbInterface db, string table, string lastIdSql)
        {
            db.CreateDb(SoftTable(table));

            var rsql = new RyQuickSQL(table);
            rsql.AddField("Name", "记事本");
            rsql.AddField("ClickCount", 3);
            rsql.AddField("addTime", new DateTime(2020, 1, 2, 3, 4, 5));
            // The insert and the id lookup share one command text, and GetValue takes the new id
            // from the first cell.
            DataSet ds_id = db.ReadData(rsql.GetInsertSQL() + ";" + lastIdSql, rsql);
            int id = new DataProvider().GetValue(ds_id);
            Assert.True(id > 0);
            for (int i = 0; i < 4; i++)
            {
                // Only Name changes, so four more rows named soft0 to soft3 are added with
                // ClickCount 3.
                rsql.List[0].value = "soft" + i;
                Assert.Equal(1, db.Insert(rsql));
            }

            var upd = new RyQuickSQL(table);
            upd.AddField("Name", "it's");
            // The quote in "it's" shows the value goes in as a parameter, not as SQL text.
            Assert.Equal(1, db.ExecuteNonQuery(upd.GetUpdateSQL() + " where id=" + id, upd));

            DataRow dr = db.ReadData(table, id.ToString()).GetFirstRowData();
            Assert.Equal("it's", dr["Name"].ToString());
            Assert.Equal(3, dr["ClickCount"].ToInt());
            Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), dr["addTime"].ToDateTime());

            db.AddParameter("Name", "soft%");
            // The first row is now "it's", so only the four soft rows match.
            Assert.Equal(4, db.GetCount(table, "Name like @Name"));
            db.ClearParameter(null, null);

            string page = db.GetPageSQL(table, "", "order by id asc");
            // The rows in id order are it's, soft0, soft1, soft2, soft3. Skipping 2 and taking 2
            // gives soft1 and soft2.
            DataSet ds = db.ReadData(page.Replace("{recordnum}", "2").Replace("{pagesize}", "2"));
            Assert.Equal(2, ds.Tables[0].Rows.Count);
            Assert.Equal("soft1", ds.GetRow(0)["Name"].ToString());

            Assert.Equal(1, db.DelById(table, id.ToString()));
            Assert.False(db.ContainsData("select * from " + table + " where id=" + id, null));

            db.BeginTransaction();
            db.ExecuteNonQuery("delete from " + table);
            db.Commit();
            Assert.Equal(0, db.GetCount(table, ""));

            db.BeginTransaction();
            // Left uncommitted: after Free and a reconnect, the count must still be 0.
            db.Insert(rsql);
        }

        [Fact]
        public void SQLite_DoesEveryJob_AndDropsUncommittedWork()
        {
            string file = @"<app>\TestDb\" + Guid.NewGuid().ToString("N") + ".dat";
            IDbInterface db = new SQLiteDataProvider();
            Assert.Equal(1, db.ConnDb(file + "|"));
            Assert.True(File.Exists(RyFiles.GetRealPath(file)));
            Job(db, "Softs", "select last_insert_rowid();");
            db.Free();
            // The second Free checks that Free can run twice.
            db.Free();

            Assert.Equal(1, db.ConnDb(file + "|"));
            Assert.Equal(0, db.GetCount("Softs", ""));
            // CreateDb on an existing table keeps it.
            db.CreateDb(SoftTable("Softs"));
            db.Free();
        }

        [Fact]
        public void MySql_DoesEveryJob_AndDropsUncommittedWork()
        {
            IDbInterface db = new MySqlDataProvider();
            Assert.Equal(1, db.ConnDb(MySqlConn));
            // The MySQL CreateDb has no IF NOT EXISTS, so the table is dropped first.
            db.ExecuteNonQuery("drop table if exists Softs");
            Job(db, "Softs", "select last_insert_id();");
            db.Free();

            Assert.Equal(1, db.ConnDb(MySqlConn));
            Assert.Equal(0, db.GetCount("Softs", ""));
            db.Free();
        }

        [Fact]
        public void FailedConnection_IsNotOne_AndFreeStillWorks()
        {
            IDbInterface sqlite = new SQLiteDataProvider();
            // The folder can't be made under a file.
            string file = Path.GetTempFileName();
            Assert.NotEqual(1, sqlite.ConnDb(Path.Combine(file, "x.dat") + "|"));
            sqlite.Free();

            IDbInterface mysql = new MySqlDataProvider();
            Assert.NotEqual(1, mysql.ConnDb("server=localhost;port=1;uid=nobody;pwd=x;Connection Timeout=2"));
            mysql.Free();
        }
    }
}
