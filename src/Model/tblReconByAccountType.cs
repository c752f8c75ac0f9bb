/*
 * Maps rows of dbo.tblReconByAccountType for LINQ to SQL, using the same setter sequence as the
 * account holder entity. Unchanged values are ignored, PropertyChanging fires before the field is
 * written, and PropertyChanged fires after it. ReconID is the only database-generated column;
 * every other column, including the totals, is written from whatever the caller assigned. The
 * money figures are VarChar(200) strings, so sums and balances are worked out outside this class.
 */
namespace TORDENO.Model
{
    using System;
    using System.ComponentModel;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    
    
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblReconByAccountType")]
    public partial class tblReconByAccountType : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// A shared argument with an empty name, reused for every PropertyChanging event, so
        /// raising it allocates nothing and names no member.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        private int _ReconID;

        /// <summary>
        /// No Name is given in the Column attributes, so each property name is also the column
        /// name. The Deposite spellings must stay as they are, or the mapping no longer matches the
        /// table.
        /// </summary>
        private string _TotalDDSDeposite;

        private string _TotalDDSWithdrawal;

        private string _TotalLoanGiven;

        private string _TotalIncome;

        private string _TotalLoanDeposite;

        /// <summary>
        /// MobileNumber is plain text. Any tie between a reconciliation row and an agent exists
        /// only in queries that match this string.
        /// </summary>
        private string _MobileNumber;

        private bool _Invisible;

        /// <summary>
        /// Nullable, and stored in a Date column, so any time part is dropped when saved. A value
        /// of 18:00 reads back as midnight of the same day after a reload.
        /// </summary>
        private System.Nullable<System.DateTime> _ReconDate;

        /// <summary>
        /// Balance is stored as given. Setting TotalDDSDeposite to "5000" and TotalDDSWithdrawal to
        /// "2000" leaves Balance unchanged; the entity never derives "3000" itself.
        /// </summary>
        private string _Balance;

        /// <summary>
        /// Reversal is a separate text column, and the entity does not fold it into Balance or any
        /// total.
        /// </summary>
        private string _Reversal;

        #region Extensibility Method Definitions
        partial void OnCreated();
        partial void ReconIDChanging(int value);
        partial void ReconIDChanged();
        partial void TotalDDSDepositeChanging(string value);
        partial void TotalDDSDepositeChanged();
        partial void TotalDDSWithdrawalChanging(string value);
        partial void TotalDDSWithdrawalChanged();
        partial void TotalLoanGivenChanging(string value);
        partial void TotalLoanGivenChanged();
        partial void TotalIncomeChanging(string value);
        partial void TotalIncomeChanged();
        partial void TotalLoanDepositeChanging(string value);
        partial void TotalLoanDepositeChanged();
        partial void MobileNumberChanging(string value);
        partial void MobileNumberChanged();
        partial void InvisibleChanging(bool value);
        partial void InvisibleChanged();
        partial void ReconDateChanging(System.Nullable<System.DateTime> value);
        partial void ReconDateChanged();
        partial void BalanceChanging(string value);
        partial void BalanceChanged();
        partial void ReversalChanging(string value);
        partial void ReversalChanged();
        #endregion

        /// <summary>
        /// Fields start at 0, null and false, so a new row inserts Invisible as false unless it is
        /// set. OnCreated is the only place another part of this partial class can change those
        /// starting values.
        /// </summary>
        public tblReconByAccountType()
        {
            OnCreated();
        }

        /// <summary>
        /// Identity primary key, left out of the INSERT. The value generated for it is copied back
        /// into the object right after SubmitChanges, and it keys the DataContext's identity cache.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReconID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int ReconID
        {
            get
            {
                return this._ReconID;
            }
            set
            {
                if ((this._ReconID != value))
                {
                    this.ReconIDChanging(value);
                    this.SendPropertyChanging();
                    this._ReconID = value;
                    this.SendPropertyChanged("ReconID");
                    this.ReconIDChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalDDSDeposite", DbType="VarChar(200)")]
        public string TotalDDSDeposite
        {
            get
            {
                return this._TotalDDSDeposite;
            }
            set
            {
                if ((this._TotalDDSDeposite != value))
                {
                    this.TotalDDSDepositeChanging(value);
                    this.SendPropertyChanging();
                    this._TotalDDSDeposite = value;
                    this.SendPropertyChanged("TotalDDSDeposite");
                    this.TotalDDSDepositeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalDDSWithdrawal", DbType="VarChar(200)")]
        public string TotalDDSWithdrawal
        {
            get
            {
                return this._TotalDDSWithdrawal;
            }
            set
            {
                if ((this._TotalDDSWithdrawal != value))
                {
                    this.TotalDDSWithdrawalChanging(value);
                    this.SendPropertyChanging();
                    this._TotalDDSWithdrawal = value;
                    this.SendPropertyChanged("TotalDDSWithdrawal");
                    this.TotalDDSWithdrawalChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalLoanGiven", DbType="VarChar(200)")]
        public string TotalLoanGiven
        {
            get
            {
                return this._TotalLoanGiven;
            }
            set
            {
                if ((this._TotalLoanGiven != value))
                {
                    this.TotalLoanGivenChanging(value);
                    this.SendPropertyChanging();
                    this._TotalLoanGiven = value;
                    this.SendPropertyChanged("TotalLoanGiven");
                    this.TotalLoanGivenChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalIncome", DbType="VarChar(200)")]
        public string TotalIncome
        {
            get
            {
                return this._TotalIncome;
            }
            set
            {
                if ((this._TotalIncome != value))
                {
                    this.TotalIncomeChanging(value);
                    this.SendPropertyChanging();
                    this._TotalIncome = value;
                    this.SendPropertyChanged("TotalIncome");
                    this.TotalIncomeChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalLoanDeposite", DbType="VarChar(200)")]
        public string TotalLoanDeposite
        {
            get
            {
                return this._TotalLoanDeposite;
            }
            set
            {
                if ((this._TotalLoanDeposite != value))
                {
                    this.TotalLoanDepositeChanging(value);
                    this.SendPropertyChanging();
                    this._TotalLoanDeposite = value;
                    this.SendPropertyChanged("TotalLoanDeposite");
                    this.TotalLoanDepositeChanged();
                }
            }
        }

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

        /// <summary>
        /// Bit NOT NULL maps to a non-nullable bool. Like the other plain columns, it uses the
        /// default update check, so its original value appears in the UPDATE's WHERE clause.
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReconDate", DbType="Date")]
        public System.Nullable<System.DateTime> ReconDate
        {
            get
            {
                return this._ReconDate;
            }
            set
            {
                if ((this._ReconDate != value))
                {
                    this.ReconDateChanging(value);
                    this.SendPropertyChanging();
                    this._ReconDate = value;
                    this.SendPropertyChanged("ReconDate");
                    this.ReconDateChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="VarChar(200)")]
        public string Balance
        {
            get
            {
                return this._Balance;
            }
            set
            {
                if ((this._Balance != value))
                {
                    this.BalanceChanging(value);
                    this.SendPropertyChanging();
                    this._Balance = value;
                    this.SendPropertyChanged("Balance");
                    this.BalanceChanged();
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Reversal", DbType="VarChar(200)")]
        public string Reversal
        {
            get
            {
                return this._Reversal;
            }
            set
            {
                if ((this._Reversal != value))
                {
                    this.ReversalChanging(value);
                    this.SendPropertyChanging();
                    this._Reversal = value;
                    this.SendPropertyChanged("Reversal");
                    this.ReversalChanged();
                }
            }
        }

        /// <summary>
        /// The DataContext subscribes to these events when it tracks the object. With no
        /// subscriber, each setter still stores its value but raises nothing.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// Sends the exact name literal from the setter, so renaming a property requires changing
        /// that string as well.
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
