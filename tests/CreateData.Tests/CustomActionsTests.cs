/*
 * Runs the custom action end to end against a PostgreSQL database and checks the rows it leaves
 * behind. Each test builds a Session whose CustomActionData is an ini path and captures console
 * output as the log. Query then reads results through CreateConnection on the same parameters.ini.
 * WithIni writes altered copies of that ini to temp files for the failure cases. The first test
 * installs twice and expects the same counts both times, so a rerun must replace the demo data
 * rather than add to it.
 */
using Microsoft.Deployment.WindowsInstaller;
using Npgsql;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace CreateData.Tests
{
    /// <summary>
    /// Runs the custom action as the installer does, against the database that parameters.ini names.
    /// </summary>
    public class CustomActionsTests
    {
        /// <summary>
        /// Found next to the test binaries; every Query uses it, so all tests need the database it
        /// names.
        /// </summary>
        private static readonly string sIni = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "parameters.ini");

        // Calls the custom action with a stand-in Session and gives back what it wrote to the log.
        private static string[] Install(string sIniFile)
        {
            Session session = new Session();
            session["CustomActionData"] = sIniFile;
            // Session messages go to the console, so redirecting it captures the log; the finally
            // block restores the writer even when the Assert throws.
            TextWriter oOut = Console.Out;
            StringWriter oLog = new StringWriter();
            Console.SetOut(oLog);
            try
            {
                Assert.Equal(ActionResult.Success, CustomActions.CreateDataWithProgress(session));
            }
            finally
            {
                Console.SetOut(oOut);
            }
            // Each remaining element is one message; RemoveEmptyEntries drops the blank piece
            // after the trailing newline.
            return oLog.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        private static object Query(string sSql, params object[] values)
        {
            using (NpgsqlConnection oConnection = CustomActions.CreateConnection(sIni))
            using (NpgsqlCommand oCmd = new NpgsqlCommand(sSql, oConnection))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    oCmd.Parameters.AddWithValue("p" + i, values[i]);
                }
                return oCmd.ExecuteScalar();
            }
        }

        private static string WithIni(string sFrom, string sTo)
        {
            string sFile = Path.GetTempFileName();
            // Replace changes every occurrence of sFrom anywhere in the ini text, not just one
            // key.
            File.WriteAllText(sFile, File.ReadAllText(sIni).Replace(sFrom, sTo));
            return sFile;
        }

        [Fact]
        public void CreatesTheDemoDataAndReplacesItOnTheNextRun()
        {
            // Each entry reads scheme, weekday, then breaks/thresholds. Büro gives 0 breaks and 5
            // thresholds, Produktion 5×2=10 breaks, and Handwerk 4×2+1=9 breaks. That makes 19
            // breaks and 5 thresholds, matching the two counts below.
            string sDays = string.Join(",", Enumerable.Range(1, 5).Select(d => "Büro" + d + "=0/1")
                .Concat(Enumerable.Range(1, 5).Select(d => "Produktion" + d + "=2/0"))
                .Concat(Enumerable.Range(1, 5).Select(d => "Handwerk" + d + "=" + (d < 5 ? 2 : 1) + "/0")));
            for (int iRun = 0; iRun < 2; iRun++)
            {
                Install(sIni);
                // Expects staff numbers 001 through 022, zero-padded by the "000" format.
                Assert.Equal(string.Join(",", Enumerable.Range(1, 22).Select(i => i.ToString("000"))),
                    Query("select string_agg(staff_number, ',' order by staff_number) from employee"));
                Assert.Equal(1, Query("select company_location_id from department where name = @p0 and parent_id is null", "Fa. Zügig"));
                Assert.Equal(5L, Query("select count(*) from department"));
                Assert.Equal(4L, Query("select count(*) from department where parent_id = (select id from department where name = @p0)", "Fa. Zügig"));
                Assert.Equal(22L, Query("select count(*) from employee_department_mapping m join employee e on e.id = m.employee_id join department d on d.id = m.department_id where m.\"primary\""));
                Assert.Equal(sDays, Query("select string_agg(s.name || d.weekday || '=' || (select count(*) from time_scheme_day_break b where b.time_scheme_day_id = d.id) || '/' || (select count(*) from time_scheme_day_threshold t where t.time_scheme_day_id = d.id), ',' order by d.id) from time_scheme_day d join time_scheme s on s.id = d.time_scheme_id"));
                Assert.Equal(19L, Query("select count(*) from time_scheme_day_break"));
                Assert.Equal(5L, Query("select count(*) from time_scheme_day_threshold"));
                // Only worktimes starting on the first day of the current month are counted, so
                // the expected date moves with the clock.
                Assert.Equal(18L, Query("select count(*) from worktime w join employee e on e.id = w.employee_id join time_scheme s on s.id = w.time_scheme_id where w.\"from\" = @p0",
                    new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1)));
                Assert.Equal("Gehen,Kommen,Pause", Query("select string_agg(t.name, ',' order by t.name) from stamp_type_device_mapping m join stamp_type t on t.id = m.stamp_type_id join stamp_device d on d.id = m.stamp_device_id where d.name = @p0", "Desktop App"));
                Assert.Equal(22L, Query("select count(*) from employee_stamp_device_mapping m join employee e on e.id = m.employee_id join stamp_device d on d.id = m.stamp_device_id where d.name = @p0", "Desktop App"));
                Assert.Equal(22L, Query("select count(*) from employee_auth a join employee e on e.id = a.employee_id where a.data_identifier = e.staff_number and a.type = @p0", "RFID"));
            }
            // Every run closes its connection, so clearing the idle pool leaves no other session.
            NpgsqlConnection.ClearAllPools();
            Assert.Equal(0L, Query("select count(*) from pg_stat_activity where usename = current_user and pid <> pg_backend_pid()"));
        }

        [Fact]
        public void OpensTheConnectionFromTheIniOrGivesNull()
        {
            // Opens despite the upper-cased database_ keys, so the test expects key lookup in the
            // ini to ignore case.
            using (NpgsqlConnection oConnection = CustomActions.CreateConnection(WithIni("database_", "DATABASE_")))
            {
                Assert.Equal(System.Data.ConnectionState.Open, oConnection.State);
            }
            // A nonexistent path and a rejected password both give null rather than an exception.
            Assert.Null(CustomActions.CreateConnection(Path.Combine(Path.GetTempPath(), "missing.ini")));
            string sWrongPassword = WithIni("database_password = createdata", "database_password = wrong");
            Assert.Null(CustomActions.CreateConnection(sWrongPassword));

            object oLastEmployee = Query("select max(id) from employee");
            // With the bad password the action still reports Success after three log lines and
            // creates no employees, so the highest id is unchanged.
            Assert.Equal(3, Install(sWrongPassword).Length);
            Assert.Equal(oLastEmployee, Query("select max(id) from employee"));
        }

        [Fact]
        public void ReportsOneTickForTheConnectionAndEachStatement()
        {
            string[] log = Install(sIni);
            // The log starts with a reset announcing 350 ticks and one ActionData line, then 351
            // single-tick increments follow.
            Assert.Equal("Progress: 0 350 0", log[0]);
            Assert.Equal("ActionData: callAddProgressInfo Daten werden erstellt Incrementing tick [1] of [2]", log[1]);
            Assert.Equal(Enumerable.Repeat("Progress: 2 1 0", 351), log.Skip(2));
        }
    }
}
