/*
 * Starts a TdsServer on a new temporary database file, points the static DbHelperSQL connection
 * string at it, and on disposal clears pooled connections, stops the server and deletes the file
 * with its -wal and -shm companions.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using Maticsoft.DBUtility;
using SqlServerStandIn;
using Xunit;

namespace SRMP.Tests
{
    /// <summary>starts the SQL Server stand-in on a free port with a fresh database file</summary>
    public class DatabaseFixture : IDisposable
    {
        readonly string file = Path.Combine(Path.GetTempPath(), "srmp-" + Guid.NewGuid().ToString("N") + ".db");
        readonly TdsServer server;

        public DatabaseFixture()
        {
            // Port 0 lets the server take a free port, so the real port is read from Port only
            // after Start.
            server = new TdsServer(file, 0);
            server.Start();
            DbHelperSQL.connectionString = "Data Source=127.0.0.1," + server.Port + ";Initial Catalog=SRMP;User ID=sa;Password=sa;Encrypt=False";
        }

        public void Dispose()
        {
            // Pools are cleared before Stop so that no pooled connection stays open to a stopped
            // server.
            SqlConnection.ClearAllPools();
            server.Stop();
            foreach (string f in new[] { file, file + "-wal", file + "-shm" })
            {
                File.Delete(f);
            }
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
