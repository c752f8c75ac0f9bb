/*
 * Maps rows from seven database objects, each named in a TableAttribute, onto plain classes that
 * LINQ to SQL can materialise in queries. For each column, the ColumnAttribute's Storage names the
 * private field that LINQ to SQL reads and writes directly, so loading a row never runs the
 * property setters. The setters run only when application code assigns a value. No column in any
 * of the seven types sets IsPrimaryKey, so a DataContext can query these types but cannot insert,
 * update or delete them through SubmitChanges. The types share no base class or interface, and the
 * same column name can have a different CLR type in different classes.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace TORDENO.Model
{
	/// <summary>
	/// Each row of dbo.vwLastTransaction becomes one instance. No ColumnAttribute here sets Name,
	/// so LINQ to SQL matches each column to the property of the same name, and renaming a property
	/// changes the column it binds to.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vwLastTransaction")]
	public class vwLastTransaction
	{
		
		/// <summary>
		/// LINQ to SQL fills this field through Storage. The field is a non-nullable int, so a NULL
		/// in the column makes materialisation throw instead of yielding zero.
		/// </summary>
		private int _AccountNumber;
		
		private string _Name;
		
		private string _Description;
		
		private string _Handledby;
		
		private int _TransactionID;
		
		/// <summary>
		/// LINQ to SQL needs this parameterless constructor to create the object before it writes
		/// the backing fields.
		/// </summary>
		public vwLastTransaction()
		{
		}
		
		/// <summary>
		/// Because Storage names _AccountNumber, loading a row skips the setter below. DbType
		/// records the column type but does not check values assigned in code.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountNumber", DbType="Int NOT NULL")]
		public int AccountNumber
		{
			get
			{
				return this._AccountNumber;
			}
			set
			{
				// The guard only skips assigning a value equal to the current one. For example,
				// setting 5 when the field already holds 5 leaves it untouched. The class raises
				// no change events, so the guard has no other effect.
				if ((this._AccountNumber != value))
				{
					this._AccountNumber = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(200) is nullable and maps to string, so a NULL column gives null here. The
		/// 200-character limit is not enforced by the setter.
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
				// String != compares by ordinal value. "abc" replacing "ABC" counts as a change
				// and is assigned, while null compared with null is equal and is skipped.
				if ((this._Name != value))
				{
					this._Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="VarChar(200)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this._Description = value;
				}
			}
		}
		
		/// <summary>
		/// Holds the Handledby text exactly as the column supplies it, or null when the column is
		/// NULL.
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
					this._Handledby = value;
				}
			}
		}
		
		/// <summary>
		/// This class maps TransactionID as Int NOT NULL, so it is always a number. In
		/// vwTransactionDetail the same name is nullable.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionID", DbType="Int NOT NULL")]
		public int TransactionID
		{
			get
			{
				return this._TransactionID;
			}
			set
			{
				if ((this._TransactionID != value))
				{
					this._TransactionID = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Each row of dbo.vwTotalBalanceAcocuntHolder carries four text columns plus a nullable
	/// integer Balance.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vwTotalBalanceAcocuntHolder")]
	public class vwTotalBalanceAcocuntHolder
	{
		
		private string _AccountHolderName;
		
		/// <summary>
		/// Unlike vwLastTransaction and vwAccountHolder, this class maps AccountNumber as
		/// VarChar/string. Matching rows across those types needs a conversion: the int 42 must
		/// become "42", or the string must be parsed to an int.
		/// </summary>
		private string _AccountNumber;
		
		private string _AccountHolderMobileNumber;
		
		private string _AccountType;
		
		/// <summary>
		/// Balance is int?, so a NULL column comes through as null rather than 0. Callers need
		/// HasValue or ?? 0 before doing arithmetic.
		/// </summary>
		private System.Nullable<int> _Balance;
		
		public vwTotalBalanceAcocuntHolder()
		{
		}
		
		/// <summary>
		/// Holder name as text, null when the column is NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderName", DbType="VarChar(200)")]
		public string AccountHolderName
		{
			get
			{
				return this._AccountHolderName;
			}
			set
			{
				if ((this._AccountHolderName != value))
				{
					this._AccountHolderName = value;
				}
			}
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderMobileNumber", DbType="VarChar(200)")]
		public string AccountHolderMobileNumber
		{
			get
			{
				return this._AccountHolderMobileNumber;
			}
			set
			{
				if ((this._AccountHolderMobileNumber != value))
				{
					this._AccountHolderMobileNumber = value;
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
					this._AccountType = value;
				}
			}
		}
		
		/// <summary>
		/// DbType "Int" without NOT NULL is why this property is Nullable&lt;int&gt; rather than
		/// int.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Balance", DbType="Int")]
		public System.Nullable<int> Balance
		{
			get
			{
				return this._Balance;
			}
			set
			{
				// On int?, != is lifted. Null against null is equal, so the assignment is skipped,
				// while null against 0 differs, so 0 is stored.
				if ((this._Balance != value))
				{
					this._Balance = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Same four text columns as vwTotalBalanceAcocuntHolder, but the last column is TotalDeposite.
	/// The two classes share no type, so code written for one cannot take the other.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vwTotalDepositeByAccountHolder")]
	public class vwTotalDepositeByAccountHolder
	{
		
		private string _AccountHolderName;
		
		private string _AccountNumber;
		
		private string _AccountHolderMobileNumber;
		
		private string _AccountType;
		
		/// <summary>
		/// A nullable integer total. A NULL column gives null, which is not the same as a total of
		/// 0.
		/// </summary>
		private System.Nullable<int> _TotalDeposite;
		
		public vwTotalDepositeByAccountHolder()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderName", DbType="VarChar(200)")]
		public string AccountHolderName
		{
			get
			{
				return this._AccountHolderName;
			}
			set
			{
				if ((this._AccountHolderName != value))
				{
					this._AccountHolderName = value;
				}
			}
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderMobileNumber", DbType="VarChar(200)")]
		public string AccountHolderMobileNumber
		{
			get
			{
				return this._AccountHolderMobileNumber;
			}
			set
			{
				if ((this._AccountHolderMobileNumber != value))
				{
					this._AccountHolderMobileNumber = value;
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
					this._AccountType = value;
				}
			}
		}
		
		/// <summary>
		/// The Int column without NOT NULL maps to int? and must be unwrapped before use.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalDeposite", DbType="Int")]
		public System.Nullable<int> TotalDeposite
		{
			get
			{
				return this._TotalDeposite;
			}
			set
			{
				// Lifted comparison on int?: assigning null when the field holds 250 counts as a
				// change and clears it.
				if ((this._TotalDeposite != value))
				{
					this._TotalDeposite = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Each row of dbo.vwTotalWithdrawByAccountHolder has the same shape as the deposit and balance
	/// types, ending in TotalWithdraw.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vwTotalWithdrawByAccountHolder")]
	public class vwTotalWithdrawByAccountHolder
	{
		
		private string _AccountHolderName;
		
		private string _AccountNumber;
		
		private string _AccountHolderMobileNumber;
		
		private string _AccountType;
		
		/// <summary>
		/// A nullable total. Null means the column was NULL, not zero.
		/// </summary>
		private System.Nullable<int> _TotalWithdraw;
		
		public vwTotalWithdrawByAccountHolder()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderName", DbType="VarChar(200)")]
		public string AccountHolderName
		{
			get
			{
				return this._AccountHolderName;
			}
			set
			{
				if ((this._AccountHolderName != value))
				{
					this._AccountHolderName = value;
				}
			}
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderMobileNumber", DbType="VarChar(200)")]
		public string AccountHolderMobileNumber
		{
			get
			{
				return this._AccountHolderMobileNumber;
			}
			set
			{
				if ((this._AccountHolderMobileNumber != value))
				{
					this._AccountHolderMobileNumber = value;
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
					this._AccountType = value;
				}
			}
		}
		
		/// <summary>
		/// As with TotalDeposite, the plain Int DbType makes this property Nullable&lt;int&gt;.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalWithdraw", DbType="Int")]
		public System.Nullable<int> TotalWithdraw
		{
			get
			{
				return this._TotalWithdraw;
			}
			set
			{
				if ((this._TotalWithdraw != value))
				{
					this._TotalWithdraw = value;
				}
			}
		}
	}
	
	/// <summary>
	/// The mapped object is dbo.vwTransactionDetails, with a trailing s, while the class is
	/// vwTransactionDetail. LINQ to SQL uses the Table Name, so renaming the class does not change
	/// which object is read. Each row combines transaction, account holder and agent columns.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vwTransactionDetails")]
	public class vwTransactionDetail
	{
		
		private string _AccountNumber;
		
		/// <summary>
		/// TransactionAmount is a nullable int, whereas DailyAmount in the same row is text.
		/// Comparing the two needs DailyAmount parsed first.
		/// </summary>
		private System.Nullable<int> _TransactionAmount;
		
		/// <summary>
		/// A SQL Date maps to DateTime? carrying no time of day, so values arrive at midnight and
		/// compare equal by date alone.
		/// </summary>
		private System.Nullable<System.DateTime> _TransactionDate;
		
		private string _TransactionType;
		
		/// <summary>
		/// Nullable here, unlike TransactionID in vwLastTransaction. A row with a NULL
		/// TransactionID materialises with null instead of failing.
		/// </summary>
		private System.Nullable<int> _TransactionID;
		
		private string _Naration;
		
		private string _Description;
		
		private string _AccountHolderName;
		
		private string _AccountHolderImage;
		
		private string _AccountHolderAddressProof;
		
		/// <summary>
		/// Mapped like any other VarChar(200) column, so the stored text is returned unchanged.
		/// </summary>
		private string _AccountHolderPassword;
		
		private string _AccountHolderIDProof;
		
		private string _AccountType;
		
		/// <summary>
		/// This class maps AccountHolderID as Int NOT NULL, so it is a plain int. A NULL in that
		/// column makes the row fail to load.
		/// </summary>
		private int _AccountHolderID;
		
		/// <summary>
		/// Stored as text. Summing daily amounts needs int.Parse or decimal.Parse, because "100" +
		/// "50" concatenates to "10050".
		/// </summary>
		private string _DailyAmount;
		
		private string _AccountHolderMobileNumber;
		
		private string _AccountHolderAddress;
		
		private string _AgentAddress;
		
		private string _AgentMobileNumber;
		
		/// <summary>
		/// AgentCode is declared VarChar(5) in this class and in vwAccountHolder, the only length-5
		/// column here.
		/// </summary>
		private string _AgentCode;
		
		private string _AgentImage;
		
		private string _AgentAddressProof;
		
		private string _AgentPassword;
		
		private string _AgentIDProof;
		
		private string _AgentName;
		
		/// <summary>
		/// Bit NOT NULL maps to bool. A NULL would fail materialisation rather than read as false.
		/// </summary>
		private bool _IsAccountClose;
		
		private System.Nullable<System.DateTime> _AccountOpenDate;
		
		/// <summary>
		/// Null when the column holds no close date, which can be checked alongside IsAccountClose.
		/// </summary>
		private System.Nullable<System.DateTime> _AccountCloseDate;
		
		/// <summary>
		/// Bit NOT NULL, so it is false or true and never null.
		/// </summary>
		private bool _AccountCloseRequest;
		
		public vwTransactionDetail()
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
		
		/// <summary>
		/// Date columns become DateTime? here. Assigning DateTime.Now in code keeps its time part,
		/// because the setter does not truncate it.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TransactionID", DbType="Int")]
		public System.Nullable<int> TransactionID
		{
			get
			{
				return this._TransactionID;
			}
			set
			{
				if ((this._TransactionID != value))
				{
					this._TransactionID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Naration", DbType="VarChar(200)")]
		public string Naration
		{
			get
			{
				return this._Naration;
			}
			set
			{
				if ((this._Naration != value))
				{
					this._Naration = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="VarChar(200)")]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this._Description = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderName", DbType="VarChar(200)")]
		public string AccountHolderName
		{
			get
			{
				return this._AccountHolderName;
			}
			set
			{
				if ((this._AccountHolderName != value))
				{
					this._AccountHolderName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderImage", DbType="VarChar(200)")]
		public string AccountHolderImage
		{
			get
			{
				return this._AccountHolderImage;
			}
			set
			{
				if ((this._AccountHolderImage != value))
				{
					this._AccountHolderImage = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderAddressProof", DbType="VarChar(200)")]
		public string AccountHolderAddressProof
		{
			get
			{
				return this._AccountHolderAddressProof;
			}
			set
			{
				if ((this._AccountHolderAddressProof != value))
				{
					this._AccountHolderAddressProof = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderPassword", DbType="VarChar(200)")]
		public string AccountHolderPassword
		{
			get
			{
				return this._AccountHolderPassword;
			}
			set
			{
				if ((this._AccountHolderPassword != value))
				{
					this._AccountHolderPassword = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderIDProof", DbType="VarChar(200)")]
		public string AccountHolderIDProof
		{
			get
			{
				return this._AccountHolderIDProof;
			}
			set
			{
				if ((this._AccountHolderIDProof != value))
				{
					this._AccountHolderIDProof = value;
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
					this._AccountType = value;
				}
			}
		}
		
		/// <summary>
		/// A non-nullable int. Its default value of 0 is replaced when LINQ to SQL writes the field
		/// from the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderID", DbType="Int NOT NULL")]
		public int AccountHolderID
		{
			get
			{
				return this._AccountHolderID;
			}
			set
			{
				if ((this._AccountHolderID != value))
				{
					this._AccountHolderID = value;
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
					this._DailyAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderMobileNumber", DbType="VarChar(200)")]
		public string AccountHolderMobileNumber
		{
			get
			{
				return this._AccountHolderMobileNumber;
			}
			set
			{
				if ((this._AccountHolderMobileNumber != value))
				{
					this._AccountHolderMobileNumber = value;
				}
			}
		}
		
		/// <summary>
		/// The address is declared VarChar(300), wider than the VarChar(200) used by most columns
		/// in this class.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderAddress", DbType="VarChar(300)")]
		public string AccountHolderAddress
		{
			get
			{
				return this._AccountHolderAddress;
			}
			set
			{
				if ((this._AccountHolderAddress != value))
				{
					this._AccountHolderAddress = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AgentAddress", DbType="VarChar(200)")]
		public string AgentAddress
		{
			get
			{
				return this._AgentAddress;
			}
			set
			{
				if ((this._AgentAddress != value))
				{
					this._AgentAddress = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AgentMobileNumber", DbType="VarChar(200)")]
		public string AgentMobileNumber
		{
			get
			{
				return this._AgentMobileNumber;
			}
			set
			{
				if ((this._AgentMobileNumber != value))
				{
					this._AgentMobileNumber = value;
				}
			}
		}
		
		/// <summary>
		/// The length of 5 is only declared. The setter accepts longer strings without complaint.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AgentCode", DbType="VarChar(5)")]
		public string AgentCode
		{
			get
			{
				return this._AgentCode;
			}
			set
			{
				if ((this._AgentCode != value))
				{
					this._AgentCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AgentImage", DbType="VarChar(200)")]
		public string AgentImage
		{
			get
			{
				return this._AgentImage;
			}
			set
			{
				if ((this._AgentImage != value))
				{
					this._AgentImage = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AgentAddressProof", DbType="VarChar(200)")]
		public string AgentAddressProof
		{
			get
			{
				return this._AgentAddressProof;
			}
			set
			{
				if ((this._AgentAddressProof != value))
				{
					this._AgentAddressProof = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AgentPassword", DbType="VarChar(200)")]
		public string AgentPassword
		{
			get
			{
				return this._AgentPassword;
			}
			set
			{
				if ((this._AgentPassword != value))
				{
					this._AgentPassword = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AgentIDProof", DbType="VarChar(200)")]
		public string AgentIDProof
		{
			get
			{
				return this._AgentIDProof;
			}
			set
			{
				if ((this._AgentIDProof != value))
				{
					this._AgentIDProof = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AgentName", DbType="VarChar(200)")]
		public string AgentName
		{
			get
			{
				return this._AgentName;
			}
			set
			{
				if ((this._AgentName != value))
				{
					this._AgentName = value;
				}
			}
		}
		
		/// <summary>
		/// IsAccountClose is a required bit, so every materialised row has a definite true or
		/// false.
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
					this._IsAccountClose = value;
				}
			}
		}
		
		/// <summary>
		/// AccountOpenDate is nullable, so HasValue must be checked before reading .Value.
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
				if ((this._AccountOpenDate != value))
				{
					this._AccountOpenDate = value;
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
					this._AccountCloseDate = value;
				}
			}
		}
		
		/// <summary>
		/// The last column of the row. Like IsAccountClose, it is a non-null bit mapped to bool.
		/// </summary>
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
					this._AccountCloseRequest = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Each row of dbo.vwAccountHolder carries account, agent, closure and loan columns.
	/// AccountNumber is an int here and a string in the balance, deposit and withdraw types.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vwAccountHolder")]
	public class vwAccountHolder
	{
		
		private int _AccountNumber;
		
		private int _AccountHolderID;
		
		private string _AccountHolderName;
		
		private string _AccountHolderAddress;
		
		private string _AccountType;
		
		private string _AccountHolderMobileNumber;
		
		/// <summary>
		/// CollectionDate is text, not a date. Sorting or comparing it is textual, so "10" orders
		/// before "9".
		/// </summary>
		private string _CollectionDate;
		
		private string _DailyAmount;
		
		private string _Password;
		
		private string _AgentCode;
		
		private string _AgentType;
		
		private string _AgentMobileNumber;
		
		private string _AgentName;
		
		private string _Handledby;
		
		/// <summary>
		/// Non-nullable bool backed by a Bit NOT NULL column.
		/// </summary>
		private bool _IsAccountClose;
		
		private System.Nullable<System.DateTime> _AccountCloseDate;
		
		private System.Nullable<System.DateTime> _AccountOpenDate;
		
		private bool _AccountCloseRequest;
		
		/// <summary>
		/// Backed by an NVarChar(MAX) column: Unicode text with no declared length.
		/// </summary>
		private string _DisbrusementOfficeComment;
		
		private string _ApprovalOfficerComment;
		
		private bool _IsLoanApproved;
		
		private bool _IsLoanDisbursed;
		
		/// <summary>
		/// LoanAmount, InterestAmount and DisburseAmount are all strings. Arithmetic on them needs
		/// parsing first, or "1000" + "50" yields "100050".
		/// </summary>
		private string _LoanAmount;
		
		private string _InterestAmount;
		
		private string _DisburseAmount;
		
		public vwAccountHolder()
		{
		}
		
		/// <summary>
		/// An int account number, unlike the VarChar account numbers elsewhere in this namespace.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountNumber", DbType="Int NOT NULL")]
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
					this._AccountNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderID", DbType="Int NOT NULL")]
		public int AccountHolderID
		{
			get
			{
				return this._AccountHolderID;
			}
			set
			{
				if ((this._AccountHolderID != value))
				{
					this._AccountHolderID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderName", DbType="VarChar(200)")]
		public string AccountHolderName
		{
			get
			{
				return this._AccountHolderName;
			}
			set
			{
				if ((this._AccountHolderName != value))
				{
					this._AccountHolderName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderAddress", DbType="VarChar(300)")]
		public string AccountHolderAddress
		{
			get
			{
				return this._AccountHolderAddress;
			}
			set
			{
				if ((this._AccountHolderAddress != value))
				{
					this._AccountHolderAddress = value;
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
					this._AccountType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountHolderMobileNumber", DbType="VarChar(200)")]
		public string AccountHolderMobileNumber
		{
			get
			{
				return this._AccountHolderMobileNumber;
			}
			set
			{
				if ((this._AccountHolderMobileNumber != value))
				{
					this._AccountHolderMobileNumber = value;
				}
			}
		}
		
		/// <summary>
		/// The VarChar(200) DbType is what keeps CollectionDate a string, and LINQ to SQL performs
		/// no date conversion.
		/// </summary>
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
					this._CollectionDate = value;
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
					this._DailyAmount = value;
				}
			}
		}
		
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
					this._Password = value;
				}
			}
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
				if ((this._AgentCode != value))
				{
					this._AgentCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AgentType", DbType="VarChar(200)")]
		public string AgentType
		{
			get
			{
				return this._AgentType;
			}
			set
			{
				if ((this._AgentType != value))
				{
					this._AgentType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AgentMobileNumber", DbType="VarChar(200)")]
		public string AgentMobileNumber
		{
			get
			{
				return this._AgentMobileNumber;
			}
			set
			{
				if ((this._AgentMobileNumber != value))
				{
					this._AgentMobileNumber = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AgentName", DbType="VarChar(200)")]
		public string AgentName
		{
			get
			{
				return this._AgentName;
			}
			set
			{
				if ((this._AgentName != value))
				{
					this._AgentName = value;
				}
			}
		}
		
		/// <summary>
		/// Handledby appears here and in vwLastTransaction, as nullable text in both.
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
					this._Handledby = value;
				}
			}
		}
		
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
					this._IsAccountClose = value;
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
					this._AccountCloseDate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AccountOpenDate", DbType="Date")]
		public System.Nullable<System.DateTime> AccountOpenDate
		{
			get
			{
				return this._AccountOpenDate;
			}
			set
			{
				if ((this._AccountOpenDate != value))
				{
					this._AccountOpenDate = value;
				}
			}
		}
		
		/// <summary>
		/// Bit NOT NULL, so it is never null. A row cannot report an unknown request state.
		/// </summary>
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
					this._AccountCloseRequest = value;
				}
			}
		}
		
		/// <summary>
		/// Unlike the VarChar columns, NVarChar(MAX) holds Unicode text without a 200-character
		/// limit.
		/// </summary>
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
					this._DisbrusementOfficeComment = value;
				}
			}
		}
		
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
					this._ApprovalOfficerComment = value;
				}
			}
		}
		
		/// <summary>
		/// IsLoanApproved and IsLoanDisbursed are independent bools. The mapping does not link
		/// them, so any combination of values can load.
		/// </summary>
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
					this._IsLoanApproved = value;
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
					this._IsLoanDisbursed = value;
				}
			}
		}
		
		/// <summary>
		/// Text amount. Parse it with a culture that matches the stored format before computing
		/// with it.
		/// </summary>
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
					this._LoanAmount = value;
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
					this._InterestAmount = value;
				}
			}
		}
		
		/// <summary>
		/// The last loan column, also text, so DisburseAmount is not checked against LoanAmount or
		/// InterestAmount by anything in this class.
		/// </summary>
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
					this._DisburseAmount = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Each row of dbo.vwRecon carries name, mobile number, three amounts stored as text, and a
	/// nullable date.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.vwRecon")]
	public class vwRecon
	{
		
		private string _Name;
		
		private string _MobileNumber;
		
		/// <summary>
		/// Balance is a VarChar string here, while vwTotalBalanceAcocuntHolder maps Balance as
		/// int?. Comparing the two needs a parse, for example int.Parse("250") == 250.
		/// </summary>
		private string _Balance;
		
		/// <summary>
		/// TotalDep and TotalWith are text as well. Checking that Balance equals TotalDep minus
		/// TotalWith requires converting all three to numbers.
		/// </summary>
		private string _TotalDep;
		
		private string _TotalWith;
		
		/// <summary>
		/// A nullable Date, so a row without a BalanceDate materialises with null.
		/// </summary>
		private System.Nullable<System.DateTime> _BalanceDate;
		
		public vwRecon()
		{
		}
		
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
					this._Name = value;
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
		
		/// <summary>
		/// A SQL Date maps to DateTime? with a zero time of day.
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
				// Lifted comparison: assigning the same date is skipped, while assigning null over
				// a date counts as a change and clears it.
				if ((this._BalanceDate != value))
				{
					this._BalanceDate = value;
				}
			}
		}
	}
}
