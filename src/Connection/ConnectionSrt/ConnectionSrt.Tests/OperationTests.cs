/*
 * xUnit tests that save a connection through Operation.Generate under a key path, then read it
 * back with CallConnection and CallParameters. The constructor clears the shared test subtree, so
 * each test starts without keys saved by earlier tests.
 */
using Microsoft.Win32;
using Xunit;

namespace ConnectionSrt.Tests
{
    public class OperationTests
    {
        /// <summary>
        /// 每个测试前清空测试节点
        /// </summary>
        public OperationTests()
        {
            // Passing false avoids an exception when the subtree does not exist yet, as on a first
            // run.
            Registry.CurrentUser.DeleteSubKeyTree("software\\ConnectionSrtTests", false);
        }

        [Fact]
        public void GenerateSavesTrimmedConnection()
        {
            Operation.Generate(" 127.0.0.1 ", " 1433 ", " Shop ", " sa ", " secret ", "ConnectionSrtTests\\Saved");
            // Spaces around every input are trimmed, and server and port are joined with a comma.
            Assert.Equal("Data Source=127.0.0.1,1433;Network Library=DBMSSOCN;Initial Catalog=Shop;User ID=sa;Password=secret",
                Operation.CallConnection("ConnectionSrtTests\\Saved"));
        }

        [Fact]
        public void CallParametersSkipsPasswordWithSemicolon()
        {
            Operation.Generate("localhost", "1434", "Shop", "sa", "se;cret", "ConnectionSrtTests\\Quoted");
            Assert.Equal("localhost,1434,Shop", Operation.CallParameters("ConnectionSrtTests\\Quoted"));
        }

        [Fact]
        public void UnsavedKeyGivesEmpty()
        {
            // A key that was never saved reads back as an empty string, not null.
            Assert.Equal("", Operation.CallConnection("ConnectionSrtTests\\Never"));
            Assert.Equal("", Operation.CallParameters("ConnectionSrtTests\\Never"));
        }
    }
}
