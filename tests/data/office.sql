-- A set-up office for tests and tries, loaded after 006_Evolution/Database/Evolution.sql: the rows
-- that the New Office wizard (frmWizardNewOffice.SaveInfo) writes first once the registration service
-- has answered. The division type's defaults from Defaults.xml that it writes next (chart of accounts,
-- categories, security policies, profiles, web site texts) are left out: the tests add what they need. The licence properties on dbo.Settings are not written: the
-- registration check stays in force, and whatever loads this starts behind it.
--
-- The Administrator's password is stored as the wizard stores it, as typed: Evolution
-- (the plain password, for tests).

INSERT INTO UserTypes (ID, Name, isAdmin, ModifiedByID) VALUES ('a0000000-0000-0000-0000-000000000001', 'Administrator', 1, '00000000-0000-0000-0000-000000000000')
GO
INSERT INTO Users (ID, UserName, FullName, Password, UserTypeID, ModifiedByID) VALUES ('a0000000-0000-0000-0000-000000000002', 'Administrator', 'Administrator', 'Evolution', 'a0000000-0000-0000-0000-000000000001', '00000000-0000-0000-0000-000000000000')
GO
INSERT INTO Companies (ID, Name, Address, Phone1, Phone1Ext, ModifiedByID) VALUES ('a0000000-0000-0000-0000-000000000003', 'Test Office', '1 Main Street
Springfield, ON
Canada', '555-0100', '', '00000000-0000-0000-0000-000000000000')
GO
INSERT INTO CompanyDivisions (ID, CompanyID, Name, Address, Phone1, Phone1Ext, Fax2, SecondaryFax2, ModifiedByID) VALUES ('a0000000-0000-0000-0000-000000000004', 'a0000000-0000-0000-0000-000000000003', 'Test Office', '1 Main Street
Springfield, ON
Canada', '555-0100', '', '', '', '00000000-0000-0000-0000-000000000000')
GO
-- The division's language: English (1033), its default, as the order and web pages look it up.
INSERT INTO CompanyDivisionLanguages (CompanyDivisionID, RegionID, isDefault, ModifiedByID) VALUES ('a0000000-0000-0000-0000-000000000004', 1033, 1, '00000000-0000-0000-0000-000000000000')
GO
INSERT INTO CompanyDivisionUsers (CompanyDivisionID, UserID, ModifiedByID) VALUES ('a0000000-0000-0000-0000-000000000004', 'a0000000-0000-0000-0000-000000000002', '00000000-0000-0000-0000-000000000000')
GO
