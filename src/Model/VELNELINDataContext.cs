/*
 * Maps the service's database for LINQ to SQL. VELNELINDataContext hands out a Table<T> for each
 * mapped class, and the classes below are plain rows whose attributes give their table, column,
 * SQL type and key. Callers create a context and build queries on its table properties. LINQ to
 * SQL turns those queries into SQL on the context's SqlConnection when they are enumerated or when
 * changes are submitted. The entity classes raise no change events, so LINQ to SQL finds edits by
 * comparing each tracked row with the copy it kept when it read the row.
 */
using System.Configuration;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data.SqlClient;

namespace TORDENO.Model
{
	/// <summary>
	/// The service's LINQ to SQL context: the tables and views it queries. It is built on a
	/// SqlConnection from the connection string VELNELINConnectionString.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="VELNELIN")]
	public partial class VELNELINDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// Kept static so that every context shares one mapping model built from the attributes,
		/// instead of building it again for each new context.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// Each new context creates its own connection but does not open it, because DataContext
		/// opens and closes the connection around each query. If App.config has no
		/// VELNELINConnectionString entry, the indexer gives null and reading ConnectionString
		/// throws NullReferenceException.
		/// </summary>
		public VELNELINDataContext() : 
				base(new SqlConnection(ConfigurationManager.ConnectionStrings["VELNELINConnectionString"].ConnectionString), mappingSource)
		{
		}
		
		/// <summary>
		/// Each table property calls GetTable&lt;T&gt;(), which returns this context's table for
		/// that class. A query built on it runs only when it is enumerated, and rows added to it
		/// are written only on SubmitChanges.
		/// </summary>
		public System.Data.Linq.Table<tblAgent> tblAgents
		{
			get
			{
				return this.GetTable<tblAgent>();
			}
		}
		
		public System.Data.Linq.Table<tblOTP> tblOTPs
		{
			get
			{
				return this.GetTable<tblOTP>();
			}
		}
		
		public System.Data.Linq.Table<tblAccountHolder> tblAccountHolders
		{
			get
			{
				return this.GetTable<tblAccountHolder>();
			}
		}
		
		public System.Data.Linq.Table<tblTransaction> tblTransactions
		{
			get
			{
				return this.GetTable<tblTransaction>();
			}
		}
		
		public System.Data.Linq.Table<tblRecon> tblRecons
		{
			get
			{
				return this.GetTable<tblRecon>();
			}
		}
		
		public System.Data.Linq.Table<tblReconByAccountType> tblReconByAccountTypes
		{
			get
			{
				return this.GetTable<tblReconByAccountType>();
			}
		}
		
		public System.Data.Linq.Table<vwTransactionDetail> vwTransactionDetails
		{
			get
			{
				return this.GetTable<vwTransactionDetail>();
			}
		}
		
		public System.Data.Linq.Table<vwRecon> vwRecons
		{
			get
			{
				return this.GetTable<vwRecon>();
			}
		}
		
		public System.Data.Linq.Table<vwAccountHolder> vwAccountHolders
		{
			get
			{
				return this.GetTable<vwAccountHolder>();
			}
		}
	}
	
	/// <summary>
	/// An agent. Agents are kept outside this service, which only reads them.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblAgent")]
	public class tblAgent
	{
		
		/// <summary>
		/// No column of this class is marked IsPrimaryKey, so LINQ to SQL can query agents but
		/// refuses to insert, update or delete them through the context. AgentCode holds at most
		/// five characters, as its VarChar(5) column allows.
		/// </summary>
		private string _AgentCode;
		
		private string _MobileNumber;
		
		/// <summary>
		/// Bit NOT NULL maps to a non-nullable bool, so a new tblAgent starts with Invisible set to
		/// false.
		/// </summary>
		private bool _Invisible;
		
		public tblAgent()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AgentCode", DbType="VarChar(5)")]
		public string AgentCode
		{
			get
			{
				return this._AgentCode;
			}
			set
			{
				// These setters assign only when the value differs. No change event is raised
				// either way, so LINQ to SQL still detects edits by comparing against its kept
				// copy of the row.
				if ((this._AgentCode != value))
				{
					this._AgentCode = value;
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
					this._MobileNumber = value;
				}
			}
		}
		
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
					this._Invisible = value;
				}
			}
		}
	}
	
	/// <summary>
	/// The current one-time password of a mobile number and how often it has been tried.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblOTP")]
	public class tblOTP
	{
		
		private int _OTPID;
		
		private string _MobileNumber;
		
		private string _OTPCode;
		
		/// <summary>
		/// Nullable because the column allows NULL; a row stored without a generate time reads back
		/// as null here.
		/// </summary>
		private System.Nullable<System.DateTime> _OTPGenerateTime;
		
		/// <summary>
		/// The column is NOT NULL and maps to a plain int, so a new tblOTP starts with 0 attempts.
		/// </summary>
		private int _Attempts;
		
		public tblOTP()
		{
		}
		
		/// <summary>
		/// The IDENTITY column is marked IsDbGenerated, so LINQ to SQL sends no value for it on
		/// insert. AutoSync.OnInsert reads the generated number back into OTPID after
		/// SubmitChanges, so the property stays 0 until then.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OTPID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int OTPID
		{
			get
			{
				return this._OTPID;
			}
			set
			{
				if ((this._OTPID != value))
				{
					this._OTPID = value;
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
					this._MobileNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OTPCode", DbType="VarChar(200)")]
		public string OTPCode
		{
			get
			{
				return this._OTPCode;
			}
			set
			{
				if ((this._OTPCode != value))
				{
					this._OTPCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OTPGenerateTime", DbType="DateTime")]
		public System.Nullable<System.DateTime> OTPGenerateTime
		{
			get
			{
				return this._OTPGenerateTime;
			}
			set
			{
				if ((this._OTPGenerateTime != value))
				{
					this._OTPGenerateTime = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Attempts", DbType="Int NOT NULL")]
		public int Attempts
		{
			get
			{
				return this._Attempts;
			}
			set
			{
				if ((this._Attempts != value))
				{
					this._Attempts = value;
				}
			}
		}
	}
	
	/// <summary>
	/// One deposit, withdrawal or income on an account. TransactionAmount is nullable so that Sum() over no rows gives null rather than an error.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblTransaction")]
	public class tblTransaction
	{
		
		/// <summary>
		/// No column here is marked as the primary key either, so LINQ to SQL can read these rows
		/// but cannot insert, update or delete them through the context.
		/// </summary>
		private string _AccountNumber;
		
		private System.Nullable<int> _TransactionAmount;
		
		/// <summary>
		/// The SQL Date column keeps only the day, so any time of day set on this DateTime is lost
		/// when the row is stored.
		/// </summary>
		private System.Nullable<System.DateTime> _TransactionDate;
		
		/// <summary>
		/// Free text. The tests write Deposite, Withdraw and Income, and expect balances built from
		/// sums by type: deposits of 100 and 50 less a withdrawal of 30 give 120.
		/// </summary>
		private string _TransactionType;
		
		private string _HandledBy;
		
		/// <summary>
		/// Invisible rows stay in the table, but the tests expect them to be left out of balances:
		/// an invisible deposit of 1000 leaves a balance of 120 unchanged.
		/// </summary>
		private bool _Invisible;
		
		public tblTransaction()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountNumber", DbType="VarChar(200)")]
		public string AccountNumber
		{
			get
			{
				return this._AccountNumber;
			}
			set
			{
				if ((this._AccountNumber != value))
				{
					this._AccountNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionAmount", DbType="Int")]
		public System.Nullable<int> TransactionAmount
		{
			get
			{
				return this._TransactionAmount;
			}
			set
			{
				if ((this._TransactionAmount != value))
				{
					this._TransactionAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionDate", DbType="Date")]
		public System.Nullable<System.DateTime> TransactionDate
		{
			get
			{
				return this._TransactionDate;
			}
			set
			{
				if ((this._TransactionDate != value))
				{
					this._TransactionDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionType", DbType="VarChar(200)")]
		public string TransactionType
		{
			get
			{
				return this._TransactionType;
			}
			set
			{
				if ((this._TransactionType != value))
				{
					this._TransactionType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HandledBy", DbType="VarChar(200)")]
		public string HandledBy
		{
			get
			{
				return this._HandledBy;
			}
			set
			{
				if ((this._HandledBy != value))
				{
					this._HandledBy = value;
				}
			}
		}
		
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
					this._Invisible = value;
				}
			}
		}
	}
	
	/// <summary>
	/// An agent's reconciliation of one day.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tblRecon")]
	public class tblRecon
	{
		
		private int _ReconID;
		
		private string _TotalDep;
		
		private string _TotalWith;
		
		private string _Balance;
		
		private string _Handledby;
		
		private System.Nullable<System.DateTime> _BalanceDate;
		
		public tblRecon()
		{
		}
		
		/// <summary>
		/// An identity key: the database fills it in on insert, and AutoSync.OnInsert copies it
		/// back after SubmitChanges.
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
					this._ReconID = value;
				}
			}
		}
		
		/// <summary>
		/// The totals and the balance are stored as text of up to 200 characters, not as numbers,
		/// so they are formatted when written and must be parsed before any arithmetic.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalDep", DbType="VarChar(200)")]
		public string TotalDep
		{
			get
			{
				return this._TotalDep;
			}
			set
			{
				if ((this._TotalDep != value))
				{
					this._TotalDep = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalWith", DbType="VarChar(200)")]
		public string TotalWith
		{
			get
			{
				return this._TotalWith;
			}
			set
			{
				if ((this._TotalWith != value))
				{
					this._TotalWith = value;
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
					this._Balance = value;
				}
			}
		}
		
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
					this._Handledby = value;
				}
			}
		}
		
		/// <summary>
		/// A SQL Date column, so only the day of the reconciliation is kept, with no time part.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BalanceDate", DbType="Date")]
		public System.Nullable<System.DateTime> BalanceDate
		{
			get
			{
				return this._BalanceDate;
			}
			set
			{
				if ((this._BalanceDate != value))
				{
					this._BalanceDate = value;
				}
			}
		}
	}
}
