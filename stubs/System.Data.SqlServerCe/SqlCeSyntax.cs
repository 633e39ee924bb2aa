// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which exists only on Windows: the
// work is handed on to SQLite through Mono.Data.Sqlite. This file: the SQL Server Compact syntax
// the program's statements use and SQLite lacks or reads differently, done on SQLite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Translates a statement's text before SQLite runs it:
    /// - INFORMATION_SCHEMA.TABLES (TABLE_NAME, TABLE_TYPE) and INFORMATION_SCHEMA.INDEXES
    ///   (TABLE_NAME, INDEX_NAME, PRIMARY_KEY, UNIQUE, COLUMN_NAME, ORDINAL_POSITION; one row per
    ///   column of an index) become queries of SQLite's catalog.
    /// - CREATE TABLE and ALTER TABLE ... ADD give character columns (nvarchar, nchar, ntext...)
    ///   COLLATE NOCASE, as SQL Server Compact compares and sorts text without regard to case, and
    ///   hold nvarchar(n)/nchar(n) values to n characters, as it does.
    /// - ALTER TABLE forms SQLite lacks are carried out here: ADD of several columns, ADD of a
    ///   PRIMARY KEY or UNIQUE constraint, ALTER COLUMN, DROP COLUMN and DROP CONSTRAINT (by the
    ///   constraint's name or by the INDEX_NAME that INFORMATION_SCHEMA.INDEXES gives) rebuild the
    ///   table with its rows and indexes.
    /// Column types are kept as written; the reader maps them to CLR types.
    /// </summary>
    internal static class SqlCeSyntax
    {
        /// <summary>
        /// The view gives only TABLE_NAME and TABLE_TYPE, while SQL Server Compact's
        /// INFORMATION_SCHEMA.TABLES has further columns such as TABLE_CATALOG and TABLE_SCHEMA, so
        /// a query naming one of those fails here. TABLE_NAME carries COLLATE NOCASE, so a
        /// comparison such as TABLE_NAME = 'orders' matches a table created as Orders.
        /// </summary>
        private const string TablesView =
            "(SELECT name COLLATE NOCASE AS TABLE_NAME, 'TABLE' AS TABLE_TYPE FROM sqlite_master " +
            "WHERE type = 'table' AND name NOT LIKE 'sqlite\\_%' ESCAPE '\\')";

        /// <summary>
        /// Rows come from SQLite's index list. A primary key on a single INTEGER PRIMARY KEY column
        /// is SQLite's rowid and has no index, so it gets no row here, whereas SQL Server Compact
        /// lists an index for each primary key. INDEX_NAME is SQLite's name, and for a constraint
        /// written without a name it is one SQLite made up. PRIMARY_KEY and UNIQUE are SQLite
        /// integers, 0 or 1, and the view has only these six of SQL Server Compact's columns.
        /// </summary>
        private const string IndexesView =
            "(SELECT m.name COLLATE NOCASE AS TABLE_NAME, l.name AS INDEX_NAME, l.origin = 'pk' AS PRIMARY_KEY, " +
            "l.\"unique\" AS \"UNIQUE\", i.name AS COLUMN_NAME, i.seqno + 1 AS ORDINAL_POSITION " +
            "FROM sqlite_master AS m, pragma_index_list(m.name) AS l, pragma_index_info(l.name) AS i " +
            "WHERE m.type = 'table')";

        private static readonly string[] ConstraintWords = { "CONSTRAINT", "PRIMARY", "UNIQUE", "CHECK", "FOREIGN" };

        private static readonly string[] CharacterTypes = { "NVARCHAR", "NCHAR", "NTEXT", "VARCHAR", "CHAR", "TEXT", "NATIONAL" };

        /// <summary>
        /// The text SQLite runs for a statement written for SQL Server Compact.
        /// </summary>
        public static string Translate(string sql)
        {
            StringBuilder result = new StringBuilder();
            foreach (List<string> statement in Split(Tokenize(sql), ";", true))
            {
                List<string> tokens = statement;
                List<int> words = Significant(tokens);
                if (words.Count > 1 && Is(tokens[words[0]], "CREATE") && Is(tokens[words[1]], "TABLE"))
                {
                    TableDefinition table = TableDefinition.Parse(Join(tokens, 0, tokens.Count));
                    for (int i = 0; i < table.Items.Count; i++)
                    {
                        table.Items[i] = ColumnDefinition(table.Items[i]);
                    }
                    tokens = Tokenize(table.ToString());
                }
                result.Append(ReplaceInformationSchema(tokens));
            }
            return result.ToString();
        }

        public static bool IsAlterTable(string sql)
        {
            List<string> tokens = Tokenize(sql);
            List<int> words = Significant(tokens);
            return words.Count > 3 && Is(tokens[words[0]], "ALTER") && Is(tokens[words[1]], "TABLE");
        }

        /// <summary>
        /// Carries out an ALTER TABLE statement written for SQL Server Compact.
        /// </summary>
        public static void AlterTable(SqliteConnection connection, string sql)
        {
            List<string> tokens = Tokenize(sql.Trim().TrimEnd(';'));
            List<int> words = Significant(tokens);
            string tableName = Unquote(tokens[words[2]]);
            string action = tokens[words[3]].ToUpperInvariant();
            int next = 4;
            string option = words.Count > next ? tokens[words[next]].ToUpperInvariant() : "";

            if (action == "ADD")
            {
                if (option == "COLUMN")
                {
                    next++;
                }
                if (Array.IndexOf(ConstraintWords, tokens[words[next]].ToUpperInvariant()) >= 0)
                {
                    TableDefinition table = TableDefinition.Read(connection, tableName);
                    List<string> items = new List<string>(table.Items);
                    items.Add(Join(tokens, words[next], tokens.Count).Trim());
                    Rebuild(connection, table, items);
                    return;
                }
                // SQLite adds one column a statement.
                foreach (List<string> column in Split(tokens.GetRange(words[next], tokens.Count - words[next]), ",", false))
                {
                    Execute(connection, "ALTER TABLE " + Quote(tableName) + " ADD COLUMN " + ColumnDefinition(Join(column, 0, column.Count)));
                }
                return;
            }
            if (action == "ALTER" && option == "COLUMN")
            {
                string columnName = Unquote(tokens[words[5]]);
                string definition = Join(tokens, words[5], tokens.Count).Trim();
                TableDefinition table = TableDefinition.Read(connection, tableName);
                int index = table.IndexOfColumn(columnName);
                if (index < 0)
                {
                    throw NoSuchColumn(tableName, columnName);
                }
                List<string> items = new List<string>(table.Items);
                items[index] = ColumnDefinition(KeepDefault(definition, items[index]));
                Rebuild(connection, table, items);
                return;
            }
            if (action == "DROP" && option == "COLUMN")
            {
                string columnName = Unquote(tokens[words[5]]);
                TableDefinition table = TableDefinition.Read(connection, tableName);
                int index = table.IndexOfColumn(columnName);
                if (index < 0)
                {
                    throw NoSuchColumn(tableName, columnName);
                }
                List<string> items = new List<string>(table.Items);
                items.RemoveAt(index);
                Rebuild(connection, table, items);
                return;
            }
            if (action == "DROP" && option == "CONSTRAINT")
            {
                DropConstraint(connection, tableName, Unquote(tokens[words[5]]));
                return;
            }
            Execute(connection, sql);
        }

        #region ALTER TABLE

        /// <summary>
        /// Drops a constraint named in the table's definition, or the PRIMARY KEY or UNIQUE
        /// constraint behind an index name that INFORMATION_SCHEMA.INDEXES gives.
        /// </summary>
        private static void DropConstraint(SqliteConnection connection, string tableName, string constraintName)
        {
            TableDefinition table = TableDefinition.Read(connection, tableName);
            List<string> items = new List<string>(table.Items);
            int named = items.FindIndex(item =>
            {
                List<string> w = Words(item);
                return w.Count > 1 && Is(w[0], "CONSTRAINT") && Is(Unquote(w[1]), constraintName);
            });
            if (named >= 0)
            {
                items.RemoveAt(named);
                Rebuild(connection, table, items);
                return;
            }

            string origin = null;
            using (SqliteCommand command = new SqliteCommand("SELECT origin FROM pragma_index_list(@table) WHERE name = @index COLLATE NOCASE", connection))
            {
                command.Parameters.Add(new SqliteParameter("@table", table.Name));
                command.Parameters.Add(new SqliteParameter("@index", constraintName));
                origin = command.ExecuteScalar() as string;
            }
            if (origin != "pk" && origin != "u")
            {
                throw new SqlCeException("The constraint does not exist. [ " + constraintName + " ]");
            }
            List<string> indexColumns = new List<string>();
            using (SqliteCommand command = new SqliteCommand("SELECT name FROM pragma_index_info(@index) ORDER BY seqno", connection))
            {
                command.Parameters.Add(new SqliteParameter("@index", constraintName));
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        indexColumns.Add(reader.GetString(0).ToUpperInvariant());
                    }
                }
            }
            string key = String.Join(",", indexColumns.ToArray());

            // SQLite keeps one index for a PRIMARY KEY and a UNIQUE on the same columns, so both
            // go with it.
            for (int i = items.Count - 1; i >= 0; i--)
            {
                List<string> w = Words(items[i]);
                int first = Is(w[0], "CONSTRAINT") ? 2 : 0;
                if (Array.IndexOf(ConstraintWords, w[0].ToUpperInvariant()) >= 0)
                {
                    bool primary = Is(w[first], "PRIMARY");
                    if ((primary && origin == "pk") || (Is(w[first], "UNIQUE") && ConstraintColumns(w) == key))
                    {
                        items.RemoveAt(i);
                    }
                }
                else if (Unquote(w[0]).ToUpperInvariant() == key)
                {
                    items[i] = RemoveColumnConstraint(items[i], origin == "pk");
                }
            }
            Rebuild(connection, table, items);
        }

        /// <summary>
        /// The column names a table constraint lists, upper case and joined by commas.
        /// </summary>
        private static string ConstraintColumns(List<string> words)
        {
            List<string> columns = new List<string>();
            int open = words.IndexOf("(");
            bool expectName = true;
            for (int i = open + 1; i < words.Count && words[i] != ")"; i++)
            {
                if (expectName)
                {
                    columns.Add(Unquote(words[i]).ToUpperInvariant());
                }
                expectName = words[i] == ",";
            }
            return String.Join(",", columns.ToArray());
        }

        /// <summary>
        /// A column definition without its UNIQUE and, when primary, its PRIMARY KEY.
        /// </summary>
        private static string RemoveColumnConstraint(string column, bool primary)
        {
            List<string> tokens = Tokenize(column);
            List<int> words = Significant(tokens);
            for (int i = 0; i < words.Count; i++)
            {
                string word = tokens[words[i]].ToUpperInvariant();
                if (word == "UNIQUE")
                {
                    tokens[words[i]] = "";
                }
                else if (primary && word == "PRIMARY" && i + 1 < words.Count)
                {
                    tokens[words[i]] = "";
                    tokens[words[i + 1]] = "";
                    for (int j = i + 2; j < words.Count && Array.IndexOf(new[] { "ASC", "DESC", "AUTOINCREMENT" }, tokens[words[j]].ToUpperInvariant()) >= 0; j++)
                    {
                        tokens[words[j]] = "";
                    }
                }
            }
            return Join(tokens, 0, tokens.Count).Trim();
        }

        /// <summary>
        /// ALTER COLUMN gives the column a new type and nullability; a default it had stays,
        /// unless the new definition names one.
        /// </summary>
        private static string KeepDefault(string definition, string oldDefinition)
        {
            if (Words(definition).Exists(w => Is(w, "DEFAULT")))
            {
                return definition;
            }
            List<string> tokens = Tokenize(oldDefinition);
            List<int> words = Significant(tokens);
            int start = words.FindIndex(i => Is(tokens[i], "DEFAULT"));
            if (start < 0)
            {
                return definition;
            }
            int end = start + 2;
            if (start + 1 < words.Count && (tokens[words[start + 1]] == "-" || tokens[words[start + 1]] == "+"))
            {
                end++;
            }
            else if (start + 1 < words.Count && tokens[words[start + 1]] == "(")
            {
                int depth = 0;
                for (end = start + 1; end < words.Count; end++)
                {
                    depth += tokens[words[end]] == "(" ? 1 : tokens[words[end]] == ")" ? -1 : 0;
                    if (depth == 0)
                    {
                        end++;
                        break;
                    }
                }
            }
            end = Math.Min(end, words.Count);
            return definition + " " + Join(tokens, words[start], words[end - 1] + 1);
        }

        /// <summary>
        /// Builds the table anew from the given items (column definitions and table
        /// constraints), keeping the rows of the columns that stay, and its indexes. All or
        /// nothing: on an error the table is as it was.
        /// </summary>
        private static void Rebuild(SqliteConnection connection, TableDefinition table, List<string> items)
        {
            List<string> columns = new List<string>();
            foreach (string column in new TableDefinition(table.Name, items).ColumnNames())
            {
                if (table.IndexOfColumn(column) >= 0)
                {
                    columns.Add(Quote(column));
                }
            }
            string columnList = String.Join(", ", columns.ToArray());

            List<string> indexes = new List<string>();
            using (SqliteCommand command = new SqliteCommand("SELECT sql FROM sqlite_master WHERE type = 'index' AND tbl_name = @table AND sql IS NOT NULL", connection))
            {
                command.Parameters.Add(new SqliteParameter("@table", table.Name));
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        indexes.Add(reader.GetString(0));
                    }
                }
            }

            string temporary = Quote(table.Name + "_sqlce_rebuild");
            Execute(connection, "SAVEPOINT sqlce_rebuild");
            try
            {
                Execute(connection, "CREATE TABLE " + temporary + " (" + String.Join(", ", items.ToArray()) + ")" + table.Tail);
                // Columns are matched by name between the old and new definitions. When ALTER
                // COLUMN changes a column's type, SQLite copies each stored value under its type
                // affinity rules and does not convert it as SQL Server Compact would. A value that
                // no longer fits the column's length CHECK makes the INSERT fail, and the
                // savepoint below undoes the rebuild.
                Execute(connection, "INSERT INTO " + temporary + " (" + columnList + ") SELECT " + columnList + " FROM " + Quote(table.Name));
                Execute(connection, "DROP TABLE " + Quote(table.Name));
                Execute(connection, "ALTER TABLE " + temporary + " RENAME TO " + Quote(table.Name));
                foreach (string index in indexes)
                {
                    Execute(connection, index);
                }
                Execute(connection, "RELEASE sqlce_rebuild");
            }
            catch
            {
                // Rolling back to the savepoint and then releasing it leaves an enclosing
                // transaction open and unchanged. Outside a transaction, the savepoint was the
                // whole transaction, so the table returns to its earlier state.
                Execute(connection, "ROLLBACK TO sqlce_rebuild");
                Execute(connection, "RELEASE sqlce_rebuild");
                throw;
            }
        }

        private static SqlCeException NoSuchColumn(string tableName, string columnName)
        {
            return new SqlCeException("The column name is not valid. [ Node name (if any) = " + tableName + ", Column name = " + columnName + " ]");
        }

        private static void Execute(SqliteConnection connection, string sql)
        {
            using (SqliteCommand command = new SqliteCommand(sql, connection))
            {
                command.ExecuteNonQuery();
            }
        }

        #endregion

        #region Text

        /// <summary>
        /// A column definition of a character type with COLLATE NOCASE added and, where the type
        /// has a length, a CHECK that refuses a longer value (SQLite would store it); other items
        /// as they are.
        /// </summary>
        private static string ColumnDefinition(string item)
        {
            List<string> w = Words(item);
            string result = item.Trim();
            if (w.Count < 2 || Array.IndexOf(ConstraintWords, w[0].ToUpperInvariant()) >= 0 ||
                Array.IndexOf(CharacterTypes, w[1].ToUpperInvariant()) < 0)
            {
                return result;
            }
            if (!w.Exists(x => Is(x, "COLLATE")))
            {
                // NOCASE folds only the ASCII letters A to Z, while SQL Server Compact's
                // case-insensitive comparison also covers other letters. For example, 'É' and 'é'
                // still compare as different here.
                result += " COLLATE NOCASE";
            }
            int length;
            // The CHECK is added only when the type is written exactly as name type ( n ) with a
            // whole number n. nvarchar(max) and a type with no length get no limit here.
            if (w.Count > 4 && w[2] == "(" && w[4] == ")" && Int32.TryParse(w[3], out length) && !w.Exists(x => Is(x, "CHECK")))
            {
                // For example, Name nvarchar(5) becomes Name nvarchar(5) COLLATE NOCASE CHECK
                // (length("Name") <= 5). A value that is too long breaks this CHECK, so
                // SqlCeException.From passes it on with SQLite's constraint result code as
                // NativeError. SQL Server Compact instead raises its own error for data that would
                // be truncated.
                result += " CHECK (length(" + Quote(Unquote(w[0])) + ") <= " + length + ")";
            }
            return result;
        }

        private static string ReplaceInformationSchema(List<string> tokens)
        {
            List<int> words = Significant(tokens);
            StringBuilder result = new StringBuilder();
            int from = 0;
            for (int i = 0; i + 2 < words.Count; i++)
            {
                if (Is(tokens[words[i]], "INFORMATION_SCHEMA") && tokens[words[i + 1]] == ".")
                {
                    string view = Is(tokens[words[i + 2]], "TABLES") ? TablesView : Is(tokens[words[i + 2]], "INDEXES") ? IndexesView : null;
                    if (view != null)
                    {
                        result.Append(Join(tokens, from, words[i])).Append(view);
                        from = words[i + 2] + 1;
                    }
                }
            }
            return result.Append(Join(tokens, from, tokens.Count)).ToString();
        }

        /// <summary>
        /// Splits SQL into tokens whose concatenation is the text again: white space, comments,
        /// 'strings', [names] and "names", words, and single characters.
        /// </summary>
        private static List<string> Tokenize(string sql)
        {
            List<string> tokens = new List<string>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int end = i + 1;
                if (Char.IsWhiteSpace(c))
                {
                    while (end < sql.Length && Char.IsWhiteSpace(sql[end])) end++;
                }
                else if (c == '-' && end < sql.Length && sql[end] == '-')
                {
                    while (end < sql.Length && sql[end] != '\n') end++;
                }
                else if (c == '/' && end < sql.Length && sql[end] == '*')
                {
                    end = sql.IndexOf("*/", end + 1, StringComparison.Ordinal);
                    end = end < 0 ? sql.Length : end + 2;
                }
                else if (c == '\'' || c == '"' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    while (end < sql.Length)
                    {
                        if (sql[end] == close)
                        {
                            // A doubled quote stands for one inside the string.
                            if (close != ']' && end + 1 < sql.Length && sql[end + 1] == close)
                            {
                                end += 2;
                                continue;
                            }
                            end++;
                            break;
                        }
                        end++;
                    }
                }
                else if (Char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$')
                {
                    while (end < sql.Length && (Char.IsLetterOrDigit(sql[end]) || sql[end] == '_' || sql[end] == '$' || sql[end] == '@' || sql[end] == '#')) end++;
                }
                tokens.Add(sql.Substring(i, end - i));
                i = end;
            }
            return tokens;
        }

        /// <summary>
        /// The positions of the tokens that are neither white space nor comment.
        /// </summary>
        private static List<int> Significant(List<string> tokens)
        {
            List<int> result = new List<int>();
            for (int i = 0; i < tokens.Count; i++)
            {
                string t = tokens[i];
                if (t.Length > 0 && !Char.IsWhiteSpace(t[0]) && !t.StartsWith("--", StringComparison.Ordinal) && !t.StartsWith("/*", StringComparison.Ordinal))
                {
                    result.Add(i);
                }
            }
            return result;
        }

        private static List<string> Words(string sql)
        {
            List<string> tokens = Tokenize(sql);
            return Significant(tokens).ConvertAll(i => tokens[i]);
        }

        /// <summary>
        /// Splits tokens at the separator outside parentheses; keepSeparator leaves it at the end
        /// of each part. Empty parts are dropped.
        /// </summary>
        private static List<List<string>> Split(List<string> tokens, string separator, bool keepSeparator)
        {
            List<List<string>> parts = new List<List<string>>();
            List<string> part = new List<string>();
            int depth = 0;
            foreach (string token in tokens)
            {
                depth += token == "(" ? 1 : token == ")" ? -1 : 0;
                if (depth == 0 && token == separator)
                {
                    if (keepSeparator)
                    {
                        part.Add(token);
                    }
                    parts.Add(part);
                    part = new List<string>();
                    continue;
                }
                part.Add(token);
            }
            parts.Add(part);
            return parts.FindAll(p => Significant(p).Count > 0);
        }

        private static string Join(List<string> tokens, int from, int to)
        {
            StringBuilder result = new StringBuilder();
            for (int i = from; i < to; i++)
            {
                result.Append(tokens[i]);
            }
            return result.ToString();
        }

        private static bool Is(string token, string word)
        {
            return String.Equals(token, word, StringComparison.OrdinalIgnoreCase);
        }

        private static string Unquote(string name)
        {
            if (name.Length > 1 && (name[0] == '[' || name[0] == '"' || name[0] == '`'))
            {
                return name.Substring(1, name.Length - 2);
            }
            return name;
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        #endregion

        /// <summary>
        /// A CREATE TABLE statement cut into its head, its items (column definitions and table
        /// constraints) and what follows the closing parenthesis.
        /// </summary>
        private sealed class TableDefinition
        {
            public readonly string Name;
            public readonly List<string> Items;
            public string Head = "";
            public string Tail = "";

            public TableDefinition(string name, List<string> items)
            {
                Name = name;
                Items = items;
            }

            public static TableDefinition Parse(string sql)
            {
                List<string> tokens = Tokenize(sql);
                List<int> words = Significant(tokens);
                int open = tokens.IndexOf("(");
                int name = words.FindLastIndex(i => i < open);
                int depth = 0;
                int close = tokens.Count;
                for (int i = open; i < tokens.Count; i++)
                {
                    depth += tokens[i] == "(" ? 1 : tokens[i] == ")" ? -1 : 0;
                    if (depth == 0)
                    {
                        close = i;
                        break;
                    }
                }
                List<string> items = Split(tokens.GetRange(open + 1, close - open - 1), ",", false)
                    .ConvertAll(item => Join(item, 0, item.Count).Trim());
                TableDefinition table = new TableDefinition(Unquote(tokens[words[name]]), items);
                table.Head = Join(tokens, 0, open);
                table.Tail = close < tokens.Count ? Join(tokens, close + 1, tokens.Count) : "";
                return table;
            }

            /// <summary>
            /// The definition of a table as SQLite holds it; the name is found without regard to
            /// case.
            /// </summary>
            public static TableDefinition Read(SqliteConnection connection, string tableName)
            {
                using (SqliteCommand command = new SqliteCommand("SELECT name, sql FROM sqlite_master WHERE type = 'table' AND name = @table COLLATE NOCASE", connection))
                {
                    command.Parameters.Add(new SqliteParameter("@table", tableName));
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        if (!reader.Read())
                        {
                            throw new SqlCeException("The specified table does not exist. [ " + tableName + " ]");
                        }
                        TableDefinition parsed = Parse(reader.GetString(1));
                        TableDefinition table = new TableDefinition(reader.GetString(0), parsed.Items);
                        table.Tail = parsed.Tail;
                        return table;
                    }
                }
            }

            public List<string> ColumnNames()
            {
                List<string> names = new List<string>();
                foreach (string item in Items)
                {
                    List<string> w = Words(item);
                    if (Array.IndexOf(ConstraintWords, w[0].ToUpperInvariant()) < 0)
                    {
                        names.Add(Unquote(w[0]));
                    }
                }
                return names;
            }

            public int IndexOfColumn(string columnName)
            {
                return Items.FindIndex(item =>
                {
                    List<string> w = Words(item);
                    return Array.IndexOf(ConstraintWords, w[0].ToUpperInvariant()) < 0 && Is(Unquote(w[0]), columnName);
                });
            }

            public override string ToString()
            {
                return Head + "(" + String.Join(", ", Items.ToArray()) + ")" + Tail;
            }
        }
    }
}
