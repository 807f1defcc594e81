/*
 * Drives the real main form through its menu items. TestForm answers the file dialogs from Answer,
 * and it reaches the private menu fields by reflection and the Switchboard's controls through the
 * panel's name. Each test then checks the counts shown, the menu states and the files written,
 * using a fresh temporary directory that Dispose deletes along with the form.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using _Common.Survey.PELTELIN;
using Xunit;

namespace EFB.Tests
{
	/// <summary>
	/// MainForm as Main builds it, with the file dialogs answered by Answer ("" = cancelled).
	/// </summary>
	internal class TestForm : APP.Mobile.PPC50.MainForm.MainForm
	{
		internal string Answer = "";

		internal TestForm() : base(new APP.Application { ScreenScale = 1, ScreenWidth = 240, ScreenHeight = 320 })
		{
			Show();
		}

		internal APP.Application Application => App;

		protected override string GetFileOpen(string existing_filepath, string file_extension) => Answer;

		protected override string GetFileSaveAs(string existing_filepath, string file_extension) => Answer;

		/// <summary>
		/// Reads the private menu item field of that name from the derived form, so the name must
		/// match the field exactly, for example MNU_FILE_SAVEAS.
		/// </summary>
		internal MenuItem Item(string name) => (MenuItem)typeof(APP.Mobile.PPC50.MainForm.MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this);

		internal void ClickItem(string name, string answer)
		{
			Answer = answer;
			Item(name).PerformClick();
		}

		/// <summary>
		/// The panel's first control is the Switchboard, and its single ListBox and Label hold the
		/// points and the counts.
		/// </summary>
		internal ListBox ControlPointList => Controls["panHandHeldView"].Controls[0].Controls.OfType<ListBox>().Single();

		internal string Counts => Controls["panHandHeldView"].Controls[0].Controls.OfType<Label>().Single().Text;
	}

	/// <summary>
	/// Every test that makes a form is here: WinForms under Mono runs on one thread.
	/// </summary>
	public class MainFormTests : IDisposable
	{
		readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		readonly TestForm form = new TestForm();

		public void Dispose()
		{
			form.Dispose();
			Directory.Delete(dir, true);
		}

		string FileWith(string name, params string[] lines)
		{
			string path = Path.Combine(dir, name);
			File.WriteAllLines(path, lines);
			return path;
		}

		/// <summary>
		/// Must match the format string in Switchboard.Activate, newlines included.
		/// </summary>
		static string Counts(int chains, int observations, int control_points, int points) =>
			string.Format("Chains: {0}\nObservations: {1}\nControl points: {2}\nPoints: {3}", chains, observations, control_points, points);

		[Fact]
		public void Start_ShowsSwitchboardWithProjectMenusDisabled()
		{
			Assert.IsType<Switchboard>(form.Controls["panHandHeldView"].Controls[0]);
			Assert.Equal(Counts(0, 0, 0, 0), form.Counts);
			Assert.False(form.Item("MNU_FILE_SAVEAS").Enabled);
			Assert.False(form.Item("MNU_FILE_EXPORT").Enabled);
			Assert.False(form.Item("MNU_CTL").Enabled);
			Assert.True(form.Item("MNU_FILE_OPEN").Enabled);
		}

		[Fact]
		public void Toggles_FlipFlagsAndCheckMarks()
		{
			form.ClickItem("MNU_FILE_CEFBMODE", "");
			// Calls the protected OnPopup of the File menu, as opening that menu would, before the
			// check marks are read.
			typeof(MenuItem).GetMethod("OnPopup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.Item("MNU_FILE"), new object[] { EventArgs.Empty });
			Assert.True(form.Application.CEFB_Mode);
			Assert.True(form.Item("MNU_FILE_CEFBMODE").Checked);
			Assert.False(form.Item("MNU_FILE_POLLINGLOG").Checked);
			form.ClickItem("MNU_FILE_POLLINGLOG", "");
			Assert.True(form.Application.Activate_Polling_Log);
		}

		[Fact]
		public void New_WritesEmptyProjectAndEnablesMenus_CancelChangesNothing()
		{
			// A cancelled New leaves no project, so the project menus stay disabled.
			form.ClickItem("MNU_FILE_NEW", "");
			Assert.False(form.Item("MNU_CTL").Enabled);
			string path = Path.Combine(dir, "new.efb");
			form.ClickItem("MNU_FILE_NEW", path);
			// An empty project is saved as the three section headers alone.
			Assert.Equal(new[] { "[OBS]", "[CTL]", "[XYZ]" }, File.ReadAllLines(path));
			Assert.True(form.Item("MNU_CTL").Enabled);
			Assert.Equal(Counts(0, 0, 0, 0), form.Counts);
		}

		[Fact]
		public void Open_ShowsProject_SaveAs_WritesItAndTakesLaterChanges()
		{
			string[] lines = { "[OBS]", "CHAIN A", "A B 10 90 5.5", "B C 20 91 6", "", "CHAIN C", "C D 30 89.5 7.25",
				"[CTL]", "A 1 2 3", "C 4 5 6", "E 7 8 9", "[XYZ]", "p1 1.5 2.5 3.5", "p2 0 0 0" };
			form.ClickItem("MNU_FILE_OPEN", FileWith("a.efb", lines));
			// The file gives two chains, three observations, three control points and two points.
			Assert.Equal(Counts(2, 3, 3, 2), form.Counts);
			Assert.Equal(new[] { "A 1 2 3", "C 4 5 6", "E 7 8 9" }, form.ControlPointList.Items.Cast<EFB_Point>().Select(p => p.ToString()));

			string copy = Path.Combine(dir, "b.efb");
			form.ClickItem("MNU_FILE_SAVEAS", copy);
			// Saving drops the blank line, so the copy equals the input minus its empty lines.
			Assert.Equal(lines.Where(l => l != ""), File.ReadAllLines(copy));
			form.ClickItem("MNU_IMPORT_XYZ", FileWith("m.xyz", "p3 1 1 1"));
			// After Save As the copy is the project file, so the import is saved there and a.efb
			// stays as it was.
			Assert.Contains("p3 1 1 1", File.ReadAllLines(copy));
			Assert.DoesNotContain("p3 1 1 1", File.ReadAllLines(Path.Combine(dir, "a.efb")));
		}

		[Fact]
		public void ImportAndMerge_ReplaceOrMoveAndAppend_AndSaveTheProject()
		{
			string project = Path.Combine(dir, "p.efb");
			form.ClickItem("MNU_FILE_NEW", project);
			form.ClickItem("MNU_OPEN_OBS", FileWith("a.obs", "CHAIN A", "A B 1 2 3", "B C 4 5 6"));
			form.ClickItem("MNU_OPEN_CTL", FileWith("a.ctl", "A 1 2 3", "B 4 5 6"));
			form.ClickItem("MNU_OPEN_XYZ", FileWith("a.xyz", "p 7 8 9"));
			// Merging B and C into A, B replaces B in place and appends C, giving three control
			// points.
			form.ClickItem("MNU_IMPORT_CTL", FileWith("m.ctl", "B 0 0 0", "C 1 1 1"));
			Assert.Equal(Counts(1, 2, 3, 1), form.Counts);
			Assert.Equal(new[] { "[OBS]", "CHAIN A", "A B 1 2 3", "B C 4 5 6", "[CTL]", "A 1 2 3", "B 0 0 0", "C 1 1 1", "[XYZ]", "p 7 8 9" }, File.ReadAllLines(project));
		}

		[Fact]
		public void Export_WritesFilesThatImportAgainToTheSameData()
		{
			string[] lines = { "[OBS]", "CHAIN A", "A B 10 90 5.5", "[CTL]", "A 1 2 3", "[XYZ]", "p1 1.5 2.5 3.5", "p2 0 0 0" };
			form.ClickItem("MNU_FILE_OPEN", FileWith("a.efb", lines));
			// The answer paths end in upper-case format names such as e.CTL, and the extension
			// passed to the dialog is ignored by TestForm.
			foreach (string format in new[] { "OBS", "CTL", "XYZ", "LANDXML" }) form.ClickItem("MNU_SAVEAS_" + format, Path.Combine(dir, "e." + format));
			Assert.Equal(new[] { "A 1 2 3" }, File.ReadAllLines(Path.Combine(dir, "e.CTL")));
			Assert.Equal(new[] { "p1 1.5 2.5 3.5", "p2 0 0 0" }, File.ReadAllLines(Path.Combine(dir, "e.XYZ")));

			string copy = Path.Combine(dir, "b.efb");
			form.ClickItem("MNU_FILE_NEW", copy);
			form.ClickItem("MNU_OPEN_OBS", Path.Combine(dir, "e.OBS"));
			// LandXML carries both point lists, so OBS plus LandXML rebuilds the whole project and
			// its saved file equals the input.
			form.ClickItem("MNU_OPEN_LANDXML", Path.Combine(dir, "e.LANDXML"));
			Assert.Equal(lines, File.ReadAllLines(copy));
		}

		[Fact]
		public void SeedAndRemove_ActOnTheSelectedControlPoint()
		{
			string project = FileWith("p.efb", "[CTL]", "A 1 2 3", "B 4 5 6");
			form.ClickItem("MNU_FILE_OPEN", project);
			// Index 1 is B, so the seeded chain is named B; the "" answers go unused because no
			// file dialog is asked.
			form.ControlPointList.SelectedIndex = 1;
			form.ClickItem("MNU_FILE_SEED", "");
			Assert.Equal(Counts(1, 0, 2, 0), form.Counts);
			form.ControlPointList.SelectedIndex = 0;
			form.ClickItem("MNU_CTL_REMOVE", "");
			Assert.Equal(new[] { "B 4 5 6" }, form.ControlPointList.Items.Cast<EFB_Point>().Select(p => p.ToString()));
			// The opened file had only a [CTL] section, but saving always writes all three
			// headers.
			Assert.Equal(new[] { "[OBS]", "CHAIN B", "[CTL]", "B 4 5 6", "[XYZ]" }, File.ReadAllLines(project));
		}

		[Fact]
		public void PointDialog_OK_WritesOnlyANamedPointWithNumbers()
		{
			EFB_Point point = new EFB_Point { Name = "A", X = 1 };
			using (PointDialog dialog = new PointDialog(point))
			{
				dialog.txtName.Text = " ";
				// A blank name splits into nothing and is refused.
				Assert.NotNull(dialog.ApplyFields());
				dialog.txtName.Text = "B";
				dialog.txtY.Text = "north";
				Assert.NotNull(dialog.ApplyFields());
				// The name B was valid, yet the bad Y kept the whole point unchanged.
				Assert.Equal("A 1 0 0", point.ToString());
				dialog.txtY.Text = "2.5";
				Assert.Null(dialog.ApplyFields());
				// X keeps the 1 the dialog was filled with, and Z was already 0.
				Assert.Equal("B 1 2.5 0", point.ToString());
			}
		}
	}
}
