/*
 * Checks that opening an account through VELNELINService writes one tblAccountHolder row with the
 * given fields and refuses a repeat. The Db helpers make a fresh agent and mobile for each test
 * and count the rows.
 */
using Xunit;

namespace TORDENO.Tests
{
  public class AccountHolderTests
  {
    [Fact]
    public void AddAccountHolderOpensTheAccountOnceForTheSameNameTypeAndMobile()
    {
      string agent = Db.NewAgent();
      string mobile = Db.NewMobile();
      VELNELINService service = new VELNELINService();
      // The largest account number before the call. The new row must get a number above it, as
      // well as carry the given fields.
      int before = Db.Count("SELECT MAX(AccountNumber) FROM tblAccountHolder");
      Assert.Equal("Success", service.AddAccountHolder(mobile, "Ravi Kumar", agent, "100", "DDS", "5", "10"));
      Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM tblAccountHolder WHERE MobileNumber = @p0 AND Handledby = @p1 AND AccountNumber > @p2 " +
        "AND DailyAmount = '100' AND AccountType = 'DDS' AND CollectionDate = '5' AND DailyFine = '10' AND AccountOpenDate = @p3 AND IsAccountClose = 0",
        mobile, agent, before, Db.Today));
      // Asking again with the same name, type and mobile gives Failed and still leaves a single
      // row for that mobile.
      Assert.Equal("Failed", service.AddAccountHolder(mobile, "Ravi Kumar", agent, "100", "DDS", "5", "10"));
      Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM tblAccountHolder WHERE MobileNumber = @p0", mobile));
    }

    [Fact]
    public void AddAccountHolderV1StoresTheLoanAmountAndComment()
    {
      string agent = Db.NewAgent();
      string mobile = Db.NewMobile();
      Assert.Equal("Success", new VELNELINService().AddAccountHolderV1(mobile, "Meena Devi", agent, "200", "20", "Loan", "5", "5000", "first loan"));
      Assert.Equal(1, Db.Count("SELECT COUNT(*) FROM tblAccountHolder WHERE MobileNumber = @p0 AND LoanAmount = '5000' " +
        "AND DisbrusementOfficeComment = 'first loan' AND AccountType = 'Loan' AND DailyFine = '20'", mobile));
    }
  }
}
