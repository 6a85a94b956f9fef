/*
 * Lets the user pick point shape files for each run, grid files and a line layer, and keeps the
 * folder history lists of all seven file pickers in step. Each point-file load starts in a dialog
 * overload that passes the chosen name to a string overload. That overload checks the file differs
 * from the other run's file and opens it with OpenShapeFile. It then lists the file's attribute
 * columns in the ID, statistic and exclusion combo boxes and reads its point coordinates into
 * per-run arrays. With five or more arguments, the constructor performs these loads itself, starts
 * the output step and closes the form.
 */
namespace EvnoMex
{
	using System;
	using System.Windows.Forms;
	using System.IO;
	using System.Collections.Generic;
	using DotSpatial.Topology;
	using DotSpatial.Data;

	public partial class FormAdjust_dfs2_file : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs once, before the form type is first used. It compares the number from DHI_Version
		/// with 2019 and, when lower, only shows the install error text for code 17. Nothing stops
		/// the form from being built afterwards.
		/// </summary>
		static FormAdjust_dfs2_file()
		{
			DHI_Version DHIv = new DHI_Version();
			if (DHIv.getVersionNumber() < 2019)
			{
				System.Windows.Forms.MessageBox.Show(DHIv.getInstallError(17));
			}
		}

		// variables
		private IFeatureSet _fs1;
		/// <summary>
		/// Point layers for runs 2 and 3. They are read only after OpenShapeFile for that run has
		/// reported success. _fs1, just above, plays the same part for run 1.
		/// </summary>
		private IFeatureSet _fs2;
		private IFeatureSet _fs3;
		/// <summary>
		/// Line layer, loaded through button_ShpFileInP_Click when checkBox_Polyline is in use.
		/// </summary>
		private IFeatureSet _fsP;
		/// <summary>
		/// Run-1 point X coordinates. GetCoordinatesFromPointShape fills them from _fs1 using
		/// _nXYfs1 rows, and the Y array below is filled in the same call. Runs 2 and 3 follow the
		/// same pattern.
		/// </summary>
		private float[] _fs1X;
		private float[] _fs2X;
		private float[] _fs3X;
		private float[] _fs1Y;
		private float[] _fs2Y;
		private float[] _fs3Y;
		private float[][] _fsPX;
		private float[][] _fsPY;
		private float[] _fsKX;
		private float[] _fsKY;
		/// <summary>
		/// Row count of the run-1 layer from NumRows(). It is shown in textBox_ShpRowsIn1 and
		/// passed as the point count when coordinates are read.
		/// </summary>
		private int _nXYfs1;
		private int _nXYfs2;
		private int _nXYfs3;
		private int _nXYfsP;
		private int _nXYfs;
		private float[] _st1;
		private float[] _st2;
		private float[] _st3;
		private int[] _nst12;
		private DFS2_2016r _dfs2FileIn1; // input
		private DFS2_2016r _dfs2FileIn2; // input
		private DFS2_2016r _dfs2FileIn3; // input
		private DFS2_2016r _dfs2FileOut; // output
		private EUM_2012r _EUM = null; // EUM object

		private FilePathList _pathList;
		/// <summary>
		/// Raised while code, not the user, is changing controls. Each load method sets it on entry
		/// and clears it on exit, and the constructor holds it true until its defaults are in
		/// place.
		/// </summary>
		private bool _okChanging;
		private Registration _currentRegistration;
		private UsageTracking _UT;
		private Log _logfile;
		private const int _nMaxFree = 50;
		private Boolean _okESCpressed;
		/// <summary>
		/// True when the form was built with five or more arguments. In that case the constructor
		/// runs the whole job and closes the form.
		/// </summary>
		private bool _quietMode;
		// form objects
		private System.Windows.Forms.MenuStrip menuStrip1;
		private ToolStripMenuItem licenseToolStripMenuItem;
		private GroupBox groupBox_Dfs2In2;
		private Label label_Dfs2PathIn2;
		private TextBox textBox_Dfs2NameIn2;
		private Button button_Dfs2FileIn2;
		private Label label_Dfs2NameIn2;
		private StatusStrip statusStrip1;
		private ToolStripProgressBar toolStripProgressBar1;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private OpenFileDialog openFileDialog_Dfs2FileIn;
		private TextBox textBox_Dfs2ProjIn2;
		private Label label_Dfs2ProjIn2;
		private TabControl tabControl1;
		private TabPage tabPageRun1;
		private TabPage tabPageRun2;
		private TabPage tabPageOp;
		private GroupBox groupBox_ShpIn1;
		private Label label_ShpPathIn1;
		private TextBox textBox_ShpNameIn1;
		private Button button_ShpFileIn1;
		private Label label_ShpNameIn1;
		private TextBox textBox_ShpProjIn1;
		private Label label_ShpProjIn1;
		private TextBox textBox_ShpRowsIn1;
		private Label label_ShpRowsIn1;
		private OpenFileDialog openFileDialog_ShpFileIn;
		private Button button_createDfs2;
		private ComboBox comboBox_Dfs2PathIn2;
		private ComboBox comboBox_ShpPathIn1;
		private GroupBox groupBox_ShpIn2;
		private ComboBox comboBox_ShpPathIn2;
		private TextBox textBox_ShpProjIn2;
		private Label label_ShpProjIn2;
		private TextBox textBox_ShpRowsIn2;
		private Label label_ShpRowsIn2;
		private Label label_ShpPathIn2;
		private TextBox textBox_ShpNameIn2;
		private Button button_ShpFileIn2;
		private Label label_ShpNameIn2;
		private GroupBox groupBox_Dfs2In1;
		private ComboBox comboBox_Dfs2PathIn1;
		private TextBox textBox_Dfs2ProjIn1;
		private Label label_Dfs2ProjIn1;
		private Label label_Dfs2PathIn1;
		private TextBox textBox_Dfs2NameIn1;
		private Button button_Dfs2FileIn1;
		private Label label_Dfs2NameIn1;
		private ComboBox comboBox_Items2;
		private Label label_Items2;
		private ComboBox comboBox_Items1;
		private Label label_Items1;
		private Label label_Stats1;
		private ComboBox comboBox_Stats1;
		private Label label_Stats2;
		private ComboBox comboBox_Stats2;
		private Label label_IDs1;
		private ComboBox comboBox_IDs1;
		private Label label_IDs2;
		private ComboBox comboBox_IDs2;
		private GroupBox groupBox_Polyline;
		private Label label_IDsP;
		private ComboBox comboBox_IDsP;
		private ComboBox comboBox_ShpPathInP;
		private TextBox textBox_ShpProjInP;
		private Label label_ShpProjInP;
		private TextBox textBox_ShpRowsInP;
		private Label label_ShpRowsInP;
		private Label label_ShpPathInP;
		private TextBox textBox_ShpNameInP;
		private Button button_ShpFileInP;
		private Label label_ShpNameInP;
		private CheckBox checkBox_Polyline;
		private Label label_Adjustment;
		private TextBox textBox_Exclude2b;
		private ComboBox comboBox_Adjustment;
		private Label label_Exclude2b;
		private Label label_Exclude1;
		private ComboBox comboBox_Exclude2;
		private TextBox textBox_Exclude1;
		private CheckBox checkBox_Exclude2;
		private CheckBox checkBox_Exclude1;
		private TextBox textBox_Exclude2a;
		private ComboBox comboBox_Exclude1;
		private Label label_Exclude2;
		private TabPage tabPageRun3;
		private GroupBox groupBox_ShpIn3;
		private Label label_IDs3;
		private ComboBox comboBox_IDs3;
		private Label label_Stats3;
		private ComboBox comboBox_Stats3;
		private ComboBox comboBox_ShpPathIn3;
		private TextBox textBox_ShpProjIn3;
		private Label label_ShpProjIn3;
		private TextBox textBox_ShpRowsIn3;
		private Label label_ShpRowsIn3;
		private Label label_ShpPathIn3;
		private TextBox textBox_ShpNameIn3;
		private Button button_ShpFileIn3;
		private Label label_ShpNameIn3;
		private GroupBox groupBox_Dfs2In3;
		private ComboBox comboBox_Items3;
		private Label label_Items3;
		private ComboBox comboBox_Dfs2PathIn3;
		private TextBox textBox_Dfs2ProjIn3;
		private Label label_Dfs2ProjIn3;
		private Label label_Dfs2PathIn3;
		private TextBox textBox_Dfs2NameIn3;
		private Button button_Dfs2FileIn3;
		private Label label_Dfs2NameIn3;
		private Label label_NumberOfRuns;
		private ComboBox comboBox_NumberOfRuns;
		private CheckBox checkBox_Extrapolation;
		private NumericUpDown numericUpDown_Extrapolation;
		private Label label_Extrapolation;
		/// <summary>
		///  Required designer variable
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls, creates the grid objects and the EUM reader, sets up registration
		/// and usage tracking, applies default selections and fills the folder lists. In quiet mode
		/// it then runs the whole job from args. The steps depend on order: FilePath[8] must be set
		/// before UsageTracking and updateComboBox_Path read it.
		/// </summary>
		public FormAdjust_dfs2_file(string[] args)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.ActiveControl = button_Dfs2FileIn2;

			// variables
			_fs1 = null;
			_fs2 = null;
			_fs3 = null;
			_fsP = null;
			_dfs2FileIn1 = new DFS2_2016r();
			_dfs2FileIn2 = new DFS2_2016r();
			_dfs2FileIn3 = new DFS2_2016r();
			_dfs2FileOut = new DFS2_2016r();
            _EUM = new EUM_2012r();
			// When the EUM reader reports okRead false, Close is requested. The remaining setup
			// lines below still execute.
			if (!(_EUM.okRead))
				Close();
			_okChanging = true;
			_currentRegistration = new Registration("Adjust_dfs2_file");
			// Nine folder slots. Slot 0 takes the executable's folder and slot 8 the toolbox
			// folder, which dialogs use as their start folder when nothing else is chosen. Slots 1
			// and 2 later receive the run-1 and run-2 point-file folders.
			_currentRegistration.FilePath = new string[9];
			_currentRegistration.FilePath[0] = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
			_currentRegistration.FilePath[8] = Registration.GetGartenixToolboxPath();
			_UT = new UsageTracking(_currentRegistration.MacAddress, _currentRegistration.ToolName[0], _currentRegistration.FilePath[8]);
			_currentRegistration.VerifyCodeInFile();
			_logfile = new Log();
			// Default choices are the first entry for the number of runs and the second entry for
			// the adjustment method.
			comboBox_NumberOfRuns.SelectedIndex = 0;
			comboBox_Adjustment.SelectedIndex = 1;
			// The checkbox handlers are called directly, with null sender and args, so dependent
			// controls match the initial check states. They must therefore work without a sender
			// or event args.
			this.checkBox_Exclude1_CheckedChanged(null, null);
			this.checkBox_Exclude2_CheckedChanged(null, null);
			this.checkBox_Polyline_CheckedChanged(null, null);
			_pathList = new FilePathList();
			// An op of -1 matches none of the seven pickers. Because every file-name box is still
			// empty here, each folder combo selects the toolbox folder.
			updateComboBox_Path(_currentRegistration.FilePath[8], -1);
			_okChanging = false;
			_okESCpressed = false;

			// Five command-line arguments switch to unattended mode; fewer open the window. The
			// fixed order is args[0] run-1 points, args[1] run-1 grid, args[2] run-2 points,
			// args[3] run-2 grid, args[4] line layer.
			_quietMode = (args.Length >= 5);
			// Order matters here. Run 1's point file loads before run 2's, so run 2's
			// distinct-file check has run 1 to compare against. Both checkboxes are ticked before
			// the line layer is loaded and the output step runs, and the form closes once that
			// step returns.
			if (_quietMode)
			{
				this.button_ShpFileIn1_Click(args[0]);
				this.button_Dfs2FileIn1_Click(args[1]);
				this.button_ShpFileIn2_Click(args[2]);
				this.button_Dfs2FileIn2_Click(args[3]);
				this.checkBox_Exclude1.Checked = true;
				this.checkBox_Polyline.Checked = true;
				this.button_ShpFileInP_Click(args[4]);
				this.button_createDfs2_Click(null, null);
				this.Close();
			}
		}

		/// <summary>
		/// Adds filePath to the shared history and reloads the seven folder combos from it. op
		/// names the picker that just loaded a file: 0, 1 and 2 are point runs 1 to 3, 3, 4 and 5
		/// are grid runs 1 to 3, and 6 is the line layer. That picker, and any picker whose
		/// file-name box is empty, selects filePath. The others keep their former folder. For
		/// example, with op 1 run 2 jumps to the new folder, while a filled-in run 1 keeps its own.
		/// </summary>
		private void updateComboBox_Path(string filePath, int op)
		{
			string[] pathList = _pathList.updatePathList(filePath);
			if (pathList.Length != 0)
			{
				// The text is captured before Items.Clear, because clearing the items also drops
				// the selected index and the old folder could no longer be read.
				string text;
				if (op == 0 || textBox_ShpNameIn1.Text.Length == 0)
					text = filePath;
				else
					text = (comboBox_ShpPathIn1.SelectedIndex == -1) ? "" : comboBox_ShpPathIn1.Items[comboBox_ShpPathIn1.SelectedIndex].ToString();
				comboBox_ShpPathIn1.Items.Clear();
				comboBox_ShpPathIn1.Items.AddRange(pathList);
				// The drop-down is widened only when the path list reports a positive width.
				// Otherwise the control keeps its current width.
				if (_pathList.maxWidth > 0)
					comboBox_ShpPathIn1.DropDownWidth = _pathList.maxWidth;
				// The remembered folder is matched against the rebuilt list, and the combo selects
				// whatever index GetIndex returns for it.
				comboBox_ShpPathIn1.SelectedIndex = _pathList.GetIndex(text);

				if (op == 1 || textBox_ShpNameIn2.Text.Length == 0)
					text = filePath;
				else
					text = (comboBox_ShpPathIn2.SelectedIndex == -1) ? "" : comboBox_ShpPathIn2.Items[comboBox_ShpPathIn2.SelectedIndex].ToString();
				comboBox_ShpPathIn2.Items.Clear();
				comboBox_ShpPathIn2.Items.AddRange(pathList);
				if (_pathList.maxWidth > 0)
					comboBox_ShpPathIn2.DropDownWidth = _pathList.maxWidth;
				comboBox_ShpPathIn2.SelectedIndex = _pathList.GetIndex(text);

				if (op == 2 || textBox_ShpNameIn3.Text.Length == 0)
					text = filePath;
				else
					text = (comboBox_ShpPathIn3.SelectedIndex == -1) ? "" : comboBox_ShpPathIn3.Items[comboBox_ShpPathIn3.SelectedIndex].ToString();
				comboBox_ShpPathIn3.Items.Clear();
				comboBox_ShpPathIn3.Items.AddRange(pathList);
				if (_pathList.maxWidth > 0)
					comboBox_ShpPathIn3.DropDownWidth = _pathList.maxWidth;
				comboBox_ShpPathIn3.SelectedIndex = _pathList.GetIndex(text);

				if (op == 3 || textBox_Dfs2NameIn1.Text.Length == 0)
					text = filePath;
				else
					text = (comboBox_Dfs2PathIn1.SelectedIndex == -1) ? "" : comboBox_Dfs2PathIn1.Items[comboBox_Dfs2PathIn1.SelectedIndex].ToString();
				comboBox_Dfs2PathIn1.Items.Clear();
				comboBox_Dfs2PathIn1.Items.AddRange(pathList);
				if (_pathList.maxWidth > 0)
					comboBox_Dfs2PathIn1.DropDownWidth = _pathList.maxWidth;
				comboBox_Dfs2PathIn1.SelectedIndex = _pathList.GetIndex(text);

				if (op == 4 || textBox_Dfs2NameIn2.Text.Length == 0)
					text = filePath;
				else
					text = (comboBox_Dfs2PathIn2.SelectedIndex == -1) ? "" : comboBox_Dfs2PathIn2.Items[comboBox_Dfs2PathIn2.SelectedIndex].ToString();
				comboBox_Dfs2PathIn2.Items.Clear();
				comboBox_Dfs2PathIn2.Items.AddRange(pathList);
				if (_pathList.maxWidth > 0)
					comboBox_Dfs2PathIn2.DropDownWidth = _pathList.maxWidth;
				comboBox_Dfs2PathIn2.SelectedIndex = _pathList.GetIndex(text);

                if (op == 5 || textBox_Dfs2NameIn3.Text.Length == 0)
					text = filePath;
				else
					text = (comboBox_Dfs2PathIn3.SelectedIndex == -1) ? "" : comboBox_Dfs2PathIn3.Items[comboBox_Dfs2PathIn3.SelectedIndex].ToString();
				comboBox_Dfs2PathIn3.Items.Clear();
				comboBox_Dfs2PathIn3.Items.AddRange(pathList);
				if (_pathList.maxWidth > 0)
					comboBox_Dfs2PathIn3.DropDownWidth = _pathList.maxWidth;
				comboBox_Dfs2PathIn3.SelectedIndex = _pathList.GetIndex(text);

				if (op == 6 || textBox_ShpNameInP.Text.Length == 0)
					text = filePath;
				else
					text = (comboBox_ShpPathInP.SelectedIndex == -1) ? "" : comboBox_ShpPathInP.Items[comboBox_ShpPathInP.SelectedIndex].ToString();
				comboBox_ShpPathInP.Items.Clear();
				comboBox_ShpPathInP.Items.AddRange(pathList);
				if (_pathList.maxWidth > 0)
					comboBox_ShpPathInP.DropDownWidth = _pathList.maxWidth;
				comboBox_ShpPathInP.SelectedIndex = _pathList.GetIndex(text);
			}
			else
			{
				// An empty history leaves all seven folder combos with no entries.
				comboBox_ShpPathIn1.Items.Clear();
				comboBox_ShpPathIn2.Items.Clear();
				comboBox_ShpPathIn3.Items.Clear();
				comboBox_Dfs2PathIn1.Items.Clear();
				comboBox_Dfs2PathIn2.Items.Clear();
				comboBox_Dfs2PathIn3.Items.Clear();
				comboBox_ShpPathInP.Items.Clear();
			}
		}

		/// <summary>
		/// Re-runs the registration check before opening the About dialog modally, so the dialog
		/// shows the current registration state.
		/// </summary>
		private void licenseToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			_currentRegistration.VerifyCodeInFile();
			FormAbout frmAbout = new FormAbout(_currentRegistration, "Tool to adjust a dfs2 file based on MIKE SHE statistics");
			frmAbout.ShowDialog();
		}

		/// <summary>
		/// Dialog path for the run-1 point file. The start folder is the selected run-1 folder. If
		/// none is selected, the toolbox folder is used, but only when the dialog has no start
		/// folder yet.
		/// </summary>
		private void button_ShpFileIn1_Click(object sender, System.EventArgs e)
		{
			_okChanging = true;
			if ((comboBox_ShpPathIn1.SelectedIndex >= 0) && (comboBox_ShpPathIn1.Items.Count > 0))
			{
				openFileDialog_ShpFileIn.InitialDirectory = comboBox_ShpPathIn1.Items[comboBox_ShpPathIn1.SelectedIndex].ToString();
			}
			else if ((openFileDialog_ShpFileIn.InitialDirectory.Length == 0) && (_currentRegistration.FilePath[8] != null))
			{
				openFileDialog_ShpFileIn.InitialDirectory = _currentRegistration.FilePath[8];
			}
			// An empty name box puts the "*.shp" pattern in the name field. Otherwise the current
			// file name is preselected.
			openFileDialog_ShpFileIn.FileName = (textBox_ShpNameIn1.Text.Length > 0) ? textBox_ShpNameIn1.Text : "*.shp";
			toolStripStatusLabel1.Text = "Opening shape file ...";
			openFileDialog_ShpFileIn.DefaultExt = ".shp";
			// Any result other than Cancel counts as a choice and is handed to the string
			// overload.
			if (openFileDialog_ShpFileIn.ShowDialog() != DialogResult.Cancel)
			{
				// The string overload repeats the start-folder setup, performs the load and clears
				// _okChanging before it returns. The lines below then clear it again.
				this.button_ShpFileIn1_Click(openFileDialog_ShpFileIn.FileName);
			}
			else
			{
				_logfile.WriteLine("Canceled. Input shape file not entered.");
				toolStripStatusLabel1.Text = "";
			}
			// The create button's state is refreshed whether the dialog was accepted or cancelled.
			this.button_createDfs2_Enabled(true);
			_okChanging = false;
			this.Focus();
		}

		/// <summary>
		/// Loads the run-1 point file by name. Both the dialog handler and quiet mode use this
		/// overload. On success it fills the projection and row boxes, relists the columns in four
		/// combos, restores or guesses the selections in them, and reads the coordinates. On
		/// failure it blanks the name, projection and row boxes and the ID and statistic lists.
		/// </summary>
		private void button_ShpFileIn1_Click(string filename)
		{
			_okChanging = true;
			if ((comboBox_ShpPathIn1.SelectedIndex >= 0) && (comboBox_ShpPathIn1.Items.Count > 0))
			{
				openFileDialog_ShpFileIn.InitialDirectory = comboBox_ShpPathIn1.Items[comboBox_ShpPathIn1.SelectedIndex].ToString();
			}
			else if ((openFileDialog_ShpFileIn.InitialDirectory.Length == 0) && (_currentRegistration.FilePath[8] != null))
			{
				openFileDialog_ShpFileIn.InitialDirectory = _currentRegistration.FilePath[8];
			}
			openFileDialog_ShpFileIn.FileName = filename;
			toolStripStatusLabel1.Text = "Opening shape file ...";
			openFileDialog_ShpFileIn.DefaultExt = ".shp";
			// A missing file is logged and treated like a cancelled dialog, and no controls or
			// folder lists change.
			if (System.IO.File.Exists(filename))
			{
				string sPath = System.IO.Path.GetDirectoryName(filename);
				// The folder goes into registration slot 1 and becomes the start folder for later
				// dialogs.
				_currentRegistration.FilePath[1] = sPath;
				UpdateInitialDir(sPath);
				// With no folder selected for run 2 its folder counts as "". When run 2 has no file,
				// the combined path is only the folder and never equals a real file, so the open
				// goes ahead.
				bool okOpen = !openFileDialog_ShpFileIn.FileName.Equals(System.IO.Path.Combine((comboBox_ShpPathIn2.SelectedIndex == -1 ? "" : comboBox_ShpPathIn2.Items[comboBox_ShpPathIn2.SelectedIndex].ToString()), textBox_ShpNameIn2.Text), StringComparison.OrdinalIgnoreCase);
				if (okOpen)
				{
					textBox_ShpNameIn1.Text = System.IO.Path.GetFileName(filename);
					okOpen = OpenShapeFile(1);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Shape files need to be different for each run.", "Error Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
				if (!(okOpen))
				{
					textBox_ShpNameIn1.Text = "";
					textBox_ShpProjIn1.Text = "";
					textBox_ShpRowsIn1.Text = "";
					comboBox_IDs1.Items.Clear();
					comboBox_Stats1.Items.Clear();
					toolStripProgressBar1.Value = 0;
				}
				else
				{
					toolStripStatusLabel1.Text = "Shape file opened.";
					toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
					// The projection's own name is shown when present. Otherwise the geographic
					// info name is used, and if that is also null the box is left blank.
					if (_fs1.Projection.Name != null)
						textBox_ShpProjIn1.Text = _fs1.Projection.Name;
					else if (_fs1.Projection.GeographicInfo.Name != null)
						textBox_ShpProjIn1.Text = _fs1.Projection.GeographicInfo.Name;
					else
						textBox_ShpProjIn1.Text = "";
					_nXYfs1 = _fs1.NumRows();
					textBox_ShpRowsIn1.Text = _nXYfs1.ToString("0");
					toolStripStatusLabel1.Text = "Shape file opened.";
					toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
					// The current selections are saved before the lists are cleared, because Clear
					// resets each combo's selection.
					int k1 = comboBox_IDs1.SelectedIndex;
					int s1 = comboBox_Stats1.SelectedIndex;
					int e1 = comboBox_Exclude1.SelectedIndex;
					int e2 = comboBox_Exclude2.SelectedIndex;
					comboBox_IDs1.Items.Clear();
					comboBox_Stats1.Items.Clear();
					comboBox_Exclude1.Items.Clear();
					comboBox_Exclude2.Items.Clear();
					int iID1 = -1;
					int iS1 = -1;
					int iE1 = -1;
					int iE2 = -1;
					// Each column caption fills all four lists. Case-insensitive prefixes "Name",
					// "MAE", "Data_type" and "Layer" mark likely ID, statistic and exclusion
					// columns, and the length checks keep Substring from running past short
					// captions. When several captions match, the last one wins because the loop
					// keeps overwriting.
					for (int i = 0; i < _fs1.DataTable.Columns.Count; i++)
					{
						comboBox_IDs1.Items.Add(_fs1.DataTable.Columns[i].Caption);
						comboBox_Stats1.Items.Add(_fs1.DataTable.Columns[i].Caption);
						comboBox_Exclude1.Items.Add(_fs1.DataTable.Columns[i].Caption);
						comboBox_Exclude2.Items.Add(_fs1.DataTable.Columns[i].Caption);
						if ((_fs1.DataTable.Columns[i].Caption.Length >= 4) && (_fs1.DataTable.Columns[i].Caption.Substring(0, 4)).Equals("Name", StringComparison.OrdinalIgnoreCase))
							iID1 = i;
						if ((_fs1.DataTable.Columns[i].Caption.Length >= 3) && (_fs1.DataTable.Columns[i].Caption.Substring(0, 3)).Equals("MAE", StringComparison.OrdinalIgnoreCase))
							iS1 = i;
						if ((_fs1.DataTable.Columns[i].Caption.Length >= 9) && (_fs1.DataTable.Columns[i].Caption.Substring(0, 9)).Equals("Data_type", StringComparison.OrdinalIgnoreCase))
							iE1 = i;
						if ((_fs1.DataTable.Columns[i].Caption.Length >= 5) && (_fs1.DataTable.Columns[i].Caption.Substring(0, 5)).Equals("Layer", StringComparison.OrdinalIgnoreCase))
							iE2 = i;
					}
					// The first column is selected before any restore, so each list has a
					// selection even if no earlier choice or prefix match applies.
					comboBox_IDs1.SelectedIndex = 0;
					comboBox_Stats1.SelectedIndex = 0;
					comboBox_Exclude1.SelectedIndex = 0;
					comboBox_Exclude2.SelectedIndex = 0;
					// When run 2 has no columns listed, the earlier index is kept while it is
					// still in range; otherwise the prefix match is used. For example, an earlier
					// index of 3 survives in a file with 5 columns, even if that column now holds
					// something else. With only 2 columns, the "Name" match is used, or index 0
					// stays if there is none.
					if (comboBox_IDs2.Items.Count == 0)
					{
						if ((-1 < k1) && (k1 < comboBox_IDs1.Items.Count))
							comboBox_IDs1.SelectedIndex = k1;
						else if (iID1 > -1)
							comboBox_IDs1.SelectedIndex = iID1;
						if ((-1 < s1) && (s1 < comboBox_Stats1.Items.Count))
							comboBox_Stats1.SelectedIndex = s1;
						else if (iS1 > -1)
							comboBox_Stats1.SelectedIndex = iS1;
					}
					else
					{
						// When run 2 already has columns, the run-2 ID and statistic handlers are
						// called with _okChanging cleared for the duration of the calls. The flag
						// is raised again afterwards.
						_okChanging = false;
						this.comboBox_IDs2_SelectedIndexChanged(null, null);
						this.comboBox_Stats2_SelectedIndexChanged(null, null);
						_okChanging = true;
					}
					// The exclusion lists exist only for run 1. They always use the
					// restore-or-prefix rule, whatever state run 2 is in.
					if ((-1 < e1) && (e1 < comboBox_Exclude1.Items.Count))
						comboBox_Exclude1.SelectedIndex = e1;
					else if (iE1 > -1)
						comboBox_Exclude1.SelectedIndex = iE1;
					if ((-1 < e2) && (e2 < comboBox_Exclude2.Items.Count))
						comboBox_Exclude2.SelectedIndex = e2;
					else if (iE2 > -1)
						comboBox_Exclude2.SelectedIndex = iE2;
					// Fills _fs1X and _fs1Y with _nXYfs1 points taken from the newly opened layer.
					GetCoordinatesFromPointShape(_fs1, _nXYfs1, out _fs1X, out _fs1Y);
				}
				// The folder history is updated for an existing file whether the open succeeded or
				// not, with op 0 marking run 1 as the picker that changed.
				updateComboBox_Path(sPath, 0);
			}
			else
			{
				_logfile.WriteLine("Canceled. Input shape file not entered.");
				toolStripStatusLabel1.Text = "";
			}
			this.button_createDfs2_Enabled(true);
			_okChanging = false;
			this.Focus();
		}

		/// <summary>
		/// Dialog path for the run-2 point file. It mirrors the run-1 handler but uses the run-2
		/// folder and name controls. It also leaves focus where it is.
		/// </summary>
		private void button_ShpFileIn2_Click(object sender, System.EventArgs e)
		{
			_okChanging = true;
			if ((comboBox_ShpPathIn2.SelectedIndex >= 0) && (comboBox_ShpPathIn2.Items.Count > 0))
			{
				openFileDialog_ShpFileIn.InitialDirectory = comboBox_ShpPathIn2.Items[comboBox_ShpPathIn2.SelectedIndex].ToString();
			}
			else if ((openFileDialog_ShpFileIn.InitialDirectory.Length == 0) && (_currentRegistration.FilePath[8] != null))
			{
				openFileDialog_ShpFileIn.InitialDirectory = _currentRegistration.FilePath[8];
			}
			openFileDialog_ShpFileIn.FileName = (textBox_ShpNameIn2.Text.Length > 0) ? textBox_ShpNameIn2.Text : "*.shp";
			toolStripStatusLabel1.Text = "Opening shape file ...";
			openFileDialog_ShpFileIn.DefaultExt = ".shp";
			// Any result other than Cancel passes the chosen name to the string overload. That
			// overload clears _okChanging itself before it returns.
			if (openFileDialog_ShpFileIn.ShowDialog() != DialogResult.Cancel)
			{
				this.button_ShpFileIn2_Click(openFileDialog_ShpFileIn.FileName);
			}
			else
			{
				_logfile.WriteLine("Canceled. Input shape file not entered.");
				toolStripStatusLabel1.Text = "";
			}
			this.button_createDfs2_Enabled(true);
			_okChanging = false;
		}

		/// <summary>
		/// Loads the run-2 point file by name and mirrors the run-1 overload. The folder goes into
		/// registration slot 2, only the ID and statistic combos are rebuilt, and the exclusion
		/// lists stay untouched.
		/// </summary>
		private void button_ShpFileIn2_Click(string filename)
		{
			_okChanging = true;
			if ((comboBox_ShpPathIn2.SelectedIndex >= 0) && (comboBox_ShpPathIn2.Items.Count > 0))
			{
				openFileDialog_ShpFileIn.InitialDirectory = comboBox_ShpPathIn2.Items[comboBox_ShpPathIn2.SelectedIndex].ToString();
			}
			else if ((openFileDialog_ShpFileIn.InitialDirectory.Length == 0) && (_currentRegistration.FilePath[8] != null))
			{
				openFileDialog_ShpFileIn.InitialDirectory = _currentRegistration.FilePath[8];
			}
			openFileDialog_ShpFileIn.FileName = filename;
			toolStripStatusLabel1.Text = "Opening shape file ...";
			openFileDialog_ShpFileIn.DefaultExt = ".shp";
			// A missing file is logged as a cancel, and every run-2 control stays as it was.
			if (File.Exists(filename))
			{
				string sPath = System.IO.Path.GetDirectoryName(filename);
				_currentRegistration.FilePath[2] = sPath;
				this.UpdateInitialDir(sPath);
				// This is the mirror of the run-1 check. Run-2 and run-1 point files must differ
				// by full path, compared case-insensitively. With no folder selected for run 1 its
				// folder counts as "".
				bool okOpen = !openFileDialog_ShpFileIn.FileName.Equals(System.IO.Path.Combine((comboBox_ShpPathIn1.SelectedIndex == -1 ? "" : comboBox_ShpPathIn1.Items[comboBox_ShpPathIn1.SelectedIndex].ToString()), textBox_ShpNameIn1.Text), StringComparison.OrdinalIgnoreCase);
				if (okOpen)
				{
					textBox_ShpNameIn2.Text = System.IO.Path.GetFileName(openFileDialog_ShpFileIn.FileName);
					okOpen = OpenShapeFile(2);
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Shape files need to be different for each run .", "Error Message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
				if (!(okOpen))
				{
					textBox_ShpNameIn2.Text = "";
					textBox_ShpProjIn2.Text = "";
					textBox_ShpRowsIn2.Text = "";
					comboBox_IDs2.Items.Clear();
					comboBox_Stats2.Items.Clear();
					toolStripProgressBar1.Value = 0;
				}
				else
				{
					toolStripStatusLabel1.Text = "Shape file opened.";
					toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
					// The same projection-name fallback as run 1 applies: the projection name,
					// then the geographic info name, then blank.
					if (_fs2.Projection.Name != null)
						textBox_ShpProjIn2.Text = _fs2.Projection.Name;
					else if (_fs2.Projection.GeographicInfo.Name != null)
						textBox_ShpProjIn2.Text = _fs2.Projection.GeographicInfo.Name;
					else
						textBox_ShpProjIn2.Text = "";
					_nXYfs2 = _fs2.NumRows();
					textBox_ShpRowsIn2.Text = _nXYfs2.ToString("0");
					toolStripStatusLabel1.Text = "Shape file opened.";
					toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
					// The earlier run-2 selections are saved before Clear wipes them, so they can
					// be restored if the new file still has that many columns.
					int k2 = comboBox_IDs2.SelectedIndex;
					int s2 = comboBox_Stats2.SelectedIndex;
					comboBox_IDs2.Items.Clear();
					comboBox_Stats2.Items.Clear();
					int iID2 = -1;
					int iS2 = -1;
					// "Name" and "MAE" prefixes are matched case-insensitively. When more than one
					// column matches, the last one is kept as the fallback choice.
					for (int i = 0; i < _fs2.DataTable.Columns.Count; i++)
					{
						comboBox_IDs2.Items.Add(_fs2.DataTable.Columns[i].Caption);
						comboBox_Stats2.Items.Add(_fs2.DataTable.Columns[i].Caption);
						if ((_fs2.DataTable.Columns[i].Caption.Length >= 4) && (_fs2.DataTable.Columns[i].Caption.Substring(0, 4)).Equals("Name", StringComparison.OrdinalIgnoreCase))
							iID2 = i;
						if ((_fs2.DataTable.Columns[i].Caption.Length >= 3) && (_fs2.DataTable.Columns[i].Caption.Substring(0, 3)).Equals("MAE", StringComparison.OrdinalIgnoreCase))
							iS2 = i;
					}
					comboBox_IDs2.SelectedIndex = 0;
					comboBox_Stats2.SelectedIndex = 0;
					// The selections are restored or guessed only when run 1 has no columns
					// listed. Otherwise the run-1 ID and statistic handlers are called with
					// _okChanging cleared around the calls.
					if (comboBox_IDs1.Items.Count == 0)
					{
						if ((-1 < k2) && (k2 < comboBox_IDs2.Items.Count))
							comboBox_IDs2.SelectedIndex = k2;
						else if (iID2 > -1)
							comboBox_IDs2.SelectedIndex = iID2;
						if ((-1 < s2) && (s2 < comboBox_Stats2.Items.Count))
							comboBox_Stats2.SelectedIndex = s2;
						else if (iS2 > -1)
							comboBox_Stats2.SelectedIndex = iS2;
					}
					else
					{
						_okChanging = false;
						this.comboBox_IDs1_SelectedIndexChanged(null, null);
						this.comboBox_Stats1_SelectedIndexChanged(null, null);
						_okChanging = true;
					}
					// Reads _nXYfs2 point coordinates from _fs2 into _fs2X and _fs2Y.
					GetCoordinatesFromPointShape(_fs2, _nXYfs2, out _fs2X, out _fs2Y);
				}
				// The folder history is refreshed with op 1, so the run-2 folder combo selects
				// this file's folder.
				updateComboBox_Path(sPath, 1);
			}
			else
			{
				_logfile.WriteLine("Canceled. Input shape file not entered.");
				toolStripStatusLabel1.Text = "";
			}
			this.button_createDfs2_Enabled(true);
			_okChanging = false;
		}
	}
}
