/*
 * Declares a WCF REST contract whose operations are reached by URI and answer in JSON. Every
 * operation except Test is a GET, and each argument is one URI path segment bound by name to a
 * string parameter, so the contract does no type conversion itself. With the Wrapped body style,
 * each JSON result comes back inside an object keyed by the operation name plus "Result". Test is
 * the one operation that reads a request body.
 */
using TORDENO.Model;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TORDENO
{
    /// <summary>
    /// WCF exposes the OperationContract members because of this attribute; the WebInvoke routes
    /// only take effect on an endpoint that uses the webHttp binding and behavior.
    /// </summary>
    [ServiceContract]
    public interface IGSACCSService
    {
        /// <summary>
        /// MobileNumber is the single segment after GenerateOTP/. A GET has no body, so
        /// RequestFormat has nothing to apply to, and the reply looks like {"GenerateOTPResult":
        /// "..."}.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "GenerateOTP/{MobileNumber}",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        string GenerateOTP(string MobileNumber);

        /// <summary>
        /// OTP binds as a string, so a code such as 0042 keeps its leading zeros.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "VerifyOTP/{MobileNumber}/{OTP}",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        string VerifyOTP(string MobileNumber,string OTP);

        /// <summary>
        /// All seven segments must be present in exactly this order. A value that contains a
        /// literal slash, such as a date written 01/02/2024, adds extra segments and the request no
        /// longer matches this route.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
          UriTemplate = "AddAccountHolder/{MobileNumber}/{Name}/{Handledby}/{DailyAmount}/{AccountType}/{CollectionDate}/{DailyFine}",
            BodyStyle = WebMessageBodyStyle.Wrapped,
            RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json
          )]
        string AddAccountHolder(string MobileNumber, string Name, string Handledby, string DailyAmount, string AccountType, string CollectionDate, string DailyFine);

        /// <summary>
        /// The segment order differs from AddAccountHolder: here DailyFine comes before
        /// AccountType. A client switching between the two routes must reorder its values. Free
        /// text in Disbursecomment needs URL encoding.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
          UriTemplate = "AddAccountHolderV1/{MobileNumber}/{Name}/{Handledby}/{DailyAmount}/{DailyFine}/{AccountType}/{CollectionDate}/{LoanAmount}/{Disbursecomment}",
            BodyStyle = WebMessageBodyStyle.Wrapped,
            RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json
          )]
        string AddAccountHolderV1(string MobileNumber, string Name, string Handledby, string DailyAmount, string DailyFine, string AccountType, string CollectionDate, string LoanAmount, string Disbursecomment);

        /// <summary>
        /// All three segments are required, so a search on one field still has to fill the other
        /// two. The list serializes as a JSON array under SearchAccountHolderResult.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "SearchAccountHolder/{Name}/{AccountNumber}/{Handledby}",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        IList<AccountHolderDataContract> SearchAccountHolder(string Name, string AccountNumber, string Handledby);

        /// <summary>
        /// TAmount and TType arrive as raw text. Any check that they hold numbers or allowed values
        /// happens after binding, not in the contract.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
          UriTemplate = "AddTransaction/{AccNo}/{HandledBy}/{TAmount}/{TType}/{parTransaction}",
            BodyStyle = WebMessageBodyStyle.Wrapped,
            RequestFormat = WebMessageFormat.Json,
           ResponseFormat = WebMessageFormat.Json
          )]
        string AddTransaction(string AccNo, string HandledBy, string TAmount, string TType, string parTransaction);

        /// <summary>
        /// The segment layout is identical to AddTransaction. Only the route prefix decides which
        /// operation handles the call.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
         UriTemplate = "AddTransactionV1/{AccNo}/{HandledBy}/{TAmount}/{TType}/{parTransaction}",
           BodyStyle = WebMessageBodyStyle.Wrapped,
           RequestFormat = WebMessageFormat.Json,
          ResponseFormat = WebMessageFormat.Json
         )]
        string AddTransactionV1(string AccNo, string HandledBy, string TAmount, string TType, string parTransaction);

        /// <summary>
        /// The request body must be a JSON object whose member name matches the parameter, for
        /// example {"parValue":"abc"}. The reply is a bare JSON string with no Result wrapper.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST",
            UriTemplate = "Test",
            BodyStyle = WebMessageBodyStyle.WrappedRequest,  // just the wrapped request, not the response
            RequestFormat = WebMessageFormat.Json,
            ResponseFormat = WebMessageFormat.Json)]
        string Test(string parValue);

        /// <summary>
        /// Returns DailyAccountHolderlist items for the agent given in the one HandledBy segment.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "GetAllAccountHolderListAgentWise/{HandledBy}",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        IList<DailyAccountHolderlist> GetAllAccountHolderListAgentWise(string HandledBy);

        /// <summary>
        /// The route shape and element type match GetAllAccountHolderListAgentWise, so a client
        /// tells the two apart only by the path prefix.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "GetDailyAccountHolderListAgentWise/{HandledBy}",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        IList<DailyAccountHolderlist> GetDailyAccountHolderListAgentWise(string HandledBy);

        /// <summary>
        /// Takes one AccountNo segment but returns a list, which can come back empty or with
        /// several entries.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "GetAccountDetailsByAcNo/{AccountNo}",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        IList<DailyAccountHolderlist> GetAccountDetailsByAcNo(string AccountNo);

        /// <summary>
        /// The path has no variables, so the URI must be exactly GetAccountHolderList.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "GetAccountHolderList",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        IList<AccountHolderDataContract> GetAccountHolderList();

        /// <summary>
        /// The balance comes back as a string rather than a number, and the client must parse it.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "GetCurrentBalanceByAccountHolder/{AccountNumber}",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        string GetCurrentBalanceByAccountHolder(string AccountNumber);

        /// <summary>
        /// Returns a single ReconDataContract, which serializes as a JSON object rather than an
        /// array.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "DoRecon/{Handledby}",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        ReconDataContract DoRecon(string Handledby);

        /// <summary>
        /// Same input segment as DoRecon, but the result is the separate ReconDataByAgentContract
        /// type.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "DoReconByAgent/{Handledby}",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        ReconDataByAgentContract DoReconByAgent(string Handledby);

        /// <summary>
        /// Returns a list of the same ReconDataContract type that DoRecon returns for one call.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "ViewReconByAgent/{Handledby}",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        IList<ReconDataContract> ViewReconByAgent(string Handledby);

        /// <summary>
        /// The fixed path must be requested with this exact spelling, including "Calender" and
        /// "Deposite".
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "GetCalenderMonthDepositeByAccountType",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        IList<MonthlyBalanceDataContract> GetCalenderMonthDepositeByAccountType();

        /// <summary>
        /// No parameters, so nothing in the URI narrows the result.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "GetCalenderMonthDepositeByAccountTypeByAgentWise",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        IList<MonthlyBalanceDataContract> GetCalenderMonthDepositeByAccountTypeByAgentWise();


        /// <summary>
        /// The spelling matches the two routes above, with one MobileNumber segment added.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "GetCalenderMonthDepositeByAccountTypeForAgent/{MobileNumber}",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        IList<MonthlyBalanceDataContract> GetCalenderMonthDepositeByAccountTypeForAgent(string MobileNumber);

        /// <summary>
        /// AccountNumber comes first here, while SearchAccountHolder puts Name first. All four
        /// segments are required.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
           UriTemplate = "SearchAccount/{AccountNumber}/{Name}/{MobileNumber}/{Handledby}",
           RequestFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Wrapped,
           ResponseFormat = WebMessageFormat.Json
           )]
        IList<DailyAccountHolderlist> SearchAccount(string AccountNumber, string Name, string MobileNumber, string Handledby);

        /// <summary>
        /// SearchBy is plain text. The contract does not restrict it to a fixed set of values.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
          UriTemplate = "SearchAccountByNameOrNumber/{SearchBy}/{Value}/{Handledby}",
          RequestFormat = WebMessageFormat.Json,
          BodyStyle = WebMessageBodyStyle.Wrapped,
          ResponseFormat = WebMessageFormat.Json
          )]
        IList<DailyAccountHolderlist> SearchAccountByNameOrNumber(string SearchBy, string Value,string Handledby);

        /// <summary>
        /// Both segments must be present. The outcome comes back as a string under
        /// CloseAccountResult.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "CloseAccount/{AccNo}/{Handledby}",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        string CloseAccount(string AccNo, string Handledby);

        /// <summary>
        /// HandledBy is the only filter the URI can carry.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
         UriTemplate = "GetLoanApprovedList/{HandledBy}",
         RequestFormat = WebMessageFormat.Json,
         BodyStyle = WebMessageBodyStyle.Wrapped,
         ResponseFormat = WebMessageFormat.Json
         )]
        IList<LoanApprovedDataContract> GetLoanApprovedList(string HandledBy);

        /// <summary>
        /// DisburseOfficerComment is a path segment, so spaces and punctuation must be URL-encoded.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "DisburseLoan/{AccNo}/{Handledby}/{DisburseOfficerComment}",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        string DisburseLoan(string AccNo, string Handledby, string DisburseOfficerComment);

        #region AccountHolderCollection

        /// <summary>
        /// This has the same shape as GenerateOTP but is served on its own route.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "GenerateOTPForAccountHolder/{MobileNumber}",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        string GenerateOTPForAccountHolder(string MobileNumber);

        /// <summary>
        /// Mirrors VerifyOTP under the account-holder route.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "VerifyOTPForAccountHolder/{MobileNumber}/{OTP}",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        string VerifyOTPForAccountHolder(string MobileNumber, string OTP);

        /// <summary>
        /// The mobile number is the only key, so the summary can list several accounts.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
            UriTemplate = "AccountSummaryForAccountHolder/{MobileNumber}",
            RequestFormat = WebMessageFormat.Json,
            BodyStyle = WebMessageBodyStyle.Wrapped,
            ResponseFormat = WebMessageFormat.Json
            )]
        IList<AccountHolderSummaryDataContract> AccountSummaryForAccountHolder(string MobileNumber);

        /// <summary>
        /// FromDate and ToDate are passed as text segments, so any date format they use must avoid
        /// literal slashes to keep the route matching.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET",
           UriTemplate = "AccountHolderStatement/{MobileNumber}/{AccountNumber}/{FromDate}/{ToDate}",
           RequestFormat = WebMessageFormat.Json,
           BodyStyle = WebMessageBodyStyle.Wrapped,
           ResponseFormat = WebMessageFormat.Json
           )]
        IList<StatementDataContract> AccountHolderStatement(string MobileNumber, string AccountNumber, string FromDate, string ToDate);

        #endregion
    }
}
