// Part of the stand-in for the Access engine (see OleDbConnection.cs): rewrites the few pieces of
// Access SQL that the program writes and SQLite does not take - TOP n, two-argument isnull (a whole
// number in its second place is given as a double: the program only guards amounts with it, and
// SQLite, unlike the engine, returns that value's own type), N''
// prefixes, DELETE * / DELETE f.* ... INNER JOIN, '+' joining text, the table name before SET and INSERT columns - and turns every parameter
// placeholder (?, @name, @[name], a bare @) into '?', so values bind by position as in OLE DB.
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class AccessSql
    {
        private const RegexOptions I = RegexOptions.IgnoreCase;

        private static readonly Regex DeleteJoin = new Regex(
            @"^\s*DELETE\s+(\w+)\.\*\s+FROM\s+(\S+)\s+AS\s+\1\s+INNER\s+JOIN\s+(\S+)\s+AS\s+(\w+)\s+ON\s+\1\.(\w+)\s*=\s*\4\.(\w+)\s*;?\s*$", I);

        public static string Translate(string sql, out int marks)
        {
            var m = DeleteJoin.Match(sql);
            if (m.Success)
                sql = "DELETE FROM " + m.Groups[2].Value + " WHERE " + m.Groups[5].Value + " IN (SELECT " + m.Groups[6].Value + " FROM " + m.Groups[3].Value + ")";

            // SQLite takes no table name before a column of the UPDATE's own SET list, nor of an INSERT's column list.
            var upd = Regex.Match(sql, @"^\s*(?:UPDATE\s+\[?(\w+)\]?\s+SET\s|INSERT\s+INTO\s+\[?(\w+)\]?\s*\()", I);
            // Split into text outside string literals (even parts) and literals (odd parts).
            var parts = Regex.Split(sql, "('(?:[^']|'')*')");
            marks = 0;
            for (var i = 0; i < parts.Length; i += 2)
            {
                var p = parts[i];
                if (upd.Success) p = Regex.Replace(p, @"(?<![\w.\]])\[?" + (upd.Groups[1].Value + upd.Groups[2].Value) + @"\]?\.(?=[\[\w])", "", I);
                p = Regex.Replace(p, @"(\?|@(\[[^\]]*\]|\w+)?)", "?");
                foreach (var c in p) if (c == '?') marks++;
                p = Regex.Replace(p, @"\bisnull(\s*\((?:[^(),]|\((?:[^()]|\([^()]*\))*\))*,\s*-?\d+)(\s*\))", "isnull$1.0$2", I);
                p = Regex.Replace(p, @"\bisnull\s*\(", "ifnull(", I);
                p = Regex.Replace(p, @"(?<![\[\w])(Default|Order)\b(?!\s+BY\b|\])", "[$1]", I); // column names that are keywords in SQLite
                p = Regex.Replace(p, @"^(\s*DELETE)\s+\*", "$1", I);
                if (i + 1 < parts.Length)
                {
                    p = Regex.Replace(p, @"(^|\W)N$", "$1");      // N'...' -> '...'
                    p = Regex.Replace(p, @"\+(\s*)$", "||$1");    // x + '...'
                }
                if (i > 0) p = Regex.Replace(p, @"^(\s*)\+", "$1||"); // '...' + x
                parts[i] = p;
            }
            sql = string.Concat(parts);

            var top = Regex.Match(sql, @"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s+(\d+)\s+", I);
            if (top.Success)
                sql = top.Groups[1].Value + sql.Substring(top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[2].Value;
            return sql;
        }
    }
}
