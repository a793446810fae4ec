/*
 * Tests the ERP backend in four steps: start it with the chosen run context file, read its
 * TransConnection, turn that connection's string into a SQL Server one, then shut the process
 * down. Execute sends the test through DoStaJob. DoStaJob runs it inline on an STA thread.
 * Otherwise it runs it on a new STA thread and rethrows any error wrapped in an
 * AggregateException. TestConnection fails with the ConnectionFailed text when startup throws or
 * when the converted string is empty.
 */
using CloudStairsClientConfigUi.Commands;
using Navireo.Infrastructure.Wpf;
using Navireo.Resources;
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Threading;

namespace Navireo.Infrastructure.Commands
{
    public class TestErpBackendConnectionCommand : CommandBase<NavireoConnectionViewModel>
    {
        public TestErpBackendConnectionCommand(CommandBasicArgs<NavireoConnectionViewModel> basicArgs) : base(basicArgs)
        {

        }

        public override void Execute(object parameter)
        {
            DoStaJob(() => TestConnection());
        }

        /// <summary>
        /// Blocks the caller until the job ends. Join waits for the STA thread, so result and
        /// staThreadError are read only after the thread has written them.
        /// </summary>
        private T DoStaJob<T>(Func<T> job)
        {
            // An STA caller runs the job inline, with no extra thread.
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA)
            {
                return job();
            }

            T result = default(T);
            Exception staThreadError = null;
            var staThread = new Thread(() =>
            {
                try
                {
                    result = job();
                }
                catch (Exception ex)
                {
                    staThreadError = ex;
                }
            });
            staThread.SetApartmentState(ApartmentState.STA);
            staThread.Start();
            staThread.Join();

            if (staThreadError != null)
            {
                // The job's exception becomes the inner exception, so a caller off an STA thread
                // sees an AggregateException even for the ApplicationException thrown by
                // TestConnection.
                throw new AggregateException(staThreadError);
            }
            return result;
        }

        private string TestConnection()
        {
            UpdateProgress(Strings.NavireoDbConnectionTest);

            // Stays -1 when startup throws before the process id is read.
            int processId = -1;
            String connectionString="";

            InsERT._Navireo navireo = new InsERT.Navireo();

            try
            {
                navireo.Uruchom(ViewModel.RunContextFilePath); 
                processId = navireo.IdentyfikatorProcesu;
                ADODB.Connection conn = navireo.TransConnection; 
                connectionString = ConvertFromOleToSqlConnectionString(conn.ConnectionString);
            }
            catch (Exception ex)
            {
                Trace.TraceError(ex.ToString());
                // Any startup or read error becomes an ApplicationException with the
                // ConnectionFailed text. The finally block runs before it leaves the method.
                throw new ApplicationException(Strings.ConnectionFailed, ex);
            }
            finally
            {
                // Zakoncz is tried first. The process is then killed by id only if its name
                // contains "navireo", so another program that has the same id is left running;
                // a process that is gone, or was never started, is only traced.
                try
                {
                    navireo.Zakoncz();
                }
                catch (Exception ex)
                {
                    Trace.TraceError(ex.ToString());
                }
                try
                {
                    Process navireoProcess = Process.GetProcessById(processId);

                    if (navireoProcess.ProcessName.ToLowerInvariant().Contains("navireo"))
                    {
                        navireoProcess.Kill();
                    }
                }
                catch (Exception ex)
                {
                    Trace.TraceError(ex.ToString());
                }
            }
            // This is reached only after startup succeeded. An empty converted string still counts
            // as a failure, but it is reported as an ArgumentException.
            if (string.IsNullOrEmpty(connectionString))
            {
                throw new ArgumentException(Strings.ConnectionFailed);
            }
            return "OK";
        }

        /// <summary>
        /// Copies five keys (data source, initial catalog, user id, password, persist security
        /// info) from an OLE DB style string into a SqlConnectionStringBuilder. Any other key, such
        /// as Provider, is dropped. DbConnectionStringBuilder matches keys case-insensitively, so
        /// "Data Source" and "data source" both match.
        /// </summary>
        private string ConvertFromOleToSqlConnectionString(string connection)
        {
            var oleBuilder = new DbConnectionStringBuilder { ConnectionString = connection };
            object dataSource = "";
            object initialCatalog = "";
            object userId = "";
            object password = "";
            object persistSecurityInfo = "";
            var sqlBuilder = new SqlConnectionStringBuilder();

            // A missing key sets its out value to null, replacing the empty-string initial value.
            oleBuilder.TryGetValue("data source", out dataSource);
            oleBuilder.TryGetValue("initial catalog", out initialCatalog);
            oleBuilder.TryGetValue("user id", out userId);
            oleBuilder.TryGetValue("password", out password);
            oleBuilder.TryGetValue("persist security info", out persistSecurityInfo);

            sqlBuilder.InitialCatalog = initialCatalog?.ToString();
            sqlBuilder.DataSource = dataSource?.ToString();
            sqlBuilder.UserID = userId?.ToString();
            // The password is set only when it is non-empty, so a blank password adds no Password
            // key.
            if (!string.IsNullOrEmpty(password?.ToString()))
            {
                sqlBuilder.Password = password?.ToString();
            }
            // Only "true", in any letter case, gives true. For example "True" gives true, while
            // "yes" or a missing key gives false.
            sqlBuilder.PersistSecurityInfo = persistSecurityInfo?.ToString().ToLower() == "true";

            return sqlBuilder.ConnectionString;
        }
    }
}
