using System.Data.SQLite;
using Xunit;

namespace Tests
{
    public class SmokeTests
    {
        [Fact]
        public void SqliteLoads()
        {
            using (var c = new SQLiteConnection("Data Source=:memory:"))
            {
                c.Open();
                Assert.Equal(2L, new SQLiteCommand("select 1+1", c).ExecuteScalar());
            }
        }
    }
}
