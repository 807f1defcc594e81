/*
 * Builds the handheld main window and hands most of the application behaviour to the base main
 * form. The constructor registers the form with the Application object, builds the menu tree,
 * wires menu events, and sizes the form and a central panel from the screen metrics. It then
 * disables the menus that need an open file. On Load, Initialize runs; on the first Activated
 * event, the current mobile control is activated. RefreshInterface re-enables the file menus once
 * EFB_Filepath is non-empty. GetFileOpen and GetFileSaveAs build dialog filters from an extension
 * and return the chosen path, or "" for no choice.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using APP;

namespace APP.Mobile.PPC50.MainForm
{
	/// <summary>
	/// Passes the Application object to the base form and keeps its own reference in App for screen
	/// metrics and option flags.
	/// </summary>
	internal class MainForm : _Common.Survey.PELTELIN.MainForm._MainForm
	{
		#region Variables (Form)

		/// <summary>
		/// Shared application object; the constructor sets App.MainForm to this form so other code
		/// can reach it.
		/// </summary>
		protected Application App;

		/// <summary>
		/// Stays false until the first Activated event and then stays true, so activation work runs
		/// once.
		/// </summary>
		bool FormInitialized;

		#endregion
		#region Windows Form Designer

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// InitializeComponent builds the menu tree; the items named menuItemN are "-" separators
		/// with no handlers.
		/// </summary>
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem MNU_FILE;
		private System.Windows.Forms.MenuItem MNU_FILE_EXIT;
		private System.Windows.Forms.MenuItem MNU_FILE_NEW;
		private System.Windows.Forms.MenuItem MNU_FILE_IMPORT;
		private System.Windows.Forms.MenuItem MNU_FILE_MERGE;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem MNU_FILE_EXPORT;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem MNU_OPEN_OBS;
		private System.Windows.Forms.MenuItem MNU_OPEN_CTL;
		private System.Windows.Forms.MenuItem MNU_OPEN_XYZ;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem MNU_OPEN_LANDXML;
		private System.Windows.Forms.MenuItem MNU_IMPORT_CTL;
		private System.Windows.Forms.MenuItem MNU_IMPORT_XYZ;
		private System.Windows.Forms.MenuItem MNU_SAVEAS_OBS;
		private System.Windows.Forms.MenuItem MNU_SAVEAS_CTL;
		private System.Windows.Forms.MenuItem MNU_SAVEAS_XYZ;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem MNU_SAVEAS_LANDXML;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem MNU_HELP;
		private System.Windows.Forms.MenuItem MNU_HELP_ABOUT;
		private System.Windows.Forms.MenuItem MNU_FILE_OPEN;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem MNU_FILE_SAVEAS;
		private System.Windows.Forms.MenuItem MNU_FILE_SEED;
		private System.Windows.Forms.MenuItem MNU_FILE_CEFBMODE;
		private System.Windows.Forms.MenuItem MNU_FILE_POLLINGLOG;
		private System.Windows.Forms.MenuItem MNU_CTL;
		private System.Windows.Forms.MenuItem MNU_CTL_SETTINGS;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem MNU_CTL_ADD;
		private System.Windows.Forms.MenuItem MNU_CTL_REMOVE;

		#endregion


		/// <summary>
		/// InitializeComponent must run before SetMenuEvents, because SetMenuEvents subscribes to
		/// menu items that InitializeComponent creates; reversing them would dereference null
		/// fields.
		/// </summary>
		internal MainForm(Application app) : base(app)
		{
			//
			// Loads all Windows Mobile Form Controls and Initializes Components
			//
			App = app;
			App.MainForm = this;
			InitializeComponent();
			SetMenuEvents();
			
			//
			// Configure the Compact Framework Form background color to match the Theme.
			// The Compact Framework system-drawn operations, like menu, are drawn with the 
			// theme setting, whereas the _Form objects are drawn with the Form.BackColor.
			//
			this.BackColor = Color.FromKnownColor(KnownColor.Control);
			
			//
			// Instead of docking panels, order the items such that the first
			// panels that are added appear at the top of the form.  Make
			// sure the form is already sized properly before orienting the
			// form's items based off its client size.
			//
			this.Location = new System.Drawing.Point(0,0);
			int x = 0;                                                    // Set the left offset from the edge of the form
			int y = 0;                                                    // Set the top offset from the edge of the form
			// Panel size is 238x188 scaled by ScreenScale; for example, a scale of 2 gives a
			// 476x376 panel.
			int w = (int)(System.Convert.ToDouble(238)*App.ScreenScale);  // Set the width of the panHandheldView
			int h = (int)(System.Convert.ToDouble(188)*App.ScreenScale);  // Set the height of the panHandheldView
			// At 640 pixels wide or less, the form fills the screen and the panel is centred
			// horizontally; for example, width 640 at scale 2 gives x = (640 - 480) / 2 = 80.
			if (App.ScreenWidth <= 640)
			{
				//
				// Determine whether or not the screen is a QVGA or higher resolution (Used for conditionally loading UI elements)
				//
				int f_w = App.ScreenWidth;                                     // Make the form full width when at QVGA, or less
				int f_h = App.ScreenHeight;                                    // Make the form full height when at QVGA, or less
				this.Size = new System.Drawing.Size(f_w, f_h);
				x = (int)((App.ScreenWidth - 240*App.ScreenScale)/2);          // Center the panHandHeld view when at QVGA, or less
			}
			else
			{
				// On wider screens the client area is a fixed, unscaled 238x188, while the panel
				// still gets the scaled w and h, and x stays 0.
				this.ClientSize = new System.Drawing.Size(   238,   188);      // Make the form a fixed size for VGA when trying to display practically all elements
			}
			
			//
			// Handheld Panel
			//
			panHandHeldView = new System.Windows.Forms.Panel();
			panHandHeldView.Name = "panHandHeldView";
			panHandHeldView.Location = new System.Drawing.Point(x,y);
			panHandHeldView.Size = new System.Drawing.Size(w,h);
			// Anchoring to all four sides makes the panel grow and shrink with the form.
			panHandHeldView.Anchor = AnchorStyles.Bottom | AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Left;
			this.Controls.Add(panHandHeldView);


			// Load Event Handler
			this.Load += new EventHandler(MainForm_Load);
			// Activated can fire many times; MainForm_Activated acts only on the first.
			this.Activated += new EventHandler(MainForm_Activated);
			this.KeyDown += new KeyEventHandler(MainForm_KeyDown);

			// Not Loaded Interface
			SetMenuStartupStatus(false);
		}


		#region Form Events

		private void MainForm_Load(object sender, EventArgs e)
		{
			Initialize();
		}

		private void MainForm_Activated(object sender, EventArgs e)
		{
			// The first call sets the flag and continues; every later call returns before
			// activating.
			if (!FormInitialized) FormInitialized = true; else return;	// Only handle the event once
			CurrentMobileControl.Activate(true);
		}

		/// <summary>
		/// Runs the base load first, then loads the "Switchboard" item and activates whatever
		/// control is then current.
		/// </summary>
		internal override void LoadInterface()
		{
			base.LoadInterface();
			LoadInterfaceItem("Switchboard");
			CurrentMobileControl.Activate(true);
		}

		internal override void RefreshInterface()
		{
			string s = this.Text;
			// Strips every trailing '*' from the caption; for example, "EFB 3.2**" becomes "EFB
			// 3.2".
			s = s.TrimEnd(new char[]{'*'});
			this.Text = s;

			// The file-dependent menus are enabled only while a file path is set, matching the
			// disabled state set in the constructor.
			SetMenuStartupStatus(EFB_Filepath != "");
			base.RefreshInterface();
		}

		internal override void ShowAboutDialog()
		{
			// Argument {1} comes first, so the box shows "EFB Mobile" on one line and the version
			// on the next.
			string s = string.Format("{1}\r\n{0}", App.EFB_Version_String, "EFB Mobile");
			MessageBox.Show(s,"EFB");
		}

		/// <summary>
		/// The dialog starts in the existing file's folder, or in the default folder when
		/// existing_filepath is "". Because FileName is cleared before showing, the returned value
		/// stays "" unless a file is chosen.
		/// </summary>
		protected override string GetFileOpen(string existing_filepath, string file_extension)
		{
			string initialDirectory = "";
			if (existing_filepath != "") initialDirectory = System.IO.Path.GetDirectoryName(existing_filepath);

			string filename = "";
			if (existing_filepath != "") filename = System.IO.Path.GetFileNameWithoutExtension(existing_filepath);

			string filter = "XXX Files (*.xxx)|*.xxx|All Files (*.*)|*.*";
			// "XXX" is replaced before "xxx", and both replacements are case-sensitive; for
			// example, extension "obs" gives "OBS Files (*.obs)|*.obs|All Files (*.*)|*.*".
			filter = filter.Replace("XXX", file_extension.ToUpper());
			filter = filter.Replace("xxx", file_extension.ToLower());

			string title = "Open XXX File";
			title = title.Replace("XXX", file_extension.ToUpper());

			openFileDialog1.FileName = "";
			openFileDialog1.Filter = filter;
			openFileDialog1.Title = title;
			openFileDialog1.FilterIndex = 0;
			openFileDialog1.InitialDirectory = initialDirectory;
			openFileDialog1.ShowDialog();

			string ret = openFileDialog1.FileName;
			return ret;
		}

		/// <summary>
		/// Proposes the existing file's base name, or "EFB" when there is none. Returns "" when the
		/// user cancels or picks the current file, so both cases look the same to callers.
		/// </summary>
		protected override string GetFileSaveAs(string existing_filepath, string file_extension)
		{
			string initialDirectory = "";
			if (existing_filepath != "") initialDirectory = System.IO.Path.GetDirectoryName(existing_filepath);

			string filename = "EFB";
			if (existing_filepath != "") filename = System.IO.Path.GetFileNameWithoutExtension(existing_filepath);

			string filter = "XXX Files (*.xxx)|*.xxx|All Files (*.*)|*.*";
			filter = filter.Replace("XXX", file_extension.ToUpper());
			filter = filter.Replace("xxx", file_extension.ToLower());

			string title = "Save As XXX...";
			title = title.Replace("XXX", file_extension.ToUpper());

			saveFileDialog1.FileName = filename;
			saveFileDialog1.Filter = filter;
			saveFileDialog1.Title = title;
			saveFileDialog1.FilterIndex = 0;
			saveFileDialog1.InitialDirectory = initialDirectory;
			if (saveFileDialog1.ShowDialog() == DialogResult.Cancel) return "";

			string ret = saveFileDialog1.FileName;
			// existing_filepath must not be null here, since ToLower is called on it; the check
			// ignores case, so "A.OBS" matches "a.obs".
			if (ret.ToLower() == existing_filepath.ToLower()) return "";
			return ret;
		}

		private void MainForm_KeyDown(object sender, KeyEventArgs e)
		{
			KeyCodes k = (KeyCodes)e.KeyCode;
			switch (k)
			{
				case KeyCodes.Escape:
					break;
				case KeyCodes.Enter:
					break;
				case KeyCodes.Up:
					break;
				case KeyCodes.Down:
					break;
			}
		}


		/// <summary>
		/// Runs the base wiring first, then adds this form's handlers. Calling it a second time
		/// would attach every handler again, so each click would fire twice.
		/// </summary>
		protected override void SetMenuEvents()
		{
			base.SetMenuEvents();

			MNU_FILE_NEW.Click += new EventHandler(MNU_FILE_NEW_Click);
			MNU_FILE_OPEN.Click += new EventHandler(MNU_FILE_OPEN_Click);
			MNU_FILE_SAVEAS.Click += new EventHandler(MNU_FILE_SAVEAS_Click);
			MNU_OPEN_OBS.Click += new EventHandler(MNU_OPEN_OBS_Click);
			MNU_OPEN_CTL.Click += new EventHandler(MNU_OPEN_CTL_Click);
			MNU_OPEN_XYZ.Click += new EventHandler(MNU_OPEN_XYZ_Click);
			MNU_OPEN_LANDXML.Click += new EventHandler(MNU_OPEN_LANDXML_Click);
			MNU_IMPORT_CTL.Click += new EventHandler(MNU_IMPORT_CTL_Click);
			MNU_IMPORT_XYZ.Click += new EventHandler(MNU_IMPORT_XYZ_Click);
			MNU_SAVEAS_OBS.Click += new EventHandler(MNU_SAVEAS_OBS_Click);
			MNU_SAVEAS_CTL.Click += new EventHandler(MNU_SAVEAS_CTL_Click);
			MNU_SAVEAS_XYZ.Click += new EventHandler(MNU_SAVEAS_XYZ_Click);
			MNU_SAVEAS_LANDXML.Click += new EventHandler(MNU_SAVEAS_LANDXML_Click);
			MNU_FILE_SEED.Click += new EventHandler(MNU_FILE_SEED_Click);
			MNU_FILE_CEFBMODE.Click += new EventHandler(MNU_FILE_CEFBMode_Click);
			MNU_FILE_POLLINGLOG.Click += new EventHandler(MNU_FILE_POLLINGLOG_Click);
			MNU_FILE_EXIT.Click += new System.EventHandler(this.MNU_FILE_EXIT_Click);
			
			MNU_HELP_ABOUT.Click += new EventHandler(MNU_HELP_ABOUT_Click);

			MNU_CTL_SETTINGS.Click += new EventHandler(MNU_CTL_SETTINGS_Click);
			MNU_CTL_ADD.Click += new EventHandler(MNU_CTL_ADD_Click);
			MNU_CTL_REMOVE.Click += new EventHandler(MNU_CTL_REMOVE_Click);

			// Popup refreshes the check marks from App each time the File menu opens, so they
			// follow flags changed elsewhere.
			MNU_FILE.Popup += new EventHandler(MNU_FILE_Popup);
		}

		protected void MNU_FILE_Popup(object sender, EventArgs e)
		{
			// The check marks only mirror App's flags here; the click handlers are what change the
			// flags.
			MNU_FILE_POLLINGLOG.Checked = App.Activate_Polling_Log;
			MNU_FILE_CEFBMODE.Checked = App.CEFB_Mode;
		}

		
		/// <summary>
		/// New, Open, Exit and Help are never touched here, so they stay usable with no file.
		/// Disabling MNU_CTL disables its whole submenu.
		/// </summary>
		protected void SetMenuStartupStatus(bool menu_enabled)
		{
			MNU_FILE_SAVEAS.Enabled = menu_enabled;
			MNU_FILE_IMPORT.Enabled = menu_enabled;
			MNU_FILE_MERGE.Enabled = menu_enabled;
			MNU_FILE_EXPORT.Enabled = menu_enabled;
			MNU_FILE_SEED.Enabled = menu_enabled;
			MNU_FILE_CEFBMODE.Enabled = menu_enabled;
			MNU_FILE_POLLINGLOG.Enabled = menu_enabled;
			MNU_CTL.Enabled = menu_enabled;
		}
		#region Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true; the base Dispose always
			// runs, on both paths.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.MNU_FILE = new System.Windows.Forms.MenuItem();
			this.MNU_FILE_NEW = new System.Windows.Forms.MenuItem();
			this.MNU_FILE_OPEN = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.MNU_FILE_SAVEAS = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.MNU_FILE_IMPORT = new System.Windows.Forms.MenuItem();
			this.MNU_OPEN_OBS = new System.Windows.Forms.MenuItem();
			this.MNU_OPEN_CTL = new System.Windows.Forms.MenuItem();
			this.MNU_OPEN_XYZ = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.MNU_OPEN_LANDXML = new System.Windows.Forms.MenuItem();
			this.MNU_FILE_MERGE = new System.Windows.Forms.MenuItem();
			this.MNU_IMPORT_CTL = new System.Windows.Forms.MenuItem();
			this.MNU_IMPORT_XYZ = new System.Windows.Forms.MenuItem();
			this.MNU_FILE_EXPORT = new System.Windows.Forms.MenuItem();
			this.MNU_SAVEAS_OBS = new System.Windows.Forms.MenuItem();
			this.MNU_SAVEAS_CTL = new System.Windows.Forms.MenuItem();
			this.MNU_SAVEAS_XYZ = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.MNU_SAVEAS_LANDXML = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.MNU_FILE_SEED = new System.Windows.Forms.MenuItem();
			this.MNU_FILE_CEFBMODE = new System.Windows.Forms.MenuItem();
			this.MNU_FILE_POLLINGLOG = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.MNU_FILE_EXIT = new System.Windows.Forms.MenuItem();
			this.MNU_CTL = new System.Windows.Forms.MenuItem();
			this.MNU_CTL_SETTINGS = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.MNU_CTL_ADD = new System.Windows.Forms.MenuItem();
			this.MNU_CTL_REMOVE = new System.Windows.Forms.MenuItem();
			this.MNU_HELP = new System.Windows.Forms.MenuItem();
			this.MNU_HELP_ABOUT = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.MNU_FILE);
			this.mainMenu1.MenuItems.Add(this.MNU_CTL);
			this.mainMenu1.MenuItems.Add(this.MNU_HELP);
			// 
			// MNU_FILE
			// 
			this.MNU_FILE.MenuItems.Add(this.MNU_FILE_NEW);
			this.MNU_FILE.MenuItems.Add(this.MNU_FILE_OPEN);
			this.MNU_FILE.MenuItems.Add(this.menuItem5);
			this.MNU_FILE.MenuItems.Add(this.MNU_FILE_SAVEAS);
			this.MNU_FILE.MenuItems.Add(this.menuItem9);
			this.MNU_FILE.MenuItems.Add(this.MNU_FILE_IMPORT);
			this.MNU_FILE.MenuItems.Add(this.MNU_FILE_MERGE);
			this.MNU_FILE.MenuItems.Add(this.MNU_FILE_EXPORT);
			this.MNU_FILE.MenuItems.Add(this.menuItem8);
			this.MNU_FILE.MenuItems.Add(this.MNU_FILE_SEED);
			this.MNU_FILE.MenuItems.Add(this.MNU_FILE_CEFBMODE);
			this.MNU_FILE.MenuItems.Add(this.MNU_FILE_POLLINGLOG);
			this.MNU_FILE.MenuItems.Add(this.menuItem3);
			this.MNU_FILE.MenuItems.Add(this.MNU_FILE_EXIT);
			this.MNU_FILE.Text = "&File";
			// 
			// MNU_FILE_NEW
			// 
			this.MNU_FILE_NEW.Text = "&New";
			// 
			// MNU_FILE_OPEN
			// 
			this.MNU_FILE_OPEN.Text = "&Open";
			// 
			// menuItem5
			// 
			this.menuItem5.Text = "-";
			// 
			// MNU_FILE_SAVEAS
			// 
			this.MNU_FILE_SAVEAS.Text = "Save &As...";
			// 
			// menuItem9
			// 
			this.menuItem9.Text = "-";
			// 
			// MNU_FILE_IMPORT
			// 
			this.MNU_FILE_IMPORT.MenuItems.Add(this.MNU_OPEN_OBS);
			this.MNU_FILE_IMPORT.MenuItems.Add(this.MNU_OPEN_CTL);
			this.MNU_FILE_IMPORT.MenuItems.Add(this.MNU_OPEN_XYZ);
			this.MNU_FILE_IMPORT.MenuItems.Add(this.menuItem1);
			this.MNU_FILE_IMPORT.MenuItems.Add(this.MNU_OPEN_LANDXML);
			this.MNU_FILE_IMPORT.Text = "&Import";
			// 
			// MNU_OPEN_OBS
			// 
			this.MNU_OPEN_OBS.Text = "&OBS - Observations && Chains";
			// 
			// MNU_OPEN_CTL
			// 
			this.MNU_OPEN_CTL.Text = "&CTL - Control Points";
			// 
			// MNU_OPEN_XYZ
			// 
			this.MNU_OPEN_XYZ.Text = "&XYZ - Points";
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "-";
			// 
			// MNU_OPEN_LANDXML
			// 
			this.MNU_OPEN_LANDXML.Text = "&LandXML";
			// 
			// MNU_FILE_MERGE
			// 
			this.MNU_FILE_MERGE.MenuItems.Add(this.MNU_IMPORT_CTL);
			this.MNU_FILE_MERGE.MenuItems.Add(this.MNU_IMPORT_XYZ);
			this.MNU_FILE_MERGE.Text = "&Merge";
			// 
			// MNU_IMPORT_CTL
			// 
			this.MNU_IMPORT_CTL.Text = "&CTL - Control Points";
			// 
			// MNU_IMPORT_XYZ
			// 
			this.MNU_IMPORT_XYZ.Text = "&XYZ - Points";
			// 
			// MNU_FILE_EXPORT
			// 
			this.MNU_FILE_EXPORT.MenuItems.Add(this.MNU_SAVEAS_OBS);
			this.MNU_FILE_EXPORT.MenuItems.Add(this.MNU_SAVEAS_CTL);
			this.MNU_FILE_EXPORT.MenuItems.Add(this.MNU_SAVEAS_XYZ);
			this.MNU_FILE_EXPORT.MenuItems.Add(this.menuItem2);
			this.MNU_FILE_EXPORT.MenuItems.Add(this.MNU_SAVEAS_LANDXML);
			this.MNU_FILE_EXPORT.Text = "&Export";
			// 
			// MNU_SAVEAS_OBS
			// 
			this.MNU_SAVEAS_OBS.Text = "Observations && Chains As &OBS...";
			// 
			// MNU_SAVEAS_CTL
			// 
			this.MNU_SAVEAS_CTL.Text = "Control Points As &CTL...";
			// 
			// MNU_SAVEAS_XYZ
			// 
			this.MNU_SAVEAS_XYZ.Text = "Points As &XYZ...";
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "-";
			// 
			// MNU_SAVEAS_LANDXML
			// 
			this.MNU_SAVEAS_LANDXML.Text = "&LandXML...";
			// 
			// menuItem8
			// 
			this.menuItem8.Text = "-";
			// 
			// MNU_FILE_SEED
			// 
			this.MNU_FILE_SEED.Text = "Seed New Se&gment";
			// 
			// MNU_FILE_CEFBMODE
			// 
			this.MNU_FILE_CEFBMODE.Text = "Use &CEFB Input Mode";
			// 
			// MNU_FILE_POLLINGLOG
			// 
			this.MNU_FILE_POLLINGLOG.Text = "Generate &Polling Log";
			// 
			// menuItem3
			// 
			this.menuItem3.Text = "-";
			// 
			// MNU_FILE_EXIT
			// 
			this.MNU_FILE_EXIT.Text = "E&xit";
			// 
			// MNU_CTL
			// 
			this.MNU_CTL.MenuItems.Add(this.MNU_CTL_SETTINGS);
			this.MNU_CTL.MenuItems.Add(this.menuItem4);
			this.MNU_CTL.MenuItems.Add(this.MNU_CTL_ADD);
			this.MNU_CTL.MenuItems.Add(this.MNU_CTL_REMOVE);
			this.MNU_CTL.Text = "&Ctrl_Pnts";
			// 
			// MNU_CTL_SETTINGS
			// 
			this.MNU_CTL_SETTINGS.Text = "Ctrl Pnt &Settings";
			// 
			// menuItem4
			// 
			this.menuItem4.Text = "-";
			// 
			// MNU_CTL_ADD
			// 
			this.MNU_CTL_ADD.Text = "&Add Point";
			// 
			// MNU_CTL_REMOVE
			// 
			this.MNU_CTL_REMOVE.Text = "&Remove Point";
			// 
			// MNU_HELP
			// 
			this.MNU_HELP.MenuItems.Add(this.MNU_HELP_ABOUT);
			this.MNU_HELP.Text = "&Help";
			// 
			// MNU_HELP_ABOUT
			// 
			this.MNU_HELP_ABOUT.Text = "&About EFB Mobile";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Menu = this.mainMenu1;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.Text = "EFB 3.2";
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
