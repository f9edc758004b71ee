/*
 * Records token-request tracking data by inserting one row per call into the
 * FACT_TokenRequestTracking table, and writes the outcome through a shared ProcessLogToLog4Net.
 * Update stamps CD and then calls InsertTokenDB, which opens its own connection for each call. The
 * connection string is read from configuration once, in the constructor. Database errors do not
 * reach the caller: they are caught and logged, and show up only as a false result.
 */
namespace ProcessTokenTracking
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Configuration;
    using ProcessLogTargets;
    using PaymentsSystem.Utils.JSON;

    public class ProcessTokenTrackingData
    {
        ProcessLogToLog4Net L4NLog;
        private string dbConnectionString;

        public ProcessTokenTrackingData(ProcessLogToLog4Net log)
        {
            L4NLog = log;
            // Looked up once here, so configuration changes after construction are not picked up
            // by this instance.
            dbConnectionString = ConfigurationManager.ConnectionStrings["PaymentSystem"].ConnectionString;
        }

        public void Update(TokenTrackingData tokenData)
        {
            // Stays false when tokenData is null, so a null argument still produces the error log
            // line below.
            bool postSucceeded = false;

            if (tokenData != null)
            {
                // Formats the current local time to the millisecond, in the form yyyy-MM-dd
                // HH:mm:ss.fff. This happens before serialisation, so the formatted value is part
                // of the text that InsertTokenDB stores.
                tokenData.CD = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
                postSucceeded = InsertTokenDB(tokenData);
                L4NLog.Update(MessageStatus.Info, "Added token request tracking data: token " + tokenData.T);
            }
            if (!postSucceeded)
                L4NLog.Update(MessageStatus.Error, "ERROR: failed to write token request tracking data to the database");
        }

        /// <summary>
        /// Returns true only when the insert reports exactly one affected row. Any exception is
        /// caught and logged, and the result is then false.
        /// </summary>
        private bool InsertTokenDB(TokenTrackingData tokenData)
        {
            bool retval = false;
            try
            {
                string jsonData = tokenData.ToJSON();
                SqlConnection myConnection = new SqlConnection();
                myConnection.ConnectionString = dbConnectionString;
                myConnection.Open();
                SqlCommand myCommand = new SqlCommand();
                myCommand.Connection = myConnection;
                myCommand.CommandText = "insert into FACT_TokenRequestTracking ( RequestData, Provider, Method, CreatedDate ) values ( @tokenData, @provider, @method, @createdDate )";

                SqlParameter parm_tokenData = new SqlParameter("@tokenData", "");
                SqlParameter parm_provider = new SqlParameter("@provider", "");
                SqlParameter parm_method = new SqlParameter("@method", "");
                SqlParameter parm_createdDate = new SqlParameter("@createdDate", "");

                // The parameters are added before their values are set, which is fine because the
                // values are only read when ExecuteNonQuery runs.
                myCommand.Parameters.AddRange(new SqlParameter[] { parm_tokenData, parm_provider, parm_method, parm_createdDate });

                // RequestData holds the ToJSON text of the whole object, while Provider and Method
                // are copied from P and M.
                parm_tokenData.Value = jsonData;
                parm_provider.Value = tokenData.P;
                parm_method.Value = tokenData.M;
                // CreatedDate takes a fresh DateTime.Now at insert time, which is separate from
                // the CD string set in Update.
                parm_createdDate.Value = DateTime.Now;

                int rowsAffected = myCommand.ExecuteNonQuery();
                if (rowsAffected == 1)
                {
                    retval = true;
                }

                myConnection.Close();
            }
            catch (Exception exc)
            {
                L4NLog.Update(MessageStatus.Error, "ERROR: Failed to insert token request tracking data in the Payments System database: " + exc.ToString());
            }
            return retval;
        }
    }
}
