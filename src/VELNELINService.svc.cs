/*
 * Serves agents and account holders: OTP login by SMS, opening accounts, recording deposits and
 * withdrawals, balance and search reports, loan disbursal, account closure and daily
 * reconciliation. Reads go mostly through the shared LINQ to SQL context dc, while writes go
 * through stored procedures on SqlConnections built from str. Balances are recomputed each time by
 * summing transaction rows by type (Deposite, Withdraw, Income, Reverse) rather than read from a
 * stored balance column. Every "today" and timestamp is UtcNow shifted 330 minutes ahead, so
 * stored OTP times, transaction dates and recon dates must all be compared against that same
 * shifted clock. SMS goes out through GetResponse, OTP codes come from NextSecureNumber, and most
 * operations report back with strings such as "Success" or "Failed".
 */
using TORDENO.Model;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using System.Configuration;

namespace TORDENO
{
  /// <summary>
  /// Each instance holds one LINQ to SQL context, and entities it loads stay tracked. That is why
  /// VerifyOTP, CloseAccount and DisburseLoan can change a loaded row and persist it with
  /// dc.SubmitChanges.
  /// </summary>
  public class VELNELINService : IGSACCSService
  {
    VELNELINDataContext dc = new VELNELINDataContext();
    /// <summary>
    /// Read when the instance is built. If the VELNELINConnectionString entry is absent, the
    /// indexer returns null and reading ConnectionString throws, so construction fails before any
    /// operation runs.
    /// </summary>
    String str = ConfigurationManager.ConnectionStrings["VELNELINConnectionString"].ConnectionString;
    /// <summary>
    /// Base address of the SMS gateway. Each sender concatenates "/api/mt/SendSMS?..." directly
    /// onto it; the value is null if the AppSettings key is missing.
    /// </summary>
    String smsGatewayUrl = ConfigurationManager.AppSettings["SMSGatewayUrl"];
    #region For Agent

    /// <summary>
    /// Issues a login code to an agent. Only a visible agent row with this mobile number qualifies,
    /// and SingleOrDefault throws if more than one such row exists. The code is texted first, then
    /// three stored procedures run in order on one connection. The result is "Success" only when
    /// spDeleteOldOTP reports an affected row, "OTP Sent!" when only spwcfSendOTP did, and "Failed"
    /// when the agent is unknown or neither did.
    /// </summary>
    public string GenerateOTP(string MobileNumber)
    {
      String returnvalue = "Failed";
      var data = dc.tblAgents.Where(obj=>obj.MobileNumber == MobileNumber && obj.Invisible == false).SingleOrDefault();
      if(data != null)
      {
        // The upper bound is exclusive in NextSecureNumber, so the code is a five-digit value from
        // 11111 to 99998.
        int num = NextSecureNumber(11111, 99999);
        string strpostdata = "OTP to login to Sunrise Savings is " + num;
        // The code travels in the query string. GetResponse's reply is discarded, so a gateway
        // failure does not change what this method returns, and the code is still stored below.
        String ss = smsGatewayUrl + "/api/mt/SendSMS?APIKey=YOUR_API_KEY&senderid=YOUR_SENDER_ID&channel=2&DCS=0&flashsms=0&number=" + MobileNumber + "&text=" + strpostdata + "&route=47&PEID=YOUR_PEID&DLTTemplateId=YOUR_OTP_TEMPLATE_ID";
        GetResponse(ss);

        // The connection and first command are disposed by the using blocks; cmd1 and cmd2 run on
        // the same open connection before it closes.
        using (SqlConnection con = new SqlConnection(str))
        {
          using (SqlCommand cmd = new SqlCommand("spwcfSendOTP", con))
          {
            con.Open();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@emplyoeeID", data.AgentCode);
            cmd.Parameters.AddWithValue("@mobileNumber", MobileNumber);
            cmd.Parameters.AddWithValue("@OTPCode", num.ToString());
            // The stored generation time uses the same 330-minute shift that VerifyOTP applies to
            // its own clock. Changing one without the other would move the 15-minute acceptance
            // window.
            cmd.Parameters.AddWithValue("@OTPGenerateTime", DateTime.UtcNow.AddMinutes(330));
            int res = cmd.ExecuteNonQuery();
            // "OTP Sent!" is only an intermediate result; the delete step below may overwrite it
            // with "Success".
            if (res >= 1)
            {
              returnvalue = "OTP Sent!";
            }
            // The history insert records the same code, number and time as the main insert; its
            // row count does not affect the result.
            SqlCommand cmd1 = new SqlCommand("spwcfSendOTPHistory", con);
            cmd1.CommandType = System.Data.CommandType.StoredProcedure;
            cmd1.Parameters.AddWithValue("@emplyoeeID", data.AgentCode);
            cmd1.Parameters.AddWithValue("@mobileNumber", MobileNumber);
            cmd1.Parameters.AddWithValue("@OTPCode", num.ToString());
            cmd1.Parameters.AddWithValue("@OTPGenerateTime", DateTime.UtcNow.AddMinutes(330));
            cmd1.ExecuteNonQuery();

            // spDeleteOldOTP receives the new code and the number. If it reports at least one
            // affected row, the result becomes "Success" whatever the first insert returned.
            SqlCommand cmd2 = new SqlCommand("spDeleteOldOTP", con);
            cmd2.CommandType = System.Data.CommandType.StoredProcedure;
            cmd2.Parameters.AddWithValue("@otp", num.ToString());
            cmd2.Parameters.AddWithValue("@mobilenumber", MobileNumber);
            int res2 = cmd2.ExecuteNonQuery();
            if(res2 >= 1)
            {
              returnvalue = "Success";
            }
          }
        }
      }
      return returnvalue;
    }
    /// <summary>
    /// Accepts a code only if three things hold: it equals the most recent OTP row for this mobile
    /// number, that row has fewer than 3 attempts, and the shifted current time lies between the
    /// row's generation time and 15 minutes later, inclusive. The newest row is then updated
    /// whatever the outcome, so repeated failures lock it and a success consumes it.
    /// </summary>
    public string VerifyOTP(string MobileNumber, string OTP)
    {
      String returnvalue = "Failed";
      // Take(1) runs before the code filter, so an older row with a matching code is ignored. data
      // is null unless the newest row for the number carries exactly this code.
      var data = dc.tblOTPs.OrderByDescending(obj => obj.OTPID).Where(obj => obj.MobileNumber == MobileNumber).Take(1).Where(obj => obj.OTPCode == OTP).SingleOrDefault();
      var latest = dc.tblOTPs.OrderByDescending(obj => obj.OTPID).Where(obj => obj.MobileNumber == MobileNumber).Take(1).SingleOrDefault();
      // Attempts counts earlier checks of this row. At 0, 1 or 2 a correct code can still pass; at
      // 3 it never does.
      if (data !=null && data.Attempts < 3)
      {
        // Example: a code generated at 10:00 gives t1 = 10:15. A check at 10:15 passes, one at
        // 10:15:01 fails, and a check stamped before 10:00 also fails the first comparison.
        DateTime t1 = Convert.ToDateTime(data.OTPGenerateTime).AddMinutes(15);
        DateTime t2 = DateTime.UtcNow.AddMinutes(330);
        if (t2 >= data.OTPGenerateTime && t2<=t1)
        {
          returnvalue = "Success";
        }
      }
      // This runs even when data is null, so a wrong code still costs the newest row an attempt.
      // With no row at all for the number, nothing is written.
      if (latest != null)
      {//a code may be tried three times and used once
        // Trace: three wrong codes move Attempts from 0 to 1, 2, 3, after which even the right
        // code fails. A success jumps straight to 3, so the same code cannot pass a second time.
        latest.Attempts = returnvalue == "Success" ? 3 : latest.Attempts + 1;
        dc.SubmitChanges();
      }
      return returnvalue;
    }
    /// <summary>
    /// Opens an account without loan fields, but only when no account already has the same Name,
    /// AccountType and MobileNumber. A match leaves res at 0 and returns "Failed" without any
    /// database write.
    /// </summary>
    public string AddAccountHolder(string MobileNumber, string Name, string Handledby, string DailyAmount, 
      string AccountType, string CollectionDate,string DailyFine)
    {
      String returnvalue = "Failed";
      int res = 0;
      // OrderByDescending plus Take(1) keeps SingleOrDefault from throwing when several matching
      // rows exist; only whether a row exists matters here.
      var data = dc.tblAccountHolders.OrderByDescending(obj=>obj.AccountHolderID).Where(obj =>obj.Name==Name && obj.AccountType == AccountType
      && obj.MobileNumber == MobileNumber).Take(1).SingleOrDefault();
      if (data == null)
      {
        // DBNull.Value is passed for loan amount and disbursement comment, so the procedure
        // receives SQL NULL for both.
        res = AddAccountHolderRecord(MobileNumber, Name, Handledby, DailyAmount, AccountType, CollectionDate, DailyFine, System.DBNull.Value, System.DBNull.Value);
      }
      if (res >= 1)
      {
        returnvalue = "Success";
      }
      return returnvalue;
    }
    /// <summary>
    /// Variant that also records a loan amount and disbursement comment, and runs no duplicate
    /// check before inserting. Its parameters put DailyFine before AccountType, unlike
    /// AddAccountHolder; the call below passes each into AddAccountHolderRecord's own order.
    /// </summary>
    public string AddAccountHolderV1(string MobileNumber, string Name, string Handledby, string DailyAmount,
     string DailyFine,string AccountType, string CollectionDate,
 string LoanAmount, string Disbursecomment) 
    {
      String returnvalue = "Failed";
      int res = AddAccountHolderRecord(MobileNumber, Name, Handledby, DailyAmount, AccountType, CollectionDate, DailyFine, LoanAmount, Disbursecomment);
      if (res >= 1)
      {
        returnvalue = "Success";
      }
      return returnvalue;
    }
    /// <summary>
    /// Shared insert for both add methods. LoanAmount and Disbursecomment are typed object so
    /// callers can pass either strings or DBNull.Value. Every other value reaches the procedure as
    /// the caller's string, leaving conversion to it. Returns ExecuteNonQuery's count, which
    /// callers treat as success when at least 1.
    /// </summary>
    private int AddAccountHolderRecord(string MobileNumber, string Name, string Handledby, string DailyAmount,
      string AccountType, string CollectionDate, string DailyFine, object LoanAmount, object Disbursecomment)
    {
      using (SqlConnection con = new SqlConnection(str))
      {
        using (SqlCommand cmd = new SqlCommand("spAddAccountHolder", con))
        {
          con.Open();
          cmd.CommandType = System.Data.CommandType.StoredProcedure;
          cmd.Parameters.AddWithValue("@mobileNumber", MobileNumber);
          cmd.Parameters.AddWithValue("@name", Name);
          cmd.Parameters.AddWithValue("@handledby", Handledby);
          cmd.Parameters.AddWithValue("@dailyAmount", DailyAmount);
          cmd.Parameters.AddWithValue("@accountType", AccountType);
          cmd.Parameters.AddWithValue("@collectionDate", CollectionDate);
          cmd.Parameters.AddWithValue("@dailyFine", DailyFine);
          cmd.Parameters.AddWithValue("@loanAmount", LoanAmount);
          cmd.Parameters.AddWithValue("@disbursecomment", Disbursecomment);
          // The open date is the shifted current date with its time part cut to midnight.
          cmd.Parameters.AddWithValue("@openDate", DateTime.UtcNow.AddMinutes(330).Date);
          return cmd.ExecuteNonQuery();
        }
      }
    }
    #endregion

    #region AccountHolderMobileApp

    /// <summary>
    /// Lists the accounts an agent handles. If Name is given, results are narrowed to names
    /// containing it; otherwise, if AccountNumber is given, to that exact account number. Name wins
    /// when both are supplied, and with neither every account of the agent is returned.
    /// </summary>
    public IList<AccountHolderDataContract> SearchAccountHolder(string Name, string AccountNumber, string HandledBy)
    {
      IList<AccountHolderDataContract> AccountHolderDataContractlst = new List<AccountHolderDataContract>();
      // Either branch below replaces this unfiltered load, so it is the result only when both
      // filters are null or empty.
      var tblAccountHolderLst = dc.tblAccountHolders.Where(obj => obj.Handledby == HandledBy).ToList();
      if (Name != null && Name != "")
      {
        tblAccountHolderLst = dc.tblAccountHolders.Where(obj => obj.Handledby == HandledBy && obj.Name.Contains(Name)).ToList();
      }
      else if (AccountNumber != null && AccountNumber != "")
      {
        // AccountNumber must be numeric text, since it is converted to int to match the integer
        // column.
        tblAccountHolderLst = dc.tblAccountHolders.Where(obj => obj.Handledby == HandledBy && obj.AccountNumber == Convert.ToInt32(AccountNumber)).ToList();
      }
      foreach (var item in tblAccountHolderLst)
      {
        // Each row is copied field by field into the contract, including Password, Invisible and
        // the proof fields. Rows with Invisible set are returned like any other.
        AccountHolderDataContractlst.Add(
          new AccountHolderDataContract()
          {
            AccountHolderID = item.AccountHolderID,//AccountHolderID 
            AccountNumber = item.AccountNumber.ToString(),//AccountNumber
            Name = item.Name,//Name,
            MobileNumber = item.MobileNumber,//MobileNumber,
            Address = item.Address,//Address,
            Handledby = item.Handledby,//Handledby,
            DailyAmount = item.DailyAmount,
            AccountType = item.AccountType,//AccountType
            AccountImage = item.AccountImage,//AccountImage,
            Password = item.Password,//Password. 
            Invisible = item.Invisible,
            IDProof = item.IDProof,
            AddressProof = item.AddressProof
          }
          );
      }
      return AccountHolderDataContractlst;

      #endregion

    }

    #region Deprecated

    /// <summary>
    /// Returns the agent's accounts as selected by spGetDailyAccountHolderListByAgentWise for the
    /// shifted current date. Only AccountNumber, Name and AccountType are filled; the balance
    /// fields of DailyAccountHolderlist stay unset.
    /// </summary>
    public IList<DailyAccountHolderlist> GetDailyAccountHolderListAgentWise(string HandledBy)
    {
      IList<DailyAccountHolderlist> lst = new List<DailyAccountHolderlist>();
      using (SqlConnection cn = new SqlConnection(str))
      {
        cn.Open();
        SqlCommand objCommand = new SqlCommand("spGetDailyAccountHolderListByAgentWise", cn);
        objCommand.Parameters.AddWithValue("@handledby", HandledBy);
        objCommand.Parameters.AddWithValue("@dt", DateTime.UtcNow.AddMinutes(330).Date);
        objCommand.CommandType = System.Data.CommandType.StoredProcedure;
        // Columns are read by name, so the procedure's result set must keep the AccountNumber,
        // Name and AccountType columns.
        SqlDataReader dr = objCommand.ExecuteReader();
        while (dr.Read())
        {
          lst.Add(new
            DailyAccountHolderlist
          {
            AccountNumber = dr["AccountNumber"].ToString(),
            Name = dr["Name"].ToString(),
            AccountType = dr["AccountType"].ToString()
          });
        }
        // Closing here returns the connection before the using block disposes it; the reader is
        // not closed separately.
        cn.Close();
      }
      return lst;
    }//GetDailyAccountHolderListAgentWise

    #endregion

    #region AddTransactionWithRunningBalancceReset

    /// <summary>
    /// Records one deposit or withdrawal for an open account. The resulting balance is computed
    /// from all visible Deposite and Withdraw rows and texted to the account holder. The insert
    /// happens only if no visible row of the same stored type already exists for the account on the
    /// shifted current date, so a second same-type entry that day returns "Failed" with no SMS.
    /// </summary>
    public string AddTransaction(string AccNo, string HandledBy, string TAmount, string TType, string parTransaction)
    {
      String returnvalue = "Failed";
      string newTransactionType = string.Empty;
      // tblTransactions stores AccountNumber as text while tblAccountHolders uses an int. Hence
      // the conversion here and the raw AccNo string in the transaction queries. SingleOrDefault
      // throws if two holders share the number.
      var accntData = dc.tblAccountHolders.Where(obj => obj.AccountNumber == Convert.ToInt32(AccNo)).SingleOrDefault();
      if (accntData != null && !accntData.IsAccountClose)
      {
        // Sums only visible rows typed exactly "Deposite" or "Withdraw", so Income and Reverse
        // rows never enter this balance. A sum that comes back null for an account without rows
        // becomes 0 through Convert.ToInt32.
        var deposite = dc.tblTransactions.Where(obj => obj.AccountNumber == AccNo && obj.TransactionType == "Deposite" && obj.Invisible == false).Select(obj => obj.TransactionAmount).Sum();
        var totdeposite = Convert.ToInt32(deposite);
        var withdraw = dc.tblTransactions.Where(obj => obj.AccountNumber == AccNo && obj.TransactionType == "Withdraw" && obj.Invisible == false).Select(obj => obj.TransactionAmount).Sum();
        var totwithdraw = Convert.ToInt32(withdraw);

        String situation = string.Empty;
        int newBal = 0;
        // With no deposits yet, the new balance is just TAmount and the message says deposited,
        // whatever TType is. Otherwise, with deposits 500 and withdrawals 200, depositing 100
        // gives 400 and withdrawing 100 gives 200. Any other TType leaves newBal at 0 and
        // situation empty.
        if (totdeposite == 0)
        {
          newBal = Convert.ToInt32(TAmount);
          situation = "deposited on";
        }
        else
        {
          if (TType == "Deposite")
          {
            newBal = totdeposite + Convert.ToInt32(TAmount) - totwithdraw;
            situation = "deposited on";
          }
          else if (TType == "Withdraw")
          {
            newBal = totdeposite - (totwithdraw + Convert.ToInt32(TAmount));
            situation = "withdrawn on";
          }
        }
        newTransactionType = TType;
        // For LoanMonthly and Temp accounts a deposit is stored as "Income". That row is then left
        // out of later Deposite sums, and the same-day check below looks for Income rows.
        if (accntData.AccountType == "LoanMonthly" || accntData.AccountType == "Temp")
        {
          if (TType == "Deposite")
          {
            newTransactionType = "Income";

          }

        }
        // TransactionDate must hold a bare date for this equality to match, as rows written here
        // do because @tdat is passed with .Date. Take(1) keeps SingleOrDefault from throwing on
        // several matches.
        var data = dc.tblTransactions.Where(obj => obj.AccountNumber == AccNo && obj.Invisible == false && Convert.ToDateTime(obj.TransactionDate) == DateTime.UtcNow.AddMinutes(330).Date && obj.TransactionType == newTransactionType).Take(1).SingleOrDefault();
        int res = 0;
        if (data == null)
        {
          SqlConnection cn = new SqlConnection(str);
          SqlCommand objCommand = new SqlCommand("spappAddTransaction", cn);
          objCommand.CommandType = System.Data.CommandType.StoredProcedure;
          objCommand.Parameters.AddWithValue("@accno", AccNo);
          objCommand.Parameters.AddWithValue("@agencode", HandledBy);
          objCommand.Parameters.AddWithValue("@tdat", DateTime.UtcNow.AddMinutes(330).Date);
          objCommand.Parameters.AddWithValue("@tamount", TAmount);
          objCommand.Parameters.AddWithValue("@ttype", newTransactionType);
          objCommand.Parameters.AddWithValue("@naration", System.DBNull.Value);
          // @description carries the computed balance as text, e.g. "400", not a narration;
          // @naration is sent as SQL NULL.
          objCommand.Parameters.AddWithValue("@description", newBal.ToString());
          cn.Open();
          res = objCommand.ExecuteNonQuery();
          cn.Close();
        }
        // Only after a successful insert is the holder's mobile number reread and the SMS sent.
        // The message embeds the shifted timestamp as formatted by the server's current culture.
        if (res >= 1)
        {
          var AccntData = dc.tblAccountHolders.Where(obj => obj.AccountNumber == Convert.ToInt32(AccNo)).Take(1).SingleOrDefault();
          String msg = "INR " + TAmount + " " + situation + " " + DateTime.UtcNow.AddMinutes(330) + ". The Current Balance now is " + newBal + " Sunrise Savings";
          String Url = smsGatewayUrl + "/api/mt/SendSMS?APIKey=YOUR_API_KEY&senderid=YOUR_SENDER_ID&channel=2&DCS=0&flashsms=0&number=" + AccntData.MobileNumber + "&text=" + msg + "&route=47&PEID=YOUR_PEID&DLTTemplateId=YOUR_TRANSACTION_TEMPLATE_ID";
          GetResponse(Url);
          returnvalue = "Success";
        }

      }
      return returnvalue;
    }

    #endregion

    /// <summary>
    /// Applies the same balance and type rules as AddTransaction, with two more refusals. A
    /// Withdraw on a Loan, LoanMonthly or Temp account returns "Failed" without writing, and so
    /// does any transaction on a closed account. An unknown account returns "Failed" at once.
    /// </summary>
    public string AddTransactionV1(string AccNo, string HandledBy, string TAmount, string TType,string parTransaction)
    {
      String returnvalue = "Failed";
      string newTransactionType = string.Empty;
      var accntData = dc.tblAccountHolders.Where(obj => obj.AccountNumber == Convert.ToInt32(AccNo)).SingleOrDefault();
      if (accntData == null)
      {
        return returnvalue;
      }
      var deposite = dc.tblTransactions.Where(obj => obj.AccountNumber == AccNo && obj.TransactionType == "Deposite" && obj.Invisible == false).Select(obj => obj.TransactionAmount).Sum();
      var totdeposite = Convert.ToInt32(deposite);
      var withdraw = dc.tblTransactions.Where(obj => obj.AccountNumber == AccNo && obj.TransactionType == "Withdraw" && obj.Invisible == false).Select(obj => obj.TransactionAmount).Sum();
      var totwithdraw = Convert.ToInt32(withdraw);

      String situation = string.Empty;
      int newBal = 0;
      if (totdeposite == 0)
      {
        newBal = Convert.ToInt32(TAmount);
        situation = "deposited on";
      }
      else
      {
        if (TType == "Deposite")
        {
          newBal = totdeposite + Convert.ToInt32(TAmount) - totwithdraw;
          situation = "deposited on";
        }
        else if (TType == "Withdraw")
        {
          newBal = totdeposite - (totwithdraw + Convert.ToInt32(TAmount));
          situation = "withdrawn on";
        }
      }
      newTransactionType = TType;
      if (accntData.AccountType == "LoanMonthly" || accntData.AccountType == "Temp")
      {
        if (TType == "Deposite")
        {
          newTransactionType = "Income";

        }

      }
      // When this flag ends up true, nothing is written and the method returns "Failed". Within
      // this class, loan-type accounts therefore get Withdraw rows only from DisburseLoan.
      bool withdrawPermission = false;
      // This compares the remapped type, so a deposit to a LoanMonthly or Temp account, already
      // turned into Income, is not blocked.
      if ((accntData.AccountType == "LoanMonthly" || accntData.AccountType == "Loan" || accntData.AccountType == "Temp") && newTransactionType == "Withdraw") {
        withdrawPermission = true;
      }
      if (accntData.IsAccountClose) {
        withdrawPermission = true;
      }
      if (!withdrawPermission) {
        var data = dc.tblTransactions.Where(obj => obj.AccountNumber == AccNo && obj.Invisible == false && Convert.ToDateTime(obj.TransactionDate) == DateTime.UtcNow.AddMinutes(330).Date && obj.TransactionType == newTransactionType).
          Take(1).SingleOrDefault();
        int res = 0;
        // Both values of parTransaction lead to the same stored procedure call with the same
        // parameters; only the same-day duplicate check decides whether it runs.
        if (parTransaction == "D")
        {
          if (data == null)
          {
            SqlConnection cn = new SqlConnection(str);
            SqlCommand objCommand = new SqlCommand("spappAddTransaction", cn);
            objCommand.CommandType = System.Data.CommandType.StoredProcedure;
            objCommand.Parameters.AddWithValue("@accno", AccNo);
            objCommand.Parameters.AddWithValue("@agencode", HandledBy);
            objCommand.Parameters.AddWithValue("@tdat", DateTime.UtcNow.AddMinutes(330).Date);
            objCommand.Parameters.AddWithValue("@tamount", TAmount);
            objCommand.Parameters.AddWithValue("@ttype", newTransactionType);
            objCommand.Parameters.AddWithValue("@naration", System.DBNull.Value);
            objCommand.Parameters.AddWithValue("@description", newBal.ToString());
            cn.Open();
            res = objCommand.ExecuteNonQuery();
            cn.Close();

          }
        }
        else
        {
          if (data == null)
          {
            SqlConnection cn = new SqlConnection(str);
            SqlCommand objCommand = new SqlCommand("spappAddTransaction", cn);
            objCommand.CommandType = System.Data.CommandType.StoredProcedure;
            objCommand.Parameters.AddWithValue("@accno", AccNo);
            objCommand.Parameters.AddWithValue("@agencode", HandledBy);
            objCommand.Parameters.AddWithValue("@tdat", DateTime.UtcNow.AddMinutes(330).Date);
            objCommand.Parameters.AddWithValue("@tamount", TAmount);
            objCommand.Parameters.AddWithValue("@ttype", newTransactionType);
            objCommand.Parameters.AddWithValue("@naration", System.DBNull.Value);
            objCommand.Parameters.AddWithValue("@description", newBal.ToString());
            cn.Open();
            res = objCommand.ExecuteNonQuery();
            cn.Close();

          }
        }
        // As in AddTransaction, the SMS and "Success" follow only an insert that reported at least
        // one row.
        if (res >= 1)
        {
          var AccntData = dc.tblAccountHolders.Where(obj => obj.AccountNumber == Convert.ToInt32(AccNo)).Take(1).SingleOrDefault();
          String msg = "INR " + TAmount + " " + situation + " " + DateTime.UtcNow.AddMinutes(330) + ". The Current Balance now is " + newBal + " Sunrise Savings";
          String Url = smsGatewayUrl + "/api/mt/SendSMS?APIKey=YOUR_API_KEY&senderid=YOUR_SENDER_ID&channel=2&DCS=0&flashsms=0&number=" + AccntData.MobileNumber + "&text=" + msg + "&route=47&PEID=YOUR_PEID&DLTTemplateId=YOUR_TRANSACTION_TEMPLATE_ID";
          GetResponse(Url);
          returnvalue = "Success";
        }
      }
      return returnvalue;
    }
    /// <summary>
    /// Returns three figures for every account an agent handles: net movement in the previous
    /// calendar month, net movement in the current calendar month, and the all-time balance. Each
    /// is visible Deposite minus Withdraw. Six summing queries run per account, so cost grows
    /// linearly with the agent's account count.
    /// </summary>
    public IList<DailyAccountHolderlist> GetAllAccountHolderListAgentWise(string HandledBy)
    {
      DateTime dtMonthStart1 = DateTime.UtcNow.AddMinutes(330);
      // startDate is day 1 of the shifted current month, and endDate is its last day via
      // AddMonths(1).AddDays(-1), e.g. day 30 in a 30-day month. The comparisons below work on
      // whole days, so transactions on endDate are included.
      DateTime startDate = new DateTime(dtMonthStart1.Year, dtMonthStart1.Month, 1);
      DateTime endDate = startDate.AddMonths(1).AddDays(-1);

      // Subtracting a month before taking day 1 handles the year boundary: in January this yields
      // the December of the prior year.
      DateTime previousmonthstartDateTmp = DateTime.UtcNow.AddMinutes(330).AddMonths(-1);
      DateTime previousmonthstartDate = new DateTime(previousmonthstartDateTmp.Year, previousmonthstartDateTmp.Month, 1);
      DateTime previousmonthendDate = previousmonthstartDate.AddMonths(1).AddDays(-1);
      IList<DailyAccountHolderlist> lst = new List<DailyAccountHolderlist>();
      var accountLst = dc.tblAccountHolders.Where(obj => obj.Handledby == HandledBy).ToList();
      foreach (var item in accountLst)
      {

        // tblTransactions keys accounts by text, so the int account number is converted with
        // ToString for the match.
        int previoustotalDeposite = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == item.AccountNumber.ToString() && obj.TransactionType == "Deposite" && obj.Invisible == false && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(previousmonthstartDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(previousmonthendDate).Date).Select(obj => obj.TransactionAmount).Sum());
        int previoustotalWithdraw = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == item.AccountNumber.ToString() && obj.TransactionType == "Withdraw" && obj.Invisible == false && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(previousmonthstartDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(previousmonthendDate).Date).Select(obj => obj.TransactionAmount).Sum());
        int previousTotalBalance = 0;
        // The result is deposits minus withdrawals in either case. A month with no deposits and
        // 300 withdrawn gives -300.
        if (previoustotalDeposite == 0)
        {
          previousTotalBalance = previoustotalDeposite - previoustotalWithdraw;
        }
        else
        {
          previousTotalBalance = previoustotalDeposite - previoustotalWithdraw;
        }




        int totalDeposite = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == item.AccountNumber.ToString() && obj.TransactionType == "Deposite" && obj.Invisible == false && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(startDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(endDate).Date).Select(obj => obj.TransactionAmount).Sum());
        int totalWithdraw = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == item.AccountNumber.ToString() && obj.TransactionType == "Withdraw" && obj.Invisible == false && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(startDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(endDate).Date).Select(obj => obj.TransactionAmount).Sum());
        int CurrentTotalBalance = 0;
        if (totalDeposite == 0)
        {
          CurrentTotalBalance = totalDeposite - totalWithdraw;
        }
        else
        {

          CurrentTotalBalance = totalDeposite - totalWithdraw;
        }
        // All-time totals ignore dates and become Balance. The month figures show net movement
        // within each month, not running balances at month end.
        int totalDepositeTotal = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == item.AccountNumber.ToString() && obj.TransactionType == "Deposite" && obj.Invisible == false).Select(obj => obj.TransactionAmount).Sum());
        int totalWithdrawTotal = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == item.AccountNumber.ToString() && obj.TransactionType == "Withdraw" && obj.Invisible == false).Select(obj => obj.TransactionAmount).Sum());
        int CurrentTotalBalanceTotal = 0;
        if (totalDepositeTotal == 0)
        {
          CurrentTotalBalanceTotal = totalDepositeTotal - totalWithdrawTotal;
        }
        else
        {
          CurrentTotalBalanceTotal = totalDepositeTotal - totalWithdrawTotal;
        }


        DailyAccountHolderlist objDailyAccountHolderlist =
        new DailyAccountHolderlist
        {
          AccountNumber = item.AccountNumber.ToString(),
          Name = item.Name,
          Balance = CurrentTotalBalanceTotal.ToString(),
          CurrentMonthBalance = CurrentTotalBalance.ToString(),
          PreviouMonthBalance = previousTotalBalance.ToString(),
          AccountType = item.AccountType

        };
        lst.Add(objDailyAccountHolderlist);
      }
      return lst;
    }


    /// <summary>
    /// Returns every account holder row with no filter, including rows with Invisible set, mapped
    /// the same way as SearchAccountHolder.
    /// </summary>
    public IList<AccountHolderDataContract> GetAccountHolderList()
    {
      IList<AccountHolderDataContract> AccountHolderDataContractlst = new List<AccountHolderDataContract>();
      var tblAccountHolderLst = dc.tblAccountHolders.ToList();

      foreach (var item in tblAccountHolderLst)
      {
        AccountHolderDataContractlst.Add(
          new AccountHolderDataContract()
          {
            AccountHolderID = item.AccountHolderID,//AccountHolderID 
            AccountNumber = item.AccountNumber.ToString(),//AccountNumber
            Name = item.Name,//Name,
            MobileNumber = item.MobileNumber,//MobileNumber,
            Address = item.Address,//Address,
            Handledby = item.Handledby,//Handledby,
            DailyAmount = item.DailyAmount,
            AccountType = item.AccountType,//AccountType
            AccountImage = item.AccountImage,//AccountImage,
            Password = item.Password,//Password,  
            Invisible = item.Invisible,
            IDProof = item.IDProof,
            AddressProof = item.AddressProof

          }
          );
      }
      return AccountHolderDataContractlst;





    }//GetAccountHolderList

    /// <summary>
    /// Computes the same three figures as GetAllAccountHolderListAgentWise for one account number,
    /// without checking that the account exists. An unknown number yields one entry with all
    /// balances 0. Name and AccountType are returned as empty strings.
    /// </summary>
    public IList<DailyAccountHolderlist> GetAccountDetailsByAcNo(string AccountNo)
    {
      DateTime dtMonthStart = DateTime.UtcNow.AddMinutes(330);
      DateTime startDate = new DateTime(dtMonthStart.Year, dtMonthStart.Month, 1);
      DateTime endDate = startDate.AddMonths(1).AddDays(-1);

      DateTime previousmonthstartDateTmp = DateTime.UtcNow.AddMinutes(330).AddMonths(-1);
      DateTime previousmonthstartDate = new DateTime(previousmonthstartDateTmp.Year, previousmonthstartDateTmp.Month, 1);
      DateTime previousmonthendDate = previousmonthstartDate.AddMonths(1).AddDays(-1);
      IList<DailyAccountHolderlist> lst = new List<DailyAccountHolderlist>();





      int previoustotalDeposite = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == AccountNo.ToString() && obj.TransactionType == "Deposite" && obj.Invisible == false && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(previousmonthstartDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(previousmonthendDate).Date).Select(obj => obj.TransactionAmount).Sum());
      int previoustotalWithdraw = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == AccountNo.ToString() && obj.TransactionType == "Withdraw" && obj.Invisible == false && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(previousmonthstartDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(previousmonthendDate).Date).Select(obj => obj.TransactionAmount).Sum());
      int previousTotalBalance = 0;
      if (previoustotalDeposite == 0)
      {
        previousTotalBalance = previoustotalDeposite - previoustotalWithdraw;
      }
      else
      {
        previousTotalBalance = previoustotalDeposite - previoustotalWithdraw;
      }




      int totalDeposite = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == AccountNo.ToString() && obj.TransactionType == "Deposite" && obj.Invisible == false && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(startDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(endDate).Date).Select(obj => obj.TransactionAmount).Sum());
      int totalWithdraw = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == AccountNo.ToString() && obj.TransactionType == "Withdraw" && obj.Invisible == false && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(startDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(endDate).Date).Select(obj => obj.TransactionAmount).Sum());
      int CurrentTotalBalance = 0;
      if (totalDeposite == 0)
      {
        CurrentTotalBalance = totalDeposite - totalWithdraw;
      }
      else
      {

        CurrentTotalBalance = totalDeposite - totalWithdraw;
      }
      int totalDepositeTotal = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == AccountNo.ToString() && obj.TransactionType == "Deposite" && obj.Invisible == false).Select(obj => obj.TransactionAmount).Sum());
      int totalWithdrawTotal = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == AccountNo.ToString() && obj.TransactionType == "Withdraw" && obj.Invisible == false).Select(obj => obj.TransactionAmount).Sum());
      int CurrentTotalBalanceTotal = 0;
      if (totalDepositeTotal == 0)
      {
        CurrentTotalBalanceTotal = totalDepositeTotal - totalWithdrawTotal;
      }
      else
      {
        CurrentTotalBalanceTotal = totalDepositeTotal - totalWithdrawTotal;
      }


      DailyAccountHolderlist objDailyAccountHolderlist =
      new DailyAccountHolderlist
      {
        AccountNumber = AccountNo,
        Name = "",
        Balance = CurrentTotalBalanceTotal.ToString(),
        CurrentMonthBalance = CurrentTotalBalance.ToString(),
        PreviouMonthBalance = previousTotalBalance.ToString(),
        AccountType = ""

      };
      lst.Add(objDailyAccountHolderlist);





      return lst;
    }
    /// <summary>
    /// All-time visible deposits minus withdrawals as text. Income rows are left out, so for
    /// LoanMonthly and Temp accounts, whose deposits are stored as Income, only their Withdraw rows
    /// count.
    /// </summary>
    public String GetCurrentBalanceByAccountHolder(String AccountNumber)
    {
      int totalDeposite = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == AccountNumber && obj.TransactionType == "Deposite" && obj.Invisible == false).Select(obj => obj.TransactionAmount).Sum());
      int totalWithdraw = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == AccountNumber && obj.TransactionType == "Withdraw" && obj.Invisible == false).Select(obj => obj.TransactionAmount).Sum());
      return (totalDeposite - totalWithdraw).ToString();
    }
    /// <summary>
    /// Rebuilds today's reconciliation for an agent. It deletes the existing entry for the shifted
    /// date, sums today's visible Deposite and Income rows against Withdraw rows by HandledBy,
    /// inserts the result and reads back the newest recon row. Because the delete runs first, a
    /// second call on the same day replaces the day's figure instead of adding to it.
    /// </summary>
    public ReconDataContract DoRecon(String Handledby)
    {
      ReconDataContract objReconDataContract = new ReconDataContract();
      // The same SqlConnection is opened, closed and reopened for the two procedure calls; a
      // closed SqlConnection may be opened again.
      SqlConnection cn = new SqlConnection(str);
      cn.Open();
      SqlCommand objCommand1 = new SqlCommand("spDeletePreviousReconbyAgent", cn);
      objCommand1.CommandType = System.Data.CommandType.StoredProcedure;
      objCommand1.Parameters.AddWithValue("@handledby", Handledby);
      objCommand1.Parameters.AddWithValue("@dt", DateTime.UtcNow.AddMinutes(330).Date);
      objCommand1.ExecuteNonQuery();
      cn.Close();

      int TotDeposite = 0;
      int TotWithdraw = 0;
      // Income counts as money in here alongside Deposite. The date test truncates
      // TransactionDate, so rows with a time part still match today.
      TotDeposite = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.HandledBy == Handledby && obj.Invisible == false && (obj.TransactionType == "Deposite" || obj.TransactionType == "Income") && Convert.ToDateTime(obj.TransactionDate).Date == DateTime.UtcNow.AddMinutes(330).Date).Select(obj => obj.TransactionAmount).Sum());
      TotWithdraw = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.HandledBy == Handledby && obj.Invisible == false && obj.TransactionType == "Withdraw" && Convert.ToDateTime(obj.TransactionDate).Date == DateTime.UtcNow.AddMinutes(330).Date).Select(obj => obj.TransactionAmount).Sum());
      int Bal = 0;
      // Example: 1000 deposited plus 50 income against 300 withdrawn gives a stored balance of
      // 750.
      Bal = TotDeposite - TotWithdraw;
      cn.Open();
      SqlCommand objCommand = new SqlCommand("spAddRecon", cn);
      objCommand.Parameters.AddWithValue("@todep", TotDeposite);
      objCommand.Parameters.AddWithValue("@towith", TotWithdraw);
      objCommand.Parameters.AddWithValue("@bal", Bal);
      objCommand.Parameters.AddWithValue("@Handledby", Handledby);
      objCommand.Parameters.AddWithValue("@balDate", DateTime.UtcNow.AddMinutes(330).Date);
      objCommand.CommandType = System.Data.CommandType.StoredProcedure;
      objCommand.ExecuteNonQuery();
      cn.Close();
      // Picks the highest ReconID for the agent regardless of date. This relies on spAddRecon
      // having just written a row for this agent, since the reads below dereference data.
      var data = dc.tblRecons.OrderByDescending(obj => obj.ReconID).Where(obj => obj.Handledby == Handledby).Take(1).SingleOrDefault();
      objReconDataContract.TotalDep = data.TotalDep;
      objReconDataContract.TotalWith = data.TotalWith;
      objReconDataContract.Balance = data.Balance;
      objReconDataContract.Handledby = data.Handledby;
      // BalanceDate goes back as dd-MM-yyyy text, the same format ViewReconByAgent uses.
      objReconDataContract.BalanceDate = Convert.ToDateTime(data.BalanceDate).ToString("dd-MM-yyyy");
      return objReconDataContract;
    }
    /// <summary>
    /// Performs a GET on the given URL and returns the body decoded as UTF-8. Any exception, a
    /// network failure or an HTTP error status alike, is caught and its text returned instead. The
    /// string alone therefore does not tell success from failure.
    /// </summary>
    public static string GetResponse(string sURL)
    {
      // ServicePointManager is process-wide, so this pins every later HttpWebRequest in the
      // process to TLS 1.2, not just this one.
      ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
      HttpWebRequest request = (HttpWebRequest)WebRequest.Create(sURL);
      // The request follows at most four redirects before failing, and that failure is caught
      // below.
      request.MaximumAutomaticRedirections = 4;
      request.Credentials = CredentialCache.DefaultCredentials;
      try
      {
        using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
        {
          Stream receiveStream = response.GetResponseStream();
          using (StreamReader readStream = new StreamReader(receiveStream, Encoding.UTF8))
          {
            String sResponse = readStream.ReadToEnd();
            response.Close();
            readStream.Close();
            return sResponse;
          }
        }
      }
      catch (Exception ex)
      {
        // The returned text includes the exception type, message and stack trace.
        return ex.ToString();
      }
    }
    /// <summary>
    /// Returns a uniformly distributed int in [minValue, maxValue) from cryptographic random bytes.
    /// maxValue must exceed minValue, since a range of 0 would divide by zero in the modulo below.
    /// </summary>
    private static int NextSecureNumber(int minValue, int maxValue)
    {
      using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
      {
        byte[] buffer = new byte[4];
        uint range = (uint)(maxValue - minValue);
        // Rejection sampling: limit is the largest multiple of range that fits in a uint, so each
        // residue is equally likely. For 11111 to 99999 the range is 88888, uint.MaxValue % 88888
        // = 76911, and limit = 4294890384. About 0.002% of draws are thrown away and redrawn.
        uint limit = uint.MaxValue - (uint.MaxValue % range);
        uint value;
        do
        {
          rng.GetBytes(buffer);
          value = BitConverter.ToUInt32(buffer, 0);
        } while (value >= limit);
        // The result is minValue plus a residue from 0 to range-1, so it runs from 11111 + 0 =
        // 11111 up to 11111 + 88887 = 99998.
        return (int)(minValue + value % range);
      }
    }
    #region Dashboard
    /// <summary>
    /// Current-month totals of rows typed Deposite in vwTransactionDetails, one entry per account
    /// type. The query has no Invisible condition, and deposits stored as Income are not counted.
    /// </summary>
    public IList<MonthlyBalanceDataContract> GetCalenderMonthDepositeByAccountType()
    {
      IList<MonthlyBalanceDataContract> lst = new List<MonthlyBalanceDataContract>();
      var dtMonthStart = DateTime.UtcNow.AddMinutes(330);
      DateTime startDate = new DateTime(dtMonthStart.Year, dtMonthStart.Month, 1);
      DateTime endDate = startDate.AddMonths(1).AddDays(-1);
      int totalDepositeDDS = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.TransactionType == "Deposite" && obj.AccountType == "DDS" && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(startDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(endDate).Date).Select(obj => obj.TransactionAmount).Sum());
      int totalDepositeLoan = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.TransactionType == "Deposite" && obj.AccountType == "Loan" && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(startDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(endDate).Date).Select(obj => obj.TransactionAmount).Sum());
      int totalDepositeTemp = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.TransactionType == "Deposite" && obj.AccountType == "Temp" && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(startDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(endDate).Date).Select(obj => obj.TransactionAmount).Sum());
      int totalDepositeLoanMonthly = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.TransactionType == "Deposite" && obj.AccountType == "LoanMonthly" && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(startDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(endDate).Date).Select(obj => obj.TransactionAmount).Sum());
      // The entries are always returned in the order LoanMonthly, DDS, Temp, Loan, with zero
      // totals included.
      lst.Add(new MonthlyBalanceDataContract { AccountType = "LoanMonthly", Collection = totalDepositeLoanMonthly.ToString() });
      lst.Add(new MonthlyBalanceDataContract { AccountType = "DDS", Collection = totalDepositeDDS.ToString() });
      lst.Add(new MonthlyBalanceDataContract { AccountType = "Temp", Collection = totalDepositeTemp.ToString() });
      lst.Add(new MonthlyBalanceDataContract { AccountType = "Loan", Collection = totalDepositeLoan.ToString() });
      return lst;
    }
    /// <summary>
    /// Uses the same month window, but spGetCalenderMonthDepositeByAccountTypeByAgentWise does the
    /// grouping. Its rows must carry AccountType, TotalDeposite, AgentMobileNumber and AgentName
    /// columns, which are read by name.
    /// </summary>
    public IList<MonthlyBalanceDataContract> GetCalenderMonthDepositeByAccountTypeByAgentWise()
    {
      IList<MonthlyBalanceDataContract> lst = new List<MonthlyBalanceDataContract>();
      var dtMonthStart = DateTime.UtcNow.AddMinutes(330);
      DateTime startDate = new DateTime(dtMonthStart.Year, dtMonthStart.Month, 1);
      DateTime endDate = startDate.AddMonths(1).AddDays(-1);
      using (SqlConnection cn = new SqlConnection(str))
      {
        SqlCommand objCommand = new SqlCommand("spGetCalenderMonthDepositeByAccountTypeByAgentWise", cn);
        objCommand.CommandType = System.Data.CommandType.StoredProcedure;
        objCommand.Parameters.AddWithValue("@strtdate", startDate);
        objCommand.Parameters.AddWithValue("@enddate", endDate);
        cn.Open();
        SqlDataReader objDr = objCommand.ExecuteReader();
        while (objDr.Read())
        {
          lst.Add(new
            MonthlyBalanceDataContract
          {
            AccountType = objDr["AccountType"].ToString(),
            Collection = objDr["TotalDeposite"].ToString(),
            AgentMobileNumber = objDr["AgentMobileNumber"].ToString(),
            AgentName = objDr["AgentName"].ToString()
          }
           );

        }
        cn.Close();
      }
      return lst;
    }
    /// <summary>
    /// Per-agent version of GetCalenderMonthDepositeByAccountType, filtered on AgentMobileNumber.
    /// The list order here is LoanMonthly, Temp, DDS, Loan, unlike the all-agent method, so clients
    /// should match entries by AccountType rather than by position.
    /// </summary>
    public IList<MonthlyBalanceDataContract> GetCalenderMonthDepositeByAccountTypeForAgent(String MobileNumber)
    {
      IList<MonthlyBalanceDataContract> lst = new List<MonthlyBalanceDataContract>();
      var dtMonthStart = DateTime.UtcNow.AddMinutes(330);
      DateTime startDate = new DateTime(dtMonthStart.Year, dtMonthStart.Month, 1);
      DateTime endDate = startDate.AddMonths(1).AddDays(-1);
      int totalDepositeDDS = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.TransactionType == "Deposite" && obj.AccountType == "DDS" && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(startDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(endDate).Date && obj.AgentMobileNumber==MobileNumber).Select(obj => obj.TransactionAmount).Sum());
      int totalDepositeLoan = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.TransactionType == "Deposite" && obj.AccountType == "Loan" && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(startDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(endDate).Date && obj.AgentMobileNumber == MobileNumber).Select(obj => obj.TransactionAmount).Sum());
      int totalDepositeTemp = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.TransactionType == "Deposite" && obj.AccountType == "Temp" && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(startDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(endDate).Date && obj.AgentMobileNumber == MobileNumber).Select(obj => obj.TransactionAmount).Sum());
      int totalDepositeLoanMonthly = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.TransactionType == "Deposite" && obj.AccountType == "LoanMonthly" && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(startDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(endDate).Date && obj.AgentMobileNumber == MobileNumber).Select(obj => obj.TransactionAmount).Sum());
      lst.Add(new MonthlyBalanceDataContract { AccountType = "LoanMonthly", Collection = totalDepositeLoanMonthly.ToString() });
      lst.Add(new MonthlyBalanceDataContract { AccountType = "Temp", Collection = totalDepositeTemp.ToString() });
      lst.Add(new MonthlyBalanceDataContract { AccountType = "DDS", Collection = totalDepositeDDS.ToString() });
      lst.Add(new MonthlyBalanceDataContract { AccountType = "Loan", Collection = totalDepositeLoan.ToString() });
      return lst;
    }
    #endregion
    /// <summary>
    /// Searches an agent's accounts through spSearchAccountForAgent, passing each empty or null
    /// filter as SQL NULL. For every returned row it then computes the same previous-month,
    /// current-month and all-time figures as GetAllAccountHolderListAgentWise.
    /// </summary>
    public IList<DailyAccountHolderlist> SearchAccount(String AccountNumber, String Name, String MobileNumber, string Handledby)
    {
      DateTime dtMonthStart = DateTime.UtcNow.AddMinutes(330);
      DateTime startDate = new DateTime(dtMonthStart.Year, dtMonthStart.Month, 1);
      DateTime endDate = startDate.AddMonths(1).AddDays(-1);

      DateTime previousmonthstartDateTmp = DateTime.UtcNow.AddMinutes(330).AddMonths(-1);
      DateTime previousmonthstartDate = new DateTime(previousmonthstartDateTmp.Year, previousmonthstartDateTmp.Month, 1);
      DateTime previousmonthendDate = previousmonthstartDate.AddMonths(1).AddDays(-1);
      IList<DailyAccountHolderlist> lst = new List<DailyAccountHolderlist>();
      using (SqlConnection cn = new SqlConnection(str))
      {
        cn.Open();
        SqlCommand objCommand = new SqlCommand("spSearchAccountForAgent", cn);
        objCommand.Parameters.AddWithValue("@handledby", Handledby);
        // Empty and null are treated alike; how NULL filters combine is left to the procedure.
        if (Name != "" && Name != null)
        {
          objCommand.Parameters.AddWithValue("@accountName", Name);
        }
        else
        {
          objCommand.Parameters.AddWithValue("@accountName", System.DBNull.Value);
        }
        if (MobileNumber != "" && MobileNumber != null)
        {
          objCommand.Parameters.AddWithValue("@accountMobileNumber", MobileNumber);
        }
        else
        {
          objCommand.Parameters.AddWithValue("@accountMobileNumber", System.DBNull.Value);
        }
        if (AccountNumber != "" && AccountNumber != null)
        {
          objCommand.Parameters.AddWithValue("@accno", AccountNumber);
        }
        else
        {
          objCommand.Parameters.AddWithValue("@accno", System.DBNull.Value);
        }
        objCommand.CommandType = System.Data.CommandType.StoredProcedure;
        SqlDataReader dr = objCommand.ExecuteReader();
        while (dr.Read())
        {
          // dr["AccountNumber"] is read as text and matched against the text account number in
          // tblTransactions.
          int previoustotalDeposite = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == dr["AccountNumber"].ToString() && obj.TransactionType == "Deposite" && obj.Invisible == false && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(previousmonthstartDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(previousmonthendDate).Date).Select(obj => obj.TransactionAmount).Sum());
          int previoustotalWithdraw = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == dr["AccountNumber"].ToString() && obj.TransactionType == "Withdraw" && obj.Invisible == false && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(previousmonthstartDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(previousmonthendDate).Date).Select(obj => obj.TransactionAmount).Sum());
          int previousTotalBalance = 0;
          if (previoustotalDeposite == 0)
          {
            previousTotalBalance = previoustotalDeposite - previoustotalWithdraw;
          }
          else
          {
            previousTotalBalance = previoustotalDeposite - previoustotalWithdraw;
          }
          int totalDeposite = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == dr["AccountNumber"].ToString() && obj.TransactionType == "Deposite" && obj.Invisible == false && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(startDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(endDate).Date).Select(obj => obj.TransactionAmount).Sum());
          int totalWithdraw = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == dr["AccountNumber"].ToString() && obj.TransactionType == "Withdraw" && obj.Invisible == false && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(startDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(endDate).Date).Select(obj => obj.TransactionAmount).Sum());
          int CurrentTotalBalance = 0;
          if (totalDeposite == 0)
          {
            CurrentTotalBalance = totalDeposite - totalWithdraw;
          }
          else
          {

            CurrentTotalBalance = totalDeposite - totalWithdraw;
          }
          int totalDepositeTotal = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == dr["AccountNumber"].ToString() && obj.TransactionType == "Deposite" && obj.Invisible == false).Select(obj => obj.TransactionAmount).Sum());
          int totalWithdrawTotal = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == dr["AccountNumber"].ToString() && obj.TransactionType == "Withdraw" && obj.Invisible == false).Select(obj => obj.TransactionAmount).Sum());
          int CurrentTotalBalanceTotal = 0;
          if (totalDepositeTotal == 0)
          {
            CurrentTotalBalanceTotal = totalDepositeTotal - totalWithdrawTotal;
          }
          else
          {
            CurrentTotalBalanceTotal = totalDepositeTotal - totalWithdrawTotal;
          }
          // Name comes from the procedure's AccountHolderName column, not a Name column as in
          // GetDailyAccountHolderListAgentWise.
          lst.Add(new
            DailyAccountHolderlist
          {
            AccountNumber = dr["AccountNumber"].ToString(),
            Name = dr["AccountHolderName"].ToString(),
            Balance = CurrentTotalBalanceTotal.ToString(),
            CurrentMonthBalance = CurrentTotalBalance.ToString(),
            PreviouMonthBalance = previousTotalBalance.ToString(),
            AccountType = dr["AccountType"].ToString()
          });
        }
        cn.Close();
      }
      return lst;
    }
    /// <summary>
    /// Returns an agent's recon rows from 15 days before the shifted today through today, newest
    /// first, with dates formatted dd-MM-yyyy. Handledby is matched against the view's
    /// MobileNumber, so agents are identified by mobile number here, as in DoReconByAgent.
    /// </summary>
    public IList<ReconDataContract> ViewReconByAgent(String Handledby)
    {

      IList<ReconDataContract> lst = new List<ReconDataContract>();
      // Both ends are inclusive. With today as day 15, rows from day 0 through day 15 qualify,
      // which spans 16 dates.
      var data = dc.vwRecons.Where(obj => obj.BalanceDate >= DateTime.UtcNow.AddMinutes(330).AddDays(-15).Date && obj.BalanceDate <= DateTime.UtcNow.AddMinutes(330).Date && obj.MobileNumber == Handledby).OrderByDescending(obj => obj.BalanceDate).ToList();
      foreach (var item in data)
      {
        lst.Add(new
          ReconDataContract
        {
          AgentName = item.Name,
          TotalDep = item.TotalDep,
          TotalWith = item.TotalWith,
          Balance = item.Balance,
          Handledby = item.MobileNumber,
          BalanceDate = Convert.ToDateTime(item.BalanceDate).ToString("dd-MM-yyyy")
        });
      }
      return lst;
    }
    /// <summary>
    /// Single-field version of SearchAccount. SearchBy "Name" sends Value as the name filter and
    /// "AccNumber" sends it as the account number. Any other SearchBy sends both as NULL, leaving
    /// only the agent filter; the mobile number filter is always NULL.
    /// </summary>
    public IList<DailyAccountHolderlist> SearchAccountByNameOrNumber(string SearchBy, string Value, string Handledby)
    {
      DateTime dtMonthStart = DateTime.UtcNow.AddMinutes(330);
      DateTime startDate = new DateTime(dtMonthStart.Year, dtMonthStart.Month, 1);
      DateTime endDate = startDate.AddMonths(1).AddDays(-1);

      DateTime previousmonthstartDateTmp = DateTime.UtcNow.AddMinutes(330).AddMonths(-1);
      DateTime previousmonthstartDate = new DateTime(previousmonthstartDateTmp.Year, previousmonthstartDateTmp.Month, 1);
      DateTime previousmonthendDate = previousmonthstartDate.AddMonths(1).AddDays(-1);
      IList<DailyAccountHolderlist> lst = new List<DailyAccountHolderlist>();
      using (SqlConnection cn = new SqlConnection(str))
      {
        cn.Open();
        SqlCommand objCommand = new SqlCommand("spSearchAccountForAgent", cn);
        objCommand.Parameters.AddWithValue("@handledby", Handledby);
        if (SearchBy == "Name")
        {
          objCommand.Parameters.AddWithValue("@accountName", Value);
          objCommand.Parameters.AddWithValue("@accno", System.DBNull.Value);

        }
        else if (SearchBy == "AccNumber")
        {
          objCommand.Parameters.AddWithValue("@accountName", System.DBNull.Value);
          objCommand.Parameters.AddWithValue("@accno", Value);
        }
        else
        {
          objCommand.Parameters.AddWithValue("@accno", System.DBNull.Value);
          objCommand.Parameters.AddWithValue("@accountName", System.DBNull.Value);
        }



        // Every branch above supplies both @accno and @accountName, so the procedure always
        // receives all four parameters.
        objCommand.Parameters.AddWithValue("@accountMobileNumber", System.DBNull.Value);
        objCommand.CommandType = System.Data.CommandType.StoredProcedure;
        SqlDataReader dr = objCommand.ExecuteReader();
        while (dr.Read())
        {
          int previoustotalDeposite = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == dr["AccountNumber"].ToString() && obj.TransactionType == "Deposite" && obj.Invisible == false && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(previousmonthstartDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(previousmonthendDate).Date).Select(obj => obj.TransactionAmount).Sum());
          int previoustotalWithdraw = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == dr["AccountNumber"].ToString() && obj.TransactionType == "Withdraw" && obj.Invisible == false && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(previousmonthstartDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(previousmonthendDate).Date).Select(obj => obj.TransactionAmount).Sum());
          int previousTotalBalance = 0;
          if (previoustotalDeposite == 0)
          {
            previousTotalBalance = previoustotalDeposite - previoustotalWithdraw;
          }
          else
          {
            previousTotalBalance = previoustotalDeposite - previoustotalWithdraw;
          }
          int totalDeposite = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == dr["AccountNumber"].ToString() && obj.TransactionType == "Deposite" && obj.Invisible == false && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(startDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(endDate).Date).Select(obj => obj.TransactionAmount).Sum());
          int totalWithdraw = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == dr["AccountNumber"].ToString() && obj.TransactionType == "Withdraw" && obj.Invisible == false && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(startDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(endDate).Date).Select(obj => obj.TransactionAmount).Sum());
          int CurrentTotalBalance = 0;
          if (totalDeposite == 0)
          {
            CurrentTotalBalance = totalDeposite - totalWithdraw;
          }
          else
          {
            CurrentTotalBalance = totalDeposite - totalWithdraw;
          }
          int totalDepositeTotal = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == dr["AccountNumber"].ToString() && obj.TransactionType == "Deposite" && obj.Invisible == false).Select(obj => obj.TransactionAmount).Sum());
          int totalWithdrawTotal = Convert.ToInt32(dc.tblTransactions.Where(obj => obj.AccountNumber == dr["AccountNumber"].ToString() && obj.TransactionType == "Withdraw" && obj.Invisible == false).Select(obj => obj.TransactionAmount).Sum());
          int CurrentTotalBalanceTotal = 0;
          if (totalDepositeTotal == 0)
          {
            CurrentTotalBalanceTotal = totalDepositeTotal - totalWithdrawTotal;
          }
          else
          {

            CurrentTotalBalanceTotal = totalDepositeTotal - totalWithdrawTotal;
          }
          lst.Add(new
            DailyAccountHolderlist
          {
            AccountNumber = dr["AccountNumber"].ToString(),
            Name = dr["AccountHolderName"].ToString(),
            Balance = CurrentTotalBalanceTotal.ToString(),
            CurrentMonthBalance = CurrentTotalBalance.ToString(),
            PreviouMonthBalance = previousTotalBalance.ToString(),
            AccountType = dr["AccountType"].ToString()
          });
        }
        cn.Close();
      }
      return lst;
    }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    public String Test(String parValue)
    {
      return parValue;
    }
    /// <summary>
    /// Closes an account handled by Handledby, or files a closure request, depending on its type.
    /// LoanMonthly and Temp accounts only get AccountCloseRequest set and return a message. DDS and
    /// Loan accounts close at once when their balance is exactly zero, with IsAccountClose and the
    /// shifted date stamped. Any other outcome returns "Failed".
    /// </summary>
    public String CloseAccount(String AccNo, String Handledby)
    {
      int depositeacc = 0;
      int withdrawacc = 0;
      int balance = 0;
      int Commission = 0;
      string returnValue = string.Empty;
      returnValue = "Failed";
      // These totals come from vwTransactionDetails with no Invisible condition, unlike the
      // balance methods that read tblTransactions.
      depositeacc = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.AccountNumber == AccNo && obj.TransactionType == "Deposite").Select(obj => obj.TransactionAmount).Sum());
      withdrawacc = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.AccountNumber == AccNo && obj.TransactionType == "Withdraw").Select(obj => obj.TransactionAmount).Sum());
      Commission = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.AccountNumber == AccNo && obj.TransactionType == "Income").Select(obj => obj.TransactionAmount).Sum());
      // The account must be handled by the caller's Handledby; another agent's account yields null
      // and "Failed".
      var data = dc.tblAccountHolders.Where(obj => obj.AccountNumber == Convert.ToInt32(AccNo) && obj.Handledby == Handledby).SingleOrDefault();
      if (data == null)
      {
        return returnValue;
      }
      if (data.AccountType == "LoanMonthly" || data.AccountType == "Temp")
      {
        data.AccountCloseRequest = true;
        dc.SubmitChanges();
        returnValue = "Account Closure Request Has Been Sent!";
      }
      else
      {
        if (data.AccountType == "DDS")
        {
          // DDS example: 5000 deposited and 5000 withdrawn gives 0 and closes the account. Any
          // remainder, positive or negative, keeps it open.
          balance = depositeacc - withdrawacc;
          if (balance == 0)
          {
            data.AccountCloseRequest = false;
            data.IsAccountClose = true;
            data.AccountCloseDate = DateTime.UtcNow.AddMinutes(330).Date;
            dc.SubmitChanges();
            returnValue = "Success";
          }
        }
        else if (data.AccountType == "Loan")
        {
          // Loan example: disbursing 10000 with 1200 interest writes Withdraw 10000 and Income
          // 1200 via DisburseLoan. Deposits must then reach exactly 11200 for the balance to hit
          // 0.
          balance = depositeacc - (withdrawacc + Commission);
          if (balance == 0)
          {
            data.AccountCloseRequest = false;
            data.IsAccountClose = true;
            data.AccountCloseDate = DateTime.UtcNow.AddMinutes(330).Date;
            dc.SubmitChanges();
            returnValue = "Success";
          }
        }
      }
      return returnValue;
    }
    /// <summary>
    /// Lists the agent's loans that are approved but not yet disbursed, highest account number
    /// first. Once DisburseLoan sets IsLoanDisbursed, an account drops off this list.
    /// </summary>
    public IList<LoanApprovedDataContract> GetLoanApprovedList(String HandledBy)
    {
      IList<LoanApprovedDataContract> lst = new List<LoanApprovedDataContract>();
      var data = dc.vwAccountHolders.OrderByDescending(obj => obj.AccountNumber).Where(obj => obj.IsLoanApproved == true && obj.IsLoanDisbursed == false && obj.AgentMobileNumber == HandledBy).ToList();
      foreach (var item in data)
      {
        lst.Add(new LoanApprovedDataContract
        {
          AccountNumber = item.AccountNumber.ToString(),
          AccountName = item.AccountHolderName,
          AccountMobileNumber = item.AccountHolderMobileNumber,
          LoanAmount = item.LoanAmount,
          DisburseAmount = item.DisburseAmount,
          InterestAmount = item.InterestAmount
        });
      }
      return lst;
    }
    /// <summary>
    /// Pays out an approved loan once. It writes a Withdraw of LoanAmount and an Income of
    /// InterestAmount, both dated the shifted today, then marks the account disbursed and appends
    /// the officer's comment. The IsLoanDisbursed check makes a second call for the same account
    /// return "Failed".
    /// </summary>
    public string DisburseLoan(String AccNo, String Handledby, String DisburseOfficerComment)
    {
      String returnValue = "Failed";
      var data = dc.vwAccountHolders.Where(obj => obj.AccountNumber == Convert.ToInt32(AccNo) && obj.Handledby == Handledby).SingleOrDefault();
      if (data != null)
      {//1st Phase disbushrement withdaw phase
        if (data.IsLoanApproved && !data.IsLoanDisbursed)
        {
          SqlConnection cn = new SqlConnection(str);
          SqlCommand objCommand = new SqlCommand("spappAddTransaction", cn);
          objCommand.CommandType = System.Data.CommandType.StoredProcedure;
          objCommand.Parameters.AddWithValue("@accno", AccNo);
          objCommand.Parameters.AddWithValue("@agencode", Handledby);
          objCommand.Parameters.AddWithValue("@tdat", DateTime.UtcNow.AddMinutes(330).Date);
          objCommand.Parameters.AddWithValue("@tamount", Convert.ToInt32(data.LoanAmount));
          objCommand.Parameters.AddWithValue("@ttype", "Withdraw");
          // The narration records both amounts, e.g. "DisburseAmount : 8800 // InterestAmount:
          // 1200", while @description carries DisburseAmount alone.
          objCommand.Parameters.AddWithValue("@naration", "DisburseAmount : " + data.DisburseAmount + " // InterestAmount: " + data.InterestAmount);
          objCommand.Parameters.AddWithValue("@description", data.DisburseAmount);
          cn.Open();
          objCommand.ExecuteNonQuery();



          // The second insert reuses the still-open connection. As an Income row, it counts in
          // DoReconByAgent's TLoanIncome and in the Loan balance of
          // AccountSummaryForAccountHolder.
          SqlCommand objCommand1 = new SqlCommand("spappAddTransaction", cn);
          objCommand1.CommandType = System.Data.CommandType.StoredProcedure;
          objCommand1.Parameters.AddWithValue("@accno", AccNo);
          objCommand1.Parameters.AddWithValue("@agencode", Handledby);
          objCommand1.Parameters.AddWithValue("@tdat", DateTime.UtcNow.AddMinutes(330).Date);
          objCommand1.Parameters.AddWithValue("@tamount", Convert.ToInt32(data.InterestAmount));
          objCommand1.Parameters.AddWithValue("@ttype", "Income");
          objCommand1.Parameters.AddWithValue("@naration", "DisburseAmount : " + data.DisburseAmount + " // InterestAmount: " + data.InterestAmount);
          objCommand1.Parameters.AddWithValue("@description", data.DisburseAmount);
          objCommand1.ExecuteNonQuery();
          cn.Close();
          // The check above read vwAccountHolders, but the flag is set on tblAccountHolders
          // through dc. SubmitChanges persists the flag and the comment together.
          var update = dc.tblAccountHolders.Where(obj => obj.AccountNumber == Convert.ToInt32(AccNo)).SingleOrDefault();
          update.IsLoanDisbursed = true;
          // Comments build up with " // " separators. A null stored comment concatenates as empty,
          // giving a leading " // ".
          update.DisbrusementOfficeComment = update.DisbrusementOfficeComment + " // " + DisburseOfficerComment;
          dc.SubmitChanges();
          returnValue = "Success";
        }
      }
      return returnValue;
    }
    /// <summary>
    /// Builds today's per-account-type reconciliation for an agent identified by mobile number. It
    /// deletes today's existing entry, sums today's view rows into five categories plus reversals,
    /// stores them via spDoReconByAgent and reads back the newest row for today.
    /// </summary>
    public ReconDataByAgentContract DoReconByAgent(String Handledby)
    {
      ReconDataByAgentContract objReconDataContract = new ReconDataByAgentContract();
      SqlConnection cn = new SqlConnection(str);
      cn.Open();
      SqlCommand objCommand1 = new SqlCommand("spDeleteReconBYAgentByDate", cn);
      objCommand1.CommandType = System.Data.CommandType.StoredProcedure;
      objCommand1.Parameters.AddWithValue("@handledby", Handledby);
      objCommand1.Parameters.AddWithValue("@dt", DateTime.UtcNow.AddMinutes(330).Date);
      objCommand1.ExecuteNonQuery();
      cn.Close();
      // The connection is reopened here and stays open while the dc queries below run, until the
      // insert finishes.
      cn.Open();
      int TDDSDeposite = 0;
      int TDDSWithdrawal = 0;
      int TLoanGiven = 0;
      int TLoanDeposite = 0;
      int TLoanIncome = 0;

      // These filters compare TransactionDate directly with the shifted date, so only rows stored
      // without a time part match, unlike DoRecon, which truncates first.
      TDDSDeposite = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.AgentMobileNumber == Handledby && obj.AccountType == "DDS" && obj.TransactionType == "Deposite" && obj.TransactionDate == DateTime.UtcNow.AddMinutes(330).Date).Select(obj => obj.TransactionAmount).Sum());
      TDDSWithdrawal = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.AgentMobileNumber == Handledby && obj.AccountType == "DDS" && obj.TransactionType == "Withdraw" && obj.TransactionDate == DateTime.UtcNow.AddMinutes(330).Date).Select(obj => obj.TransactionAmount).Sum());
      TLoanGiven = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.AgentMobileNumber == Handledby && (obj.AccountType == "Temp" || obj.AccountType == "LoanMonthly" || obj.AccountType == "Loan") && obj.TransactionType == "Withdraw" && obj.TransactionDate == DateTime.UtcNow.AddMinutes(330).Date).Select(obj => obj.TransactionAmount).Sum());
      // Only "Loan" deposits count here. LoanMonthly and Temp deposits are stored as Income by
      // AddTransaction, so they land in TLoanIncome.
      TLoanDeposite = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.AgentMobileNumber == Handledby && obj.AccountType == "Loan" && obj.TransactionType == "Deposite" && obj.TransactionDate == DateTime.UtcNow.AddMinutes(330).Date).Select(obj => obj.TransactionAmount).Sum());
      TLoanIncome = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.AgentMobileNumber == Handledby && (obj.AccountType == "Loan" || obj.AccountType == "LoanMonthly" || obj.AccountType == "Temp") && obj.TransactionType == "Income" && obj.TransactionDate == DateTime.UtcNow.AddMinutes(330).Date).Select(obj => obj.TransactionAmount).Sum());


      int TotalReverse = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.AgentMobileNumber == Handledby && obj.TransactionType == "Reverse" && obj.TransactionDate == DateTime.UtcNow.AddMinutes(330).Date).Select(obj => obj.TransactionAmount).Sum());

      // Reversals are passed separately and are not part of Bal. Example: DDS deposits 2000, loan
      // deposits 500 and income 100 against DDS withdrawals 300 and loans given 1000 gives 2600 -
      // 1300 = 1300.
      int Bal = TDDSDeposite + TLoanDeposite + TLoanIncome - (TDDSWithdrawal + TLoanGiven);
      SqlCommand objCommand = new SqlCommand("spDoReconByAgent", cn);
      objCommand.Parameters.AddWithValue("@TDDSDeposite", TDDSDeposite);
      objCommand.Parameters.AddWithValue("@TDDSWithdrawal", TDDSWithdrawal);
      objCommand.Parameters.AddWithValue("@TLoanGiven", TLoanGiven);
      objCommand.Parameters.AddWithValue("@TLoanDeposite", TLoanDeposite);
      objCommand.Parameters.AddWithValue("@TLoanIncome", TLoanIncome);

      objCommand.Parameters.AddWithValue("@bal", Bal);
      objCommand.Parameters.AddWithValue("@dt", DateTime.UtcNow.AddMinutes(330).Date);
      objCommand.Parameters.AddWithValue("@mobilenumber", Handledby);

      objCommand.Parameters.AddWithValue("@reversal", TotalReverse);




      objCommand.CommandType = System.Data.CommandType.StoredProcedure;
      objCommand.ExecuteNonQuery();
      cn.Close();
      // Reads back this agent's row for today with the highest ReconID, relying on
      // spDoReconByAgent having just written it.
      var data = dc.tblReconByAccountTypes.OrderByDescending(obj => obj.ReconID).Where(obj => obj.MobileNumber == Handledby && obj.ReconDate == DateTime.UtcNow.AddMinutes(330).Date).Take(1).SingleOrDefault();
      objReconDataContract.TotalDDSDeposit = data.TotalDDSDeposite;
      objReconDataContract.TotalLoanDeposit = data.TotalLoanDeposite;
      objReconDataContract.TotalLoanIncome = data.TotalIncome;
      objReconDataContract.TotalDDSWithdraw = data.TotalDDSWithdrawal;
      objReconDataContract.TotalLoanGiven = data.TotalLoanGiven;
      objReconDataContract.TotalReverse = data.Reversal;
      objReconDataContract.Balance = data.Balance;

      return objReconDataContract;
    }
    #region Account Holder Mobile App
    public string GenerateOTPForAccountHolder(string MobileNumber)
    {
      String returnvalue = "Failed";
      var data = dc.tblAccountHolders.Where(obj => obj.MobileNumber == MobileNumber && obj.Invisible == false).Take(1).SingleOrDefault();
      if (data != null)
      {
        int num = NextSecureNumber(11111, 99999);
        string strpostdata = "OTP to login to Sunrise Savings is " + num;
        String ss = smsGatewayUrl + "/api/mt/SendSMS?APIKey=YOUR_API_KEY&senderid=YOUR_SENDER_ID&channel=2&DCS=0&flashsms=0&number=" + MobileNumber + "&text=" + strpostdata + "&route=47&PEID=YOUR_PEID&DLTTemplateId=YOUR_OTP_TEMPLATE_ID";
        GetResponse(ss);

        using (SqlConnection con = new SqlConnection(str))
        {
          using (SqlCommand cmd = new SqlCommand("spwcfSendOTP", con))
          {
            con.Open();
            cmd.CommandType = System.Data.CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@emplyoeeID", data.AccountHolderID);
            cmd.Parameters.AddWithValue("@mobileNumber", MobileNumber);
            cmd.Parameters.AddWithValue("@OTPCode", num.ToString());
            cmd.Parameters.AddWithValue("@OTPGenerateTime", DateTime.UtcNow.AddMinutes(330));
            int res = cmd.ExecuteNonQuery();
            if (res >= 1)
            {
              returnvalue = "OTP Sent!";
            }
            SqlCommand cmd1 = new SqlCommand("spwcfSendOTPHistory", con);
            cmd1.CommandType = System.Data.CommandType.StoredProcedure;
            cmd1.Parameters.AddWithValue("@emplyoeeID", data.AccountHolderID);
            cmd1.Parameters.AddWithValue("@mobileNumber", MobileNumber);
            cmd1.Parameters.AddWithValue("@OTPCode", num.ToString());
            cmd1.Parameters.AddWithValue("@OTPGenerateTime", DateTime.UtcNow.AddMinutes(330));
            cmd1.ExecuteNonQuery();

            SqlCommand cmd2 = new SqlCommand("spDeleteOldOTP", con);
            cmd2.CommandType = System.Data.CommandType.StoredProcedure;
            cmd2.Parameters.AddWithValue("@otp", num.ToString());
            cmd2.Parameters.AddWithValue("@mobilenumber", MobileNumber);
            int res2 = cmd2.ExecuteNonQuery();
            if (res2 >= 1)
            {
              returnvalue = "Success";
            }
          }
        }
      }
      return returnvalue;
    }
    /// <summary>
    /// Same checks and attempt counting as VerifyOTP. Both read tblOTPs by mobile number alone,
    /// with no test of which generate method issued the row.
    /// </summary>
    public string VerifyOTPForAccountHolder(string MobileNumber, string OTP)
    {
      String returnvalue = "Failed";
      var data = dc.tblOTPs.OrderByDescending(obj => obj.OTPID).Where(obj => obj.MobileNumber == MobileNumber).Take(1).Where(obj => obj.OTPCode == OTP).SingleOrDefault();
      var latest = dc.tblOTPs.OrderByDescending(obj => obj.OTPID).Where(obj => obj.MobileNumber == MobileNumber).Take(1).SingleOrDefault();
      if (data != null && data.Attempts < 3)
      {
        DateTime t1 = Convert.ToDateTime(data.OTPGenerateTime).AddMinutes(15);
        DateTime t2 = DateTime.UtcNow.AddMinutes(330);
        if (t2 >= data.OTPGenerateTime && t2 <= t1)
        {
          returnvalue = "Success";
        }
      }
      if (latest != null)
      {//a code may be tried three times and used once
        latest.Attempts = returnvalue == "Success" ? 3 : latest.Attempts + 1;
        dc.SubmitChanges();
      }
      return returnvalue;
    }
    /// <summary>
    /// Returns one summary per account registered to this mobile number. Each has all-time Deposite
    /// and Withdraw totals from vwTransactionDetails and a balance whose meaning depends on the
    /// account type.
    /// </summary>
    public IList<AccountHolderSummaryDataContract> AccountSummaryForAccountHolder(string MobileNumber)
    {
      IList<AccountHolderSummaryDataContract> lst = new List<AccountHolderSummaryDataContract>();
      var accountList = dc.vwAccountHolders.Where(obj => obj.AccountHolderMobileNumber == MobileNumber).ToList();
      String openingDate = null;

      int deposite = 0;
      int withdraw = 0;
      int currentbalance = 0;
      int temploanamount = 0;


      foreach (var item in accountList)
      {
        if (item.AccountOpenDate.HasValue)
        {
          openingDate = Convert.ToDateTime(item.AccountOpenDate).ToString("dd-MM-yyyy");
        }
        // Totals are recomputed for each account, and the query has no Invisible condition.
        deposite = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.AccountNumber == item.AccountNumber.ToString() && obj.TransactionType == "Deposite").Select(obj => obj.TransactionAmount).Sum());
        withdraw = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.AccountNumber == item.AccountNumber.ToString() && obj.TransactionType == "Withdraw").Select(obj => obj.TransactionAmount).Sum());
        temploanamount = Convert.ToInt32(dc.vwTransactionDetails.Where(obj => obj.AccountNumber == item.AccountNumber.ToString() && obj.TransactionType == "Income").Select(obj => obj.TransactionAmount).Sum());
        // A DDS balance is savings held: deposits minus withdrawals. A Loan balance is what
        // remains owed: withdrawn principal plus Income minus repayments, e.g. 10000 + 1200 - 4000
        // = 7200. LoanMonthly and Temp use withdraw minus deposit.
        if (item.AccountType == "DDS")
        {
          currentbalance = deposite - withdraw;
        }
        else if (item.AccountType == "Loan")
        {
          currentbalance = withdraw + temploanamount - deposite;
        }
        else if (item.AccountType == "LoanMonthly" || item.AccountType == "Temp")
        {
          currentbalance = withdraw - deposite;
        }
        lst.Add(new AccountHolderSummaryDataContract
        {
          AccountNumber = item.AccountNumber.ToString(),
          AccountType = item.AccountType,
          AccountOpeningDate = openingDate,
          AccountHolderName = item.AccountHolderName,
          Deposit = deposite.ToString(),
          Withdraw = withdraw.ToString(),

          Balance = currentbalance.ToString(),
          AccountHolderMobileNumber = item.AccountHolderMobileNumber


        });
      }
      return lst;
    }
    /// <summary>
    /// Lists transactions of one account, returning rows only where the view's
    /// AccountHolderMobileNumber equals MobileNumber. Dates are optional. With both set and neither
    /// "NA", the list is reloaded within those whole days, newest first; otherwise all rows come
    /// back in the view's order.
    /// </summary>
    public IList<StatementDataContract> AccountHolderStatement(string MobileNumber, string AccountNumber, string FromDate, string ToDate)
    {
      IList<StatementDataContract> lst = new List<StatementDataContract>();
      var data = dc.vwTransactionDetails.Where(obj => obj.AccountNumber == AccountNumber && obj.AccountHolderMobileNumber == MobileNumber).ToList();


      if (FromDate != null && FromDate != "" && FromDate != "NA" && ToDate != null && ToDate != "" && ToDate != "NA")
      {
        // Both bounds are inclusive by day, so the same date for FromDate and ToDate returns that
        // single day's rows.
        data = dc.vwTransactionDetails.Where(obj => obj.AccountNumber == AccountNumber && obj.AccountHolderMobileNumber == MobileNumber && Convert.ToDateTime(obj.TransactionDate).Date >= Convert.ToDateTime(FromDate).Date && Convert.ToDateTime(obj.TransactionDate).Date <= Convert.ToDateTime(ToDate).Date).OrderByDescending(obj => obj.TransactionDate).ToList();
      }
      foreach (var item in data)
      {
        lst.Add(new StatementDataContract
        {
          AccountNumber = item.AccountNumber,
          TransactionAmount = item.TransactionAmount.ToString(),
          TransactionDate = Convert.ToDateTime(item.TransactionDate).ToString("dd-MM-yyyy"),
          TransactionType = item.TransactionType,
          CollectedBy = item.AgentName,
          CollectionOfficerNumber = item.AgentMobileNumber,
          AccountType = item.AccountType,
          Narration = item.Naration

        });
      }
      return lst;
    }
    #endregion
  }
}
