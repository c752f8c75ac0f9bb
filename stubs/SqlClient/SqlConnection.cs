// Stand-in for SQL Server's client, System.Data.SqlClient, as this service and LINQ to SQL reach it.
// SQL Server can't be had here: the work goes to MariaDB through MySqlConnector.
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace System.Data.SqlClient
{
  public class SqlConnection : DbConnection
  {
    internal readonly MySqlConnection Inner;

    public SqlConnection(string connectionString)
    {
      // Unlike SqlClient, which reads this string with SQL Server's keywords, the stub hands it to
      // MySqlConnector, so it is read with that library's keywords.
      Inner = new MySqlConnection(connectionString);
    }

    public override string ConnectionString { get { return Inner.ConnectionString; } set { Inner.ConnectionString = value; } }
    public override string Database { get { return Inner.Database; } }
    public override string DataSource { get { return Inner.DataSource; } }
    public override string ServerVersion { get { return Inner.ServerVersion; } }
    public override ConnectionState State { get { return Inner.State; } }
    public override void ChangeDatabase(string databaseName) { Inner.ChangeDatabase(databaseName); }
    public override void Open() { Inner.Open(); }
    public override void Close() { Inner.Close(); }

    protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
    {
      return new SqlTransaction(this, Inner.BeginTransaction(isolationLevel));
    }

    protected override DbCommand CreateDbCommand()
    {
      return new SqlCommand(null, this);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing) Inner.Dispose();
      base.Dispose(disposing);
    }
  }

  public class SqlTransaction : DbTransaction
  {
    private readonly SqlConnection connection;
    internal readonly MySqlTransaction Inner;

    internal SqlTransaction(SqlConnection connection, MySqlTransaction inner)
    {
      this.connection = connection;
      Inner = inner;
    }

    protected override DbConnection DbConnection { get { return connection; } }
    public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
    public override void Commit() { Inner.Commit(); }
    public override void Rollback() { Inner.Rollback(); }
  }
}
