/*
 * Writes fixture rows straight to the MySQL database named by the VELNELINConnectionString
 * setting, one connection per statement, and hands back the mobile numbers and account numbers
 * that tests then pass to the service.
 */
using System;
using System.Configuration;
using System.Threading;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TORDENO.Tests
{
  // Rows the tests make for themselves with plain SQL, each with new agents and mobile numbers.
  public static class Db
  {
    /// <summary>
    /// Seeded from the clock in milliseconds and kept under 100000000, so the counter stays within
    /// nine digits for a good while; e.g. 12345678 is incremented to 12345679, giving mobile
    /// 7012345679.
    /// </summary>
    static long sequence = DateTime.UtcNow.Ticks / 10000 % 100000000;
    /// <summary>
    /// The date at UTC plus five and a half hours.
    /// </summary>
    public static DateTime Today { get { return DateTime.UtcNow.AddMinutes(330).Date; } }

    public static string NewMobile()
    {
      return "7" + Interlocked.Increment(ref sequence).ToString("D9");
    }

    public static object Scalar(string sql, params object[] values)
    {
      using (MySqlConnection con = new MySqlConnection(ConfigurationManager.ConnectionStrings["VELNELINConnectionString"].ConnectionString))
      using (MySqlCommand cmd = new MySqlCommand(sql, con))
      {
        con.Open();
        // Values bind by position: the first is @p0, the second @p1, and so on.
        for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
        return cmd.ExecuteScalar();
      }
    }

    public static string NewAgent(string name = "Test Agent")
    {
      string mobile = NewMobile();
      Scalar("INSERT INTO tblAgent (AgentCode, Name, MobileNumber, Invisible) VALUES ('T1', @p0, @p1, 0)", name, mobile);
      return mobile;
    }

    public static string NewAccount(string agent, string type, string name = "Test Holder", string mobile = null)
    {
      // The account number is one more than the largest present; LAST_INSERT_ID is per connection,
      // so the second statement reads back the row just inserted.
      return Scalar("INSERT INTO tblAccountHolder (AccountNumber, Name, MobileNumber, Handledby, AccountType, AccountOpenDate) " +
        "SELECT MAX(h.AccountNumber) + 1, @p0, @p1, @p2, @p3, @p4 FROM tblAccountHolder h; " +
        "SELECT AccountNumber FROM tblAccountHolder WHERE AccountHolderID = LAST_INSERT_ID()",
        name, mobile ?? NewMobile(), agent, type, Today).ToString();
    }

    public static void AddTransaction(string account, string agent, int amount, string type, DateTime date, bool invisible = false)
    {
      Scalar("INSERT INTO tblTransaction (AccountNumber, TransactionAmount, TransactionDate, TransactionType, HandledBy, Invisible) " +
        "VALUES (@p0, @p1, @p2, @p3, @p4, @p5)", account, amount, date, type, agent, invisible);
    }

    public static int Count(string sql, params object[] values)
    {
      return Convert.ToInt32(Scalar(sql, values));
    }
  }
}
