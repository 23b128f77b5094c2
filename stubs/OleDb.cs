// Stands in for System.Data.OleDb, through which Hoot reaches its Access database with the Jet 4.0
// and ACE 12.0 OLE DB providers. Compiled into Hoot.exe, these classes come before Mono's own (whose
// connections throw "not implemented" on Open) and hand the work to SQLite through Mono.Data.Sqlite.
// The Data Source file is an SQLite database whatever its extension (.mdb, .accdb); the Provider is
// ignored. OleDbCommand rewrites the Access SQL that Hoot sends into SQLite's dialect, and reads
// Jet's text-file tables ([Text;...].[file]) into temporary tables.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>A connection to the SQLite file named by Data Source.</summary>
    public sealed class OleDbConnection : DbConnection
    {
        internal SqliteConnection Inner;

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString { get; set; }
        public override string Database => "";
        public override string DataSource => new OleDbConnectionStringBuilder(ConnectionString).DataSource;
        /// <summary>
        /// On a closed connection this stub gives null; the real OleDbConnection throws
        /// InvalidOperationException for ServerVersion when closed.
        /// </summary>
        public override string ServerVersion => Inner?.ServerVersion;
        public override ConnectionState State => Inner?.State ?? ConnectionState.Closed;
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        public override void Open()
        {
            if (State == ConnectionState.Open) throw new InvalidOperationException("The connection is already open.");
            // Only Data Source is read from the connection string. Every other key, which the real
            // provider acts on, has no effect here.
            var b = new SqliteConnectionStringBuilder { DataSource = DataSource.Replace('\\', '/'), FailIfMissing = true, SyncMode = SynchronizationModes.Off };
            Inner = new SqliteConnection(b.ConnectionString);
            try { Inner.Open(); }
            catch (SqliteException e) { Inner = null; throw OleDbException.From(e); }
        }

        public override void Close()
        {
            Inner?.Close();
            Inner = null;
        }

        /// <summary>
        /// On a closed connection Inner is null, so this throws NullReferenceException; the real
        /// OleDbConnection throws InvalidOperationException. The transaction returned is SQLite's
        /// own, not an OleDbTransaction.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);
        protected override DbCommand CreateDbCommand() => new OleDbCommand(null, this);
        protected override void Dispose(bool disposing) { if (disposing) Close(); base.Dispose(disposing); }
    }

    /// <summary>An Access SQL statement, translated for SQLite when it runs; '?' parameters bind by position.</summary>
    public sealed class OleDbCommand : DbCommand
    {
        readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }
        public OleDbCommand(string cmdText) { CommandText = cmdText; }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;
        public new OleDbConnection Connection { get; set; }
        public new OleDbParameterCollection Parameters => parameters;
        protected override DbConnection DbConnection { get => Connection; set => Connection = (OleDbConnection)value; }
        protected override DbParameterCollection DbParameterCollection => parameters;
        /// <summary>
        /// The transaction set here is only stored, because Make never passes it to the SQLite
        /// command. The real OleDbCommand runs its statement in the transaction it is given.
        /// </summary>
        protected override DbTransaction DbTransaction { get; set; }
        /// <summary>
        /// Cancel and Prepare do nothing in this stub. The real OleDbCommand asks the provider to
        /// cancel a running command or to prepare the statement.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => new OleDbParameter();

        public override int ExecuteNonQuery() { using (var c = Make()) return Try(c.ExecuteNonQuery); }
        public override object ExecuteScalar() { using (var c = Make()) return Int(Try(c.ExecuteScalar)); }
        public new OleDbDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);
        public new OleDbDataReader ExecuteReader(CommandBehavior behavior) => (OleDbDataReader)ExecuteDbDataReader(behavior);

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var c = Make();
            return new OleDbDataReader(Try(() => c.ExecuteReader(behavior)), c);
        }

        /// <summary>Jet's integers are 32-bit: an Int64 from SQLite that fits is given as Int32.</summary>
        internal static object Int(object v) => v is long l && l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : v;

        static T Try<T>(Func<T> run)
        {
            try { return run(); }
            catch (SqliteException e) { throw OleDbException.From(e); }
            catch (IOException e) { throw OleDbException.From(e); }
        }

        SqliteCommand Make()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException("The command needs an open connection.");
            var inner = Connection.Inner;
            var c = new SqliteCommand(Try(() => Translate(CommandText, inner)), inner);
            foreach (OleDbParameter p in parameters)
                c.Parameters.Add(new SqliteParameter { Value = p.Value ?? DBNull.Value });
            return c;
        }

        const RegexOptions Opts = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        /// <summary>Access forms and their SQLite replacements, applied in order outside '...' literals.</summary>
        static readonly string[,] Rules =
        {
            { @"\[(\w+)\.(\w+)\]", "\"$1\".\"$2\"" },
            { @"\[([^\]]*)\]", "\"$1\"" },
            { @"\bDELETE\s+\*\s+FROM\b", "DELETE FROM" },
            // Jet's append query adds the rows it can and leaves out those that would break a key.
            { @"^\s*INSERT\s+INTO\b(?=.*\bSELECT\b)", "INSERT OR IGNORE INTO" },
            { @"\bDISTINCTROW\b", "DISTINCT" },
            { @"\bTRUE\b", "1" },
            { @"\bFALSE\b", "0" },
            { @"\bLEN\s*\(", "length(" },
            { @"\bAUTOINCREMENT\s+PRIMARY\s+KEY\b", "INTEGER PRIMARY KEY AUTOINCREMENT" },
            { @"\bNCHAR\s+VARYING\b", "NVARCHAR" },
            { @"\s*\bWITH\s+COMPRESSION\b", "" },
            // SQLite cannot change a column's type (its columns take any value) nor add a foreign
            // key to a table, so these become a query that only checks that the table is there.
            { @"^\s*ALTER\s+TABLE\s+(\S+)\s+(ALTER\s+COLUMN|ADD\s+CONSTRAINT\s+\S+\s+FOREIGN\s+KEY)\b.*", "SELECT 0 FROM $1 WHERE 0" },
            { @"^\s*ALTER\s+TABLE\s+(\S+)\s+ADD\s+CONSTRAINT\s+(\S+)\s+UNIQUE\s*(\([^)]*\)).*", "CREATE UNIQUE INDEX $2 ON $1 $3" },
            { @"^\s*ALTER\s+TABLE\s+\S+\s+DROP\s+CONSTRAINT\s+(\w+)\s*;?\s*$", "DROP INDEX IF EXISTS $1" },
        };

        static readonly Regex[] Patterns = Enumerable.Range(0, Rules.GetLength(0)).Select(i => Pattern(Rules[i, 0])).ToArray();
        static readonly Regex TextTable = Pattern(@"\[Text;([^\]]*)\]\.\[([^\]]+)\]");

        /// <summary>Matches pattern, or a '...' literal, which is left as it is.</summary>
        static Regex Pattern(string pattern) => new Regex("'(?:[^']|'')*'|" + pattern, Opts);

        static string Replace(string sql, Regex pattern, MatchEvaluator f) => pattern.Replace(sql, m => m.Value[0] == '\'' ? m.Value : f(m));

        static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        internal static string Translate(string sql, SqliteConnection c)
        {
            sql = Replace(sql, TextTable, m => Import(c, m.Groups[1].Value, m.Groups[2].Value));
            for (int i = 0; i < Patterns.Length; i++)
            {
                string to = Rules[i, 1];
                sql = Replace(sql, Patterns[i], m => m.Result(to));
            }
            // UPDATE a INNER JOIN (b INNER JOIN c ON ..) ON .. SET t.x = .. WHERE ..  becomes
            // UPDATE t SET x = .. FROM a, b, c (less t) WHERE (ON conditions) AND (where).
            var u = Regex.Match(sql, @"^\s*UPDATE\s+(.+?\bJOIN\b.+?)\s+SET\s+(.+?)(?:\s+WHERE\s+(.+?))?\s*;?\s*$", Opts);
            if (!u.Success) return sql;
            var where = new List<string>();
            string joins = Regex.Replace(u.Groups[1].Value, @"\bON\s+([\w.""]+\s*=\s*[\w.""]+)", m => { where.Add(m.Groups[1].Value); return " "; }, Opts);
            if (u.Groups[3].Success) where.Add(u.Groups[3].Value);
            string target = Regex.Match(u.Groups[2].Value, @"^\s*""?(\w+)""?\.").Groups[1].Value;
            string set = Regex.Replace(u.Groups[2].Value, @"(^|,)\s*""?" + target + @"""?\.", "$1 ", Opts);
            var tables = Regex.Split(joins.Replace('(', ' ').Replace(')', ' '), @"\bINNER\s+JOIN\b", Opts)
                .Select(t => t.Trim()).Where(t => !string.Equals(t.Trim('"'), target, StringComparison.OrdinalIgnoreCase));
            return "UPDATE " + target + " SET" + set + " FROM " + string.Join(", ", tables) +
                " WHERE " + string.Join(" AND ", where.Select(w => "(" + w + ")"));
        }

        /// <summary>
        /// Reads a text file as Jet's text driver would (options such as HDR=Yes, FMT=TabDelimited and
        /// DATABASE=folder, then the file's section of schema.ini beside it) into a temporary table
        /// named for the file, and returns that table's name.
        /// </summary>
        static string Import(SqliteConnection c, string options, string file)
        {
            string Option(string key)
            {
                var m = Regex.Match(options, @"(?:^|;)\s*" + key + @"\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
                return m.Success ? m.Groups[1].Value.Trim() : null;
            }
            string path = Path.Combine((Option("DATABASE") ?? "").Replace('\\', '/'), file.Replace('\\', '/'));
            bool header = !"NO".Equals(Option("HDR"), StringComparison.OrdinalIgnoreCase);
            string format = Option("FMT") ?? "";
            var columns = new List<string>();
            string ini = Path.Combine(Path.GetDirectoryName(path), "schema.ini"), section = null;
            if (File.Exists(ini))
                foreach (string line in File.ReadAllLines(ini).Select(l => l.Trim()))
                {
                    var kv = line.Split(new[] { '=' }, 2);
                    if (line.StartsWith("["))
                        section = Path.GetFileName(line.Trim('[', ']').Replace('\\', '/'));
                    else if (kv.Length == 2 && string.Equals(section, Path.GetFileName(path), StringComparison.OrdinalIgnoreCase))
                    {
                        string key = kv[0].Trim(), value = kv[1].Trim();
                        if (key.Equals("ColNameHeader", StringComparison.OrdinalIgnoreCase)) header = value.Equals("True", StringComparison.OrdinalIgnoreCase);
                        else if (key.Equals("Format", StringComparison.OrdinalIgnoreCase)) format = value;
                        else if (Regex.IsMatch(key, @"^Col\d+$", RegexOptions.IgnoreCase))
                            columns.Add(value.StartsWith("\"") ? value.Split('"')[1] : value.Split(' ')[0]);
                    }
                }
            char delimiter = format.StartsWith("Tab", StringComparison.OrdinalIgnoreCase) ? '\t' : ',';
            var rows = File.ReadAllLines(path).Where(l => l.Length > 0)
                .Select(l => l.Split(delimiter).Select(f => f.Length > 1 && f[0] == '"' && f[f.Length - 1] == '"'
                    ? f.Substring(1, f.Length - 2).Replace("\"\"", "\"") : f).ToArray()).ToList();
            if (header && rows.Count > 0)
            {
                if (columns.Count == 0) columns.AddRange(rows[0].Select(n => n.Trim()));
                rows.RemoveAt(0);
            }
            while (columns.Count < rows.Select(r => r.Length).DefaultIfEmpty(1).Max()) columns.Add("F" + (columns.Count + 1));

            string table = "temp." + Quote(file);
            using (var ddl = new SqliteCommand("DROP TABLE IF EXISTS " + table + "; CREATE TABLE " + table +
                " (" + string.Join(", ", columns.Select(Quote)) + "); SAVEPOINT import;", c))
                ddl.ExecuteNonQuery();
            using (var insert = new SqliteCommand("INSERT INTO " + table + " VALUES (" + string.Join(", ", columns.Select(n => "?")) + ")", c))
            {
                var values = columns.Select(n => { var p = new SqliteParameter(); insert.Parameters.Add(p); return p; }).ToArray();
                foreach (var row in rows)
                {
                    for (int i = 0; i < values.Length; i++)
                        values[i].Value = i < row.Length && row[i] != "" ? row[i] : (object)DBNull.Value;
                    insert.ExecuteNonQuery();
                }
            }
            using (var release = new SqliteCommand("RELEASE import", c))
                release.ExecuteNonQuery();
            return table;
        }
    }

    /// <summary>Reads SQLite rows, giving Int64 values that fit as Int32.</summary>
    public sealed class OleDbDataReader : DbDataReader
    {
        readonly SqliteDataReader reader;
        readonly SqliteCommand command;

        internal OleDbDataReader(SqliteDataReader reader, SqliteCommand command) { this.reader = reader; this.command = command; }

        public override object GetValue(int i) => OleDbCommand.Int(reader.GetValue(i));
        public override Type GetFieldType(int i) => reader.GetFieldType(i) == typeof(long) ? typeof(int) : reader.GetFieldType(i);
        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }
        public override object this[int i] => GetValue(i);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override bool GetBoolean(int i) => Convert.ToBoolean(GetValue(i));
        public override byte GetByte(int i) => Convert.ToByte(GetValue(i));
        public override char GetChar(int i) => Convert.ToChar(GetValue(i));
        public override DateTime GetDateTime(int i) => Convert.ToDateTime(GetValue(i));
        public override decimal GetDecimal(int i) => Convert.ToDecimal(GetValue(i));
        public override double GetDouble(int i) => Convert.ToDouble(GetValue(i));
        public override float GetFloat(int i) => Convert.ToSingle(GetValue(i));
        public override Guid GetGuid(int i) => reader.GetGuid(i);
        public override short GetInt16(int i) => Convert.ToInt16(GetValue(i));
        public override int GetInt32(int i) => Convert.ToInt32(GetValue(i));
        public override long GetInt64(int i) => Convert.ToInt64(GetValue(i));
        public override string GetString(int i) => Convert.ToString(GetValue(i));
        public override long GetBytes(int i, long offset, byte[] buffer, int bufferOffset, int length) => reader.GetBytes(i, offset, buffer, bufferOffset, length);
        public override long GetChars(int i, long offset, char[] buffer, int bufferOffset, int length) => reader.GetChars(i, offset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int i) => reader.GetDataTypeName(i);
        public override string GetName(int i) => reader.GetName(i);
        public override int GetOrdinal(string name) => reader.GetOrdinal(name);
        public override bool IsDBNull(int i) => reader.IsDBNull(i);
        public override int Depth => reader.Depth;
        public override int FieldCount => reader.FieldCount;
        public override bool HasRows => reader.HasRows;
        public override bool IsClosed => reader.IsClosed;
        public override int RecordsAffected => reader.RecordsAffected;
        public override bool Read() => reader.Read();
        public override bool NextResult() => reader.NextResult();
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
        public override DataTable GetSchemaTable() => reader.GetSchemaTable();
        public override void Close() { reader.Close(); command.Dispose(); }
    }

    /// <summary>A positional parameter: only its order and Value reach SQLite.</summary>
    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter() { }
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
        public override DbType DbType { get; set; } = DbType.Object;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; } = "";
        public override int Size { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.Object; }
    }

    /// <summary>The command's parameters, in the order their '?' marks appear.</summary>
    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter value) { items.Add(value); return value; }
        public OleDbParameter AddWithValue(string name, object value) => Add(new OleDbParameter(name, value));
        public new OleDbParameter this[int index] { get => items[index]; set => items[index] = value; }
        /// <summary>
        /// A missing name gives IndexOf -1, so this throws ArgumentOutOfRangeException; the real
        /// OleDbParameterCollection throws IndexOutOfRangeException.
        /// </summary>
        public new OleDbParameter this[string name] { get => items[IndexOf(name)]; set => items[IndexOf(name)] = value; }

        /// <summary>
        /// Any parameter is accepted here, even one already in this or another collection; the real
        /// OleDbParameterCollection refuses those with an ArgumentException.
        /// </summary>
        public override int Add(object value) { items.Add((OleDbParameter)value); return items.Count - 1; }
        public override void AddRange(Array values) { foreach (OleDbParameter p in values) items.Add(p); }
        public override void Clear() => items.Clear();
        public override bool Contains(object value) => items.Contains(value as OleDbParameter);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);
        public override int Count => items.Count;
        public override object SyncRoot => items;
        public override IEnumerator GetEnumerator() => items.GetEnumerator();
        public override int IndexOf(object value) => items.IndexOf(value as OleDbParameter);
        public override int IndexOf(string parameterName) => items.FindIndex(p => p.ParameterName == parameterName);
        public override void Insert(int index, object value) => items.Insert(index, (OleDbParameter)value);
        public override void Remove(object value) => items.Remove((OleDbParameter)value);
        public override void RemoveAt(int index) => items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => items.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => items[index];
        protected override DbParameter GetParameter(string parameterName) => this[parameterName];
        protected override void SetParameter(int index, DbParameter value) => items[index] = (OleDbParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => items[IndexOf(parameterName)] = (OleDbParameter)value;
    }

    /// <summary>Fills and updates DataSets through OleDbCommands; the work is DbDataAdapter's.</summary>
    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter() { }
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }

        public new OleDbCommand SelectCommand { get => (OleDbCommand)base.SelectCommand; set => base.SelectCommand = value; }
        public new OleDbCommand InsertCommand { get => (OleDbCommand)base.InsertCommand; set => base.InsertCommand = value; }
        public new OleDbCommand UpdateCommand { get => (OleDbCommand)base.UpdateCommand; set => base.UpdateCommand = value; }
        public new OleDbCommand DeleteCommand { get => (OleDbCommand)base.DeleteCommand; set => base.DeleteCommand = value; }
    }

    /// <summary>A database error; ErrorCode is the OLE DB HRESULT that Jet would give.</summary>
    public sealed class OleDbException : DbException
    {
        /// <summary>
        /// This stub has no Errors collection, which the real OleDbException fills with the
        /// provider's error records.
        /// </summary>
        OleDbException(string message, int errorCode) : base(message, errorCode) { }

        /// <summary>Missing table: DB_E_NOTABLE; syntax or existing object: DB_E_ERRORSINCOMMAND; else E_FAIL.</summary>
        internal static OleDbException From(Exception e) => new OleDbException(e.Message,
            e.Message.Contains("no such table") ? -2147217865
            : Regex.IsMatch(e.Message, "syntax error|incomplete input|already exists") ? -2147217900 : -2147467259);
    }

    /// <summary>Reads and writes the Provider, Data Source and Persist Security Info keys.</summary>
    public sealed class OleDbConnectionStringBuilder : DbConnectionStringBuilder
    {
        public OleDbConnectionStringBuilder() { }
        public OleDbConnectionStringBuilder(string connectionString) { ConnectionString = connectionString; }

        public string Provider { get => Get("Provider"); set => this["Provider"] = value; }
        public string DataSource { get => Get("Data Source"); set => this["Data Source"] = value; }
        public bool PersistSecurityInfo { get => Get("Persist Security Info").Equals("True", StringComparison.OrdinalIgnoreCase); set => this["Persist Security Info"] = value; }

        string Get(string key) => TryGetValue(key, out object value) ? Convert.ToString(value) : "";
    }
}
