namespace DirectoryHelper.Wizzard
{
  partial class WizzardForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.labelHeader = new System.Windows.Forms.Label();
      this.panelSheet = new System.Windows.Forms.Panel();
      this.panelButtons = new System.Windows.Forms.Panel();
      this.buttonPrevious = new System.Windows.Forms.Button();
      this.buttonNext = new System.Windows.Forms.Button();
      this.buttonFinish = new System.Windows.Forms.Button();
      this.buttonClose = new System.Windows.Forms.Button();
      this.panelButtons.SuspendLayout();
      this.SuspendLayout();
      // 
      // labelHeader
      // 
      this.labelHeader.Dock = System.Windows.Forms.DockStyle.Top;
      this.labelHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold);
      this.labelHeader.Name = "labelHeader";
      this.labelHeader.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
      this.labelHeader.Size = new System.Drawing.Size(620, 40);
      this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panelSheet
      // 
      this.panelSheet.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelSheet.Name = "panelSheet";
      // 
      // panelButtons
      // 
      this.panelButtons.Controls.Add(this.buttonPrevious);
      this.panelButtons.Controls.Add(this.buttonNext);
      this.panelButtons.Controls.Add(this.buttonFinish);
      this.panelButtons.Controls.Add(this.buttonClose);
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(620, 44);
      // 
      // buttonPrevious
      // 
      this.buttonPrevious.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.buttonPrevious.Location = new System.Drawing.Point(212, 10);
      this.buttonPrevious.Name = "buttonPrevious";
      this.buttonPrevious.Size = new System.Drawing.Size(90, 25);
      this.buttonPrevious.Text = "< Previous";
      this.buttonPrevious.Click += new System.EventHandler(this.buttonPrevious_Click);
      // 
      // buttonNext
      // 
      this.buttonNext.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.buttonNext.Location = new System.Drawing.Point(308, 10);
      this.buttonNext.Name = "buttonNext";
      this.buttonNext.Size = new System.Drawing.Size(90, 25);
      this.buttonNext.Text = "Next >";
      this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
      // 
      // buttonFinish
      // 
      this.buttonFinish.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.buttonFinish.Location = new System.Drawing.Point(414, 10);
      this.buttonFinish.Name = "buttonFinish";
      this.buttonFinish.Size = new System.Drawing.Size(90, 25);
      this.buttonFinish.Text = "Finish";
      this.buttonFinish.Click += new System.EventHandler(this.buttonFinish_Click);
      // 
      // buttonClose
      // 
      this.buttonClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
      this.buttonClose.Location = new System.Drawing.Point(518, 10);
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.Size = new System.Drawing.Size(90, 25);
      this.buttonClose.Text = "Cancel";
      this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
      // 
      // WizzardForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(620, 484);
      this.Controls.Add(this.panelSheet);
      this.Controls.Add(this.labelHeader);
      this.Controls.Add(this.panelButtons);
      this.Name = "WizzardForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Directory Import Assistant";
      this.panelButtons.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.Label labelHeader;
    private System.Windows.Forms.Panel panelSheet;
    private System.Windows.Forms.Panel panelButtons;
    private System.Windows.Forms.Button buttonPrevious;
    private System.Windows.Forms.Button buttonNext;
    private System.Windows.Forms.Button buttonFinish;
    private System.Windows.Forms.Button buttonClose;
  }
}
