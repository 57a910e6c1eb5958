/*
 * A borderless, half-transparent status form with no control box that shows a copy message, a
 * fixed warning and a progress bar. Callers open it with ShowDialog, update it with SetCopyMessage
 * and UpdateProgress, and end with CloseDialog. Despite its name, ShowDialog calls Show, so it
 * returns at once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CopyCopy
{
    public class CopyMessage : System.Windows.Forms.Form
    {

        private System.Windows.Forms.Label lbl_CopyMsg;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ProgressBar pb_FileCopyProgress;
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyMessage));
            this.lbl_CopyMsg = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pb_FileCopyProgress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lbl_CopyMsg
            // 
            this.lbl_CopyMsg.AutoSize = true;
            this.lbl_CopyMsg.Location = new System.Drawing.Point(13, 13);
            this.lbl_CopyMsg.Name = "lbl_CopyMsg";
            this.lbl_CopyMsg.Size = new System.Drawing.Size(108, 13);
            this.lbl_CopyMsg.TabIndex = 0;
            this.lbl_CopyMsg.Text = "Copying in progress...";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(322, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "DO NOT REMOVE MEMORY CARD OR TURN COMPUTER OFF";
            // 
            // pb_FileCopyProgress
            // 
            this.pb_FileCopyProgress.Location = new System.Drawing.Point(13, 61);
            this.pb_FileCopyProgress.Name = "pb_FileCopyProgress";
            this.pb_FileCopyProgress.Size = new System.Drawing.Size(320, 23);
            this.pb_FileCopyProgress.TabIndex = 2;
            // 
            // CopyMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Moccasin;
            this.ClientSize = new System.Drawing.Size(345, 96);
            this.ControlBox = false;
            this.Controls.Add(this.pb_FileCopyProgress);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbl_CopyMsg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CopyMessage";
            this.Opacity = 0.5D;
            this.Text = "Copying...";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public CopyMessage()
        {
            InitializeComponent();
        }

        public void ShowDialog(System.Drawing.Point ParentPosition, System.Drawing.Size ParentSize, String MessageText)
        {
            System.Drawing.Point NewLocation = new System.Drawing.Point();
            //Centre position against Parent window
            lbl_CopyMsg.Text = MessageText;
            // Integer division centres the form over the parent: parent X=100, width 800, form
            // width 345 gives 100 + 400 - 172 = 328.
            NewLocation.X = ParentPosition.X + (ParentSize.Width / 2) - (this.Size.Width / 2);
            NewLocation.Y = ParentPosition.Y + (ParentSize.Height / 2) - (this.Size.Height / 2);
            this.Show();
            // Location is set after Show so the default start position does not replace it when
            // the form first appears.
            this.Location = NewLocation;
            this.Update();
        }

        public void SetCopyMessage(String MessageText)
        {
            lbl_CopyMsg.Text = MessageText;
        }

        public void UpdateProgress(int ProgressPercentage)
        {
            // Values outside the bar's Minimum..Maximum (0..100 by default) throw, and Refresh
            // repaints without waiting for the message loop.
            pb_FileCopyProgress.Value = ProgressPercentage;
            this.Refresh();
        }

        public void CloseDialog()
        {
            this.Close();
        }


    }
}
