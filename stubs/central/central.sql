-- STAND-IN for the central (licence) database. It ALWAYS REFUSES.
--
-- The real central server cannot be had. This script gives the program just enough of it to
-- reach the licence check and be turned away: the database name, the login and password that
-- DB_DataProvider.GetConnectionString (DbConnexion.Central) uses, and a stored procedure
-- login_me with the parameters DB_Login_Me.fillDbCommandParams binds.
--
-- login_me never grants a licence: it always sets p_OutDatas = '' (not NULL: DB_Login_Me casts
-- it to string) and p_returnCode = 1. In frmMain.CheckLicenceAndConnectToClientDB that is the
-- "unknown error" branch: a message box, the method returns false and the main window stays up.
-- (0 = success is never returned; 13 = expired would parse OutData as JSON; 100 = bad
-- credentials would clear the saved settings and exit the process.)
--
-- Self-contained and re-runnable, as root:  mysql -u root < central.sql
--
-- MySql.Data (CommandType.StoredProcedure) first reads the procedure's parameter list from
-- information_schema (ROUTINES / PARAMETERS); MariaDB shows those rows to a user who holds any
-- privilege on the routine, so EXECUTE on the database is enough.

CREATE DATABASE IF NOT EXISTS Example_Central_Prod
  CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;

-- Login and password exactly as DB_DataProvider's fields hold them; the program connects to
-- 127.0.0.1 over TCP (localhost covers a socket connection or a host name lookup).
CREATE USER IF NOT EXISTS '<central-db-login>'@'127.0.0.1' IDENTIFIED BY '<central-db-password>';
CREATE USER IF NOT EXISTS '<central-db-login>'@'localhost' IDENTIFIED BY '<central-db-password>';
ALTER USER '<central-db-login>'@'127.0.0.1' IDENTIFIED BY '<central-db-password>';
ALTER USER '<central-db-login>'@'localhost' IDENTIFIED BY '<central-db-password>';
GRANT EXECUTE ON Example_Central_Prod.* TO '<central-db-login>'@'127.0.0.1';
GRANT EXECUTE ON Example_Central_Prod.* TO '<central-db-login>'@'localhost';

DELIMITER //

-- Parameters as DB_Login_Me binds them: three DbType.String inputs, a DbType.String output and
-- a DbType.Int32 output.
CREATE OR REPLACE PROCEDURE Example_Central_Prod.login_me(
  IN  p_login       VARCHAR(255),
  IN  p_password    VARCHAR(255),
  IN  p_LicenceKey  VARCHAR(255),
  OUT p_OutDatas    VARCHAR(4000),
  OUT p_returnCode  INT
)
  SQL SECURITY INVOKER
  COMMENT 'Stand-in: always refuses (return code 1, empty data).'
BEGIN
  SET p_OutDatas = '';
  SET p_returnCode = 1;
END //

DELIMITER ;

FLUSH PRIVILEGES;
