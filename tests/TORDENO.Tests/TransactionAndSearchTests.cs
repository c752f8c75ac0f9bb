/*
 * Checks how VELNELINService records deposits and withdrawals and how it lists and searches an
 * agent's accounts. Each test makes its own agent and accounts, so balances and row counts start
 * from zero, and results are often confirmed by counting tblTransaction rows directly. Other
 * agents' accounts are created on purpose to show they stay out of this agent's results.
 */
using System.Linq;
using Xunit;

namespace TORDENO.Tests
{
  public class TransactionAndSearchTests
  {
    [Fact]
    public void AddTransactionTakesOneDepositADayAndWithdrawals()
    {
      string agent = Db.NewAgent();
      string account = Db.NewAccount(agent, "DDS");
      VELNELINService service = new VELNELINService();
      Assert.Equal("Success", service.AddTransaction(account, agent, "100", "Deposite", "D"));
      Assert.Equal("100", service.GetCurrentBalanceByAccountHolder(account));
      // A second deposit on the same day is refused.
      Assert.Equal("Failed", service.AddTransaction(account, agent, "100", "Deposite", "D"));
      Assert.Equal("Success", service.AddTransaction(account, agent, "30", "Withdraw", "D"));
      Assert.Equal("70", service.GetCurrentBalanceByAccountHolder(account));
      // Two rows for today: the refused deposit stored nothing.
      Assert.Equal(2, Db.Count("SELECT COUNT(*) FROM tblTransaction WHERE AccountNumber = @p0 AND TransactionDate = @p1 AND HandledBy = @p2", account, Db.Today, agent));
    }

    [Fact]
    public void AddTransactionStoresLoanMonthlyAndTempDepositsAsIncome()
    {
      string agent = Db.NewAgent();
      foreach (string type in new[] { "LoanMonthly", "Temp" })
      {
        string account = Db.NewAccount(agent, type);
        Assert.Equal("Success", new VELNELINService().AddTransaction(account, agent, "200", "Deposite", "D"));
        // The deposit is stored under the type Income rather than Deposite, with the same amount.
        Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM tblTransaction WHERE AccountNumber = @p0 AND TransactionType = 'Income' AND TransactionAmount = 200", account));
      }
    }

    [Fact]
    public void AddTransactionRefusesAClosedAccount()
    {
      string agent = Db.NewAgent();
      string account = Db.NewAccount(agent, "DDS");
      // Closes the account directly in the table.
      Db.Scalar("UPDATE tblAccountHolder SET IsAccountClose = 1 WHERE AccountNumber = @p0", account);
      Assert.Equal("Failed", new VELNELINService().AddTransaction(account, agent, "100", "Deposite", "D"));
      Assert.Equal("Failed", new VELNELINService().AddTransactionV1(account, agent, "100", "Deposite", "D"));
      // Neither version wrote a row.
      Assert.Equal(0, Db.Count("SELECT COUNT(*) FROM tblTransaction WHERE AccountNumber = @p0", account));
    }

    [Fact]
    public void AddTransactionV1RefusesWithdrawalsFromLoanAccounts()
    {
      string agent = Db.NewAgent();
      string dds = Db.NewAccount(agent, "DDS");
      VELNELINService service = new VELNELINService();
      Assert.Equal("Success", service.AddTransactionV1(dds, agent, "100", "Deposite", "D"));
      // The second deposit of the day is refused even with X as the last argument, while the
      // withdrawal after it goes through.
      Assert.Equal("Failed", service.AddTransactionV1(dds, agent, "100", "Deposite", "X"));
      Assert.Equal("Success", service.AddTransactionV1(dds, agent, "40", "Withdraw", "X"));
      // 60 is the 100 deposit less the 40 withdrawal.
      Assert.Equal("60", service.GetCurrentBalanceByAccountHolder(dds));
      foreach (string type in new[] { "Loan", "LoanMonthly", "Temp" })
      {
        string account = Db.NewAccount(agent, type);
        // Each non-DDS account type refuses the withdrawal.
        Assert.Equal("Failed", service.AddTransactionV1(account, agent, "100", "Withdraw", "D"));
      }
    }

    [Fact]
    public void AllAccountsListGivesEachOfTheAgentsAccountsWithItsBalances()
    {
      string agent = Db.NewAgent();
      string account = Db.NewAccount(agent, "DDS", "Listed Holder");
      Db.AddTransaction(account, agent, 100, "Deposite", Db.Today);
      // Dated the last day of the previous month, so the expected balances are 140 in all, 100
      // this month and 40 last month.
      Db.AddTransaction(account, agent, 40, "Deposite", new System.DateTime(Db.Today.Year, Db.Today.Month, 1).AddDays(-1));
      Db.NewAccount(Db.NewAgent(), "DDS");
      // Single also proves the other agent's account made just above is not listed.
      var row = new VELNELINService().GetAllAccountHolderListAgentWise(agent).Single();
      Assert.Equal(new[] { account, "Listed Holder", "DDS", "140", "100", "40" },
        new[] { row.AccountNumber, row.Name, row.AccountType, row.Balance, row.CurrentMonthBalance, row.PreviouMonthBalance });
    }

    [Fact]
    public void DailyListGivesTheAgentsOpenAccountsWithNoDepositToday()
    {
      string agent = Db.NewAgent();
      string paid = Db.NewAccount(agent, "DDS");
      string due = Db.NewAccount(agent, "DDS", "Due Holder");
      string closed = Db.NewAccount(agent, "DDS");
      Db.AddTransaction(paid, agent, 100, "Deposite", Db.Today);
      // Only yesterday's deposit, so this account is still due today; paid has today's deposit and
      // closed is shut, so neither should appear.
      Db.AddTransaction(due, agent, 100, "Deposite", Db.Today.AddDays(-1));
      Db.Scalar("UPDATE tblAccountHolder SET IsAccountClose = 1 WHERE AccountNumber = @p0", closed);
      var list = new VELNELINService().GetDailyAccountHolderListAgentWise(agent);
      Assert.Equal(new[] { due + " Due Holder DDS" }, list.Select(a => a.AccountNumber + " " + a.Name + " " + a.AccountType));
    }

    [Fact]
    public void SearchAccountAppliesEveryFilterToTheAgentsAccountsOnly()
    {
      string agent = Db.NewAgent();
      string mobile = Db.NewMobile();
      string account = Db.NewAccount(agent, "DDS", "Sunita Pawar", mobile);
      Db.AddTransaction(account, agent, 100, "Deposite", Db.Today);
      // Same name but a new mobile, so the mobile filter must drop it; the next account has name
      // and mobile but another agent.
      Db.NewAccount(agent, "DDS", "Sunita Pawar");
      string others = Db.NewAccount(Db.NewAgent(), "DDS", "Sunita Pawar", mobile);
      VELNELINService service = new VELNELINService();
      // nita matches part of the name.
      var found = service.SearchAccount(account, "nita", mobile, agent).Single();
      Assert.Equal(new[] { account, "Sunita Pawar", "DDS", "100" }, new[] { found.AccountNumber, found.Name, found.AccountType, found.Balance });
      Assert.Empty(service.SearchAccount(account, "Rekha", mobile, agent));
      // Another agent's account number finds nothing for this agent.
      Assert.Empty(service.SearchAccount(others, "nita", mobile, agent));
    }

    [Fact]
    public void SearchByNameOrNumberFindsAmongTheAgentsAccountsOnly()
    {
      string agent = Db.NewAgent();
      string account = Db.NewAccount(agent, "DDS", "Vijay Kadam");
      string second = Db.NewAccount(agent, "Loan", "Vijay Kadam");
      string others = Db.NewAccount(Db.NewAgent(), "DDS", "Vijay Kadam");
      VELNELINService service = new VELNELINService();
      // Name mode matches part of the name across both account types; sorting fixes the order for
      // the comparison.
      Assert.Equal(new[] { account, second }, service.SearchAccountByNameOrNumber("Name", "jay Ka", agent).Select(a => a.AccountNumber).OrderBy(a => a));
      // AccNumber mode finds just the given account.
      Assert.Equal(new[] { account }, service.SearchAccountByNameOrNumber("AccNumber", account, agent).Select(a => a.AccountNumber));
      Assert.Empty(service.SearchAccountByNameOrNumber("AccNumber", others, agent));
    }
  }
}
