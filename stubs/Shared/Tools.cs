// Stand-in for the suite's Shared.Tools (data access, login, messages, help): SQL Server is replaced by PostgreSQL
// through Npgsql. The code's T-SQL runs as written: stubs/sqlserver.sql defines what PostgreSQL can take as functions
// and operators; Translate rewrites, token by token, only what its grammar cannot take.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

namespace Shared
{
    public class Tools
    {
        private const string InUseMessage = "Data is used by other modules, cannot proceed";
        private readonly NameValueCollection oSettings;
        private string sUserName;
        private string sStatus;

        /// <summary>Settings keys: ConnectionString, LoginName, ApplicationName, LogFile, HelpFile, MailOutbox, FileStore.</summary>
        public Tools(NameValueCollection settings) { oSettings = settings; }

        /// <summary>The named setting, or null.</summary>
        public string Setting(string key) { return oSettings[key]; }

        public string ApplicationName { get { return oSettings["ApplicationName"] ?? "MeltaVo"; } }
        public string LoginName { get { return oSettings["LoginName"]; } }
        public string Native { get { return "NATIVE"; } }

        /// <summary>The login's USER_NAME in USER_MSTR, read once.</summary>
        public string UserName
        {
            get
            {
                if (sUserName == null)
                {
                    DataTable dt = null; string err = null;
                    if (GetDataParams("SELECT USER_NAME FROM USER_MSTR WHERE LOGIN_NAME=@p0", new object[] { LoginName }, ref dt, ref err) == 1 && dt.Rows.Count > 0)
                        sUserName = dt.Rows[0][0].ToString();
                }
                return sUserName;
            }
        }

        /// <summary>The application's folder under the user's local application data, with its image Cache folder.</summary>
        public string LocalUserAppDataPath
        {
            get
            {
                string sPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ApplicationName);
                Directory.CreateDirectory(Path.Combine(sPath, "Cache"));
                return sPath;
            }
        }

        private NpgsqlConnection Open()
        {
            var conn = new NpgsqlConnection(oSettings["ConnectionString"]);
            conn.Open();
            return conn;
        }

        private static string ErrorText(Exception ex)
        {
            var pe = ex as PostgresException;
            return pe != null && pe.SqlState == "23503" ? InUseMessage : ex.Message;
        }

        private static void UpperCaseColumns(DataTable dt)
        {
            foreach (DataColumn col in dt.Columns) col.ColumnName = col.ColumnName.ToUpperInvariant();
        }

        /// <summary>Runs each non-null "*,SELECT ..." and leaves one table per statement in ds, in order.</summary>
        public int GetData(string native, string[] statements, ref DataSet ds, ref string err)
        {
            try
            {
                if (ds == null) ds = new DataSet();
                ds.Relations.Clear();
                ds.Tables.Clear();
                using (var conn = Open())
                {
                    foreach (string s in statements)
                    {
                        if (s == null) continue;
                        string sName = ds.Tables.Count == 0 ? "Table" : "Table" + ds.Tables.Count;
                        new NpgsqlDataAdapter(new NpgsqlCommand(Translate(s.Substring(s.IndexOf(',') + 1)), conn)).Fill(ds, sName);
                        UpperCaseColumns(ds.Tables[sName]);
                    }
                }
                return 1;
            }
            catch (Exception ex) { err = ErrorText(ex); return -1; }
        }

        /// <summary>Runs the non-empty statements in one transaction.</summary>
        public int ExecuteSQL(string native, string[] statements, ref string[] result, ref string err)
        {
            try
            {
                using (var conn = Open())
                using (var tx = conn.BeginTransaction())
                {
                    foreach (string s in statements ?? new string[0])
                        if (!string.IsNullOrWhiteSpace(s)) new NpgsqlCommand(Translate(s), conn, tx).ExecuteNonQuery();
                    tx.Commit();
                }
                return 1;
            }
            catch (Exception ex) { err = ErrorText(ex); return -1; }
        }

        private static NpgsqlCommand Command(string sql, object[] values, NpgsqlConnection conn)
        {
            var cmd = new NpgsqlCommand(Translate(sql), conn);
            for (int i = 0; values != null && i < values.Length; i++)
                cmd.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            return cmd;
        }

        /// <summary>Runs one SELECT whose values are bound as @p0, @p1, ...; 1 on success, -1 with err set.</summary>
        public int GetDataParams(string sql, object[] values, ref DataTable table, ref string err)
        {
            try
            {
                var dt = new DataTable("Table");
                using (var conn = Open()) new NpgsqlDataAdapter(Command(sql, values, conn)).Fill(dt);
                UpperCaseColumns(dt);
                table = dt;
                return 1;
            }
            catch (Exception ex) { err = ErrorText(ex); return -1; }
        }

        /// <summary>Runs one statement whose values are bound as @p0, @p1, ...; 1 on success, -1 with err set.</summary>
        public int ExecuteParams(string sql, object[] values, ref string err)
        {
            try
            {
                using (var conn = Open()) Command(sql, values, conn).ExecuteNonQuery();
                return 1;
            }
            catch (Exception ex) { err = ErrorText(ex); return -1; }
        }

        /// <summary>Adds one to the counter column of the one-row counter table and returns the new value.</summary>
        public int GetNextID(string counterColumn, string counterTable, ref int id, ref string err)
        {
            try
            {
                if (!Regex.IsMatch(counterColumn + " " + counterTable, @"^\w+ \w+$")) throw new ArgumentException("Invalid counter " + counterColumn);
                using (var conn = Open())
                {
                    object o = new NpgsqlCommand("UPDATE " + counterTable + " SET " + counterColumn + "=" + counterColumn + "+1 RETURNING " + counterColumn, conn).ExecuteScalar();
                    if (o == null) throw new InvalidOperationException(counterTable + " has no row");
                    id = Convert.ToInt32(o);
                }
                return 1;
            }
            catch (Exception ex) { err = ex.Message; return -1; }
        }

        /// <summary>The server's time as "yyyy-MM-dd HH:mm:ss".</summary>
        public int GetDate(ref string date, ref string err)
        {
            try
            {
                using (var conn = Open())
                    date = (string)new NpgsqlCommand("SELECT to_char(LOCALTIMESTAMP, 'YYYY-MM-DD HH24:MI:SS')", conn).ExecuteScalar();
                return 1;
            }
            catch (Exception ex) { err = ex.Message; return -1; }
        }

        public string CompileSQL(string text) { return (text ?? "").Replace("'", "''"); }

        /// <summary>Appends one line to the LogFile setting's file.</summary>
        public void ErrorLog(string detail, string message, string location, string formName, string module)
        {
            string sFile = oSettings["LogFile"];
            if (string.IsNullOrEmpty(sFile)) return;
            string sLine = string.Join(" | ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), LoginName, module, formName, location, message, detail);
            File.AppendAllText(sFile, Regex.Replace(sLine, @"\s*[\r\n]+\s*", " ") + Environment.NewLine);
        }

        public string GetMessage(string text, int code, bool flag) { return text; }
        public void Msg(string text) { sStatus = text; }
        public void Msg() { sStatus = null; }

        /// <summary>Opens the HelpFile setting's file with the desktop's opener; nothing when unset.</summary>
        public void ShowHelp_Event()
        {
            string sFile = oSettings["HelpFile"];
            if (!string.IsNullOrEmpty(sFile)) Process.Start(new ProcessStartInfo("xdg-open", "\"" + sFile + "\"") { UseShellExecute = false });
        }

        // T-SQL tokens: string literal, word, number, white space, any other character.
        private static readonly Regex Token = new Regex(@"'(?:[^']|'')*'|[A-Za-z_@#][\w@#$]*|\d+(?:\.\d+)?|\s+|.", RegexOptions.Singleline);

        /// <summary>
        /// Rewrites what PostgreSQL's grammar cannot take, outside string literals: CONVERT(type, x) to CONVERT_type(x),
        /// DATENAME(part, x) to DATENAME('part', x), LIKE to ILIKE (SQL Server compares case-blind), a number glued to a
        /// word gets a space, and a batch "IF [NOT] EXISTS (...) stmt [ELSE stmt]" becomes a DO block.
        /// </summary>
        private static string Translate(string sql)
        {
            var t = new List<string>();
            foreach (Match m in Token.Matches(sql)) t.Add(m.Value);
            Func<int, int> next = i => { i++; while (i < t.Count && t[i].Trim().Length == 0) i++; return i; };
            Func<int, string, bool> isWord = (i, w) => i < t.Count && string.Equals(t[i], w, StringComparison.OrdinalIgnoreCase);
            var sb = new StringBuilder();
            for (int i = 0; i < t.Count; i++)
            {
                int a = next(i), b = next(a), c = next(b);
                if ((isWord(i, "CONVERT") || isWord(i, "DATENAME")) && isWord(a, "(") && b < t.Count && char.IsLetter(t[b][0]) && isWord(c, ","))
                {
                    sb.Append(isWord(i, "CONVERT") ? "CONVERT_" + t[b] + "(" : "DATENAME('" + t[b] + "',");
                    i = c;
                }
                else if (isWord(i, "LIKE")) sb.Append("ILIKE");
                else if (char.IsDigit(t[i][0]) && i + 1 < t.Count && char.IsLetter(t[i + 1][0])) sb.Append(t[i]).Append(' ');
                else sb.Append(t[i]);
            }
            string s = sb.ToString();
            return Regex.IsMatch(s, @"^\s*IF\s", RegexOptions.IgnoreCase) ? IfBatch(s) : s;
        }

        // "IF cond stmt [ELSE stmt]" -> "DO $mv$BEGIN IF cond THEN stmt; [ELSE stmt;] END IF; END$mv$". The condition ends
        // at the parenthesis that closes its EXISTS; ELSE is the first one outside parentheses and CASE ... END.
        private static string IfBatch(string s)
        {
            var t = new List<string>();
            foreach (Match m in Token.Matches(s)) t.Add(m.Value);
            int i = 0, depth = 0, cases = 0, thenAt = -1, elseAt = -1;
            while (t[i].Trim().Length == 0) i++;
            for (i++; i < t.Count; i++)
            {
                string w = t[i].ToUpperInvariant();
                if (w == "(") depth++;
                else if (w == ")" && --depth == 0 && thenAt < 0) thenAt = i + 1;
                else if (thenAt >= 0 && depth == 0 && w == "CASE") cases++;
                else if (thenAt >= 0 && depth == 0 && w == "END") cases--;
                else if (thenAt >= 0 && depth == 0 && cases == 0 && w == "ELSE") { elseAt = i; break; }
            }
            Func<int, int, string> join = (from, to) => string.Concat(t.GetRange(from, to - from));
            int start = t.FindIndex(x => x.Trim().Length > 0);
            var sb = new StringBuilder("DO $mv$BEGIN IF ").Append(join(start + 1, thenAt)).Append(" THEN ")
                .Append(join(thenAt, elseAt < 0 ? t.Count : elseAt)).Append(';');
            if (elseAt >= 0) sb.Append(" ELSE ").Append(join(elseAt + 1, t.Count)).Append(';');
            return sb.Append(" END IF; END$mv$").ToString();
        }
    }
}
