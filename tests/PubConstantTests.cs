/*
 * Checks that GetConnectionString returns the configured value for a known key and null for an
 * absent key.
 */
using tordania.Common;
using Xunit;

namespace Tests
{
    public class PubConstantTests
    {
        [Fact]
        public void GetConnectionStringReadsAppSettings()
        {
            Assert.Equal("server=localhost;database=tests", PubConstant.GetConnectionString("ConnectionString"));
            Assert.Null(PubConstant.GetConnectionString("Missing"));
        }
    }
}
