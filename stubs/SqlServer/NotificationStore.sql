-- Schema of the SQL Server catalog NotificationStore, as ixviRo reads and writes it.
-- The SQL Server stand-in (SqlServerStandIn) makes <datadir>/NotificationStore.sqlite from this file.
CREATE TABLE phoneDetails1 (slno int, phoneNumber nvarchar(50), country nvarchar(100));
CREATE TABLE UserDetails (MAC_Address nvarchar(50), Installation_Date nvarchar(50));
CREATE TABLE Notification (Slno int, Title nvarchar(255), Message nvarchar(4000), Url nvarchar(255), Status nvarchar(50),
  Receiver_Mac nvarchar(50), Service nvarchar(1), mess_date nvarchar(50));
