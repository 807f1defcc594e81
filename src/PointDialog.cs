/*
 * Edits one point in a small fixed dialog. The constructor fills four text boxes from the point,
 * and only an OK that passes ApplyFields writes them back and closes with DialogResult.OK; Cancel,
 * Escape or a rejected entry leave the point unchanged.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace _Common.Survey.PELTELIN
{
	internal class PointDialog : Form
	{
		#region Variables

		private EFB_Point point;
		internal TextBox txtName, txtX, txtY, txtZ;

		#endregion

		internal PointDialog(EFB_Point point)
		{
			this.point = point;
			this.Text = "Point";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.ClientSize = new Size(240, 140);
			txtName = AddField("Name", point.Name, 0);
			txtX = AddField("X", point.X.ToString(CultureInfo.InvariantCulture), 1);
			txtY = AddField("Y", point.Y.ToString(CultureInfo.InvariantCulture), 2);
			txtZ = AddField("Z", point.Z.ToString(CultureInfo.InvariantCulture), 3);

			Button btnOK = new Button { Text = "OK", Location = new Point(80, 110) };
			// OK has no DialogResult of its own, so the form stays open until btnOK_Click sets
			// one, while Cancel closes at once.
			Button btnCancel = new Button { Text = "Cancel", Location = new Point(160, 110), DialogResult = DialogResult.Cancel };
			btnOK.Click += new EventHandler(btnOK_Click);
			this.Controls.Add(btnOK);
			this.Controls.Add(btnCancel);
			this.AcceptButton = btnOK;
			this.CancelButton = btnCancel;
		}

		private TextBox AddField(string label, string text, int row)
		{
			// Rows are 26 pixels apart and each label sits 4 pixels lower than its box: row 3 puts
			// the label at y 86 and the box at y 82.
			this.Controls.Add(new Label { Text = label, Location = new Point(4, 8 + row * 26), Size = new Size(50, 20) });
			TextBox box = new TextBox { Text = text, Location = new Point(60, 4 + row * 26), Size = new Size(175, 20) };
			this.Controls.Add(box);
			return box;
		}

		/// <summary>
		/// Writes the fields to the point; with an empty name, a name with spaces (the files split on them) or a
		/// coordinate that is not a number, returns the message and leaves the point as it was.
		/// </summary>
		internal string ApplyFields()
		{
			double x, y, z;
			// Splitting on whitespace trims the name, so " B " becomes "B"; a blank name gives no
			// parts and "B C" gives two, and both are refused.
			string[] name = txtName.Text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (name.Length != 1) return "Enter a name, without spaces.";
			if (!double.TryParse(txtX.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out x)
				|| !double.TryParse(txtY.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out y)
				|| !double.TryParse(txtZ.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out z)) return "X, Y and Z must be numbers.";
			// All three numbers are parsed before anything is assigned, so a bad Y leaves even a
			// valid new name unwritten.
			point.Name = name[0];
			point.X = x;
			point.Y = y;
			point.Z = z;
			return null;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string message = ApplyFields();
			if (message != null) MessageBox.Show(message, "EFB"); else this.DialogResult = DialogResult.OK;
		}
	}
}
