/*
 * Shows the open project's counts and its control points in the main form's panel, and rebuilds
 * both from form.Project each time it is activated.
 */
using System.Linq;
using System.Windows.Forms;

namespace _Common.Survey.PELTELIN
{
	internal class Switchboard : _MobileControl
	{
		#region Variables

		private MainForm._MainForm form;
		private Label lblCounts = new Label();
		private ListBox lstControlPoints = new ListBox();

		#endregion

		internal Switchboard(MainForm._MainForm form)
		{
			this.form = form;
			lblCounts.Dock = DockStyle.Top;
			lblCounts.Height = 60;
			lstControlPoints.Dock = DockStyle.Fill;
			Controls.Add(lstControlPoints);
			// The Fill list is added before the Top label so that docking gives the label its
			// strip first and the list takes the rest.
			Controls.Add(lblCounts);
		}

		internal EFB_Point SelectedControlPoint
		{
			// Null when nothing is selected; the items are the project's own point objects, so
			// editing the returned point edits the project.
			get { return (EFB_Point)lstControlPoints.SelectedItem; }
		}

		internal override void Activate(bool activate)
		{
			Visible = activate;
			if (!activate) return;
			EFB_Project project = form.Project;
			lblCounts.Text = string.Format("Chains: {0}\nObservations: {1}\nControl points: {2}\nPoints: {3}",
				project.Chains.Count, project.Chains.Sum(c => c.Observations.Count), project.ControlPoints.Count, project.Points.Count);
			lstControlPoints.Items.Clear();
			lstControlPoints.Items.AddRange(project.ControlPoints.ToArray());
		}
	}
}
