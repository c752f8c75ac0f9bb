/*
 * Tests closing accounts, disbursing loans, the per-account summary and the statement, calling
 * VELNELINService directly except where a started host is needed. Rows come from the Db helpers.
 * The expected figures follow from the transactions each test adds: a DDS balance is deposits less
 * withdrawals, and a loan balance is withdrawals plus income less deposits.
 */
using System.Linq;
using System.Net.Http;
using System.ServiceModel.Web;
using System.Threading.Tasks;
using Xunit;

namespace TORDENO.Tests
{
  public class CloseLoanAndStatementTests
  {
    [Fact]
    public void CloseAccountClosesADdsAccountOnlyAtZeroBalance()
    {
      string agent = Db.NewAgent();
      string account = Db.NewAccount(agent, "DDS");
      Db.AddTransaction(account, agent, 100, "Deposite", Db.Today);
      // The balance is 100, so the DDS account stays open.
      Assert.Equal("Failed", new VELNELINService().CloseAccount(account, agent));
      Db.AddTransaction(account, agent, 100, "Withdraw", Db.Today);
      // The withdrawal brings the balance to 0, so the account closes, and its row gets
      // IsAccountClose set and today's close date.
      Assert.Equal("Success", new VELNELINService().CloseAccount(account, agent));
      Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM tblAccountHolder WHERE AccountNumber = @p0 AND IsAccountClose = 1 AND AccountCloseDate = @p1", account, Db.Today));
    }

    [Fact]
    public void CloseAccountOnLoanMonthlyOrTempOnlyRequestsClosure()
    {
      string agent = Db.NewAgent();
      // For these two types CloseAccount only flags a closure request, and the account stays open.
      foreach (string type in new[] { "LoanMonthly", "Temp" })
      {
        string account = Db.NewAccount(agent, type);
        Assert.Equal("Account Closure Request Has Been Sent!", new VELNELINService().CloseAccount(account, agent));
        Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM tblAccountHolder WHERE AccountNumber = @p0 AND AccountCloseRequest = 1 AND IsAccountClose = 0", account));
      }
    }

    [Fact]
    public void CloseAccountClosesALoanOnceDepositsEqualWithdrawalsPlusIncome()
    {
      string agent = Db.NewAgent();
      string account = Db.NewAccount(agent, "Loan");
      Db.AddTransaction(account, agent, 1000, "Withdraw", Db.Today);
      Db.AddTransaction(account, agent, 100, "Income", Db.Today);
      Db.AddTransaction(account, agent, 1000, "Deposite", Db.Today);
      // The holder owes 1000 + 100 = 1100 but has paid 1000, so the loan stays open.
      Assert.Equal("Failed", new VELNELINService().CloseAccount(account, agent));
      // A payment dated yesterday still counts: 1100 paid now equals 1100 owed, so the loan
      // closes.
      Db.AddTransaction(account, agent, 100, "Deposite", Db.Today.AddDays(-1));
      Assert.Equal("Success", new VELNELINService().CloseAccount(account, agent));
    }

    [Fact]
    public void DisburseLoanRecordsTheLoanOnceAndTakesItOffTheApprovedList()
    {
      string agent = Db.NewAgent();
      string account = Db.NewAccount(agent, "Loan", "Loan Holder");
      // The approval is written straight into the row so that GetLoanApprovedList picks it up.
      Db.Scalar("UPDATE tblAccountHolder SET IsLoanApproved = 1, LoanAmount = '5000', InterestAmount = '500', DisburseAmount = '4500', " +
        "DisbrusementOfficeComment = 'sanctioned' WHERE AccountNumber = @p0", account);
      VELNELINService service = new VELNELINService();
      var approved = service.GetLoanApprovedList(agent).Single();
      Assert.Equal(new[] { account, "Loan Holder", "5000", "500", "4500" },
        new[] { approved.AccountNumber, approved.AccountName, approved.LoanAmount, approved.InterestAmount, approved.DisburseAmount });

      // The test expects disbursal to add a Withdraw of the loan amount (5000) and an Income of
      // the interest (500), set IsLoanDisbursed, and append the new comment after " // ".
      Assert.Equal("Success", service.DisburseLoan(account, agent, "paid out"));
      // A fresh service instance still refuses a second disbursal of the same loan.
      Assert.Equal("Failed", new VELNELINService().DisburseLoan(account, agent, "again"));
      Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM tblTransaction WHERE AccountNumber = @p0 AND TransactionType = 'Withdraw' AND TransactionAmount = 5000 AND TransactionDate = @p1", account, Db.Today));
      Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM tblTransaction WHERE AccountNumber = @p0 AND TransactionType = 'Income' AND TransactionAmount = 500", account));
      Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM tblAccountHolder WHERE AccountNumber = @p0 AND IsLoanDisbursed = 1 AND DisbrusementOfficeComment = 'sanctioned // paid out'", account));
      // Once disbursed, the loan no longer appears in the approved list.
      Assert.Empty(new VELNELINService().GetLoanApprovedList(agent));
    }

    [Fact]
    public async Task StartedHostDisbursesALoanApprovedAfterItWasLoaded()
    {
      string agent = Db.NewAgent();
      string account = Db.NewAccount(agent, "Loan", "Stale Holder");
      // The holder is read through the host before the loan is approved, and the disbursal that
      // follows must still see the approval. The host makes a new service instance for each call.
      WebServiceHost host = Program.StartHost("http://localhost:8089/VELNELINService.svc");
      try
      {
        using (HttpClient client = new HttpClient())
        {
          Assert.Contains(account, await client.GetStringAsync("http://localhost:8089/VELNELINService.svc/SearchAccountHolder/Stale/0/" + agent));
          Db.Scalar("UPDATE tblAccountHolder SET IsLoanApproved = 1, LoanAmount = '5000', InterestAmount = '500', DisburseAmount = '4500' WHERE AccountNumber = @p0", account);
          Assert.Contains("\"Success\"", await client.GetStringAsync("http://localhost:8089/VELNELINService.svc/DisburseLoan/" + account + "/" + agent + "/ok"));
        }
      }
      finally
      {
        host.Close();
      }
      // Checked directly in the database after the host is closed.
      Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM tblAccountHolder WHERE AccountNumber = @p0 AND IsLoanDisbursed = 1", account));
    }

    [Fact]
    public void AccountSummaryGivesEachAccountsBalanceByItsType()
    {
      string agent = Db.NewAgent();
      string mobile = Db.NewMobile();
      string dds = Db.NewAccount(agent, "DDS", "Summary Holder", mobile);
      string loan = Db.NewAccount(agent, "Loan", "Summary Holder", mobile);
      Db.AddTransaction(dds, agent, 100, "Deposite", Db.Today);
      Db.AddTransaction(dds, agent, 30, "Withdraw", Db.Today);
      Db.AddTransaction(loan, agent, 1000, "Withdraw", Db.Today);
      Db.AddTransaction(loan, agent, 100, "Income", Db.Today);
      Db.AddTransaction(loan, agent, 200, "Deposite", Db.Today);
      var summary = new VELNELINService().AccountSummaryForAccountHolder(mobile).ToDictionary(s => s.AccountNumber);
      // For the DDS account: 100 in and 30 out give a balance of 70, and the opening date comes
      // back as dd-MM-yyyy.
      Assert.Equal(new[] { "DDS", "100", "30", "70", Db.Today.ToString("dd-MM-yyyy") },
        new[] { summary[dds].AccountType, summary[dds].Deposit, summary[dds].Withdraw, summary[dds].Balance, summary[dds].AccountOpeningDate });
      // The loan balance is what is owed: 1000 withdrawn + 100 income − 200 paid = 900.
      Assert.Equal("900", summary[loan].Balance);
    }

    [Fact]
    public void StatementListsTheHoldersTransactionsWithinTheDatesNewestFirst()
    {
      string agent = Db.NewAgent();
      string mobile = Db.NewMobile();
      string account = Db.NewAccount(agent, "DDS", "Statement Holder", mobile);
      foreach (int days in new[] { -40, 0, -10 })
      {
        // The amounts are 140 forty days ago, 100 today and 110 ten days ago, so each date can be
        // told from its amount.
        Db.AddTransaction(account, agent, 100 - days, "Deposite", Db.Today.AddDays(days));
      }
      VELNELINService service = new VELNELINService();
      // NA for both dates means no date limit, so all three rows come back.
      Assert.Equal(3, service.AccountHolderStatement(mobile, account, "NA", "NA").Count);
      var range = service.AccountHolderStatement(mobile, account, Db.Today.AddDays(-15).ToString("yyyy-MM-dd"), Db.Today.ToString("yyyy-MM-dd"));
      // The last 15 days hold 100 (today) and 110 (ten days ago), and they come newest first.
      Assert.Equal(new[] { "100", "110" }, range.Select(s => s.TransactionAmount));
      // A different mobile gets no rows for this account, even when it passes the account's
      // number.
      Assert.Empty(service.AccountHolderStatement(Db.NewMobile(), account, "NA", "NA"));
    }
  }
}
