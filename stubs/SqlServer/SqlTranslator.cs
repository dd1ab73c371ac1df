// Stand-in for SQL Server (not the real server): takes the SQL Server dialect
// that the libraries write and hands SQLite the same statements in its own:
// top N, delete without from, isnull, convert, left, + beside a string,
// integer avg, N'' literals, varchar(max), and parameter names in any case.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    public static class SqlTranslator
    {
        /// <summary>how a datetime is stored: sorts and compares as text</summary>
        const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        /// <summary>the statements of a batch, each in SQLite's dialect</summary>
        public static List<string> Translate(string sql, IEnumerable<string> parameterNames)
        {
            List<string> t = Tokenize(sql);
            Stack<KeyValuePair<int, string>> limits = new Stack<KeyValuePair<int, string>>();
            int depth = 0;
            for (int i = 0; i < t.Count; i++)
            {
                string low = t[i].ToLowerInvariant();
                int next = Next(t, i);
                string nextLow = next < t.Count ? t[next].ToLowerInvariant() : "";
                if (low == "n" && i + 1 < t.Count && t[i + 1].StartsWith("'"))
                {
                    t[i] = "";
                }
                else if (low.StartsWith("@") && !low.StartsWith("@@"))
                {
                    t[i] = parameterNames.FirstOrDefault(p => string.Equals(p, t[i], StringComparison.OrdinalIgnoreCase)) ?? t[i];
                }
                else if (nextLow == "(" && low == "isnull")
                {
                    t[i] = "ifnull";
                }
                else if (nextLow == "(" && low == "left")
                {
                    t[i] = "sqlsrv_left";
                }
                else if (nextLow == "(" && low == "convert")
                {
                    //convert(varchar(n), x, style): the type goes as a string
                    StringBuilder type = new StringBuilder();
                    int level = 0;
                    for (int k = next + 1; k < t.Count && (level > 0 || (t[k] != "," && t[k] != ")")); k++)
                    {
                        level += t[k] == "(" ? 1 : t[k] == ")" ? -1 : 0;
                        type.Append(t[k]);
                        t[k] = "";
                    }
                    t[i] = "sqlsrv_convert";
                    t[next] = "('" + type.ToString().Trim() + "'";
                    depth++;
                    i = next;
                }
                else if (nextLow == "(" && (low == "varchar" || low == "nvarchar" || low == "varbinary") && Next(t, Next(t, next)) < t.Count
                    && t[Next(t, next)].ToLowerInvariant() == "max")
                {
                    int max = Next(t, next);
                    t[next] = t[max] = t[Next(t, max)] = "";
                }
                else if (t[i] == "+" && (Previous(t, i).StartsWith("'") || (next < t.Count && t[next].StartsWith("'"))))
                {
                    // A + with no quoted literal beside it stays numeric addition in SQLite, so
                    // two string columns or parameters are added as numbers. SQL Server
                    // concatenates them whenever the operands are strings.
                    t[i] = "||";
                }
                else if (low == "delete" && nextLow != "from")
                {
                    t[i] = "delete from";
                }
                else if (low == "top" && (Previous(t, i).ToLowerInvariant() == "select" || Previous(t, i).ToLowerInvariant() == "distinct"))
                {
                    //select top N ...: limit N at the end of that select
                    string count = t[next];
                    t[i] = t[next] = "";
                    if (count == "(")
                    {
                        int n = Next(t, next);
                        count = t[n];
                        t[n] = t[Next(t, n)] = "";
                    }
                    limits.Push(new KeyValuePair<int, string>(depth, count));
                }
                else if (t[i] == "(")
                {
                    depth++;
                }
                else if (t[i] == ")" || t[i] == ";")
                {
                    bool end = t[i] == ";";
                    while (limits.Count > 0 && limits.Peek().Key == depth)
                    {
                        t[i] = " limit " + limits.Pop().Value + t[i];
                    }
                    //statements are split at '\0'
                    t[i] = end ? t[i].Substring(0, t[i].Length - 1) + "\0" : t[i];
                    depth -= end ? 0 : 1;
                }
            }
            while (limits.Count > 0)
            {
                t.Add(" limit " + limits.Pop().Value);
            }
            return string.Concat(t).Split('\0').Where(s => s.Trim().Length > 0).ToList();
        }

        static int Next(List<string> t, int i)
        {
            do i++; while (i < t.Count && (t[i].Trim().Length == 0 || t[i].StartsWith("--") || t[i].StartsWith("/*")));
            return i;
        }

        static string Previous(List<string> t, int i)
        {
            do i--; while (i >= 0 && (t[i].Trim().Length == 0 || t[i].StartsWith("--") || t[i].StartsWith("/*")));
            return i >= 0 ? t[i] : "";
        }

        static bool IsWord(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$' || c > 127;
        }

        /// <summary>words, numbers, strings, quoted names, comments, white space and single symbols</summary>
        static List<string> Tokenize(string sql)
        {
            List<string> t = new List<string>();
            int i = 0;
            while (i < sql.Length)
            {
                int start = i;
                char c = sql[i];
                if (char.IsWhiteSpace(c))
                {
                    while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
                }
                else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    i = sql.IndexOf('\n', i);
                    i = i < 0 ? sql.Length : i;
                }
                else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    i = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = i < 0 ? sql.Length : i + 2;
                }
                else if (c == '\'' || c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : c;
                    i++;
                    while (i < sql.Length)
                    {
                        if (sql[i++] == close)
                        {
                            if (c == '[' || i >= sql.Length || sql[i] != close) break;
                            i++;
                        }
                    }
                }
                else if (char.IsDigit(c))
                {
                    while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                }
                else if (IsWord(c))
                {
                    while (i < sql.Length && IsWord(sql[i])) i++;
                }
                else
                {
                    i++;
                }
                t.Add(sql.Substring(start, i - start));
            }
            return t;
        }

        /// <summary>the functions the translated SQL calls, and avg as SQL Server gives it</summary>
        public static void AddFunctions(SqliteConnection db)
        {
            db.CreateFunction("sqlsrv_left", (object v, long n) => IsNull(v) ? null : Left(Text(v), n));
            db.CreateFunction("sqlsrv_convert", (string type, object v) => Convert(type, v, -1));
            db.CreateFunction("sqlsrv_convert", (string type, object v, long style) => Convert(type, v, style));
            //avg of integers is an integer, truncated
            db.CreateAggregate("avg", (Sum: 0.0, Count: 0L, Real: false),
                ((double Sum, long Count, bool Real) a, object v) => IsNull(v) ? a : (a.Sum + System.Convert.ToDouble(v, CultureInfo.InvariantCulture), a.Count + 1, a.Real || !(v is long)),
                a => a.Count == 0 ? null : a.Real ? (object)(a.Sum / a.Count) : (object)(long)Math.Truncate(a.Sum / a.Count));
        }

        static bool IsNull(object v)
        {
            return v == null || v is DBNull;
        }

        static string Left(string s, long n)
        {
            return s.Length <= n ? s : s.Substring(0, (int)n);
        }

        static object Convert(string type, object v, long style)
        {
            type = type.ToLowerInvariant();
            // Only target types whose name contains char are handled, and any other type returns
            // the value unchanged. So convert(int, '12') stays text here, while SQL Server returns
            // the integer 12.
            if (IsNull(v) || !type.Contains("char"))
            {
                return v;
            }
            //the style formats a datetime (stored as DateText); a varchar keeps its text
            DateTime date = DateTime.MinValue;
            bool stored = v is string && DateTime.TryParseExact((string)v, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
            // Style 23 is the only style applied, and only to a stored datetime. Style 120 or any
            // other style gives the stored text with its milliseconds, while SQL Server formats
            // the value by the style.
            string s = style == 23 && stored ? date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : Text(v);
            int open = type.IndexOf('(');
            int size;
            // A type with no length keeps the whole text here, while SQL Server cuts
            // convert(varchar, x) to 30 characters.
            return open > 0 && int.TryParse(type.Substring(open + 1).TrimEnd(')'), out size) ? Left(s, size) : s;
        }

        /// <summary>a value as SQL Server turns it into text: a float with at most 6 significant digits</summary>
        public static string Text(object v)
        {
            if (v is double)
            {
                string s = ((double)v).ToString("G6", CultureInfo.InvariantCulture);
                int e = s.IndexOf('E');
                return e < 0 ? s : s.Substring(0, e) + "e" + s[e + 1] + s.Substring(e + 2).PadLeft(3, '0');
            }
            if (v is byte[])
            {
                return "0x" + System.Convert.ToHexString((byte[])v);
            }
            return System.Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        public static string DateText(DateTime time)
        {
            return time.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        public static DateTime? ParseDate(string s)
        {
            DateTime time;
            return s.Length >= 8 && DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out time) ? time : (DateTime?)null;
        }
    }
}
