/*
 * Helpers that let tests operate modal windows and private members. OnShown and AnswerMessages
 * poll Application.OpenForms with WinForms timers, which only tick while a message loop runs, such
 * as during ShowDialog. Messages, the loaded-database flag and user settings files are shared
 * static state, so test parallelization is turned off for the whole assembly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace VALVONEX.Tests
{
	/// <summary>
	/// モーダル画面（ダイアログ、メッセージ）をテストから操作する
	/// </summary>
	static class Ui
	{
		/// <summary>表示されたメッセージの本文</summary>
		public static List<string> Messages = new List<string>();

		/// <summary>
		/// 次に開く T の画面に act を実行する
		/// </summary>
		public static void OnShown<T>(Action<T> act) where T : Form
		{
			// The timer ticks on the UI thread every 50 ms until a visible form of type T exists.
			Timer t = new Timer { Interval = 50 };
			t.Tick += (s, e) => {
				T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
				if (f == null) return;
				// The timer is stopped before act runs, so act runs once even if it opens further
				// modal windows.
				t.Stop();
				t.Dispose();
				act(f);
			};
			t.Start();
		}

		/// <summary>
		/// 開いたメッセージを記録して閉じ続ける（Dispose まで）
		/// </summary>
		public static IDisposable AnswerMessages(DialogResult answer = DialogResult.OK)
		{
			Timer t = new Timer { Interval = 50 };
			t.Tick += (s, e) => {
				// The list is copied first because closing a form changes OpenForms during the
				// loop.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm" && x.Visible).ToList()) {
					FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					// The private msgbox_text field holds the body; if it is absent, the window
					// title is recorded instead.
					Messages.Add(fi == null ? f.Text : (string)fi.GetValue(f));
					// Setting DialogResult closes a modal form with that answer.
					f.DialogResult = answer;
				}
			};
			t.Start();
			// The timer is returned as the IDisposable; disposing it stops the answering.
			return t;
		}

		/// <summary>
		/// private メンバー（コントロール等）を取得する
		/// </summary>
		public static T Get<T>(object o, string name)
		{
			// If the name is wrong, GetField returns null and this line throws.
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(o);
		}

		/// <summary>
		/// private メソッドを呼ぶ
		/// </summary>
		public static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
		}

		/// <summary>
		/// 26 表の DBパスを dir の下にし、ユーザー設定ファイルを消す
		/// </summary>
		public static void SetDBPaths(string dir)
		{
			MethodInfo setPath = typeof(UserConfig).GetMethod("getDBpath", BindingFlags.NonPublic | BindingFlags.Static);
			// Every constant of ISDP except DbDir is a table file name. Each one is registered by
			// its field name under dir.
			foreach (FieldInfo fi in typeof(ISDP).GetFields(BindingFlags.NonPublic | BindingFlags.Static).Where(x => x.IsLiteral && x.Name != "DbDir")) {
				setPath.Invoke(null, new object[] { fi.Name, System.IO.Path.Combine(dir, (string)fi.GetRawConstantValue()) });
			}
			System.IO.File.Delete(System.IO.Path.Combine(UserConfig.getConfigDirPath(), "userfile4.1.xml"));
			// Clearing the flag makes the next LoadDB reload from the new paths.
			DBLoaded = false;
		}

		/// <summary>テスト出力先</summary>
		public static string Dir = AppDomain.CurrentDomain.BaseDirectory;

		/// <summary>
		/// テスト出力先の database を DBパスに設定してデータベースを読み込む（一度だけ）
		/// </summary>
		public static void LoadDB()
		{
			if (DBLoaded) return;
			SetDBPaths(System.IO.Path.Combine(Dir, "database"));
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			using (AnswerMessages()) {
				// Load messages are dismissed, and the load must report 0.
				Xunit.Assert.Equal(0, ISDP.LoadISDPdb(ref sb));
			}
			DBLoaded = true;
		}
		static bool DBLoaded = false;

		/// <summary>
		/// メイン画面を開く
		/// </summary>
		public static ISDPForm Main()
		{
			LoadDB();
			ISDPForm f = new ISDPForm(false);
			f.Show();
			// Pending window messages are processed so work queued by showing the form finishes
			// before tests read its controls.
			Application.DoEvents();
			return f;
		}
	}
}
