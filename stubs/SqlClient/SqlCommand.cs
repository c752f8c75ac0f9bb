// Stand-in for SQL Server's SqlCommand: stored procedures go to MariaDB as they are; text commands,
// which only LINQ to SQL sends, are rewritten from T-SQL into MariaDB's dialect first.
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.SqlClient
{
  public class SqlCommand : DbCommand
  {
    private readonly MySqlCommand inner = new MySqlCommand();
    private SqlConnection connection;
    private SqlTransaction transaction;

    public SqlCommand(string commandText, SqlConnection connection)
    {
      CommandText = commandText;
      this.connection = connection;
    }

    public override string CommandText { get; set; }
    public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
    public override CommandType CommandType { get; set; } = CommandType.Text;
    public override bool DesignTimeVisible { get; set; }
    public override UpdateRowSource UpdatedRowSource { get; set; }
    /// <summary>
    /// Here Parameters is a MySqlParameterCollection, whereas SqlClient's SqlCommand.Parameters is
    /// a SqlParameterCollection of SqlParameter objects.
    /// </summary>
    public new MySqlParameterCollection Parameters { get { return inner.Parameters; } }
    protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
    protected override DbConnection DbConnection { get { return connection; } set { connection = (SqlConnection)value; } }
    protected override DbTransaction DbTransaction { get { return transaction; } set { transaction = (SqlTransaction)value; } }

    public override void Cancel() { inner.Cancel(); }
    /// <summary>
    /// Does nothing in this stub, whereas SqlClient's Prepare creates a prepared version of the
    /// command on SQL Server.
    /// </summary>
    public override void Prepare() { }
    protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

    public override int ExecuteNonQuery() { return Ready().ExecuteNonQuery(); }
    public override object ExecuteScalar() { return Ready().ExecuteScalar(); }
    public new SqlDataReader ExecuteReader() { return new SqlDataReader(Ready().ExecuteReader()); }

    protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
    {
      return new SqlDataReader(Ready().ExecuteReader(behavior));
    }

    private MySqlCommand Ready()
    {
      inner.Connection = connection.Inner;
      inner.Transaction = transaction == null ? null : transaction.Inner;
      inner.CommandType = CommandType;
      // Text commands are rewritten for MariaDB just before each run, unlike SqlClient, which
      // sends CommandText to the server unchanged. CommandText itself keeps the T-SQL.
      inner.CommandText = CommandType == CommandType.Text ? ToMariaDb(CommandText) : CommandText;
      return inner;
    }

    private static string ToMariaDb(string sql)
    {
      sql = sql.Replace("[dbo].", "");
      sql = Regex.Replace(sql, @"\[([^\]]+)\]", "`$1`");
      sql = sql.Replace("@@ROWCOUNT", "ROW_COUNT()");
      sql = Regex.Replace(sql.Trim(), @"\r?\n[ \t]*\r?\n", ";\n");
      return MoveTop(ConvertToCast(sql));
    }

    // CONVERT(type, expr) to CAST(expr AS type), innermost first.
    private static string ConvertToCast(string sql)
    {
      int start;
      while ((start = sql.LastIndexOf("CONVERT(", StringComparison.Ordinal)) >= 0)
      {
        int depth = 0, comma = -1, end = start + 8;
        for (; ; end++)
        {
          char c = sql[end];
          if (c == '(') depth++;
          else if (c == ',' && depth == 0 && comma < 0) comma = end;
          else if (c == ')' && depth-- == 0) break;
        }
        string type = sql.Substring(start + 8, comma - start - 8).Trim();
        if (type == "Int") type = "SIGNED";
        string expr = sql.Substring(comma + 1, end - comma - 1).Trim();
        sql = sql.Substring(0, start) + "CAST(" + expr + " AS " + type + ")" + sql.Substring(end + 1);
      }
      return sql;
    }

    // SELECT TOP (n) ... to SELECT ... LIMIT n, at the end of that same SELECT.
    private static string MoveTop(string sql)
    {
      Regex top = new Regex(@"\GSELECT\s+TOP\s*\((\d+)\)\s*");
      Stack<KeyValuePair<int, string>> open = new Stack<KeyValuePair<int, string>>();
      StringBuilder sb = new StringBuilder();
      int depth = 0;
      for (int i = 0; i <= sql.Length; i++)
      {
        Match m = i < sql.Length ? top.Match(sql, i) : Match.Empty;
        if (m.Success)
        {
          open.Push(new KeyValuePair<int, string>(depth, m.Groups[1].Value));
          sb.Append("SELECT ");
          i += m.Length - 1;
          continue;
        }
        char c = i < sql.Length ? sql[i] : ';';
        if (c == ')' || c == ';')
        {
          while (open.Count > 0 && open.Peek().Key == depth)
          {
            sb.Append(" LIMIT ").Append(open.Pop().Value);
          }
        }
        if (c == '(') depth++;
        if (c == ')') depth--;
        if (i < sql.Length) sb.Append(c);
      }
      return sb.ToString();
    }
  }
}
