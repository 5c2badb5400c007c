using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VALVONEX.Tests
{
	/// <summary>
	/// 起動、新規作成、共通条件
	/// </summary>
	public class MainWindowTests
	{
		[Fact]
		public void StartReportsMissingTablesAndStillOpens()
		{
			Ui.SetDBPaths(System.IO.Path.Combine(Ui.Dir, "nothing"));
			Ui.Messages.Clear();
			bool opened = false;
			Ui.OnShown<ISDPForm>(f => { opened = true; f.Close(); });
			using (Ui.AnswerMessages()) {
				typeof(ISDPForm).Assembly.GetType("VALVONEX.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
			}
			Assert.True(opened);
			Assert.Single(Ui.Messages, m => m.Contains("【IbSizeTbl】") && m.Contains("【ISDB_ABolt】"));
		}
	}
}
