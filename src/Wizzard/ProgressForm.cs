using System;
using System.ComponentModel;
using System.Windows.Forms;
using DirectoryHelper.ImportManager;
using SWConfigDataSharedLib.Exceptions;

namespace DirectoryHelper.Wizzard
{
		/// <summary>
		/// Represents a ProgressForm
		/// An instance of this class is created while loading users, directories, etc.
		/// </summary>
		public partial class ProgressForm : Form
		{

			/// <summary>
			/// All three actions share one BackgroundWorker; m_Action decides which work it runs.
			/// </summary>
			public enum Actions { TestUserGeneration, UserDirectoryImport, UserExcelImport }
			
			private Actions m_Action;
			private UserImportManager m_ImportManager;

			#region Constructor/Destructor
			
			/// <summary>
			/// Creates a new ProgressForm instance.
			/// </summary>
			public ProgressForm (UserImportManager importManager, Actions action)
			{
				InitializeComponent ();
				m_Action = action;
				m_ImportManager = importManager;
			}
			
			#endregion
			#region forms
			private void ProgressForm_Load (object sender, System.EventArgs e)
			{
				switch (m_Action)
				{
					case Actions.TestUserGeneration:
						Text = Properties.Resources.Progress_GeneratingUsers;
						// Only test generation knows its total in advance. The other actions set
						// the maximum through a progress report of 0.
						this.progressBar.Maximum = m_ImportManager.UserGenerationTemplate.NumberNewUsers;
						backgroundWorker.RunWorkerAsync ();
						break;
					case Actions.UserDirectoryImport:
						Text = Properties.Resources.Progress_ReadingDirectory;
						backgroundWorker.RunWorkerAsync ();
						break;
					case Actions.UserExcelImport:
						Text = Properties.Resources.Progress_ReadingExcel;
						backgroundWorker.RunWorkerAsync ();
						break;
				}
			}
			#endregion
			private delegate void IncreaseCallback (int text);

      #region backgroundWorker
			private void backgroundWorker_DoWork (object sender, DoWorkEventArgs e)
			{
				BackgroundWorker bw = (BackgroundWorker)sender;
				switch (m_Action)
				{
					case Actions.TestUserGeneration:
            m_ImportManager.UserGenerationTemplate.AddUsers(m_ImportManager, bw);
						e.Cancel = false;
						break;
					case Actions.UserDirectoryImport:
            m_ImportManager.UserDirectoryImportTemplate.AddDirectoryUsers(m_ImportManager, bw);
            e.Cancel = false;
						break;
					case Actions.UserExcelImport:
            m_ImportManager.UserExcelImportTemplate.AddExcelUsers(m_ImportManager, bw);
            e.Cancel = false;
						break;
				}
			}
			#endregion 
			#region backgroundWorker	
			private void backgroundWorker_RunWorkerCompleted (object sender, RunWorkerCompletedEventArgs e)
			{
				// An exception from the work is shown, and the dialog result Abort tells the caller
				// that the users were not all read.
				if (e.Error != null)
				{
					MessageBox.Show (this, e.Error.Message, Properties.Resources.Error);
					this.DialogResult = DialogResult.Abort;
				}
				this.Close ();
			}
			#endregion
			#region backgroundWorker
			/// <summary>
			/// Report protocol: 0 sets Maximum to UserState and resets the bar, 100 sets Maximum
			/// and fills the bar, and any other value adds UserState. UserState must be an int.
			/// Example: ReportProgress(0, 250) followed by 250 calls to ReportProgress(-1, 1) fills
			/// the bar exactly. One step more exceeds Maximum, and ProgressBar throws.
			/// </summary>
			private void backgroundWorker_ProgressChanged (object sender, ProgressChangedEventArgs e)
			{
				if (e.ProgressPercentage == 100)		// Set max value with percent == 100, because we use this value to set the end of the progress bar
				{
					this.progressBar.Maximum = (int) e.UserState; 
					this.progressBar.Value = (int) e.UserState;
				}
				else if (e.ProgressPercentage == 0)	// Set max value and reset with percent == 0, this is the number of steps
				{
					this.progressBar.Maximum = (int) e.UserState; 
					this.progressBar.Value = 0;
				}
				else		// Rest (percent == -1) , this value is used to step forward
				{
					this.progressBar.Value += (int) e.UserState;
					this.progressBar.Update ();
				}
			}
			#endregion
	  }
}
