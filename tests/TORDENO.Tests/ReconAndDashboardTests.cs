/*
 * Checks daily reconciliation and calendar-month deposit dashboards against one fixed set of
 * transactions per fresh agent, written directly with Db.AddTransaction so dates and visibility
 * can be chosen. The daily figures expect 150 deposited, 30 withdrawn and 120 balance; the month
 * figures expect 100 on DDS and 50 on Loan, leaving out the previous month's 400 and the invisible
 * 700.
 */
using System;
using System.Linq;
using Xunit;

namespace TORDENO.Tests
{
  public class ReconAndDashboardTests
  {
    // Today: 100 deposited on a DDS account, 50 on a Loan account, 30 withdrawn from the DDS account;
    // last month's deposit and an invisible one count in no day's figures.
    static string AgentWithTransactions(string name)
    {
      string agent = Db.NewAgent(name);
      string dds = Db.NewAccount(agent, "DDS");
      string loan = Db.NewAccount(agent, "Loan");
      Db.AddTransaction(dds, agent, 100, "Deposite", Db.Today);
      Db.AddTransaction(loan, agent, 50, "Deposite", Db.Today);
      Db.AddTransaction(dds, agent, 30, "Withdraw", Db.Today);
      // The day before the first of this month, i.e. the last day of the previous month.
      Db.AddTransaction(dds, agent, 400, "Deposite", new DateTime(Db.Today.Year, Db.Today.Month, 1).AddDays(-1));
      Db.AddTransaction(dds, agent, 700, "Deposite", Db.Today, invisible: true);
      return agent;
    }

    [Fact]
    public void DoReconTotalsTheAgentsDayAndARerunReplacesIt()
    {
      string agent = AgentWithTransactions("Recon Agent");
      VELNELINService service = new VELNELINService();
      service.DoRecon(agent);
      var recon = service.DoRecon(agent);
      // Dates are compared as dd-MM-yyyy text, and Handledby holds the agent's mobile number.
      Assert.Equal(new[] { "150", "30", "120", agent, Db.Today.ToString("dd-MM-yyyy") },
        new[] { recon.TotalDep, recon.TotalWith, recon.Balance, recon.Handledby, recon.BalanceDate });
      // DoRecon ran twice above, and a single row for the day shows the second run replaced the
      // first.
      Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM tblRecon WHERE Handledby = @p0 AND BalanceDate = @p1", agent, Db.Today));
    }

    [Fact]
    public void ViewReconByAgentListsTheLastFifteenDaysNewestFirst()
    {
      string agent = AgentWithTransactions("Recon Agent");
      foreach (int days in new[] { -3, -20 })
      {
        // Older recon rows at 3 and 20 days back: only the first falls within fifteen days.
        Db.Scalar("INSERT INTO tblRecon (TotalDep, TotalWith, Balance, Handledby, BalanceDate) VALUES ('9', '0', '9', @p0, @p1)", agent, Db.Today.AddDays(days));
      }
      VELNELINService service = new VELNELINService();
      service.DoRecon(agent);
      var list = service.ViewReconByAgent(agent);
      // Expects today's new row, then the one from 3 days ago, with the 20-day-old row left out.
      Assert.Equal(new[] { Db.Today.ToString("dd-MM-yyyy"), Db.Today.AddDays(-3).ToString("dd-MM-yyyy") }, list.Select(r => r.BalanceDate));
      Assert.All(list, r => Assert.Equal("Recon Agent", r.AgentName));
    }

    [Fact]
    public void DoReconByAgentSplitsTheDayByAccountTypeAndARerunReplacesIt()
    {
      string agent = AgentWithTransactions("Recon Agent");
      VELNELINService service = new VELNELINService();
      service.DoReconByAgent(agent);
      var recon = service.DoReconByAgent(agent);
      Assert.Equal(new[] { "100", "50", "30", "0", "0", "0", "120" },
        new[] { recon.TotalDDSDeposit, recon.TotalLoanDeposit, recon.TotalDDSWithdraw, recon.TotalLoanGiven, recon.TotalLoanIncome, recon.TotalReverse, recon.Balance });
      Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM tblReconByAccountType WHERE MobileNumber = @p0 AND ReconDate = @p1", agent, Db.Today));
    }

    /// <summary>
    /// Single throws unless the list holds exactly one entry of that account type.
    /// </summary>
    static int Collection(System.Collections.Generic.IList<Model.MonthlyBalanceDataContract> list, string type)
    {
      return Convert.ToInt32(list.Single(m => m.AccountType == type).Collection);
    }

    [Fact]
    public void MonthDashboardCountsEveryAgentsDepositsOfThisMonthOnly()
    {
      VELNELINService service = new VELNELINService();
      // Other agents' rows in the shared database also count, so only the change across the call
      // is checked; tests in this assembly run one at a time.
      var before = service.GetCalenderMonthDepositeByAccountType();
      AgentWithTransactions("Dashboard Agent");
      var after = service.GetCalenderMonthDepositeByAccountType();
      Assert.Equal(100, Collection(after, "DDS") - Collection(before, "DDS"));
      Assert.Equal(50, Collection(after, "Loan") - Collection(before, "Loan"));
    }

    [Fact]
    public void MonthDashboardForAgentCountsThatAgentsDepositsOnly()
    {
      var forAgent = new VELNELINService().GetCalenderMonthDepositeByAccountTypeForAgent(AgentWithTransactions("Dashboard Agent"));
      // Temp and LoanMonthly must still appear, each with 0.
      Assert.Equal(new[] { 100, 50, 0, 0 }, new[] { "DDS", "Loan", "Temp", "LoanMonthly" }.Select(t => Collection(forAgent, t)));
    }

    [Fact]
    public void MonthDashboardByAgentGivesEachAgentsTotalsWithName()
    {
      string agent = AgentWithTransactions("Dashboard Agent");
      // Sorting by type puts DDS before Loan to match the expected order.
      var byAgent = new VELNELINService().GetCalenderMonthDepositeByAccountTypeByAgentWise().Where(m => m.AgentMobileNumber == agent).OrderBy(m => m.AccountType).ToList();
      Assert.Equal(new[] { "DDS:100", "Loan:50" }, byAgent.Select(m => m.AccountType + ":" + m.Collection));
      Assert.All(byAgent, m => Assert.Equal("Dashboard Agent", m.AgentName));
    }
  }
}
