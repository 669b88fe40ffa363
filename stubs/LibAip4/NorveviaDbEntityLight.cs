// Stand-in for the maker's general library (LibAip4, also named LibNorvevia4), written for this project:
// a light entity layer over System.Data.SQLite. An entity's type name is its table, its public properties
// are the columns, and its first property is the primary key. Called members only.
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;

namespace LibAip4.Net.System.Data.Common
{
    /// <summary>A row of a table.</summary>
    public interface INorveviaDbEntityLight
    {
    }

    /// <summary>Reads and writes entities.</summary>
    public static class NorveviaDbEntityLight
    {
        private static PropertyInfo[] _Columns(Type type) => type.GetProperties(BindingFlags.Public | BindingFlags.Instance).OrderBy(p => p.MetadataToken).ToArray();

        /// <summary>SELECT * FROM T WHERE ... [ORDER BY ...]: one new instance per row.</summary>
        public static List<T> SelectFetchToNewInstances<T>(SQLiteConnection dbConn, string where, string orderBy = null, SQLiteTransaction transaction = null, params SQLiteParameter[] parameters) where T : new()
        {
            var list = new List<T>();
            PropertyInfo[] columns = _Columns(typeof(T));
            using (SQLiteCommand cmd = dbConn.CreateCommand())
            {
                cmd.Transaction = transaction;
                cmd.CommandText = $"SELECT {string.Join(",", columns.Select(c => c.Name))} FROM {typeof(T).Name}"
                    + (string.IsNullOrEmpty(where) ? "" : " WHERE " + where)
                    + (string.IsNullOrEmpty(orderBy) ? "" : " ORDER BY " + orderBy);
                cmd.Parameters.AddRange(parameters);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var item = new T();
                        for (int i = 0; i < columns.Length; i++)
                        {
                            object value = reader.IsDBNull(i) ? null : reader.GetValue(i);
                            Type target = columns[i].PropertyType;
                            columns[i].SetValue(item, value == null ? (target.IsValueType ? Activator.CreateInstance(target) : null)
                                : target == typeof(byte[]) ? value : Convert.ChangeType(value, target));
                        }
                        list.Add(item);
                    }
                }
            }
            return list;
        }

        /// <summary>INSERT of one entity; with autoNumber the key is given by SQLite and set back.</summary>
        public static long Insert(INorveviaDbEntityLight entity, SQLiteConnection dbConn, bool autoNumber)
        {
            using (SQLiteCommand cmd = entity.InsertPrepare(dbConn, autoNumber))
            {
                return entity.InsertExecute(cmd);
            }
        }

        /// <summary>Prepares the INSERT command of the entity's table (reusable with InsertExecute).</summary>
        public static SQLiteCommand InsertPrepare(this INorveviaDbEntityLight entity, SQLiteConnection dbConn, bool autoNumber)
        {
            PropertyInfo[] columns = _Columns(entity.GetType()).Skip(autoNumber ? 1 : 0).ToArray();
            SQLiteCommand cmd = dbConn.CreateCommand();
            cmd.CommandText = $"INSERT INTO {entity.GetType().Name}({string.Join(",", columns.Select(c => c.Name))}) VALUES({string.Join(",", columns.Select(c => "@" + c.Name))})";
            return cmd;
        }

        /// <summary>Runs a prepared INSERT with the entity's values; an automatic key is set back.</summary>
        public static long InsertExecute(this INorveviaDbEntityLight entity, SQLiteCommand cmd)
        {
            PropertyInfo[] columns = _Columns(entity.GetType());
            cmd.Parameters.Clear();
            foreach (PropertyInfo column in columns.Where(c => cmd.CommandText.Contains("@" + c.Name)))
            {
                cmd.Parameters.Add(new SQLiteParameter("@" + column.Name, column.GetValue(entity)));
            }
            cmd.ExecuteNonQuery();
            long rowId = cmd.Connection.LastInsertRowId;
            if (!cmd.CommandText.Contains("@" + columns[0].Name))
            {
                columns[0].SetValue(entity, Convert.ChangeType(rowId, columns[0].PropertyType));
            }
            return rowId;
        }

        /// <summary>UPDATE of all columns by the primary key; returns the rows changed.</summary>
        public static int Update(this INorveviaDbEntityLight entity, SQLiteConnection dbConn)
        {
            PropertyInfo[] columns = _Columns(entity.GetType());
            using (SQLiteCommand cmd = dbConn.CreateCommand())
            {
                cmd.CommandText = $"UPDATE {entity.GetType().Name} SET {string.Join(",", columns.Skip(1).Select(c => c.Name + "=@" + c.Name))} WHERE {columns[0].Name}=@{columns[0].Name}";
                foreach (PropertyInfo column in columns)
                {
                    cmd.Parameters.Add(new SQLiteParameter("@" + column.Name, column.GetValue(entity)));
                }
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>DELETE of the entity's row by its primary key (no table here has child rows).</summary>
        public static int RelationDelete(this INorveviaDbEntityLight entity, SQLiteConnection dbConn, bool withTransaction)
        {
            PropertyInfo key = _Columns(entity.GetType())[0];
            using (SQLiteCommand cmd = dbConn.CreateCommand())
            {
                cmd.CommandText = $"DELETE FROM {entity.GetType().Name} WHERE {key.Name}=@KEY";
                cmd.Parameters.Add(new SQLiteParameter("@KEY", key.GetValue(entity)));
                return cmd.ExecuteNonQuery();
            }
        }
    }
}
