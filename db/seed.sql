-- Rows that jobs need and that no job of this service creates: agents (the service only reads
-- tblAgent) and one loan account already approved (approval is done outside this service).
INSERT INTO tblAgent (AgentCode, Name, MobileNumber, Address, AgentType, Password, Invisible) VALUES
  ('AG001', 'Suresh Patil', '9000000001', 'Pune', 'Agent', NULL, 0),
  ('AG002', 'Anita Rao', '9000000002', 'Nashik', 'Agent', NULL, 0);

INSERT INTO tblAccountHolder (AccountNumber, Name, MobileNumber, Address, Handledby, DailyAmount, AccountType,
  CollectionDate, AccountOpenDate, LoanAmount, InterestAmount, DisburseAmount, IsLoanApproved, IsLoanDisbursed,
  ApprovalOfficerComment, DisbrusementOfficeComment)
VALUES (1001, 'Kiran Jadhav', '9811000001', 'Pune', '9000000001', '100', 'Loan',
  '5', CURDATE(), '10000', '1000', '9000', 1, 0, 'approved', 'sanctioned');
