CREATE TABLE FilPin (id TEXT PRIMARY KEY, name TEXT, type INTEGER);
CREATE TABLE SynFl (id TEXT PRIMARY KEY, Name TEXT, Address TEXT, PhoneNo TEXT, pwd TEXT, eMail TEXT,
                    Store TEXT, Department TEXT, Position TEXT, Memo TEXT);
CREATE TABLE XroFl (id TEXT PRIMARY KEY, SynFlid TEXT, dt DATETIME, InOut INTEGER);
CREATE TABLE WorH (id TEXT PRIMARY KEY, dts DATETIME, dte DATETIME, Dates TEXT, sDelay INTEGER, eDelay INTEGER, Sxolia TEXT);
CREATE TABLE Absences (id TEXT PRIMARY KEY, SynId TEXT, fdt DATETIME, ldt DATETIME, FilId TEXT, Description TEXT);

-- settings (type -1), then the login user (type 0, TeachersPin)
INSERT INTO FilPin (id, name, type) VALUES
  ('xr001', 'Εταιρεία', -1),
  ('xr002', '', -1),
  ('xr004', 'http://localhost:8081/database.xml', -1),
  ('xr005', 'http://localhost:8082/database.xml', -1),
  ('xr007', '', -1),
  ('xr008', '', -1),
  ('xr009', '', -1),
  ('xr010', '', -1),
  ('u001', 'admin', 0);
