/*
 * Shows the progress of one job in a fixed-size WinForms panel: a name label, an image, a status
 * line, a progress bar and a "(current/total)" counter. The two static codes are shared by every
 * instance, and each constructor copies them into its own division name, so they must be set
 * before a control is created. After that, the caller sets TOTALCOUNT and then pushes updates
 * through the Set methods. Each Set method checks InvokeRequired, so it can be called from a
 * worker thread and the change is marshalled onto the UI thread.
 */
namespace Melralia.BravoVex.Scraping.Interface
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class ucProgress : UserControl
    {
        private int totalcount;
        private int completecount;
        public string ControlName = string.Empty;
        /// <summary>
        /// Static and shared by all instances; the constructor reads it only once, so later changes
        /// do not rename controls that already exist.
        /// </summary>
        private static string cb_code = string.Empty;
        private static string servicer_gubun = string.Empty;
        /// <summary>
        /// Prefixes the console line written by Setvaltext.
        /// </summary>
        private string divisionname = string.Empty;
        private delegate void ctr_InvokeImage(Image val);

        private delegate void ctr_InvokeInt(int val);

        private delegate void ctr_InvokeString(string val);

        /// <summary>
        /// With SERVICE_GUBUN empty and CB_CODE "A1", the name is "A1"; with SERVICE_GUBUN "S", it
        /// is "A1_S".
        /// </summary>
        public ucProgress()
        {
            this.InitializeComponent();
            if (servicer_gubun == "")
            {
                this.divisionname = cb_code;
            }
            else
            {
                this.divisionname = cb_code + "_" + servicer_gubun;
            }
            // totalcount is still 0 here, so this replaces the designer's Maximum of 10 with 0
            // until TOTALCOUNT is set.
            this.progressBar.Maximum = this.totalcount;
        }

        private delegate void ctr_InvokeStringEmpty(string val);

        public string DIVISIONNAME
        {
            get
            {
                return this.divisionname;
            }
            set
            {
                this.divisionname = value;
            }
        }

        public static string CB_CODE
        {
            get
            {
                return cb_code;
            }
            set
            {
                cb_code = value;
            }
        }

        public static string SERVICE_GUBUN
        {
            get
            {
                return servicer_gubun;
            }
            set
            {
                servicer_gubun = value;
            }
        }

        /// <summary>
        /// Also rescales the bar, because ProgressBar rejects a Value above Maximum.
        /// </summary>
        public int TOTALCOUNT
        {
            set
            {
                this.totalcount = value;
                this.progressBar.Maximum = this.totalcount;
            }
        }

        /// <summary>
        /// The getter reads the bar's current Value, not the field that the setter stores.
        /// </summary>
        public int COMPLETECOUNT
        {
            get
            {
                return this.progressBar.Value;
            }
            set
            {
                this.completecount = value;
            }
        }

        /// <summary>
        /// Writes "(0/total)" only when no progress has been recorded and the caller is off the UI
        /// thread; a call on the UI thread changes nothing.
        /// </summary>
        public void SetTotal()
        {
            if (this.completecount == 0 && this.lbl_Cur_Max.InvokeRequired)
            {
                this.lbl_Cur_Max.BeginInvoke((System.Delegate)((System.Windows.Forms.MethodInvoker)(() =>
                {
                    this.lbl_Cur_Max.Text = "(" + this.completecount.ToString() + "/" + this.totalcount.ToString() + ")";
                })));
            }
        }

        /// <summary>
        /// A value of 0 is ignored; any other value must lie between 0 and the total. Off the UI
        /// thread, the bar and counter updates are queued with BeginInvoke and the method returns
        /// before they run.
        /// </summary>
        public void SetvalProg(int val)
        {
            if (val != 0)
            {
                if (this.progressBar.InvokeRequired)
                {
                    this.progressBar.BeginInvoke((System.Delegate)new ctr_InvokeInt(this.SetProgValue), new object[] { val });
                    this.lbl_Cur_Max.BeginInvoke((System.Delegate)new ctr_InvokeInt(this.SetTextValue), new object[] { val });
                }
                else
                {
                    this.progressBar.Value = val;
                    this.SetTextValue(val);
                }
            }
        }

        /// <summary>
        /// Unlike SetvalProg, this uses the blocking Invoke, so a worker thread waits until the
        /// label is updated. Only the UI-thread branch writes the console line; for example, total
        /// 120 and val 45 print "name(45/120)".
        /// </summary>
        public void Setvaltext(int val)
        {
            if (val != 0)
            {
		
                if (this.lbl_Cur_Max.InvokeRequired == true)
                {
                    this.lbl_Cur_Max.Invoke((System.Delegate)new ctr_InvokeInt(this.SetTextValue), new object[] { val });
                }
                else
                {
                    Console.WriteLine(this.divisionname + "(" + val.ToString() + "/" + this.totalcount.ToString() + ")");
                    this.lbl_Cur_Max.Text = "(" + val.ToString() + "/" + this.totalcount.ToString() + ")";
                }

                // Runs after either branch to process pending window messages.
                Application.DoEvents();
            }
        }


        public void SetImage(Image _img)
        {
            if (this.picImage.InvokeRequired)
            {
                this.picImage.BeginInvoke((System.Delegate)new ctr_InvokeImage(this.SetPicImage), new object[] { _img });
            }
            else
            {
                this.picImage.Image = _img;
            }
        }

        public void SetStatusInfo(string _str)
        {
            if (this.lbl_StatusInfo.InvokeRequired)
            {
                this.lbl_StatusInfo.BeginInvoke((System.Delegate)new ctr_InvokeString(this.SetStatusInfoText), new object[] { _str });
            }
            else
            {
                this.lbl_StatusInfo.Text = _str;
            }
        }

        public void SetServiceName(string _str)
        {
            if (this.lbl_SERVICENAME.InvokeRequired)
            {
                this.lbl_SERVICENAME.BeginInvoke((System.Delegate)new ctr_InvokeString(this.SetServiceNameText), new object[] { _str });
            }
            else
            {
                this.lbl_SERVICENAME.Text = _str;
            }
        }

        private void SetProgValue(int val)
        {
            this.progressBar.Value = val;
        }

        /// <summary>
        /// Target for the marshalled counter updates; it reads totalcount when it runs, not when
        /// the update was queued.
        /// </summary>
        private void SetTextValue(int val)
        {
            this.lbl_Cur_Max.Text = "(" + val.ToString() + "/" + this.totalcount.ToString() + ")";
        }

        private void SetPicImage(Image val)
        {
            this.picImage.Image = val;
        }

        private void SetStatusInfoText(string val)
        {
            this.lbl_StatusInfo.Text = val;
        }

        private void SetServiceNameText(string val)
        {   
            this.lbl_SERVICENAME.Text = val;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbl_SERVICENAME;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label lbl_StatusInfo;
        private System.Windows.Forms.Label lbl_Cur_Max;

        /// <summary>
        /// Designer layout that places the five child controls at fixed positions in a 342×53
        /// panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_SERVICENAME = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lbl_StatusInfo = new System.Windows.Forms.Label();
            this.lbl_Cur_Max = new System.Windows.Forms.Label();
            this.picImage = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_SERVICENAME
            // 
            this.lbl_SERVICENAME.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_SERVICENAME.Location = new System.Drawing.Point(6, 34);
            this.lbl_SERVICENAME.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_SERVICENAME.Name = "lbl_SERVICENAME";
            this.lbl_SERVICENAME.Size = new System.Drawing.Size(90, 18);
            this.lbl_SERVICENAME.TabIndex = 2;
            this.lbl_SERVICENAME.Text = "-";
            this.lbl_SERVICENAME.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(98, 34);
            this.progressBar.Margin = new System.Windows.Forms.Padding(0);
            this.progressBar.Maximum = 10;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(230, 10);
            this.progressBar.TabIndex = 4;
            // 
            // lbl_StatusInfo
            // 
            this.lbl_StatusInfo.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.lbl_StatusInfo.Location = new System.Drawing.Point(98, 14);
            this.lbl_StatusInfo.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_StatusInfo.Name = "lbl_StatusInfo";
            this.lbl_StatusInfo.Size = new System.Drawing.Size(170, 12);
            this.lbl_StatusInfo.TabIndex = 5;
            this.lbl_StatusInfo.Text = "-";
            this.lbl_StatusInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_Cur_Max
            // 
            this.lbl_Cur_Max.Location = new System.Drawing.Point(266, 14);
            this.lbl_Cur_Max.Margin = new System.Windows.Forms.Padding(0);
            this.lbl_Cur_Max.Name = "lbl_Cur_Max";
            this.lbl_Cur_Max.Size = new System.Drawing.Size(67, 12);
            this.lbl_Cur_Max.TabIndex = 6;
            this.lbl_Cur_Max.Text = "(-/-)";
            this.lbl_Cur_Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picImage
            // 
            this.picImage.Location = new System.Drawing.Point(16, 2);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(64, 32);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picImage.TabIndex = 3;
            this.picImage.TabStop = false;
            // 
            // ucProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbl_Cur_Max);
            this.Controls.Add(this.lbl_StatusInfo);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.lbl_SERVICENAME);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ucProgress";
            this.Size = new System.Drawing.Size(342, 53);
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);

        }
    }


}
