/*
 * Saves the control's modes to a file and keeps the modified flag and toolbar buttons in step.
 * DoSave asks for a path only when none is stored, collects the ROMInfo tags from the explorer bar
 * items, and writes XML or CSV by extension. A successful write clears IsModified, and a stored
 * ROM image enables the launch button.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Communications
{
	public partial class SequenceWnd : System.Windows.Forms.UserControl
	{
		public void DoSave(string filename)
		{
			try
			{
				SaveFileDialog dlg = new SaveFileDialog();

				dlg.AddExtension = true;
				dlg.Filter = SR.A2BFilter;

				// The dialog opens only on the first save; later saves reuse the stored path.
				if (_filename == null)
				{
					if (dlg.ShowDialog() != DialogResult.OK)
						return;

					filename			= dlg.FileName;
					_filename			= filename;
					ParentForm.Text		= Path.GetFileName(_filename);
				}

				if (_filename != null && _filename.Length > 0)
				{
					System.Collections.ArrayList Modes = new System.Collections.ArrayList ();

					foreach (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem item in _Modes.Items)
					{
						if (item.Tag is ROMGenerate.ROMInfo)
							Modes.Add (item.Tag as ROMGenerate.ROMInfo);
					}

					FileInfo	fi		= new FileInfo(_filename);
					string		type	= fi.Extension.ToUpper();
					ROMGenerate rom		= new ROMGenerate(Modes);

					// The extension is upper-cased, so ".xml" matches ".XML"; any other extension
					// writes nothing and leaves IsModified unchanged.
					if (type == A2BUtilities.DefaultExtension || type == ".XML" )
					{
						IsModified	= !rom.WriteXmlFile (_filename);
						xmlROMimage				= rom;
					}
					else if (type == ".CSV")
					{
						IsModified	= !rom.WriteCsvFile (_filename);
						xmlROMimage				= rom;
					}

					// The image from an earlier save persists, so the button stays enabled even
					// when this call writes nothing.
					LaunchButton.Enabled		= xmlROMimage != null;
				}
			}
			catch(System.Exception ex){ MessageBox.Show(this, ex.Message); }
		}

		#region Public Properties

		public bool IsModified
		{
			get {return _bIsModified;}
			set
			{
				_bIsModified				= value;
				// The save button is enabled only while there are unsaved changes.
				saveToolStripButton.Enabled	= value;
			}
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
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
	}
}
