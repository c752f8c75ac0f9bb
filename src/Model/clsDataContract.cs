/*
 * Declares plain data-transfer classes whose public properties are what DataContractSerializer
 * writes and reads when these objects cross a service boundary. Each class keeps one private
 * backing field per property, and its accessors only store and return that field. A value set is
 * therefore exactly the value later read or serialized, with no checks, defaults or conversions.
 * Every money amount and date here is a string, so the code that fills these objects does the
 * formatting and the code that reads them does the parsing. The classes share no state and do not
 * refer to one another; any link between them, such as a common account number, comes only from
 * the code that fills them.
 */
namespace TORDENO.Model
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Linq.Expressions;
    
    
    /// <summary>
    /// Carries one account's identity and mobile number together with its loan, interest and
    /// disburse amounts as text. DataMember is applied without Name or Order, so each element is
    /// named after its property and, by the serializer's default rules, written in alphabetical
    /// order. Renaming a property changes the element name that a reading client expects.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class LoanApprovedDataContract
    {
        /// <summary>
        /// Backing store only. The DataMember attribute sits on the property, so the serializer
        /// reads and writes through the accessor, and the field's own name never appears in the
        /// serialized form.
        /// </summary>
        private string AccountNumberField;

        private string AccountNameField;

        private string AccountMobileNumberField;

        /// <summary>
        /// Loan, interest and disburse amounts are kept as the exact text the filler produced.
        /// Nothing here checks that they parse as numbers, and nothing relates one to another. For
        /// example, "10000" and "1200" are stored and returned unchanged, and any arithmetic on
        /// them happens in the reading code after parsing.
        /// </summary>
        private string LoanAmountField;

        private string InterestAmountField;

        private string DisburseAmountField;
        
        /// <summary>
        /// A null AccountNumber is accepted and, because EmitDefaultValue keeps its default of
        /// true, is written as a nil element rather than being left out of the message.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountNumber
        {
            get
            {
                return this.AccountNumberField;
            }
            set
            {
                this.AccountNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountName
        {
            get
            {
                return this.AccountNameField;
            }
            set
            {
                this.AccountNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountMobileNumber
        {
            get
            {
                return this.AccountMobileNumberField;
            }
            set
            {
                this.AccountMobileNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LoanAmount
        {
            get
            {
                return this.LoanAmountField;
            }
            set
            {
                this.LoanAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InterestAmount
        {
            get
            {
                return this.InterestAmountField;
            }
            set
            {
                this.InterestAmountField = value;
            }
        }
        
        /// <summary>
        /// DisburseAmount is independent of the two amounts above: setting LoanAmount and
        /// InterestAmount leaves this property null until it is assigned itself.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DisburseAmount
        {
            get
            {
                return this.DisburseAmountField;
            }
            set
            {
                this.DisburseAmountField = value;
            }
        }
    }
    
    /// <summary>
    /// Holds an agent's name and mobile number next to one account type and one Collection figure,
    /// all as text. The class holds no list, so several account types for the same agent arrive as
    /// several separate objects that repeat the agent fields.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class MonthlyBalanceDataContract
    {
        private string AgentMobileNumberField;

        private string AccountTypeField;

        /// <summary>
        /// Collection is text, so a caller adding up several rows must parse each value first. For
        /// example, "1500" and "250.50" give 1750.50 only after conversion to a numeric type;
        /// concatenating them as strings would give "1500250.50".
        /// </summary>
        private string CollectionField;

        private string AgentNameField;
        
        /// <summary>
        /// AgentMobileNumber is stored exactly as assigned, with no length or digit check, so any
        /// normalisation of numbers has to happen before the object is filled.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgentMobileNumber
        {
            get
            {
                return this.AgentMobileNumberField;
            }
            set
            {
                this.AgentMobileNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountType
        {
            get
            {
                return this.AccountTypeField;
            }
            set
            {
                this.AccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Collection
        {
            get
            {
                return this.CollectionField;
            }
            set
            {
                this.CollectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgentName
        {
            get
            {
                return this.AgentNameField;
            }
            set
            {
                this.AgentNameField = value;
            }
        }
    }
    
    /// <summary>
    /// Seven text totals for one reconciliation view: DDS deposits, loan deposits, loan income, DDS
    /// withdrawals, loans given, reversals and a balance. The class computes none of them. Whatever
    /// relation holds between them is produced entirely by the code that fills the object.
    /// </summary>
    public class ReconDataByAgentContract
    {
        private string TotalDDSDepositField;

        private string TotalLoanDepositField;

        private string TotalLoanIncomeField;

        private string TotalDDSWithdrawField;

        private string TotalLoanGivenField;

        private string TotalReverseField;

        /// <summary>
        /// Balance is stored as given. For example, setting TotalDDSDeposit to "5000" and
        /// TotalDDSWithdraw to "2000" leaves Balance null until it is assigned explicitly; the
        /// class never works out "3000" on its own.
        /// </summary>
        private string BalanceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalDDSDeposit
        {
            get
            {
                return this.TotalDDSDepositField;
            }
            set
            {
                this.TotalDDSDepositField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalLoanDeposit
        {
            get
            {
                return this.TotalLoanDepositField;
            }
            set
            {
                this.TotalLoanDepositField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalLoanIncome
        {
            get
            {
                return this.TotalLoanIncomeField;
            }
            set
            {
                this.TotalLoanIncomeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalDDSWithdraw
        {
            get
            {
                return this.TotalDDSWithdrawField;
            }
            set
            {
                this.TotalDDSWithdrawField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalLoanGiven
        {
            get
            {
                return this.TotalLoanGivenField;
            }
            set
            {
                this.TotalLoanGivenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalReverse
        {
            get
            {
                return this.TotalReverseField;
            }
            set
            {
                this.TotalReverseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Balance
        {
            get
            {
                return this.BalanceField;
            }
            set
            {
                this.BalanceField = value;
            }
        }
    }
    
    /// <summary>
    /// One reconciliation record: an integer id, deposit and withdrawal totals, a balance, the
    /// agent fields, a visibility flag and the balance date. Apart from the id and the flag, every
    /// member is text.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class ReconDataContract
    {
        /// <summary>
        /// Being an int, ReconID is never null on the wire. An object that was never given an id
        /// serializes it as 0, which a reader cannot tell apart from a real id of 0.
        /// </summary>
        private int ReconIDField;

        private string TotalDepField;

        private string TotalWithField;

        private string BalanceField;

        private string HandledbyField;

        private string AgentNameField;

        /// <summary>
        /// Invisible is a plain bool that defaults to false, so an object built without setting it
        /// is serialized with the flag false.
        /// </summary>
        private bool InvisibleField;

        /// <summary>
        /// BalanceDate is text, so its format is whatever the filler produced. Readers that parse
        /// it must use the same format; a day-first string such as "13/02" fails to parse under a
        /// month-first culture.
        /// </summary>
        private string BalanceDateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ReconID
        {
            get
            {
                return this.ReconIDField;
            }
            set
            {
                this.ReconIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalDep
        {
            get
            {
                return this.TotalDepField;
            }
            set
            {
                this.TotalDepField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TotalWith
        {
            get
            {
                return this.TotalWithField;
            }
            set
            {
                this.TotalWithField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Balance
        {
            get
            {
                return this.BalanceField;
            }
            set
            {
                this.BalanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Handledby
        {
            get
            {
                return this.HandledbyField;
            }
            set
            {
                this.HandledbyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AgentName
        {
            get
            {
                return this.AgentNameField;
            }
            set
            {
                this.AgentNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Invisible
        {
            get
            {
                return this.InvisibleField;
            }
            set
            {
                this.InvisibleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BalanceDate
        {
            get
            {
                return this.BalanceDateField;
            }
            set
            {
                this.BalanceDateField = value;
            }
        }
    }
    
    /// <summary>
    /// One transaction line: the account number and type, the transaction date, amount and type, a
    /// narration, and the collector's name and number. All of these are text.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class StatementDataContract
    {
        private string AccountNumberField;

        private string AccountTypeField;

        /// <summary>
        /// TransactionDate and TransactionAmount compare as strings unless the reader parses them.
        /// Sorting raw values puts "9" after "10" and orders dates by their characters rather than
        /// by time.
        /// </summary>
        private string TransactionDateField;

        private string TransactionAmountField;

        private string TransactionTypeField;

        private string NarrationField;

        private string CollectedByField;

        /// <summary>
        /// CollectionOfficerNumber is free text with no link to any other field. Nothing ties it to
        /// CollectedBy, so the two can disagree if the filler sets them from different sources.
        /// </summary>
        private string CollectionOfficerNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountNumber
        {
            get
            {
                return this.AccountNumberField;
            }
            set
            {
                this.AccountNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountType
        {
            get
            {
                return this.AccountTypeField;
            }
            set
            {
                this.AccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransactionDate
        {
            get
            {
                return this.TransactionDateField;
            }
            set
            {
                this.TransactionDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransactionAmount
        {
            get
            {
                return this.TransactionAmountField;
            }
            set
            {
                this.TransactionAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TransactionType
        {
            get
            {
                return this.TransactionTypeField;
            }
            set
            {
                this.TransactionTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Narration
        {
            get
            {
                return this.NarrationField;
            }
            set
            {
                this.NarrationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CollectedBy
        {
            get
            {
                return this.CollectedByField;
            }
            set
            {
                this.CollectedByField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CollectionOfficerNumber
        {
            get
            {
                return this.CollectionOfficerNumberField;
            }
            set
            {
                this.CollectionOfficerNumberField = value;
            }
        }
    }
    
    /// <summary>
    /// One account holder as the holder lists and searches send it.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class AccountHolderDataContract
    {
        /// <summary>
        /// AccountHolderID is an int here, as is the mapped table's AccountNumber column. The
        /// AccountNumber below is a string, so filling this object from the table row involves
        /// converting that number to text.
        /// </summary>
        private int AccountHolderIDField;

        private string AccountNumberField;

        private string NameField;

        private string MobileNumberField;

        private string AddressField;

        private string HandledbyField;

        private string DailyAmountField;

        private string AccountTypeField;

        /// <summary>
        /// AccountImage, IDProof and AddressProof are plain strings. The class applies no length or
        /// format check, so each holds whatever text the filler assigns.
        /// </summary>
        private string AccountImageField;

        /// <summary>
        /// PasswordField is stored and returned like the other fields. When an incoming message is
        /// deserialized, nothing fills it, so Password is null on every object built by the
        /// serializer until server code sets it.
        /// </summary>
        private string PasswordField;

        /// <summary>
        /// Defaults to false, so an account holder object that never has the flag set is serialized
        /// with Invisible false.
        /// </summary>
        private bool InvisibleField;

        private string IDProofField;

        private string AddressProofField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountHolderID
        {
            get
            {
                return this.AccountHolderIDField;
            }
            set
            {
                this.AccountHolderIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountNumber
        {
            get
            {
                return this.AccountNumberField;
            }
            set
            {
                this.AccountNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileNumber
        {
            get
            {
                return this.MobileNumberField;
            }
            set
            {
                this.MobileNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Address
        {
            get
            {
                return this.AddressField;
            }
            set
            {
                this.AddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Handledby
        {
            get
            {
                return this.HandledbyField;
            }
            set
            {
                this.HandledbyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DailyAmount
        {
            get
            {
                return this.DailyAmountField;
            }
            set
            {
                this.DailyAmountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountType
        {
            get
            {
                return this.AccountTypeField;
            }
            set
            {
                this.AccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountImage
        {
            get
            {
                return this.AccountImageField;
            }
            set
            {
                this.AccountImageField = value;
            }
        }
        
        // Not a DataMember: the stored password is never sent to a client.
        public string Password
        {
            get
            {
                return this.PasswordField;
            }
            set
            {
                this.PasswordField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Invisible
        {
            get
            {
                return this.InvisibleField;
            }
            set
            {
                this.InvisibleField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IDProof
        {
            get
            {
                return this.IDProofField;
            }
            set
            {
                this.IDProofField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressProof
        {
            get
            {
                return this.AddressProofField;
            }
            set
            {
                this.AddressProofField = value;
            }
        }
    }
    
    /// <summary>
    /// One account with its total, this month's and last month's balance, as the agent's lists send it.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class DailyAccountHolderlist
    {
        private string AccountNumberField;

        private string NameField;

        private string AccountTypeField;

        /// <summary>
        /// Balance, CurrentMonthBalance and PreviouMonthBalance are independent texts. The class
        /// does not check that they add up: Balance "900" with month values "300" and "200" is
        /// stored and sent exactly as given.
        /// </summary>
        private string BalanceField;

        private string CurrentMonthBalanceField;

        /// <summary>
        /// PreviouMonthBalance is both the property name and the element name on the wire, so a
        /// client has to read that exact spelling to get this value.
        /// </summary>
        private string PreviouMonthBalanceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountNumber
        {
            get
            {
                return this.AccountNumberField;
            }
            set
            {
                this.AccountNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return this.NameField;
            }
            set
            {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountType
        {
            get
            {
                return this.AccountTypeField;
            }
            set
            {
                this.AccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Balance
        {
            get
            {
                return this.BalanceField;
            }
            set
            {
                this.BalanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentMonthBalance
        {
            get
            {
                return this.CurrentMonthBalanceField;
            }
            set
            {
                this.CurrentMonthBalanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreviouMonthBalance
        {
            get
            {
                return this.PreviouMonthBalanceField;
            }
            set
            {
                this.PreviouMonthBalanceField = value;
            }
        }
    }
    
    /// <summary>
    /// One account of a holder in the holder's own summary.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class AccountHolderSummaryDataContract
    {
        private string AccountNumberField;

        private string AccountTypeField;

        /// <summary>
        /// AccountOpeningDate is text, while the account holder table keeps its opening date as a
        /// nullable DateTime in a Date column. Filling this property means formatting that value,
        /// and a null date has to become some string or stay null here.
        /// </summary>
        private string AccountOpeningDateField;

        private string AccountHolderNameField;

        /// <summary>
        /// Deposit, Withdraw and Balance travel as separate texts. The class does not compute
        /// Balance as Deposit minus Withdraw, so "1000" and "400" arrive alongside whatever Balance
        /// the filler assigned, not necessarily "600".
        /// </summary>
        private string DepositField;

        private string WithdrawField;

        private string BalanceField;

        /// <summary>
        /// AccountHolderMobileNumber is stored as assigned, with no format check of its own.
        /// </summary>
        private string AccountHolderMobileNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountNumber
        {
            get
            {
                return this.AccountNumberField;
            }
            set
            {
                this.AccountNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountType
        {
            get
            {
                return this.AccountTypeField;
            }
            set
            {
                this.AccountTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountOpeningDate
        {
            get
            {
                return this.AccountOpeningDateField;
            }
            set
            {
                this.AccountOpeningDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountHolderName
        {
            get
            {
                return this.AccountHolderNameField;
            }
            set
            {
                this.AccountHolderNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Deposit
        {
            get
            {
                return this.DepositField;
            }
            set
            {
                this.DepositField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Withdraw
        {
            get
            {
                return this.WithdrawField;
            }
            set
            {
                this.WithdrawField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Balance
        {
            get
            {
                return this.BalanceField;
            }
            set
            {
                this.BalanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AccountHolderMobileNumber
        {
            get
            {
                return this.AccountHolderMobileNumberField;
            }
            set
            {
                this.AccountHolderMobileNumberField = value;
            }
        }
    }
}
