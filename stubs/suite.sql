-- Tables the stand-ins for the suite's libraries keep for themselves (see stubs/Framework/).
-- Logins that WSecurity.Tools.GetAdminAccess answers 1 for: administrators edit frmBLOGFunctionalSecurity and hold the
-- rights that no screen here can grant.
CREATE TABLE SEC_ADMINISTRATORS (LOGIN_NAME varchar(50) PRIMARY KEY);
-- Search history per login and screen (Search.CommomSearch.FillSearchCombo / SaveSearchCombo).
CREATE TABLE SEARCH_HISTORY (
    LOGIN_NAME varchar(50) NOT NULL,
    MODULE_NAME varchar(50) NOT NULL,
    SEARCH_TEXT varchar(255) NOT NULL,
    LAST_USED timestamp NOT NULL,
    PRIMARY KEY (LOGIN_NAME, MODULE_NAME, SEARCH_TEXT)
);
