/*
 * Base of the main window: it owns the open project and its file path, and turns menu clicks into
 * reads, edits and writes of that project. Every change goes through ChangeProject, which applies
 * it, saves the whole project to the current file and refreshes the Switchboard. Opening, creating
 * and Save As go through SetProject, which adopts a project only once reading or saving it has
 * succeeded. Derived forms supply the panel, the file dialogs and the menus, and a dialog answer
 * of "" means cancelled.
 */
using System;
using System.Windows.Forms;

using Application = APP.Application;

namespace _Common.Survey.PELTELIN.MainForm
{
	internal abstract class _MainForm : Form
	{
		#region Variables (Form)

		private Application app;

		protected Panel panHandHeldView;
		protected OpenFileDialog openFileDialog1 = new OpenFileDialog();
		protected SaveFileDialog saveFileDialog1 = new SaveFileDialog();
		protected _MobileControl CurrentMobileControl;
		/// <summary>
		/// Stays "" until New, Open or Save As succeeds, and while it is "" ChangeProject does
		/// nothing.
		/// </summary>
		protected string EFB_Filepath = "";
		internal EFB_Project Project = new EFB_Project();

		#endregion

		internal _MainForm(Application app)
		{
			this.app = app;
		}

		#region Interface

		protected void Initialize()
		{
			LoadInterface();
		}

		internal virtual void LoadInterface()
		{
			panHandHeldView.Controls.Clear();
		}

		protected void LoadInterfaceItem(string name)
		{
			if (name == "Switchboard") CurrentMobileControl = new Switchboard(this);
			CurrentMobileControl.Dock = DockStyle.Fill;
			panHandHeldView.Controls.Add(CurrentMobileControl);
		}

		internal virtual void RefreshInterface()
		{
			CurrentMobileControl.Activate(true);
		}

		internal abstract void ShowAboutDialog();
		protected abstract string GetFileOpen(string existing_filepath, string file_extension);
		protected abstract string GetFileSaveAs(string existing_filepath, string file_extension);

		protected virtual void SetMenuEvents()
		{
		}

		#endregion
		#region Project

		/// <summary>
		/// Shows the message of a file that cannot be read or written; returns whether the action went through.
		/// </summary>
		private bool TryFile(Action action)
		{
			// Catches any exception, so an unreadable or malformed file shows its message instead
			// of ending the program.
			try
			{
				action();
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "EFB");
				return false;
			}
		}

		/// <summary>
		/// Reads or saves the project at path ("" = cancelled); only when that succeeds do they become the open project and its file.
		/// </summary>
		private void SetProject(Func<EFB_Project> make_project, string path)
		{
			if (path == "") return;
			EFB_Project project = null;
			// The lambda assigns into a local, so on failure Project and EFB_Filepath stay as they
			// were; the interface is refreshed either way.
			if (TryFile(() => project = make_project()))
			{
				Project = project;
				EFB_Filepath = path;
			}
			RefreshInterface();
		}

		private void ChangeProject(Action change)
		{
			// change edits Project itself before saving, so a change whose save throws stays in
			// memory; with no file open, the empty path makes SetProject return before change
			// runs.
			SetProject(() => { change(); return Project.Save(EFB_Filepath); }, EFB_Filepath);
		}

		private void Import(string file_extension, Action<string> read)
		{
			string path = GetFileOpen(EFB_Filepath, file_extension);
			if (path != "") ChangeProject(() => read(path));
		}

		private void Export(string file_extension, Action<string> write)
		{
			string path = GetFileSaveAs(EFB_Filepath, file_extension);
			// Exports only write: the project, its path and the display stay as they are.
			if (path != "") TryFile(() => write(path));
		}

		private EFB_Point SelectedControlPoint()
		{
			// Relies on the current control being the Switchboard, the only control
			// LoadInterfaceItem creates.
			EFB_Point point = ((Switchboard)CurrentMobileControl).SelectedControlPoint;
			if (point == null) MessageBox.Show("Select a control point.", "EFB");
			return point;
		}

		#endregion
		#region Menu Events

		protected void MNU_FILE_NEW_Click(object sender, EventArgs e)
		{
			string path = GetFileSaveAs("", "efb");
			SetProject(() => new EFB_Project().Save(path), path);
		}

		protected void MNU_FILE_OPEN_Click(object sender, EventArgs e)
		{
			string path = GetFileOpen(EFB_Filepath, "efb");
			SetProject(() => EFB_Project.Load(path), path);
		}

		protected void MNU_FILE_SAVEAS_Click(object sender, EventArgs e)
		{
			string path = GetFileSaveAs(EFB_Filepath, "efb");
			// After saving, the copy becomes the project file, so later changes are saved there
			// and not to the old file.
			SetProject(() => Project.Save(path), path);
		}

		protected void MNU_OPEN_OBS_Click(object sender, EventArgs e)
		{
			// Replaces all chains and leaves the points untouched; OPEN_CTL and OPEN_XYZ likewise
			// each replace one point list.
			Import("obs", path => Project.Chains = EFB_Project.Load(path, "[OBS]").Chains);
		}

		protected void MNU_OPEN_CTL_Click(object sender, EventArgs e)
		{
			Import("ctl", path => Project.ControlPoints = EFB_Project.ReadPoints(path));
		}

		protected void MNU_OPEN_XYZ_Click(object sender, EventArgs e)
		{
			// ReadPoints returns the file's points as control points, and here they become Points.
			Import("xyz", path => Project.Points = EFB_Project.ReadPoints(path));
		}

		protected void MNU_OPEN_LANDXML_Click(object sender, EventArgs e)
		{
			Import("xml", path => Project.ReadLandXML(path));
		}

		protected void MNU_IMPORT_CTL_Click(object sender, EventArgs e)
		{
			// Merges by name into the existing list instead of replacing it.
			Import("ctl", path => EFB_Project.Merge(Project.ControlPoints, EFB_Project.ReadPoints(path)));
		}

		protected void MNU_IMPORT_XYZ_Click(object sender, EventArgs e)
		{
			Import("xyz", path => EFB_Project.Merge(Project.Points, EFB_Project.ReadPoints(path)));
		}

		protected void MNU_SAVEAS_OBS_Click(object sender, EventArgs e)
		{
			Export("obs", path => System.IO.File.WriteAllLines(path, Project.ObsLines()));
		}

		protected void MNU_SAVEAS_CTL_Click(object sender, EventArgs e)
		{
			Export("ctl", path => EFB_Project.WritePoints(path, Project.ControlPoints));
		}

		protected void MNU_SAVEAS_XYZ_Click(object sender, EventArgs e)
		{
			Export("xyz", path => EFB_Project.WritePoints(path, Project.Points));
		}

		protected void MNU_SAVEAS_LANDXML_Click(object sender, EventArgs e)
		{
			Export("xml", path => Project.WriteLandXML(path));
		}

		protected void MNU_FILE_SEED_Click(object sender, EventArgs e)
		{
			EFB_Point point = SelectedControlPoint();
			// The new chain starts from the selected point's name and has no observations yet.
			if (point != null) ChangeProject(() => Project.Chains.Add(new EFB_Chain { Seed = point.Name }));
		}

		protected void MNU_FILE_CEFBMode_Click(object sender, EventArgs e)
		{
			app.CEFB_Mode = !app.CEFB_Mode;
		}

		protected void MNU_FILE_POLLINGLOG_Click(object sender, EventArgs e)
		{
			app.Activate_Polling_Log = !app.Activate_Polling_Log;
		}

		protected void MNU_FILE_EXIT_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected void MNU_HELP_ABOUT_Click(object sender, EventArgs e)
		{
			ShowAboutDialog();
		}

		protected void MNU_CTL_ADD_Click(object sender, EventArgs e)
		{
			EFB_Point point = new EFB_Point();
			if (new PointDialog(point).ShowDialog() == DialogResult.OK) ChangeProject(() => Project.ControlPoints.Add(point));
		}

		protected void MNU_CTL_SETTINGS_Click(object sender, EventArgs e)
		{
			EFB_Point point = SelectedControlPoint();
			// The dialog has already written the edits into the point, so the empty change only
			// saves and refreshes.
			if (point != null && new PointDialog(point).ShowDialog() == DialogResult.OK) ChangeProject(() => { });
		}

		protected void MNU_CTL_REMOVE_Click(object sender, EventArgs e)
		{
			EFB_Point point = SelectedControlPoint();
			// Removes that object by reference; chains seeded from or observing its name are left
			// as they are.
			if (point != null) ChangeProject(() => Project.ControlPoints.Remove(point));
		}

		#endregion
	}
}
