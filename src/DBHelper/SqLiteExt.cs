using Dapper;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;

namespace DBHelper
{
    /// <summary>
    /// The program's SQLite database, through Dapper. A model's table is its [Table] name.
    /// </summary>
    public static class SqLiteExt
    {
        /// <summary>
        /// The database file: DB/App.db beside the program, or the file the environment variable
        /// APP_DB_PATH names. A missing file is created with the schema and seed rows of
        /// DB/schema.sql (embedded) on first use.
        /// </summary>
        public static string DbPath = Environment.GetEnvironmentVariable("APP_DB_PATH")
            ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DB", "App.db");

        private static readonly object creating = new object();

        private class Column
        {
            public string name { get; set; }
            public string type { get; set; }
            public long pk { get; set; }
        }

        private static SQLiteConnection Open()
        {
            lock (creating)
            {
                bool isNew = !File.Exists(DbPath);
                if (isNew)
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(DbPath)));
                var conn = new SQLiteConnection("Data Source=" + DbPath);
                conn.Open();
                if (isNew)
                {
                    using (var reader = new StreamReader(typeof(SqLiteExt).Assembly.GetManifestResourceStream("schema.sql")))
                        conn.Execute(reader.ReadToEnd());
                }
                return conn;
            }
        }

        private static string Table<T>()
        {
            return "[" + typeof(T).GetCustomAttribute<TableAttribute>().Name + "]";
        }

        /// <summary>
        /// Inserts the model's properties that have a column in its table and returns the new
        /// row's id. A property left null takes the column's default (Log.LogTime gets the time
        /// of the insert); an INTEGER PRIMARY KEY left 0 is numbered by the database (Log.ID),
        /// while one the program gives (RecordGroup.GroupID) is kept.
        /// </summary>
        public static long Insert<T>(T model)
        {
            using (var conn = Open())
                return Insert(conn, GetColumns<T>(conn), model, null);
        }

        public static void InsertBatch<T>(List<T> models)
        {
            using (var conn = Open())
            using (var tran = conn.BeginTransaction())
            {
                var columns = GetColumns<T>(conn);
                foreach (var model in models)
                    Insert(conn, columns, model, tran);
                tran.Commit();
            }
        }

        private static List<Column> GetColumns<T>(SQLiteConnection conn)
        {
            return conn.Query<Column>("PRAGMA table_info(" + Table<T>() + ")").ToList();
        }

        private static long Insert<T>(SQLiteConnection conn, List<Column> columns, T model, IDbTransaction tran)
        {
            var names = new List<string>();
            var param = new DynamicParameters();
            foreach (var column in columns)
            {
                var property = typeof(T).GetProperty(column.name);
                if (property == null)
                    continue;
                object value = property.GetValue(model);
                if (value == null || (column.pk == 1 && column.type == "INTEGER" && Convert.ToInt64(value) == 0))
                    continue;
                names.Add(column.name);
                param.Add(column.name, value);
            }
            string sql = "insert into " + Table<T>() + " (" + string.Join(",", names.Select(n => "[" + n + "]"))
                + ") values (" + string.Join(",", names.Select(n => "@" + n)) + "); select last_insert_rowid();";
            return conn.ExecuteScalar<long>(sql, param, tran);
        }

        public static void DeleteByWhere<T>(string where)
        {
            using (var conn = Open())
                conn.Execute("delete from " + Table<T>() + " " + where);
        }

        public static IEnumerable<T> GetByWhere<T>(string where, object param = null, IDbTransaction transaction = null, int? commandTimeout = null, CommandType? commandType = null)
        {
            using (var conn = Open())
                return conn.Query<T>("select * from " + Table<T>() + " " + where, param, transaction, true, commandTimeout, commandType);
        }

        public static IEnumerable<T> GetAll<T>()
        {
            using (var conn = Open())
                return conn.Query<T>("select * from " + Table<T>());
        }
    }
}
