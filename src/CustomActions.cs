/*
 * Seeds a PostgreSQL database with a fixed set of sample rows from a Windows Installer custom
 * action and reports progress to the installer UI. CreateData first builds an ordered list of
 * objects, each exposing one SQL statement through sSql. The deletes come first and clear rows an
 * earlier run created. The inserts follow, for employees, departments, time schemes, worktime
 * assignments, stamp device links and RFID auth entries. It then opens one connection through
 * CreateConnection, using the custom action data as the INI file path, and runs the statements in
 * list order, advancing the progress bar after each. That order is what keeps dependent rows
 * valid, because later inserts find earlier rows by name, staff number or highest id.
 */
using IniParser;
using Microsoft.Deployment.WindowsInstaller;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CreateData
{
    /// <summary>
    /// Holds the installer entry point and helpers for the database connection and the installer
    /// progress bar; all members are static, so calls share no state.
    /// </summary>
    public class CustomActions
    {
        #region - Database -
        /// <summary>
        /// Reads the parameters section of the INI file with case-insensitive lookup and builds an
        /// Npgsql connection string from host, user, password, port and database name. It returns
        /// the connection already opened. Any exception raised while reading the file or while
        /// creating or opening the connection is caught and yields null, so callers have to cope
        /// with a null result.
        /// </summary>
        public static NpgsqlConnection CreateConnection(string sInifile)
        {
            NpgsqlConnection oConnection = null;
            try
            {
                // Read config file
                var fileIni = new FileIniDataParser();
                // Set before reading, so that section and key names written with other capitals
                // still match the lower-case lookups below.
                fileIni.Parser.Configuration.CaseInsensitive = true;
                var dataIni = fileIni.ReadFile(sInifile);
                string sHost = dataIni["parameters"]["database_host"];
                string sDatabase = dataIni["parameters"]["database_name"];
                string sUser = dataIni["parameters"]["database_user"];
                string sPassword = dataIni["parameters"]["database_password"];
                string sPort = dataIni["parameters"]["database_port"];
                // Values go in exactly as read; a key absent from the file gives null, which
                // concatenates as an empty string.
                string sConString = "Host=" + sHost + ";Username=" + sUser + ";Password=" + sPassword + ";Port=" + sPort + ";Database=" + sDatabase;
                oConnection = new NpgsqlConnection(sConString);
                oConnection.Open();
            }
            catch (Exception ex)
            {
                // Drops a connection object created before the failure, so every kind of failure
                // gives the caller the same null.
                oConnection = null;
            }
            return oConnection;
        }
        #endregion
        #region - Progressbar -
        [CustomAction]
        public static ActionResult CreateDataWithProgress(Session session)
        {
            // Installer entry point: the CustomActionData value becomes sParams, which CreateData
            // hands to CreateConnection as the INI file path, and progress reporting is requested.
            return CreateData(session, session["CustomActionData"], true);
        }

        // an encapsulation of CAs thus simplifying the code
        public static ActionResult CreateData(Session oSession, string sParams, Boolean bWithProgress)
        {
            // Works in two phases: first obj is filled with statement builders in the exact order
            // they must run, then each statement runs over one connection while the installer
            // progress bar advances. During the second phase sSql holds the statement of the
            // current item.
            string sSql = "";
            // These names are written into deletes, inserts and mappings; keeping them in
            // variables keeps every spelling identical, which the name-based subqueries depend on.
            string sMainDepartment = "Fa. Zügig";
            string sDpmDepartment1 = "Büro (08:00 Uhr - 17:00 Uhr)";
            string sDpmDepartment2 = "Produktion (Früh-, Spät-, Nachtschicht)";
            string sDpmDepartment3 = "Handwerk (07:00 Uhr - 16:00 Uhr)";
            string sDpmDepartment4 = "Minijobber";
            int iNr = 1;
            string sNr = "";
            // First day of the current month, whatever today's day is; it becomes the start date
            // of every worktime assignment below, formatted yyyy-MM-dd.
            DateTime dNowMonth = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // Delete statements are given first
            List<object> obj = new List<object>();
            // The delete loop covers staff numbers 001 to 022, the same range the employee inserts
            // use, so a rerun first removes what an earlier run created.
            iNr = 1;
            while (iNr < 23)
            {
                // Pads to three digits: 7 gives "00" + "7" = "007" and 15 gives "0" + "15" =
                // "015"; this padding would give four digits from 100 on, which the bound of 22
                // never reaches.
                if (iNr < 10)
                {
                    sNr = "00" + iNr.ToString();
                }
                else
                {
                    sNr = "0" + iNr.ToString();
                }
                // For each staff number, rows in tables that refer to the employee are deleted
                // before the employee row itself, so no remaining row still points at the removed
                // id.
                obj.Add(new DeleteSQL("delete from worktime where employee_id in (select id from employee where staff_number = '" + sNr + "')"));
                obj.Add(new DeleteSQL("delete from employee_department_mapping where employee_id in (select id from employee where staff_number = '" + sNr + "')"));
                obj.Add(new DeleteSQL("delete from employee_stamp_device_mapping where employee_id in (select id from employee where staff_number = '" + sNr + "')"));
                obj.Add(new DeleteSQL("delete from employee_auth where employee_id in (select id from employee where staff_number = '" + sNr + "')"));
                obj.Add(new DeleteSQL("delete from employee_worktime_account_processed where employee_id in (select id from employee where staff_number = '" + sNr + "')"));
                obj.Add(new DeleteSQL("delete from stamp_processed where employee_id in (select id from employee where staff_number = '" + sNr + "')"));
                obj.Add(new DeleteSQL("delete from stamp where employee_id in (select id from employee where staff_number = '" + sNr + "')"));
                obj.Add(new DeleteSQL("delete from employee where staff_number = '" + sNr + "'"));
                iNr++;
            }
            // Clears the stamp type links of the Desktop App device, which the three
            // StampDeviceTypeMapping inserts further down create again.
            obj.Add(new DeleteSQL("delete from stamp_type_device_mapping where stamp_device_id in (select id from stamp_device where name = 'Desktop App')"));
            // Büro
            obj.Add(new DeleteSQL("delete from time_scheme_day_threshold where time_scheme_day_id in (select id from time_scheme_day where time_scheme_id in (select id from time_scheme where name = 'Büro'))"));
            obj.Add(new DeleteSQL("delete from time_scheme_day_break where time_scheme_day_id in (select id from time_scheme_day where time_scheme_id in (select id from time_scheme where name = 'Büro'))"));
            obj.Add(new DeleteSQL("delete from time_scheme_day where time_scheme_id in (select id from time_scheme where name = 'Büro')"));
            // The scheme row goes last, after the thresholds, breaks and days that hang off it;
            // Produktion and Handwerk repeat the same order, the reverse of the insert order.
            obj.Add(new DeleteSQL("delete from time_scheme where name = 'Büro'"));
            // Produktion
            obj.Add(new DeleteSQL("delete from time_scheme_day_threshold where time_scheme_day_id in (select id from time_scheme_day where time_scheme_id in (select id from time_scheme where name = 'Produktion'))"));
            obj.Add(new DeleteSQL("delete from time_scheme_day_break where time_scheme_day_id in (select id from time_scheme_day where time_scheme_id in (select id from time_scheme where name = 'Produktion'))"));
            obj.Add(new DeleteSQL("delete from time_scheme_day where time_scheme_id in (select id from time_scheme where name = 'Produktion')"));
            obj.Add(new DeleteSQL("delete from time_scheme where name = 'Produktion'"));
            // Handwerk
            obj.Add(new DeleteSQL("delete from time_scheme_day_threshold where time_scheme_day_id in (select id from time_scheme_day where time_scheme_id in (select id from time_scheme where name = 'Handwerk'))"));
            obj.Add(new DeleteSQL("delete from time_scheme_day_break where time_scheme_day_id in (select id from time_scheme_day where time_scheme_id in (select id from time_scheme where name = 'Handwerk'))"));
            obj.Add(new DeleteSQL("delete from time_scheme_day where time_scheme_id in (select id from time_scheme where name = 'Handwerk')"));
            obj.Add(new DeleteSQL("delete from time_scheme where name = 'Handwerk'"));
            // Department
            obj.Add(new DeleteSQL("delete from department where name = '" + sDpmDepartment1 + "'"));
            obj.Add(new DeleteSQL("delete from department where name = '" + sDpmDepartment2 + "'"));
            obj.Add(new DeleteSQL("delete from department where name = '" + sDpmDepartment3 + "'"));
            obj.Add(new DeleteSQL("delete from department where name = '" + sDpmDepartment4 + "'"));
            // The main department is removed after the four sub-departments, which refer to it
            // through parent_id.
            obj.Add(new DeleteSQL("delete from department where name = '" + sMainDepartment + "'"));
            // Create Employees - Create SQLs as list (objects)
            obj.Add(new Employee("001", "Alexander", "Attraktiv", "aa@localhost.de", "AA"));
            // Each staff number is the key that later department, worktime, device and auth rows
            // use to find the employee, so these numbers must stay inside the 001 to 022 range the
            // loops generate.
            obj.Add(new Employee("002", "Bruno", "Bewährt", "bb@localhost.de", "BB"));
            obj.Add(new Employee("003", "Christian", "Charmant", "cc@localhost.de", "CC"));
            obj.Add(new Employee("004", "Daniel", "Durchdacht", "dd@localhost.de", "DD"));
            obj.Add(new Employee("005", "Edgar", "Erstaunlich", "ee@localhost.de", "EE"));
            obj.Add(new Employee("006", "Fabian", "Faszinierend", "ff@localhost.de", "FF"));
            obj.Add(new Employee("007", "Gunther", "Geschickt", "gg@localhost.de", "GG"));
            obj.Add(new Employee("008", "Holger", "Herausragend", "hh@localhost.de", "HH"));
            obj.Add(new Employee("009", "Ingo", "Ideal", "ii@localhost.de", "II"));
            obj.Add(new Employee("010", "Jens", "Jubel", "jj@localhost.de", "JJ"));
            obj.Add(new Employee("011", "Karl-Heinz", "Kraftvoll", "kk@localhost.de", "KK"));
            obj.Add(new Employee("012", "Ludger", "Lehrreich", "ll@localhost.de", "LL"));
            obj.Add(new Employee("013", "Michael", "Meisterhaft", "mm@localhost.de", "MM"));
            obj.Add(new Employee("014", "Norbert", "Nachhaltig", "nn@localhost.de", "NN"));
            obj.Add(new Employee("015", "Otto", "Ordentlich", "oo@localhost.de", "OO"));
            obj.Add(new Employee("016", "Peter", "Perfekt", "pp@localhost.de", "PP"));
            obj.Add(new Employee("017", "Rainer", "Richtig", "rr@localhost.de", "RR"));
            obj.Add(new Employee("018", "Stefan", "Schnell", "ss@localhost.de", "SS"));
            obj.Add(new Employee("019", "Theo", "Tadellos", "tt@localhost.de", "TT"));
            obj.Add(new Employee("020", "Udo", "Unbeschwert", "uu@localhost.de", "UU"));
            obj.Add(new Employee("021", "Viktor", "Vertrauensvoll", "vv@localhost.de", "VI"));
            obj.Add(new Employee("022", "Willi", "Wirtschaftlich", "ww@localhost.de", "WW"));
            // Department
            obj.Add(new Department(sMainDepartment, "1", ""));
            // Sub-departments find their parent by name, so the top-level department added just
            // before must be inserted first; the second argument is the priority, 1 to 4.
            obj.Add(new Department(sDpmDepartment1, "1", sMainDepartment));
            obj.Add(new Department(sDpmDepartment2, "2", sMainDepartment));
            obj.Add(new Department(sDpmDepartment3, "3", sMainDepartment));
            obj.Add(new Department(sDpmDepartment4, "4", sMainDepartment));
            // Mapping Department to User
            obj.Add(new DepartmentMapping("001", sDpmDepartment1));
            // Staff 001 to 006 map to the first sub-department, 007 to 012 to the second, 013 to
            // 018 to the third and 019 to 022 to the fourth.
            obj.Add(new DepartmentMapping("002", sDpmDepartment1));
            obj.Add(new DepartmentMapping("003", sDpmDepartment1));
            obj.Add(new DepartmentMapping("004", sDpmDepartment1));
            obj.Add(new DepartmentMapping("005", sDpmDepartment1));
            obj.Add(new DepartmentMapping("006", sDpmDepartment1));
            obj.Add(new DepartmentMapping("007", sDpmDepartment2));
            obj.Add(new DepartmentMapping("008", sDpmDepartment2));
            obj.Add(new DepartmentMapping("009", sDpmDepartment2));
            obj.Add(new DepartmentMapping("010", sDpmDepartment2));
            obj.Add(new DepartmentMapping("011", sDpmDepartment2));
            obj.Add(new DepartmentMapping("012", sDpmDepartment2));
            obj.Add(new DepartmentMapping("013", sDpmDepartment3));
            obj.Add(new DepartmentMapping("014", sDpmDepartment3));
            obj.Add(new DepartmentMapping("015", sDpmDepartment3));
            obj.Add(new DepartmentMapping("016", sDpmDepartment3));
            obj.Add(new DepartmentMapping("017", sDpmDepartment3));
            obj.Add(new DepartmentMapping("018", sDpmDepartment3));
            obj.Add(new DepartmentMapping("019", sDpmDepartment4));
            obj.Add(new DepartmentMapping("020", sDpmDepartment4));
            obj.Add(new DepartmentMapping("021", sDpmDepartment4));
            obj.Add(new DepartmentMapping("022", sDpmDepartment4));
            // Time Scheme - Schritt 1
            // Büro
            obj.Add(new TimeScheme("Büro"));
            // Each day takes weekday number, start, end and worktime, and weekdays 1 to 5 are
            // added. A threshold follows its day directly because its insert attaches to the
            // highest time_scheme_day id, which at that moment is the day just inserted.
            obj.Add(new TimeSchemeDay("Büro", "1", "08:00:00", "17:00:00", "28800"));
            obj.Add(new TimeSchemeDayThreshold("7200", "1800"));
            obj.Add(new TimeSchemeDay("Büro", "2", "08:00:00", "17:00:00", "28800"));
            obj.Add(new TimeSchemeDayThreshold("7200", "1800"));
            obj.Add(new TimeSchemeDay("Büro", "3", "08:00:00", "17:00:00", "28800"));
            obj.Add(new TimeSchemeDayThreshold("7200", "1800"));
            obj.Add(new TimeSchemeDay("Büro", "4", "08:00:00", "17:00:00", "28800"));
            obj.Add(new TimeSchemeDayThreshold("7200", "1800"));
            obj.Add(new TimeSchemeDay("Büro", "5", "08:00:00", "17:00:00", "28800"));
            obj.Add(new TimeSchemeDayThreshold("7200", "1800"));
            // Produktion
            obj.Add(new TimeScheme("Produktion"));
            // Every day is followed by its two breaks for the same reason: a break binds to the
            // newest day row, so moving it behind another day would attach it to that day instead.
            obj.Add(new TimeSchemeDay("Produktion", "1", "06:00:00", "14:00:00", "28800"));
            obj.Add(new TimeSchemeDayBreak("09:00:00", "09:15:00"));
            obj.Add(new TimeSchemeDayBreak("12:00:00", "12:30:00"));
            obj.Add(new TimeSchemeDay("Produktion", "2", "06:00:00", "14:00:00", "28800"));
            obj.Add(new TimeSchemeDayBreak("09:00:00", "09:15:00"));
            obj.Add(new TimeSchemeDayBreak("12:00:00", "12:30:00"));
            obj.Add(new TimeSchemeDay("Produktion", "3", "06:00:00", "14:00:00", "28800"));
            obj.Add(new TimeSchemeDayBreak("09:00:00", "09:15:00"));
            obj.Add(new TimeSchemeDayBreak("12:00:00", "12:30:00"));
            obj.Add(new TimeSchemeDay("Produktion", "4", "06:00:00", "14:00:00", "28800"));
            obj.Add(new TimeSchemeDayBreak("09:00:00", "09:15:00"));
            obj.Add(new TimeSchemeDayBreak("12:00:00", "12:30:00"));
            obj.Add(new TimeSchemeDay("Produktion", "5", "06:00:00", "14:00:00", "28800"));
            obj.Add(new TimeSchemeDayBreak("09:00:00", "09:15:00"));
            obj.Add(new TimeSchemeDayBreak("12:00:00", "12:30:00"));
            // Handwerk
            obj.Add(new TimeScheme("Handwerk"));
            obj.Add(new TimeSchemeDay("Handwerk", "1", "07:00:00", "15:00:00", "28800"));
            obj.Add(new TimeSchemeDayBreak("09:00:00", "09:15:00"));
            obj.Add(new TimeSchemeDayBreak("12:00:00", "12:30:00"));
            obj.Add(new TimeSchemeDay("Handwerk", "2", "07:00:00", "15:00:00", "28800"));
            obj.Add(new TimeSchemeDayBreak("09:00:00", "09:15:00"));
            obj.Add(new TimeSchemeDayBreak("12:00:00", "12:30:00"));
            obj.Add(new TimeSchemeDay("Handwerk", "3", "07:00:00", "15:00:00", "28800"));
            obj.Add(new TimeSchemeDayBreak("09:00:00", "09:15:00"));
            obj.Add(new TimeSchemeDayBreak("12:00:00", "12:30:00"));
            obj.Add(new TimeSchemeDay("Handwerk", "4", "07:00:00", "15:00:00", "28800"));
            obj.Add(new TimeSchemeDayBreak("09:00:00", "09:15:00"));
            obj.Add(new TimeSchemeDayBreak("12:00:00", "12:30:00"));
            // The fifth Handwerk day has a different end and worktime value from the other four
            // and gets only the first break.
            obj.Add(new TimeSchemeDay("Handwerk", "5", "07:00:00", "12:00:00", "18000"));
            obj.Add(new TimeSchemeDayBreak("09:00:00", "09:15:00"));
            // Mapping Worktime
            obj.Add(new Worktime("001", "Büro", dNowMonth.ToString("yyyy-MM-dd")));
            // Only staff 001 to 018 receive a worktime assignment, six per scheme in the same
            // grouping as the departments; 019 to 022 get none.
            obj.Add(new Worktime("002", "Büro", dNowMonth.ToString("yyyy-MM-dd")));
            obj.Add(new Worktime("003", "Büro", dNowMonth.ToString("yyyy-MM-dd")));
            obj.Add(new Worktime("004", "Büro", dNowMonth.ToString("yyyy-MM-dd")));
            obj.Add(new Worktime("005", "Büro", dNowMonth.ToString("yyyy-MM-dd")));
            obj.Add(new Worktime("006", "Büro", dNowMonth.ToString("yyyy-MM-dd")));
            obj.Add(new Worktime("007", "Produktion", dNowMonth.ToString("yyyy-MM-dd")));
            obj.Add(new Worktime("008", "Produktion", dNowMonth.ToString("yyyy-MM-dd")));
            obj.Add(new Worktime("009", "Produktion", dNowMonth.ToString("yyyy-MM-dd")));
            obj.Add(new Worktime("010", "Produktion", dNowMonth.ToString("yyyy-MM-dd")));
            obj.Add(new Worktime("011", "Produktion", dNowMonth.ToString("yyyy-MM-dd")));
            obj.Add(new Worktime("012", "Produktion", dNowMonth.ToString("yyyy-MM-dd")));
            obj.Add(new Worktime("013", "Handwerk", dNowMonth.ToString("yyyy-MM-dd")));
            obj.Add(new Worktime("014", "Handwerk", dNowMonth.ToString("yyyy-MM-dd")));
            obj.Add(new Worktime("015", "Handwerk", dNowMonth.ToString("yyyy-MM-dd")));
            obj.Add(new Worktime("016", "Handwerk", dNowMonth.ToString("yyyy-MM-dd")));
            obj.Add(new Worktime("017", "Handwerk", dNowMonth.ToString("yyyy-MM-dd")));
            obj.Add(new Worktime("018", "Handwerk", dNowMonth.ToString("yyyy-MM-dd")));
            // Stamp types and the device are looked up by name only; if no row has that name, the
            // scalar subquery yields null for that column.
            obj.Add(new StampDeviceTypeMapping("Kommen", "Desktop App"));
            obj.Add(new StampDeviceTypeMapping("Pause", "Desktop App"));
            obj.Add(new StampDeviceTypeMapping("Gehen", "Desktop App"));
            // Second pass over staff numbers 001 to 022 with the same padding, adding for each one
            // a link to the Desktop App device and an RFID auth entry.
            iNr = 1;
            while (iNr < 23)
            {
                if (iNr < 10)
                {
                    sNr = "00" + iNr.ToString();
                }
                else
                {
                    sNr = "0" + iNr.ToString();
                }
                obj.Add(new StampDeviceMapping(sNr, "Desktop App"));
                // The staff number doubles as the RFID identifier, so staff 007 gets
                // data_identifier "007".
                obj.Add(new EmployeeAuth(sNr, sNr));
                iNr++;
            }

            // ##### Progressbar variables
            int progress = 0;
            try
            {
                // At this point the list holds 350 statements, 194 deletes and 156 inserts, and
                // that count becomes the bar's total before any statement runs.
                ResetProgressBar(oSession, obj.Count);
                StatusMessage(oSession, "Daten werden erstellt");
                // CreateConnection returns null instead of throwing; using accepts a null and
                // skips disposal, and any exception raised later while executing lands in the
                // catch below.
                using (NpgsqlConnection oConnection = CreateConnection(sParams))
                using (NpgsqlCommand oCmd = new NpgsqlCommand())
                {
                    oCmd.Connection = oConnection;
                    // One tick is spent once the connection step is done, before the first
                    // statement runs.
                    IncrementProgressBar(oSession, 1);
                    while (progress < obj.Count)
                    {
                        // The checks are independent, and every item added above matches exactly
                        // one type, so sSql is always set. A new item type needs its own line
                        // here, or the previous item's statement would run again.
                        if (obj[progress] is Employee) { sSql = (obj[progress] as Employee).sSql; }
                        if (obj[progress] is Department) { sSql = (obj[progress] as Department).sSql; }
                        if (obj[progress] is DepartmentMapping) { sSql = (obj[progress] as DepartmentMapping).sSql; }
                        if (obj[progress] is TimeScheme) { sSql = (obj[progress] as TimeScheme).sSql; }
                        if (obj[progress] is TimeSchemeDay) { sSql = (obj[progress] as TimeSchemeDay).sSql; }
                        if (obj[progress] is TimeSchemeDayBreak) { sSql = (obj[progress] as TimeSchemeDayBreak).sSql; }
                        if (obj[progress] is TimeSchemeDayThreshold) { sSql = (obj[progress] as TimeSchemeDayThreshold).sSql; }
                        if (obj[progress] is Worktime) { sSql = (obj[progress] as Worktime).sSql; }
                        if (obj[progress] is StampDeviceMapping) { sSql = (obj[progress] as StampDeviceMapping).sSql; }
                        if (obj[progress] is EmployeeAuth) { sSql = (obj[progress] as EmployeeAuth).sSql; }
                        if (obj[progress] is StampDeviceTypeMapping) { sSql = (obj[progress] as StampDeviceTypeMapping).sSql; }
                        if (obj[progress] is DeleteSQL) { sSql = (obj[progress] as DeleteSQL).sSql; }
                        oCmd.CommandText = sSql;
                        // The scalar result is not used. No transaction is opened, so each
                        // statement commits on its own, and a failure partway leaves the earlier
                        // deletes and inserts in effect.
                        oCmd.ExecuteScalar();
                        IncrementProgressBar(oSession, 1);
                        progress++;
                    }
                }
                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                // The outcome is Success here as well, so a failed seeding does not stop the
                // installation.
                return ActionResult.Success;
            }
        }

        /// <summary>
        /// Sends the status text as an ActionData message to the running action, then lets the
        /// Windows Forms message loop handle pending events so the UI can redraw.
        /// </summary>
        internal static void StatusMessage(Session session, string status)
        {
            try
            {
                Record record = new Record(3);
                record[1] = "callAddProgressInfo";
                record[2] = status;
                record[3] = "Incrementing tick [1] of [2]";
                session.Message(InstallMessage.ActionData, record);
                Application.DoEvents();
            }
            catch
            {
                // No try here. sometimes while the intialization, there is no current execution and session is in invalid state to do processing. so this simple try will save from getting messy.
            }
        }

        // This logic invokes the message(progress bar) to set the initial settings. Initially we have total ticks and direction.
        public static void ResetProgressBar(Session session, int totalStatements)
        {
            try
            {
                // Field 1 = 0 selects the reset form of the installer Progress message, field 2
                // sets the total tick count, and field 3 = 0 makes the bar move forward.
                Record record = new Record(3);
                record[1] = 0;
                record[2] = totalStatements;
                record[3] = 0;
                session.Message(InstallMessage.Progress, record);
            }
            catch
            {
                // No try here. sometimes while the intialization, there is no current execution and session is in invalid state to do processing. so this simple try will save from getting messy.
            }
        }

        /// <summary>
        /// Advances the bar by the given number of ticks; callers pass 1 per statement.
        /// </summary>
        public static void IncrementProgressBar(Session session, int ticks)
        {
            try
            {
                Record record = new Record(3);
                record[1] = 2; // 2 = increment the progress bar
                record[2] = ticks; // number of ticks to advance
                record[3] = 0; // not required - notes
                session.Message(InstallMessage.Progress, record);
            }
            catch
            {
                // No try here. sometimes while the intialization, there is no current execution and session is in invalid state to do processing. so this simple try will save from getting messy.
            }
        }
        #endregion
    }
}
