/*
 * Provides the fixture shared by the Service collection. It starts ProtegrityServer.Program on
 * both REST address ports and SqlServer.Program on the database port, and reads recorded request
 * rows back for tests. AppSettings rewrites appSettings in the running config file and restores
 * the file on dispose.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace VelteLix.Tests
{
    /// <summary>
    /// Starts the Protegrity and SQL Server stand-ins on the ports that the program's App.config names.
    /// </summary>
    public class StandIns
    {
        public static readonly string RowsFile = Path.GetFullPath("FACT_TokenRequestTracking.rows");

        public StandIns()
        {
            ProtegrityServer.Program.Start(new Uri(ConfigurationManager.AppSettings["ProtegrityBaseAddressForREST"]).Port);
            ProtegrityServer.Program.Start(new Uri(ConfigurationManager.AppSettings["ProtegritySecondaryAddressForREST"]).Port);
            var database = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["PaymentSystem"].ConnectionString);
            SqlServer.Program.Start(int.Parse(database.DataSource.Split(',')[1]), RowsFile);
        }

        /// <summary>
        /// The last row that the SQL Server stand-in kept for this token and method, its RequestData parsed.
        /// </summary>
        public static JObject Row(string token, int method)
        {
            // Each line of RowsFile is one JSON row whose RequestData is itself a JSON string. The
            // row returned is the last one with the given Method whose RequestData T equals token,
            // and Last throws if none matches.
            var row = File.ReadAllLines(RowsFile).Select(JObject.Parse)
                .Last(line => (int)line["Method"] == method && (string)JObject.Parse((string)line["RequestData"])["T"] == token);
            // RequestData is replaced by its parsed object, so callers can index
            // row["RequestData"]["MP"] directly.
            row["RequestData"] = JObject.Parse((string)row["RequestData"]);
            return row;
        }
    }

    /// <summary>
    /// Test classes marked with this collection share one StandIns for the run and, being in one
    /// collection, do not run in parallel with each other.
    /// </summary>
    [CollectionDefinition("Service")]
    public class ServiceCollection : ICollectionFixture<StandIns>
    {
    }

    /// <summary>
    /// Changes appSettings in the test's copy of App.config until disposed.
    /// </summary>
    public sealed class AppSettings : IDisposable
    {
        private readonly string _file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        private readonly string _original;

        public AppSettings(params string[] keysAndValues)
        {
            _original = File.ReadAllText(_file);
            string changed = _original;
            for (int i = 0; i < keysAndValues.Length; i += 2)
            {
                // The exact line, carrying the value the setting has now, must appear in the file.
                // A key written with other spacing or quoting therefore fails Assert.Contains
                // instead of being left unchanged without notice.
                string setting = $"<add key=\"{keysAndValues[i]}\" value=\"{ConfigurationManager.AppSettings[keysAndValues[i]]}\" />";
                Assert.Contains(setting, changed);
                changed = changed.Replace(setting, $"<add key=\"{keysAndValues[i]}\" value=\"{keysAndValues[i + 1]}\" />");
            }
            Write(changed);
        }

        public void Dispose()
        {
            Write(_original);
        }

        private void Write(string text)
        {
            File.WriteAllText(_file, text);
            // RefreshSection makes the next AppSettings read load the rewritten file instead of
            // cached values.
            ConfigurationManager.RefreshSection("appSettings");
        }
    }
}
