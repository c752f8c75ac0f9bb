/*
 * Maps rows of dbo.tblAccountHolder for LINQ to SQL: each property is tied to one column through
 * its Column attribute, and a DataContext creates, tracks and writes instances of this class.
 * Every setter follows the same order: it returns early if the value is unchanged, calls the
 * partial Changing hook, raises PropertyChanging, stores the field, raises PropertyChanged, then
 * calls the partial Changed hook. The DataContext listens to PropertyChanging to copy a row's
 * original values before its first edit. Those originals drive both change detection and the WHERE
 * clause of the UPDATE it issues on SubmitChanges. Two columns, the identity key and
 * AccountNumber, are filled by the database and read back after submitting rather than written
 * from here.
 */
namespace TORDENO.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblAccountHolder")]
    public partial class tblAccountHolder : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One shared argument object with an empty property name is reused for every
        /// PropertyChanging event of every instance. Raising the event therefore allocates nothing,
        /// and listeners learn only that the entity is about to change, not which member.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Starts at 0 on a new object. It stays 0 until an insert is submitted and the generated
        /// identity is copied back into it.
        /// </summary>
        private int _AccountHolderID;

        /// <summary>
        /// An int here, while every data contract in this model that has AccountNumber carries it
        /// as a string. Values passing between the entity and those contracts go through a
        /// conversion.
        /// </summary>
        private int _AccountNumber;

        private string _Name;

        private string _MobileNumber;

        private string _Address;

        private string _Handledby;

        /// <summary>
        /// DailyAmount is stored as text in a VarChar(200) column. Any arithmetic on it requires
        /// parsing by the caller.
        /// </summary>
        private string _DailyAmount;

        private string _AccountType;

        private string _AccountImage;

        private string _Password;

        private bool _Invisible;

        private string _IDProof;

        private string _AddressProof;

        /// <summary>
        /// CollectionDate is text, while ICollectionDate below is a nullable int and the previous
        /// and next collection dates are nullable DateTimes. The entity keeps all four independent
        /// and never derives one from another.
        /// </summary>
        private string _CollectionDate;

        private bool _IsAccountClose;

        /// <summary>
        /// A null value maps to a NULL column. A DateTime value maps to the stored date.
        /// </summary>
        private System.Nullable<System.DateTime> _AccountOpenDate;

        private System.Nullable<System.DateTime> _AccountCloseDate;

        private bool _AccountCloseRequest;

        /// <summary>
        /// Loan, interest and disburse amounts are strings. The entity checks neither that they are
        /// numeric nor how they relate to one another.
        /// </summary>
        private string _LoanAmount;

        private string _InterestAmount;

        /// <summary>
        /// IsLoanApproved and IsLoanDisbursed are separate bools. The entity enforces no order
        /// between them, so any sequence of approval and disbursement is up to the code that sets
        /// them.
        /// </summary>
        private bool _IsLoanApproved;

        private bool _IsLoanDisbursed;

        private string _ApprovalOfficerComment;

        private string _DisbrusementOfficeComment;

        private string _DisburseAmount;

        private System.Nullable<int> _ICollectionDate;

        private System.Nullable<System.DateTime> _PreviousCollectionDate;

        private System.Nullable<System.DateTime> _NextCollectionDate;

        private string _DailyFine;

        #region Extensibility Method Definitions
        /// <summary>
        /// Each declaration is a hook that another part of this partial class may implement; if
        /// none does, the calls to it are dropped and cost nothing. A Changing hook receives the
        /// incoming value while the field still holds the old one. A Changed hook runs after the
        /// new value is stored and PropertyChanged has fired.
        /// </summary>
        partial void OnCreated();
        partial void AccountHolderIDChanging(int value);
        partial void AccountHolderIDChanged();
        partial void AccountNumberChanging(int value);
        partial void AccountNumberChanged();
        partial void NameChanging(string value);
        partial void NameChanged();
        partial void MobileNumberChanging(string value);
        partial void MobileNumberChanged();
        partial void AddressChanging(string value);
        partial void AddressChanged();
        partial void HandledbyChanging(string value);
        partial void HandledbyChanged();
        partial void DailyAmountChanging(string value);
        partial void DailyAmountChanged();
        partial void AccountTypeChanging(string value);
        partial void AccountTypeChanged();
        partial void AccountImageChanging(string value);
        partial void AccountImageChanged();
        partial void PasswordChanging(string value);
        partial void PasswordChanged();
        partial void InvisibleChanging(bool value);
        partial void InvisibleChanged();
        partial void IDProofChanging(string value);
        partial void IDProofChanged();
        partial void AddressProofChanging(string value);
        partial void AddressProofChanged();
        partial void CollectionDateChanging(string value);
        partial void CollectionDateChanged();
        partial void IsAccountCloseChanging(bool value);
        partial void IsAccountCloseChanged();
        partial void AccountOpenDateChanging(System.Nullable<System.DateTime> value);
        partial void AccountOpenDateChanged();
        partial void AccountCloseDateChanging(System.Nullable<System.DateTime> value);
        partial void AccountCloseDateChanged();
        partial void AccountCloseRequestChanging(bool value);
        partial void AccountCloseRequestChanged();
        partial void LoanAmountChanging(string value);
        partial void LoanAmountChanged();
        partial void InterestAmountChanging(string value);
        partial void InterestAmountChanged();
        partial void IsLoanApprovedChanging(bool value);
        partial void IsLoanApprovedChanged();
        partial void IsLoanDisbursedChanging(bool value);
        partial void IsLoanDisbursedChanged();
        partial void ApprovalOfficerCommentChanging(string value);
        partial void ApprovalOfficerCommentChanged();
        partial void DisbrusementOfficeCommentChanging(string value);
        partial void DisbrusementOfficeCommentChanged();
        partial void DisburseAmountChanging(string value);
        partial void DisburseAmountChanged();
        partial void ICollectionDateChanging(System.Nullable<int> value);
        partial void ICollectionDateChanged();
        partial void PreviousCollectionDateChanging(System.Nullable<System.DateTime> value);
        partial void PreviousCollectionDateChanged();
        partial void NextCollectionDateChanging(System.Nullable<System.DateTime> value);
        partial void NextCollectionDateChanged();
        partial void DailyFineChanging(string value);
        partial void DailyFineChanged();
        #endregion

        /// <summary>
        /// Fields keep their CLR defaults of 0, null and false, so a new instance inserts false for
        /// every Bit NOT NULL column unless it is set first. OnCreated is the one place where
        /// another part of the class can apply different starting values.
        /// </summary>
        public tblAccountHolder()
        {
            OnCreated();
        }

        /// <summary>
        /// Identity primary key. IsDbGenerated with AutoSync.OnInsert makes LINQ to SQL leave this
        /// column out of the INSERT and copy the new identity into the object right after
        /// SubmitChanges. As the key, it also drives the DataContext's identity cache, so queries
        /// in one context return the same instance for the same id.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int AccountHolderID
        {
            get
            {
                return this._AccountHolderID;
            }
            set
            {
                // The inequality guard means that reassigning the current value raises no events
                // and calls no hooks.
                if ((this._AccountHolderID != value))
                {
                    this.AccountHolderIDChanging(value);
                    // This call must come before the field is overwritten. The DataContext copies
                    // the original values when it sees the event, and raising it after the
                    // assignment would record the new value as the original, hiding the change
                    // from both update detection and the concurrency check.
                    this.SendPropertyChanging();
                    this._AccountHolderID = value;
                    this.SendPropertyChanged("AccountHolderID");
                    this.AccountHolderIDChanged();
                }
            }
        }

        /// <summary>
        /// Marked as generated by the database with AutoSync.Always, so LINQ to SQL does not write
        /// the value held here. Instead it refreshes the property from the row after every insert
        /// and update it submits. UpdateCheck.Never keeps the column out of the optimistic
        /// concurrency comparison, so a different value in the database does not by itself cause a
        /// change conflict.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountNumber", AutoSync=AutoSync.Always, DbType="Int NOT NULL", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        public int AccountNumber
        {
            get
            {
                return this._AccountNumber;
            }
            set
            {
                if ((this._AccountNumber != value))
                {
                    this.AccountNumberChanging(value);
                    this.SendPropertyChanging();
                    this._AccountNumber = value;
                    this.SendPropertyChanged("AccountNumber");
                    this.AccountNumberChanged();
                }
            }
        }

        /// <summary>
        /// No UpdateCheck is given, so this column and the other plain ones use the default. When
        /// the row is updated, each column's original value is compared in the WHERE clause, and a
        /// mismatch makes SubmitChanges report a change conflict instead of overwriting another
        /// writer's edit.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Name", DbType="VarChar(200)")]
        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if ((this._Name != value))
                {
                    this.NameChanging(value);
                    this.SendPropertyChanging();
                    this._Name = value;
                    this.SendPropertyChanged("Name");
                    this.NameChanged();
                }
            }
        }

        /// <summary>
        /// VarChar(200) holds at most 200 non-Unicode characters. SQL Server rejects a longer value
        /// when changes are submitted, and characters outside the column's code page are not kept.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MobileNumber", DbType="VarChar(200)")]
        public string MobileNumber
        {
            get
            {
                return this._MobileNumber;
            }
            set
            {
                if ((this._MobileNumber != value))
                {
                    this.MobileNumberChanging(value);
                    this.SendPropertyChanging();
                    this._MobileNumber = value;
                    this.SendPropertyChanged("MobileNumber");
                    this.MobileNumberChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Address", DbType="VarChar(300)")]
        public string Address
        {
            get
            {
                return this._Address;
            }
            set
            {
                if ((this._Address != value))
                {
                    this.AddressChanging(value);
                    this.SendPropertyChanging();
                    this._Address = value;
                    this.SendPropertyChanged("Address");
                    this.AddressChanged();
                }
            }
        }

        /// <summary>
        /// Handledby is free text with no link enforced here. Any matching against agent records
        /// depends on the exact string stored, including its case and spacing as the database
        /// collation treats them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Handledby", DbType="VarChar(200)")]
        public string Handledby
        {
            get
            {
                return this._Handledby;
            }
            set
            {
                if ((this._Handledby != value))
                {
                    this.HandledbyChanging(value);
                    this.SendPropertyChanging();
                    this._Handledby = value;
                    this.SendPropertyChanged("Handledby");
                    this.HandledbyChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DailyAmount", DbType="VarChar(200)")]
        public string DailyAmount
        {
            get
            {
                return this._DailyAmount;
            }
            set
            {
                if ((this._DailyAmount != value))
                {
                    this.DailyAmountChanging(value);
                    this.SendPropertyChanging();
                    this._DailyAmount = value;
                    this.SendPropertyChanged("DailyAmount");
                    this.DailyAmountChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountType", DbType="VarChar(200)")]
        public string AccountType
        {
            get
            {
                return this._AccountType;
            }
            set
            {
                if ((this._AccountType != value))
                {
                    this.AccountTypeChanging(value);
                    this.SendPropertyChanging();
                    this._AccountType = value;
                    this.SendPropertyChanged("AccountType");
                    this.AccountTypeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountImage", DbType="VarChar(200)")]
        public string AccountImage
        {
            get
            {
                return this._AccountImage;
            }
            set
            {
                if ((this._AccountImage != value))
                {
                    this.AccountImageChanging(value);
                    this.SendPropertyChanging();
                    this._AccountImage = value;
                    this.SendPropertyChanged("AccountImage");
                    this.AccountImageChanged();
                }
            }
        }

        /// <summary>
        /// Password is mapped like any other text column, so every query that materializes this
        /// entity loads it. The AccountHolderDataContract keeps its own Password property out of
        /// serialization.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Password", DbType="VarChar(200)")]
        public string Password
        {
            get
            {
                return this._Password;
            }
            set
            {
                if ((this._Password != value))
                {
                    this.PasswordChanging(value);
                    this.SendPropertyChanging();
                    this._Password = value;
                    this.SendPropertyChanged("Password");
                    this.PasswordChanged();
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL maps to a non-nullable bool. A row can never read back a null flag, and a
        /// new object inserts false unless the flag is set.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Invisible", DbType="Bit NOT NULL")]
        public bool Invisible
        {
            get
            {
                return this._Invisible;
            }
            set
            {
                if ((this._Invisible != value))
                {
                    this.InvisibleChanging(value);
                    this.SendPropertyChanging();
                    this._Invisible = value;
                    this.SendPropertyChanged("Invisible");
                    this.InvisibleChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IDProof", DbType="VarChar(200)")]
        public string IDProof
        {
            get
            {
                return this._IDProof;
            }
            set
            {
                if ((this._IDProof != value))
                {
                    this.IDProofChanging(value);
                    this.SendPropertyChanging();
                    this._IDProof = value;
                    this.SendPropertyChanged("IDProof");
                    this.IDProofChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AddressProof", DbType="VarChar(200)")]
        public string AddressProof
        {
            get
            {
                return this._AddressProof;
            }
            set
            {
                if ((this._AddressProof != value))
                {
                    this.AddressProofChanging(value);
                    this.SendPropertyChanging();
                    this._AddressProof = value;
                    this.SendPropertyChanged("AddressProof");
                    this.AddressProofChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CollectionDate", DbType="VarChar(200)")]
        public string CollectionDate
        {
            get
            {
                return this._CollectionDate;
            }
            set
            {
                if ((this._CollectionDate != value))
                {
                    this.CollectionDateChanging(value);
                    this.SendPropertyChanging();
                    this._CollectionDate = value;
                    this.SendPropertyChanged("CollectionDate");
                    this.CollectionDateChanged();
                }
            }
        }

        /// <summary>
        /// IsAccountClose, AccountCloseDate and AccountCloseRequest are separate columns. The
        /// entity neither sets the date when the flag changes nor checks that a request precedes
        /// closing.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsAccountClose", DbType="Bit NOT NULL")]
        public bool IsAccountClose
        {
            get
            {
                return this._IsAccountClose;
            }
            set
            {
                if ((this._IsAccountClose != value))
                {
                    this.IsAccountCloseChanging(value);
                    this.SendPropertyChanging();
                    this._IsAccountClose = value;
                    this.SendPropertyChanged("IsAccountClose");
                    this.IsAccountCloseChanged();
                }
            }
        }

        /// <summary>
        /// DbType Date stores only the calendar day. A value with a time such as 14:30 is saved as
        /// that day's midnight, while the in-memory object keeps 14:30 until the row is loaded
        /// again, since this column has no AutoSync.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountOpenDate", DbType="Date")]
        public System.Nullable<System.DateTime> AccountOpenDate
        {
            get
            {
                return this._AccountOpenDate;
            }
            set
            {
                // The lifted nullable comparison treats two nulls as equal and a null against a
                // date as different. Clearing an already null date raises nothing, while clearing
                // a set date raises both events.
                if ((this._AccountOpenDate != value))
                {
                    this.AccountOpenDateChanging(value);
                    this.SendPropertyChanging();
                    this._AccountOpenDate = value;
                    this.SendPropertyChanged("AccountOpenDate");
                    this.AccountOpenDateChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountCloseDate", DbType="Date")]
        public System.Nullable<System.DateTime> AccountCloseDate
        {
            get
            {
                return this._AccountCloseDate;
            }
            set
            {
                if ((this._AccountCloseDate != value))
                {
                    this.AccountCloseDateChanging(value);
                    this.SendPropertyChanging();
                    this._AccountCloseDate = value;
                    this.SendPropertyChanged("AccountCloseDate");
                    this.AccountCloseDateChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountCloseRequest", DbType="Bit NOT NULL")]
        public bool AccountCloseRequest
        {
            get
            {
                return this._AccountCloseRequest;
            }
            set
            {
                if ((this._AccountCloseRequest != value))
                {
                    this.AccountCloseRequestChanging(value);
                    this.SendPropertyChanging();
                    this._AccountCloseRequest = value;
                    this.SendPropertyChanged("AccountCloseRequest");
                    this.AccountCloseRequestChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LoanAmount", DbType="VarChar(200)")]
        public string LoanAmount
        {
            get
            {
                return this._LoanAmount;
            }
            set
            {
                if ((this._LoanAmount != value))
                {
                    this.LoanAmountChanging(value);
                    this.SendPropertyChanging();
                    this._LoanAmount = value;
                    this.SendPropertyChanged("LoanAmount");
                    this.LoanAmountChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_InterestAmount", DbType="VarChar(200)")]
        public string InterestAmount
        {
            get
            {
                return this._InterestAmount;
            }
            set
            {
                if ((this._InterestAmount != value))
                {
                    this.InterestAmountChanging(value);
                    this.SendPropertyChanging();
                    this._InterestAmount = value;
                    this.SendPropertyChanged("InterestAmount");
                    this.InterestAmountChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsLoanApproved", DbType="Bit NOT NULL")]
        public bool IsLoanApproved
        {
            get
            {
                return this._IsLoanApproved;
            }
            set
            {
                if ((this._IsLoanApproved != value))
                {
                    this.IsLoanApprovedChanging(value);
                    this.SendPropertyChanging();
                    this._IsLoanApproved = value;
                    this.SendPropertyChanged("IsLoanApproved");
                    this.IsLoanApprovedChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_IsLoanDisbursed", DbType="Bit NOT NULL")]
        public bool IsLoanDisbursed
        {
            get
            {
                return this._IsLoanDisbursed;
            }
            set
            {
                if ((this._IsLoanDisbursed != value))
                {
                    this.IsLoanDisbursedChanging(value);
                    this.SendPropertyChanging();
                    this._IsLoanDisbursed = value;
                    this.SendPropertyChanged("IsLoanDisbursed");
                    this.IsLoanDisbursedChanged();
                }
            }
        }

        /// <summary>
        /// NVarChar(MAX) stores Unicode text without the 200-character limit of the VarChar
        /// columns. The same applies to the disbursement comment below.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApprovalOfficerComment", DbType="NVarChar(MAX)")]
        public string ApprovalOfficerComment
        {
            get
            {
                return this._ApprovalOfficerComment;
            }
            set
            {
                if ((this._ApprovalOfficerComment != value))
                {
                    this.ApprovalOfficerCommentChanging(value);
                    this.SendPropertyChanging();
                    this._ApprovalOfficerComment = value;
                    this.SendPropertyChanged("ApprovalOfficerComment");
                    this.ApprovalOfficerCommentChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisbrusementOfficeComment", DbType="NVarChar(MAX)")]
        public string DisbrusementOfficeComment
        {
            get
            {
                return this._DisbrusementOfficeComment;
            }
            set
            {
                if ((this._DisbrusementOfficeComment != value))
                {
                    this.DisbrusementOfficeCommentChanging(value);
                    this.SendPropertyChanging();
                    this._DisbrusementOfficeComment = value;
                    this.SendPropertyChanged("DisbrusementOfficeComment");
                    this.DisbrusementOfficeCommentChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisburseAmount", DbType="VarChar(200)")]
        public string DisburseAmount
        {
            get
            {
                return this._DisburseAmount;
            }
            set
            {
                if ((this._DisburseAmount != value))
                {
                    this.DisburseAmountChanging(value);
                    this.SendPropertyChanging();
                    this._DisburseAmount = value;
                    this.SendPropertyChanged("DisburseAmount");
                    this.DisburseAmountChanged();
                }
            }
        }

        /// <summary>
        /// ICollectionDate is a nullable int column. Null here is distinct from 0, and the entity
        /// places no range on the number.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ICollectionDate", DbType="Int")]
        public System.Nullable<int> ICollectionDate
        {
            get
            {
                return this._ICollectionDate;
            }
            set
            {
                if ((this._ICollectionDate != value))
                {
                    this.ICollectionDateChanging(value);
                    this.SendPropertyChanging();
                    this._ICollectionDate = value;
                    this.SendPropertyChanged("ICollectionDate");
                    this.ICollectionDateChanged();
                }
            }
        }

        /// <summary>
        /// A DateTime column keeps the time of day, unlike the Date columns above. SQL Server's
        /// DateTime type cannot hold DateTime.MinValue, so assigning default(DateTime) instead of
        /// null makes SubmitChanges fail.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PreviousCollectionDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> PreviousCollectionDate
        {
            get
            {
                return this._PreviousCollectionDate;
            }
            set
            {
                if ((this._PreviousCollectionDate != value))
                {
                    this.PreviousCollectionDateChanging(value);
                    this.SendPropertyChanging();
                    this._PreviousCollectionDate = value;
                    this.SendPropertyChanged("PreviousCollectionDate");
                    this.PreviousCollectionDateChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NextCollectionDate", DbType="DateTime")]
        public System.Nullable<System.DateTime> NextCollectionDate
        {
            get
            {
                return this._NextCollectionDate;
            }
            set
            {
                if ((this._NextCollectionDate != value))
                {
                    this.NextCollectionDateChanging(value);
                    this.SendPropertyChanging();
                    this._NextCollectionDate = value;
                    this.SendPropertyChanged("NextCollectionDate");
                    this.NextCollectionDateChanged();
                }
            }
        }

        /// <summary>
        /// DailyFine is text in a VarChar(200) column. The entity neither parses it nor combines it
        /// with DailyAmount.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DailyFine", DbType="VarChar(200)")]
        public string DailyFine
        {
            get
            {
                return this._DailyFine;
            }
            set
            {
                if ((this._DailyFine != value))
                {
                    this.DailyFineChanging(value);
                    this.SendPropertyChanging();
                    this._DailyFine = value;
                    this.SendPropertyChanged("DailyFine");
                    this.DailyFineChanged();
                }
            }
        }

        /// <summary>
        /// The DataContext subscribes to these events when it tracks the object. With no
        /// subscriber, the two Send methods below do nothing.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called from every setter before the field changes, always with the shared empty-name
        /// argument. Because it is virtual, a derived class can add work around each notification.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Allocates a new argument object per call, carrying the literal name passed by the
        /// setter. Renaming a property requires changing that literal too, or listeners will keep
        /// hearing the old name.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
