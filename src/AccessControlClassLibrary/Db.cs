using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace AccessControlClassLibrary
{
    /// <summary>
    /// The store of the business objects: the SQLite file app_data\AccessControl.db under the
    /// working directory, made from the schema script the library carries when it is missing.
    /// Values are passed as parameters @p0, @p1, ... in the order given.
    /// </summary>
    public static class Db
    {
        static string FileName { get { return Path.Combine("app_data", "AccessControl.db"); } }

        static SqliteConnection Open()
        {
            bool create = !File.Exists(FileName);
            if (create) Directory.CreateDirectory("app_data");
            SqliteConnection con = new SqliteConnection("Data Source=" + FileName);
            con.Open();
            if (create)
                using (StreamReader schema = new StreamReader(typeof(Db).Assembly.GetManifestResourceStream("AccessControlClassLibrary.schema.sql")))
                using (SqliteCommand cmd = Command(con, schema.ReadToEnd()))
                    cmd.ExecuteNonQuery();
            return con;
        }

        static SqliteCommand Command(SqliteConnection con, string sql, params object[] values)
        {
            SqliteCommand cmd = new SqliteCommand(sql, con);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd;
        }

        public static DataTable Query(string sql, params object[] values)
        {
            DataTable table = new DataTable();
            using (SqliteConnection con = Open())
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(Command(con, sql, values)))
                adapter.Fill(table);
            return table;
        }

        public static int Execute(string sql, params object[] values)
        {
            using (SqliteConnection con = Open())
            using (SqliteCommand cmd = Command(con, sql, values))
                return cmd.ExecuteNonQuery();
        }
    }
}
