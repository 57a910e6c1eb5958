/*
 * Shows a progress dialog for a long job, with a message, a "Completed n of m" line, a progress
 * bar and an optional Stop button. The caller creates it with the item count and then reports
 * progress by setting PercentCompleted or ItemsCompleted. The Paint handler turns the stored count
 * into the label text and the bar value, so the display changes only when the form repaints. The
 * Stop button sets a flag through SetStopping, and the running job reads it back through
 * IsStopped.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace SoldaRa {
  public class LoadingMessageDialog : System.Windows.Forms.Form {
    /// <summary>
    /// Total item count, which is also the progress bar's Maximum.
    /// </summary>
    private int i_NoThumbs;
    private int i_NowAtThumb;
    private int i_PercentCompleted = 0;
    private bool b_Stopped = false;
    private int i_ItemsCompleted = 0;
    private System.ComponentModel.IContainer components;
    private Label lbl_Message;
    private Label lbl_ThumbLoadingStats;
    private ProgressBar pbar_ThumbLoading;
    private Button btn_Stop;

    /// <summary>
    /// The Stop button is enabled only when StopButton is true; otherwise IsStopped can become true
    /// only when code calls SetStopping.
    /// </summary>
    public LoadingMessageDialog(int NoOfThumbs, string str_Message, bool StopButton) {
      InitializeComponent();
      i_NoThumbs = NoOfThumbs;
      pbar_ThumbLoading.Visible = true;
      pbar_ThumbLoading.Minimum = 0;
      pbar_ThumbLoading.Maximum = i_NoThumbs;
      pbar_ThumbLoading.Step = 1;
      lbl_Message.Text = str_Message;

      btn_Stop.Enabled = StopButton;
    }

    /// <summary>
    /// Prepares the dialog for another job with a new count and message, but keeps the completed
    /// count and the stopped flag as they were.
    /// </summary>
    public void SetControlText(int NoOfThumbs, string str_Message) {
      i_NoThumbs = NoOfThumbs;
      pbar_ThumbLoading.Visible = true;
      pbar_ThumbLoading.Minimum = 0;
      pbar_ThumbLoading.Maximum = i_NoThumbs;
      pbar_ThumbLoading.Step = 1;
      lbl_Message.Text = str_Message;
    }

    public void UpdateStats(int i_PercentageCompleted) {
      MessageBox.Show("UpdateStats method is superseeded");
    }

    /// <summary>
    /// Disabling the button after the first request keeps later clicks from repeating it.
    /// </summary>
    public void SetStopping() {
      b_Stopped = true;
      btn_Stop.Text = "Stopping";
      btn_Stop.Enabled = false;
    }
    #region Properties
    public int PercentCompleted {
      get { return i_PercentCompleted; }
      set {
        i_PercentCompleted = value;
        // Derives the item count in floating point and truncates it, so 25 percent of 40 items
        // gives 10 and 33 percent of 10 items gives 3.
        i_ItemsCompleted = (int)((double)i_PercentCompleted * i_NoThumbs / 100);
      }
    }
    /// <summary>
    /// Setting the count directly leaves PercentCompleted unchanged.
    /// </summary>
    public int ItemsCompleted {
      get { return i_ItemsCompleted; }
      set { i_ItemsCompleted = value; }
    }
    public bool IsStopped {
      get { return b_Stopped; }
    }
    #endregion
    private void LoadingMessageDialog_Paint(object sender, PaintEventArgs e) {
      i_NowAtThumb = (int)(i_PercentCompleted * i_NoThumbs / 100);
        lbl_ThumbLoadingStats.Text = "Completed " + i_ItemsCompleted + " of " + i_NoThumbs;
        try {
          // ProgressBar.Value throws when the count lies outside 0 to the item count; the error is
          // logged so that painting carries on.
          pbar_ThumbLoading.Value = i_ItemsCompleted;
        } catch (Exception ex) {
          DebugAndLog.Debugging eLog = new DebugAndLog.Debugging();
          eLog.CatchException("LoadingMessageDialog_Paint", ex.Message, ex);
        }
      // Update redraws the label and the bar at once instead of waiting for the message loop.
      lbl_ThumbLoadingStats.Update();
      pbar_ThumbLoading.Update();
    }

    private void btn_Stop_Click(object sender, EventArgs e) {
      SetStopping();
    }
    #region Windows Form Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing ) {
      if( disposing )
      {
			if (components != null) 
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoadingMessageDialog));
      this.lbl_Message = new System.Windows.Forms.Label();
      this.lbl_ThumbLoadingStats = new System.Windows.Forms.Label();
      this.pbar_ThumbLoading = new ProgressBar();
      this.btn_Stop = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lbl_Message
      // 
      this.lbl_Message.ForeColor = System.Drawing.Color.Silver;
      this.lbl_Message.Location = new System.Drawing.Point(12, 9);
      this.lbl_Message.Name = "lbl_Message";
      this.lbl_Message.Size = new System.Drawing.Size(484, 20);
      this.lbl_Message.TabIndex = 0;
      this.lbl_Message.Text = "Loading the thumbs, it might take a little while";
      this.lbl_Message.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // lbl_ThumbLoadingStats
      // 
      this.lbl_ThumbLoadingStats.ForeColor = System.Drawing.Color.Silver;
      this.lbl_ThumbLoadingStats.Location = new System.Drawing.Point(12, 54);
      this.lbl_ThumbLoadingStats.Name = "lbl_ThumbLoadingStats";
      this.lbl_ThumbLoadingStats.Size = new System.Drawing.Size(484, 19);
      this.lbl_ThumbLoadingStats.TabIndex = 1;
      this.lbl_ThumbLoadingStats.Text = "Loading stats";
      this.lbl_ThumbLoadingStats.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // pbar_ThumbLoading
      // 
      this.pbar_ThumbLoading.Location = new System.Drawing.Point(12, 85);
      this.pbar_ThumbLoading.Name = "pbar_ThumbLoading";
      this.pbar_ThumbLoading.Size = new System.Drawing.Size(484, 23);
      this.pbar_ThumbLoading.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
      this.pbar_ThumbLoading.TabIndex = 2;
      // 
      // btn_Stop
      // 
      this.btn_Stop.FlatStyle = FlatStyle.Flat;
      this.btn_Stop.ForeColor = System.Drawing.Color.Silver;
      this.btn_Stop.Location = new System.Drawing.Point(213, 121);
      this.btn_Stop.Name = "btn_Stop";
      this.btn_Stop.Size = new System.Drawing.Size(81, 27);
      this.btn_Stop.TabIndex = 0;
      this.btn_Stop.Text = "Stop";
      this.btn_Stop.UseVisualStyleBackColor = true;
      this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
      // 
      // LoadingMessageDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.ClientSize = new System.Drawing.Size(508, 161);
      this.ControlBox = false;
      this.Controls.Add(this.btn_Stop);
      this.Controls.Add(this.pbar_ThumbLoading);
      this.Controls.Add(this.lbl_ThumbLoadingStats);
      this.Controls.Add(this.lbl_Message);
      this.ForeColor = System.Drawing.Color.Silver;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "LoadingMessageDialog";
      this.Text = "Working";
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.LoadingMessageDialog_Paint);
      this.ResumeLayout(false);

    }

		#endregion
	#endregion

  }
}
