// Stand-in for System.Data.OleDb: no Jet (Access) engine runs here and Mono's OleDb throws
// NotImplementedException. Only the members this project calls, handing the work to SQLite
// through Mono.Data.Sqlite. Jet SQL becomes SQLite SQL: TOP n becomes LIMIT n at the end of the
// same SELECT, @name and ? are bound by position as OLE DB does, and integers come back as Int32
// (Jet's Long Integer). |DataDirectory| in a connection string means the site's App_Data.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            Inner = new SqliteConnection("Data Source=" + DataSource(connectionString) + ";Default Timeout=30");
        }

        public ConnectionState State
        {
            get { return Inner.State; }
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }

        /// <summary>
        /// The file named by "Data Source=" in a Jet connection string.
        /// </summary>
        private static string DataSource(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    string dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string
                        ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data");
                    return part.Substring(eq + 1).Trim().Replace("|DataDirectory|", dataDirectory + Path.DirectorySeparatorChar);
                }
            }
            throw new ArgumentException("No Data Source in the connection string.");
        }
    }

    public class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            Value = value;
        }

        public object Value { get; set; }
    }

    public class OleDbParameterCollection : List<OleDbParameter>
    {
    }

    public class OleDbCommand
    {
        private static readonly Regex NamedParameter = new Regex(@"'[^']*'|@\w+");
        private static readonly Regex SelectTop = new Regex(@"\bselect\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public OleDbConnection Connection { get; set; }

        public string CommandText { get; set; }

        /// <summary>
        /// Kept for the callers that set it; SQLite has no stored procedures, so text is run as SQL.
        /// </summary>
        public CommandType CommandType { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand cmd = ToSqlite())
            {
                return OleDbDataReader.JetValue(cmd.ExecuteScalar());
            }
        }

        public OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            return new OleDbDataReader(ToSqlite().ExecuteReader(behavior));
        }

        /// <summary>
        /// The SQLite command for this Jet statement, its parameters bound by position.
        /// </summary>
        internal SqliteCommand ToSqlite()
        {
            SqliteCommand cmd = new SqliteCommand(ToSqliteText(CommandText), Connection.Inner);
            foreach (OleDbParameter p in parameters)
            {
                SqliteParameter sp = new SqliteParameter();
                sp.Value = p.Value ?? DBNull.Value;
                cmd.Parameters.Add(sp);
            }
            return cmd;
        }

        /// <summary>
        /// Jet SQL to SQLite SQL: every @name becomes ?, and each SELECT TOP n loses its TOP and
        /// gets LIMIT n where that SELECT ends (at its closing parenthesis, or the end of the text).
        /// </summary>
        internal static string ToSqliteText(string sql)
        {
            sql = NamedParameter.Replace(sql, m => m.Value[0] == '@' ? "?" : m.Value);
            MatchCollection tops = SelectTop.Matches(sql);
            // From the last to the first, so inner SELECTs are done before the ones around them.
            for (int i = tops.Count - 1; i >= 0; i--)
            {
                Match top = tops[i];
                int start = top.Index + top.Length;
                int end = start;
                for (int depth = 0; end < sql.Length; end++)
                {
                    char c = sql[end];
                    if (c == '\'')
                    {
                        end = sql.IndexOf('\'', end + 1);
                        if (end < 0)
                        {
                            end = sql.Length - 1;
                        }
                    }
                    else if (c == '(')
                    {
                        depth++;
                    }
                    else if (c == ')' && depth-- == 0)
                    {
                        break;
                    }
                }
                sql = sql.Substring(0, top.Index) + "select " + sql.Substring(start, end - start)
                    + " LIMIT " + top.Groups[1].Value + sql.Substring(end);
            }
            return sql;
        }
    }

    public class OleDbDataReader : IDisposable
    {
        private readonly SqliteDataReader inner;

        internal OleDbDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public object this[string name]
        {
            get { return JetValue(inner.GetValue(inner.GetOrdinal(name))); }
        }

        public bool Read()
        {
            return inner.Read();
        }

        public void Close()
        {
            inner.Close();
        }

        public void Dispose()
        {
            inner.Dispose();
        }

        /// <summary>
        /// SQLite's 64-bit integers as Jet's 32-bit Long Integer.
        /// </summary>
        internal static object JetValue(object value)
        {
            return value is long ? (object)Convert.ToInt32(value) : value;
        }

        internal static Type JetType(Type type)
        {
            return type == typeof(long) ? typeof(int) : type;
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
            : this(new OleDbCommand(selectCommandText, selectConnection))
        {
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet)
        {
            return Fill(dataSet.Tables.Add("Table"));
        }

        /// <summary>
        /// Opens the connection for the fill when it is closed, and closes it again, as OLE DB does.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            OleDbConnection connection = SelectCommand.Connection;
            bool wasClosed = connection.State == ConnectionState.Closed;
            if (wasClosed)
            {
                connection.Open();
            }
            try
            {
                using (SqliteCommand cmd = SelectCommand.ToSqlite())
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        dataTable.Columns.Add(reader.GetName(i), OleDbDataReader.JetType(reader.GetFieldType(i)));
                    }
                    int rows = 0;
                    object[] values = new object[reader.FieldCount];
                    while (reader.Read())
                    {
                        for (int i = 0; i < values.Length; i++)
                        {
                            values[i] = OleDbDataReader.JetValue(reader.GetValue(i));
                        }
                        dataTable.Rows.Add(values);
                        rows++;
                    }
                    return rows;
                }
            }
            finally
            {
                if (wasClosed)
                {
                    connection.Close();
                }
            }
        }
    }
}
