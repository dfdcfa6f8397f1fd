using System.Reflection;
using IXSANIX.Core.SQLHelper;
using Xunit;

namespace IXSANIX.Core.SQLHelper.Tests
{
    /// <summary>
    /// No Oracle server runs here, so the rewrite that every OracleHelper command applies to its
    /// SQL text is run on its own.
    /// </summary>
    public class OracleHelperTests
    {
        [Fact]
        public void RewriteDropsTheAliasAsButKeepsCastAndLiterals()
        {
            string sql = "select cast(date_part('year',d) as varchar) AS FKey, 'x as y' memo from t as a where n = @n";

            object rewritten = typeof(OracleHelper).GetMethod("ReplaceSQL", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(new OracleHelper(), new object[] { sql });

            Assert.Equal("select cast(date_part('year',d) as varchar) FKey, 'x as y' memo from t a where n = :n", rewritten);
        }
    }
}
