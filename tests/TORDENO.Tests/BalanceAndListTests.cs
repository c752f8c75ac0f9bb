/*
 * Tests the service's balance, account details, listing and search, both by calling
 * VELNELINService directly and over HTTP through Program.StartHost. Each test makes its own agent
 * and accounts with the Db helpers, so rows left by other tests do not change its sums.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Net.Http;
using System.ServiceModel.Web;
using System.Text;
using Xunit;

namespace TORDENO.Tests
{
  public class BalanceAndListTests
  {
    [Fact]
    public async Task TestEchoesOverHttpThroughTheStartedHost()
    {
      // The host binds a fixed address, so it is closed in finally. A host left open would make
      // the next StartHost on the same address fail.
      WebServiceHost host = Program.StartHost("http://localhost:8089/VELNELINService.svc");
      try
      {
        using (HttpClient client = new HttpClient())
        {
          StringContent body = new StringContent("{\"parValue\":\"hello\"}", Encoding.UTF8, "application/json");
          HttpResponseMessage response = await client.PostAsync("http://localhost:8089/VELNELINService.svc/Test", body);
          string reply = await response.Content.ReadAsStringAsync();
          // The reply is the echoed string serialized as JSON, which is why it is expected in
          // quotes.
          Assert.Equal("\"hello\"", reply);
        }
      }
      finally
      {
        host.Close();
      }
    }

    /// <summary>
    /// The visible transactions give 100 + 50 − 30 = 120; the invisible deposit of 1000 must not
    /// count.
    /// </summary>
    static string AccountWith100And50In30Out(string agent)
    {
      string account = Db.NewAccount(agent, "DDS");
      Db.AddTransaction(account, agent, 100, "Deposite", Db.Today);
      Db.AddTransaction(account, agent, 50, "Deposite", Db.Today);
      Db.AddTransaction(account, agent, 30, "Withdraw", Db.Today);
      Db.AddTransaction(account, agent, 1000, "Deposite", Db.Today, invisible: true);
      return account;
    }

    [Fact]
    public void CurrentBalanceIsDepositsLessWithdrawalsOfVisibleTransactions()
    {
      string account = AccountWith100And50In30Out(Db.NewAgent());
      Assert.Equal("120", new VELNELINService().GetCurrentBalanceByAccountHolder(account));
    }

    [Fact]
    public void AccountDetailsSplitTheBalanceByMonth()
    {
      string agent = Db.NewAgent();
      string account = AccountWith100And50In30Out(agent);
      // This deposit is dated the last day of the previous month, so the total is 120 + 40 = 160,
      // split into 120 for this month and 40 for the month before.
      Db.AddTransaction(account, agent, 40, "Deposite", new System.DateTime(Db.Today.Year, Db.Today.Month, 1).AddDays(-1));
      var details = new VELNELINService().GetAccountDetailsByAcNo(account).Single();
      Assert.Equal("160", details.Balance);
      Assert.Equal("120", details.CurrentMonthBalance);
      Assert.Equal("40", details.PreviouMonthBalance);
    }

    [Fact]
    public async Task AccountHolderListAndSearchSendTheHoldersWithoutTheirPasswords()
    {
      string agent = Db.NewAgent();
      string account = Db.NewAccount(agent, "DDS", "Listed Holder");
      // A known password lets the test check that it never appears in either reply.
      Db.Scalar("UPDATE tblAccountHolder SET Password = 'Hidden-Pass' WHERE AccountNumber = @p0", account);
      WebServiceHost host = Program.StartHost("http://localhost:8089/VELNELINService.svc");
      try
      {
        using (HttpClient client = new HttpClient())
        {
          // The search path carries a part of the name, a "0" argument and the agent code.
          foreach (string job in new[] { "GetAccountHolderList", "SearchAccountHolder/Listed/0/" + agent })
          {
            string reply = await client.GetStringAsync("http://localhost:8089/VELNELINService.svc/" + job);
            Assert.Contains("\"AccountNumber\":\"" + account + "\"", reply);
            Assert.Contains("Listed Holder", reply);
            Assert.DoesNotContain("Hidden-Pass", reply);
          }
        }
      }
      finally
      {
        host.Close();
      }
    }

    [Fact]
    public void SearchAccountHolderFindsTheAgentsHoldersByNamePart()
    {
      string agent = Db.NewAgent();
      string other = Db.NewAgent();
      string account = Db.NewAccount(agent, "DDS", "Prakash Shinde");
      Db.NewAccount(other, "DDS", "Prakash Shinde");
      VELNELINService service = new VELNELINService();
      // "kash" matches inside "Prakash", while the other agent's holder with the same name is left
      // out.
      Assert.Equal(new[] { account }, service.SearchAccountHolder("kash", "0", agent).Select(h => h.AccountNumber));
      Assert.Empty(service.SearchAccountHolder("Nobody", "0", agent));
    }
  }
}
