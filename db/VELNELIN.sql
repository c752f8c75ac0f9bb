-- The VELNELIN database in MariaDB's dialect: tables, views and stored procedures.

CREATE TABLE tblAgent (
  AgentID INT AUTO_INCREMENT PRIMARY KEY,
  AgentCode VARCHAR(5),
  Name VARCHAR(200),
  MobileNumber VARCHAR(200),
  Address VARCHAR(200),
  AgentType VARCHAR(200),
  Image VARCHAR(200),
  IDProof VARCHAR(200),
  AddressProof VARCHAR(200),
  Password VARCHAR(200),
  Invisible BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE tblOTP (
  OTPID INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeID VARCHAR(200),
  MobileNumber VARCHAR(200),
  OTPCode VARCHAR(200),
  OTPGenerateTime DATETIME,
  Attempts INT NOT NULL DEFAULT 0
);

CREATE TABLE tblOTPHistory (
  OTPID INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeID VARCHAR(200),
  MobileNumber VARCHAR(200),
  OTPCode VARCHAR(200),
  OTPGenerateTime DATETIME
);

CREATE TABLE tblAccountHolder (
  AccountHolderID INT AUTO_INCREMENT PRIMARY KEY,
  AccountNumber INT NOT NULL,
  Name VARCHAR(200),
  MobileNumber VARCHAR(200),
  Address VARCHAR(300),
  Handledby VARCHAR(200),
  DailyAmount VARCHAR(200),
  AccountType VARCHAR(200),
  AccountImage VARCHAR(200),
  Password VARCHAR(200),
  Invisible BOOLEAN NOT NULL DEFAULT 0,
  IDProof VARCHAR(200),
  AddressProof VARCHAR(200),
  CollectionDate VARCHAR(200),
  IsAccountClose BOOLEAN NOT NULL DEFAULT 0,
  AccountOpenDate DATE,
  AccountCloseDate DATE,
  AccountCloseRequest BOOLEAN NOT NULL DEFAULT 0,
  LoanAmount VARCHAR(200),
  InterestAmount VARCHAR(200),
  IsLoanApproved BOOLEAN NOT NULL DEFAULT 0,
  IsLoanDisbursed BOOLEAN NOT NULL DEFAULT 0,
  ApprovalOfficerComment LONGTEXT,
  DisbrusementOfficeComment LONGTEXT,
  DisburseAmount VARCHAR(200),
  ICollectionDate INT,
  PreviousCollectionDate DATETIME,
  NextCollectionDate DATETIME,
  DailyFine VARCHAR(200)
);

CREATE TABLE tblTransaction (
  TransactionID INT AUTO_INCREMENT PRIMARY KEY,
  AccountNumber VARCHAR(200),
  TransactionAmount INT,
  TransactionDate DATE,
  TransactionType VARCHAR(200),
  HandledBy VARCHAR(200),
  Naration VARCHAR(200),
  Description VARCHAR(200),
  Invisible BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE tblRecon (
  ReconID INT AUTO_INCREMENT PRIMARY KEY,
  TotalDep VARCHAR(200),
  TotalWith VARCHAR(200),
  Balance VARCHAR(200),
  Handledby VARCHAR(200),
  BalanceDate DATE,
  Invisible BOOLEAN NOT NULL DEFAULT 0
);

CREATE TABLE tblReconByAccountType (
  ReconID INT AUTO_INCREMENT PRIMARY KEY,
  TotalDDSDeposite VARCHAR(200),
  TotalDDSWithdrawal VARCHAR(200),
  TotalLoanGiven VARCHAR(200),
  TotalIncome VARCHAR(200),
  TotalLoanDeposite VARCHAR(200),
  MobileNumber VARCHAR(200),
  Invisible BOOLEAN NOT NULL DEFAULT 0,
  ReconDate DATE,
  Balance VARCHAR(200),
  Reversal VARCHAR(200)
);

CREATE VIEW vwTransactionDetails AS
SELECT t.AccountNumber, t.TransactionAmount, t.TransactionDate, t.TransactionType, t.TransactionID,
  t.Naration, t.Description, h.Name AS AccountHolderName, h.AccountImage AS AccountHolderImage,
  h.AddressProof AS AccountHolderAddressProof, h.Password AS AccountHolderPassword,
  h.IDProof AS AccountHolderIDProof, h.AccountType, h.AccountHolderID, h.DailyAmount,
  h.MobileNumber AS AccountHolderMobileNumber, h.Address AS AccountHolderAddress,
  a.Address AS AgentAddress, a.MobileNumber AS AgentMobileNumber, a.AgentCode, a.Image AS AgentImage,
  a.AddressProof AS AgentAddressProof, a.Password AS AgentPassword, a.IDProof AS AgentIDProof,
  a.Name AS AgentName, h.IsAccountClose, h.AccountOpenDate, h.AccountCloseDate, h.AccountCloseRequest
FROM tblTransaction t
JOIN tblAccountHolder h ON h.AccountNumber = t.AccountNumber
LEFT JOIN tblAgent a ON a.MobileNumber = t.HandledBy
WHERE t.Invisible = 0;

CREATE VIEW vwAccountHolder AS
SELECT h.AccountNumber, h.AccountHolderID, h.Name AS AccountHolderName, h.Address AS AccountHolderAddress,
  h.AccountType, h.MobileNumber AS AccountHolderMobileNumber, h.CollectionDate, h.DailyAmount, h.Password,
  a.AgentCode, a.AgentType, a.MobileNumber AS AgentMobileNumber, a.Name AS AgentName, h.Handledby,
  h.IsAccountClose, h.AccountCloseDate, h.AccountOpenDate, h.AccountCloseRequest,
  h.DisbrusementOfficeComment, h.ApprovalOfficerComment, h.IsLoanApproved, h.IsLoanDisbursed,
  h.LoanAmount, h.InterestAmount, h.DisburseAmount
FROM tblAccountHolder h
LEFT JOIN tblAgent a ON a.MobileNumber = h.Handledby;

CREATE VIEW vwRecon AS
SELECT a.Name, r.Handledby AS MobileNumber, r.Balance, r.TotalDep, r.TotalWith, r.BalanceDate
FROM tblRecon r
LEFT JOIN tblAgent a ON a.MobileNumber = r.Handledby;

DELIMITER //

CREATE PROCEDURE spwcfSendOTP(emplyoeeID VARCHAR(200), mobileNumber VARCHAR(200), OTPCode VARCHAR(200), OTPGenerateTime DATETIME)
BEGIN
  INSERT INTO tblOTP (EmployeeID, MobileNumber, OTPCode, OTPGenerateTime)
  VALUES (emplyoeeID, mobileNumber, OTPCode, OTPGenerateTime);
END //

CREATE PROCEDURE spwcfSendOTPHistory(emplyoeeID VARCHAR(200), mobileNumber VARCHAR(200), OTPCode VARCHAR(200), OTPGenerateTime DATETIME)
BEGIN
  INSERT INTO tblOTPHistory (EmployeeID, MobileNumber, OTPCode, OTPGenerateTime)
  VALUES (emplyoeeID, mobileNumber, OTPCode, OTPGenerateTime);
END //

CREATE PROCEDURE spDeleteOldOTP(otp VARCHAR(200), mobilenumber VARCHAR(200))
BEGIN
  DELETE FROM tblOTP WHERE tblOTP.MobileNumber = mobilenumber AND tblOTP.OTPCode <> otp;
END //

CREATE PROCEDURE spAddAccountHolder(mobileNumber VARCHAR(200), name VARCHAR(200), handledby VARCHAR(200),
  dailyAmount VARCHAR(200), accountType VARCHAR(200), collectionDate VARCHAR(200), dailyFine VARCHAR(200),
  loanAmount VARCHAR(200), disbursecomment LONGTEXT, openDate DATE)
BEGIN
  INSERT INTO tblAccountHolder (AccountNumber, Name, MobileNumber, Handledby, DailyAmount, AccountType,
    CollectionDate, DailyFine, LoanAmount, DisbrusementOfficeComment, AccountOpenDate, Invisible, IsAccountClose)
  SELECT COALESCE(MAX(h.AccountNumber), 1000) + 1, name, mobileNumber, handledby, dailyAmount, accountType,
    collectionDate, dailyFine, loanAmount, disbursecomment, openDate, 0, 0
  FROM tblAccountHolder h;
END //

CREATE PROCEDURE spappAddTransaction(accno VARCHAR(200), agencode VARCHAR(200), tdat DATE, tamount INT,
  ttype VARCHAR(200), naration VARCHAR(200), description VARCHAR(200))
BEGIN
  INSERT INTO tblTransaction (AccountNumber, TransactionAmount, TransactionDate, TransactionType, HandledBy, Naration, Description, Invisible)
  VALUES (accno, tamount, tdat, ttype, agencode, naration, description, 0);
END //

CREATE PROCEDURE spGetDailyAccountHolderListByAgentWise(handledby VARCHAR(200), dt DATE)
BEGIN
  SELECT h.AccountNumber, h.Name, h.AccountType
  FROM tblAccountHolder h
  WHERE h.Handledby = handledby AND h.IsAccountClose = 0
    AND NOT EXISTS (SELECT 1 FROM tblTransaction t WHERE t.AccountNumber = h.AccountNumber
      AND t.TransactionType = 'Deposite' AND t.TransactionDate = dt AND t.Invisible = 0);
END //

CREATE PROCEDURE spSearchAccountForAgent(handledby VARCHAR(200), accountName VARCHAR(200),
  accountMobileNumber VARCHAR(200), accno VARCHAR(200))
BEGIN
  SELECT h.AccountNumber, h.Name AS AccountHolderName, h.AccountType
  FROM tblAccountHolder h
  WHERE h.Handledby = handledby
    AND (accountName IS NULL OR h.Name LIKE CONCAT('%', accountName, '%'))
    AND (accountMobileNumber IS NULL OR h.MobileNumber = accountMobileNumber)
    AND (accno IS NULL OR h.AccountNumber = accno);
END //

CREATE PROCEDURE spDeletePreviousReconbyAgent(handledby VARCHAR(200), dt DATE)
BEGIN
  DELETE FROM tblRecon WHERE tblRecon.Handledby = handledby AND tblRecon.BalanceDate = dt;
END //

CREATE PROCEDURE spAddRecon(todep INT, towith INT, bal INT, Handledby VARCHAR(200), balDate DATE)
BEGIN
  INSERT INTO tblRecon (TotalDep, TotalWith, Balance, Handledby, BalanceDate, Invisible)
  VALUES (todep, towith, bal, Handledby, balDate, 0);
END //

CREATE PROCEDURE spDeleteReconBYAgentByDate(handledby VARCHAR(200), dt DATE)
BEGIN
  DELETE FROM tblReconByAccountType
  WHERE tblReconByAccountType.MobileNumber = handledby AND tblReconByAccountType.ReconDate = dt;
END //

CREATE PROCEDURE spDoReconByAgent(TDDSDeposite INT, TDDSWithdrawal INT, TLoanGiven INT, TLoanDeposite INT,
  TLoanIncome INT, bal INT, dt DATE, mobilenumber VARCHAR(200), reversal INT)
BEGIN
  INSERT INTO tblReconByAccountType (TotalDDSDeposite, TotalDDSWithdrawal, TotalLoanGiven, TotalIncome,
    TotalLoanDeposite, MobileNumber, Invisible, ReconDate, Balance, Reversal)
  VALUES (TDDSDeposite, TDDSWithdrawal, TLoanGiven, TLoanIncome, TLoanDeposite, mobilenumber, 0, dt, bal, reversal);
END //

CREATE PROCEDURE spGetCalenderMonthDepositeByAccountTypeByAgentWise(strtdate DATE, enddate DATE)
BEGIN
  SELECT v.AccountType, SUM(v.TransactionAmount) AS TotalDeposite, v.AgentMobileNumber, v.AgentName
  FROM vwTransactionDetails v
  WHERE v.TransactionType = 'Deposite' AND v.TransactionDate BETWEEN strtdate AND enddate
  GROUP BY v.AgentMobileNumber, v.AgentName, v.AccountType;
END //

DELIMITER ;
