/*
 * A dialog that keeps a list of folders to search for SHX fonts. Each folder is held in three
 * places that must stay in step: the lstDir list box, the keys of lstPath, and the
 * semicolon-joined mPaths string. Folders come in through AddPath, AddDefaultSHXPaths or the Add
 * button, and leave through the Delete button or the Delete key. Changes made through the buttons
 * and the default finder set NeedReopen, while AddPath does not.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace CADImport.CADImportForms
{
	public class SHXForm : System.Windows.Forms.Form
	{
		private CADImport.FaceModule.MultipleLanguage mMultipleLanguage;
		/// <summary>
		/// Each path is followed by ';', so two paths give "A;B;" and an empty list gives an empty
		/// string.
		/// </summary>
		private string mPaths;
		/// <summary>
		/// Keys are the listed paths and every value is an empty string; it serves as the duplicate
		/// check for all add routes.
		/// </summary>
		public SortedList lstPath;
		private bool mNeedReopen;
		private System.ComponentModel.IContainer components = null;
		
		private System.Windows.Forms.Button btDelete;
		private System.Windows.Forms.FolderBrowserDialog fbSelectFolder;
		private System.Windows.Forms.Button btClose;
		private System.Windows.Forms.Button btAddNewPath;
		public System.Windows.Forms.ListBox lstDir;
		private System.Windows.Forms.Button btAdd;
		private System.Windows.Forms.Button btSelect;
		private System.Windows.Forms.TextBox txtPath;

		public string SHXPaths
		{
			get
			{
				return mPaths;
			}
		}

		public string MultipleLanguagesPath
		{
			get
			{
				return mMultipleLanguage.Path;
			}
			set
			{
				mMultipleLanguage.Path = value;
			}
		}
		public string LngFileName
		{
			get
			{
				return mMultipleLanguage.Language;
			}
			set
			{
				mMultipleLanguage.LoadLNG(value);
			}
		}

		public bool NeedReopen
		{
			get
			{
				return mNeedReopen;
			}
			set
			{
				mNeedReopen = value;
			}
		}

		public SHXForm()
		{
			InitializeComponent();
			mPaths = string.Empty;
			mMultipleLanguage = new CADImport.FaceModule.MultipleLanguage(this.GetType());
			lstPath = new SortedList();
		}
		/// <summary>
		/// Adds the value without checking that the folder exists, and leaves NeedReopen unchanged.
		/// </summary>
		public void AddPath(string val)
		{
			if (!lstPath.ContainsKey(val))
			{
				this.lstDir.Items.Add(val);
				lstPath.Add(val, string.Empty);
				mPaths += val + ";";
			}
		}
		
		/// <summary>
		/// Collects candidate folders from both CADConst finders into one list, then adds each one
		/// not already present.
		/// </summary>
		public void AddDefaultSHXPaths()
		{
			System.Collections.Generic.List<string> ret = new System.Collections.Generic.List<string>();
			CADConst.FindAutoCADSHXPaths(ret);
			CADConst.FindTrueViewSHXPaths(ret);
			foreach (string ph in ret)
				if (!lstPath.ContainsKey(ph))
				{
					this.lstDir.Items.Add(ph);
					lstPath.Add(ph, string.Empty);
					mPaths += ph + ";";
				}
			// Set even when every found folder was already listed.
			mNeedReopen = true;
		}

		/// <summary>
		/// Seeds the folder dialog with the typed path only when that folder exists. The dialog
		/// result is not checked; the text changes only if the chosen folder exists.
		/// </summary>
		private void btSelect_Click(object sender, System.EventArgs e)
		{
			if (System.IO.Directory.Exists(txtPath.Text))
			{
				fbSelectFolder.SelectedPath = txtPath.Text;
			}
			fbSelectFolder.ShowDialog();
			if (fbSelectFolder.SelectedPath != string.Empty && System.IO.Directory.Exists(fbSelectFolder.SelectedPath))
			{
				txtPath.Text = fbSelectFolder.SelectedPath;
			}
		}

		private void btAdd_Click(object sender, System.EventArgs e)
		{
            // Trimmed, so a path typed with surrounding spaces matches the stored key.
            string s = txtPath.Text.Trim();
			if (System.IO.Directory.Exists(s) && !lstPath.ContainsKey(s))
			{
				this.lstDir.Items.Add(s);
				lstPath.Add(s, string.Empty);
				mPaths += s + ";";
			}
			// Set even when the folder is missing or already listed.
			mNeedReopen = true;
		}

		private void btDelete_Click(object sender, System.EventArgs e)
		{
			int ind = this.lstDir.SelectedIndex;
			if (ind == -1 || this.lstDir.Items.Count == 0)
			{
				return;
			}
			// Removes the text "path;" from mPaths so the string matches the list once the item is
			// gone.
			mPaths = mPaths.Replace((string)this.lstDir.Items[ind] + ";", string.Empty);
			// Runs before RemoveAt because it reads the item through the current selected index.
			lstPath.Remove(lstDir.Items[lstDir.SelectedIndex]);
			this.lstDir.Items.RemoveAt(ind);
			mNeedReopen = true;
		}

		private void btAddNewPath_Click(object sender, System.EventArgs e)
		{
			AddDefaultSHXPaths();
		}

		private void btClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void lstDir_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			System.Windows.Forms.ListBox lb = sender as System.Windows.Forms.ListBox;
			int ind = lb.SelectedIndex;
			if (ind == -1 || lb.Items.Count == 0)
			{
				return;
			}
			// Copies the selection into the text box, so the folder dialog opens at that folder.
			txtPath.Text = (string)lb.Items[ind];
		}

		private void SHXForm_Load(object sender, System.EventArgs e)
		{
			// Restores the default texts first, then translates the controls and the title "SHX
			// Fonts".
			mMultipleLanguage.RestoreLanguage(this.Controls, null);
			this.Text = "SHX Fonts";
			this.Text = mMultipleLanguage.SetLanguage(this.Controls, null, this.Text);
		}

		private void lstDir_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Delete)
			{
				// Sends the key through the same delete path as the button, including the
				// empty-selection check.
				btDelete.PerformClick();
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SHXForm));
			this.btDelete = new System.Windows.Forms.Button();
			this.fbSelectFolder = new System.Windows.Forms.FolderBrowserDialog();
			this.btClose = new System.Windows.Forms.Button();
			this.btAddNewPath = new System.Windows.Forms.Button();
			this.lstDir = new System.Windows.Forms.ListBox();
			this.btAdd = new System.Windows.Forms.Button();
			this.btSelect = new System.Windows.Forms.Button();
			this.txtPath = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// btDelete
			// 
			resources.ApplyResources(this.btDelete, "btDelete");
			this.btDelete.Name = "btDelete";
			this.btDelete.Click += new System.EventHandler(this.btDelete_Click);
			// 
			// btClose
			// 
			resources.ApplyResources(this.btClose, "btClose");
			this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btClose.Name = "btClose";
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// btAddNewPath
			// 
			resources.ApplyResources(this.btAddNewPath, "btAddNewPath");
			this.btAddNewPath.Name = "btAddNewPath";
			this.btAddNewPath.Click += new System.EventHandler(this.btAddNewPath_Click);
			// 
			// lstDir
			// 
			resources.ApplyResources(this.lstDir, "lstDir");
			this.lstDir.Name = "lstDir";
			this.lstDir.Tag = "-1";
			this.lstDir.SelectedIndexChanged += new System.EventHandler(this.lstDir_SelectedIndexChanged);
			this.lstDir.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstDir_KeyDown);
			// 
			// btAdd
			// 
			resources.ApplyResources(this.btAdd, "btAdd");
			this.btAdd.Name = "btAdd";
			this.btAdd.Click += new System.EventHandler(this.btAdd_Click);
			// 
			// btSelect
			// 
			resources.ApplyResources(this.btSelect, "btSelect");
			this.btSelect.Name = "btSelect";
			this.btSelect.Click += new System.EventHandler(this.btSelect_Click);
			// 
			// txtPath
			// 
			resources.ApplyResources(this.txtPath, "txtPath");
			this.txtPath.Name = "txtPath";
			// 
			// SHXForm
			// 
			this.AcceptButton = this.btAdd;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btClose;
			this.Controls.Add(this.btDelete);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.btAddNewPath);
			this.Controls.Add(this.lstDir);
			this.Controls.Add(this.btAdd);
			this.Controls.Add(this.btSelect);
			this.Controls.Add(this.txtPath);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SHXForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.SHXForm_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
