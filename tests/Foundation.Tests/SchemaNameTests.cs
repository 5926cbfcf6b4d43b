/*
 * Tests HelperFunctions.GetSchemaName against an in-process TdsServer set up with one
 * login-to-schema mapping. Each test opens real SqlClient connections to that server on loopback.
 */
using System.Data.SqlClient;
using DORLALIA.Services.Foundation.Common;
using SqlServer;
using Xunit;

namespace Foundation.Tests
{
    public class SchemaNameTests
    {
        private static SqlConnection Open(TdsServer server, string login)
        {
            // Encryption and pooling are off, so each call gets a fresh physical session with the
            // given login.
            var connection = new SqlConnection($"Data Source=127.0.0.1,{server.Port};User ID={login};Password=pw;Encrypt=false;Pooling=false");
            connection.Open();
            return connection;
        }

        [Fact]
        public void GetSchemaNameReturnsTheLoginsDefaultSchema()
        {
            // Only the login "shop" is mapped; any other login is expected to resolve to dbo.
            using var server = new TdsServer(0, new Dictionary<string, string> { ["shop"] = "retail" });
            using (var shop = Open(server, "shop"))
            using (var admin = Open(server, "admin"))
            {
                Assert.Equal("retail", HelperFunctions.GetSchemaName(shop));
                Assert.Equal("dbo", HelperFunctions.GetSchemaName(admin));
            }
        }

        [Fact]
        public void GetSchemaNameNeedsAnOpenConnection()
        {
            // The connection is never opened, and the port is never used, so the call throws
            // InvalidOperationException before any server is needed.
            Assert.Throws<InvalidOperationException>(() => HelperFunctions.GetSchemaName(new SqlConnection("Data Source=127.0.0.1,1")));
        }
    }
}
