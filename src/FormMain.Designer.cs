namespace TVDB_Reader
{
    partial class FormMain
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSeries = new System.Windows.Forms.TextBox();
            this.listBoxSeries = new System.Windows.Forms.ListBox();
            this.buttonSearchSeries = new System.Windows.Forms.Button();
            this.buttonGetEpisodes = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageSeries = new System.Windows.Forms.TabPage();
            this.textBoxResults = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPageDatabase = new System.Windows.Forms.TabPage();
            this.buttonTestDBConnect = new System.Windows.Forms.Button();
            this.buttonURL = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxMysqlDatabase = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxMysqlPassword = new System.Windows.Forms.TextBox();
            this.textBoxMysqlServer = new System.Windows.Forms.TextBox();
            this.textBoxMysqlUserid = new System.Windows.Forms.TextBox();
            this.pictureBoxDBStatus = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.imageListStatus = new System.Windows.Forms.ImageList(this.components);
            this.bgWorkerLoading = new System.ComponentModel.BackgroundWorker();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.pictureBoxLoading = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxContentGroup = new System.Windows.Forms.ComboBox();
            this.tabControl1.SuspendLayout();
            this.tabPageSeries.SuspendLayout();
            this.tabPageDatabase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDBStatus)).BeginInit();
            this.panelLoading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 14);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Series Name";
            // 
            // textBoxSeries
            // 
            this.textBoxSeries.Location = new System.Drawing.Point(21, 33);
            this.textBoxSeries.Name = "textBoxSeries";
            this.textBoxSeries.Size = new System.Drawing.Size(311, 22);
            this.textBoxSeries.TabIndex = 1;
            // 
            // listBoxSeries
            // 
            this.listBoxSeries.FormattingEnabled = true;
            this.listBoxSeries.ItemHeight = 16;
            this.listBoxSeries.Location = new System.Drawing.Point(21, 67);
            this.listBoxSeries.Name = "listBoxSeries";
            this.listBoxSeries.Size = new System.Drawing.Size(437, 308);
            this.listBoxSeries.Sorted = true;
            this.listBoxSeries.TabIndex = 3;
            this.listBoxSeries.DoubleClick += new System.EventHandler(this.listBoxSeries_DoubleClick);
            // 
            // buttonSearchSeries
            // 
            this.buttonSearchSeries.Location = new System.Drawing.Point(343, 33);
            this.buttonSearchSeries.Name = "buttonSearchSeries";
            this.buttonSearchSeries.Size = new System.Drawing.Size(115, 23);
            this.buttonSearchSeries.TabIndex = 2;
            this.buttonSearchSeries.Text = "Search Series";
            this.buttonSearchSeries.UseVisualStyleBackColor = true;
            this.buttonSearchSeries.Click += new System.EventHandler(this.buttonSearchSeries_Click);
            // 
            // buttonGetEpisodes
            // 
            this.buttonGetEpisodes.Location = new System.Drawing.Point(343, 391);
            this.buttonGetEpisodes.Name = "buttonGetEpisodes";
            this.buttonGetEpisodes.Size = new System.Drawing.Size(115, 23);
            this.buttonGetEpisodes.TabIndex = 4;
            this.buttonGetEpisodes.Text = "Get Episodes";
            this.buttonGetEpisodes.UseVisualStyleBackColor = true;
            this.buttonGetEpisodes.Click += new System.EventHandler(this.buttonGetEpisodes_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageSeries);
            this.tabControl1.Controls.Add(this.tabPageDatabase);
            this.tabControl1.Location = new System.Drawing.Point(12, 16);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(490, 458);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPageSeries
            // 
            this.tabPageSeries.Controls.Add(this.textBoxResults);
            this.tabPageSeries.Controls.Add(this.label2);
            this.tabPageSeries.Controls.Add(this.label1);
            this.tabPageSeries.Controls.Add(this.buttonGetEpisodes);
            this.tabPageSeries.Controls.Add(this.textBoxSeries);
            this.tabPageSeries.Controls.Add(this.buttonSearchSeries);
            this.tabPageSeries.Controls.Add(this.listBoxSeries);
            this.tabPageSeries.Location = new System.Drawing.Point(4, 25);
            this.tabPageSeries.Name = "tabPageSeries";
            this.tabPageSeries.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSeries.Size = new System.Drawing.Size(482, 429);
            this.tabPageSeries.TabIndex = 0;
            this.tabPageSeries.Text = "Series";
            this.tabPageSeries.UseVisualStyleBackColor = true;
            // 
            // textBoxResults
            // 
            this.textBoxResults.Location = new System.Drawing.Point(81, 391);
            this.textBoxResults.Name = "textBoxResults";
            this.textBoxResults.ReadOnly = true;
            this.textBoxResults.Size = new System.Drawing.Size(93, 22);
            this.textBoxResults.TabIndex = 41;
            this.textBoxResults.TabStop = false;
            this.textBoxResults.Text = "0";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 394);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 16);
            this.label2.TabIndex = 40;
            this.label2.Text = "Results";
            // 
            // tabPageDatabase
            // 
            this.tabPageDatabase.Controls.Add(this.buttonTestDBConnect);
            this.tabPageDatabase.Controls.Add(this.buttonURL);
            this.tabPageDatabase.Controls.Add(this.label7);
            this.tabPageDatabase.Controls.Add(this.textBoxMysqlDatabase);
            this.tabPageDatabase.Controls.Add(this.label6);
            this.tabPageDatabase.Controls.Add(this.label8);
            this.tabPageDatabase.Controls.Add(this.label4);
            this.tabPageDatabase.Controls.Add(this.textBoxMysqlPassword);
            this.tabPageDatabase.Controls.Add(this.textBoxMysqlServer);
            this.tabPageDatabase.Controls.Add(this.textBoxMysqlUserid);
            this.tabPageDatabase.Location = new System.Drawing.Point(4, 25);
            this.tabPageDatabase.Name = "tabPageDatabase";
            this.tabPageDatabase.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDatabase.Size = new System.Drawing.Size(482, 429);
            this.tabPageDatabase.TabIndex = 1;
            this.tabPageDatabase.Text = "Database";
            this.tabPageDatabase.UseVisualStyleBackColor = true;
            // 
            // buttonTestDBConnect
            // 
            this.buttonTestDBConnect.BackColor = System.Drawing.Color.White;
            this.buttonTestDBConnect.Location = new System.Drawing.Point(176, 145);
            this.buttonTestDBConnect.Name = "buttonTestDBConnect";
            this.buttonTestDBConnect.Size = new System.Drawing.Size(134, 46);
            this.buttonTestDBConnect.TabIndex = 36;
            this.buttonTestDBConnect.Text = "Test Connection";
            this.buttonTestDBConnect.UseVisualStyleBackColor = true;
            this.buttonTestDBConnect.Click += new System.EventHandler(this.buttonTestDBConnect_Click);
            // 
            // buttonURL
            // 
            this.buttonURL.BackColor = System.Drawing.Color.White;
            this.buttonURL.Location = new System.Drawing.Point(24, 145);
            this.buttonURL.Name = "buttonURL";
            this.buttonURL.Size = new System.Drawing.Size(134, 46);
            this.buttonURL.TabIndex = 30;
            this.buttonURL.Text = "Get DB Info from URL";
            this.buttonURL.UseVisualStyleBackColor = true;
            this.buttonURL.Click += new System.EventHandler(this.buttonURL_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(21, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 16);
            this.label7.TabIndex = 31;
            this.label7.Text = "Server";
            // 
            // textBoxMysqlDatabase
            // 
            this.textBoxMysqlDatabase.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlDatabase.Location = new System.Drawing.Point(90, 45);
            this.textBoxMysqlDatabase.Name = "textBoxMysqlDatabase";
            this.textBoxMysqlDatabase.Size = new System.Drawing.Size(220, 22);
            this.textBoxMysqlDatabase.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(21, 105);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 16);
            this.label6.TabIndex = 33;
            this.label6.Text = "Password";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(21, 47);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 16);
            this.label8.TabIndex = 35;
            this.label8.Text = "Database";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(21, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 16);
            this.label4.TabIndex = 32;
            this.label4.Text = "Userid";
            // 
            // textBoxMysqlPassword
            // 
            this.textBoxMysqlPassword.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxMysqlPassword.Location = new System.Drawing.Point(90, 102);
            this.textBoxMysqlPassword.Name = "textBoxMysqlPassword";
            this.textBoxMysqlPassword.PasswordChar = '*';
            this.textBoxMysqlPassword.Size = new System.Drawing.Size(220, 22);
            this.textBoxMysqlPassword.TabIndex = 4;
            this.textBoxMysqlPassword.Text = "YOUR_PASSWORD";
            // 
            // textBoxMysqlServer
            // 
            this.textBoxMysqlServer.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlServer.Location = new System.Drawing.Point(90, 16);
            this.textBoxMysqlServer.Name = "textBoxMysqlServer";
            this.textBoxMysqlServer.Size = new System.Drawing.Size(220, 22);
            this.textBoxMysqlServer.TabIndex = 0;
            // 
            // textBoxMysqlUserid
            // 
            this.textBoxMysqlUserid.BackColor = System.Drawing.Color.White;
            this.textBoxMysqlUserid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBoxMysqlUserid.Location = new System.Drawing.Point(90, 73);
            this.textBoxMysqlUserid.Name = "textBoxMysqlUserid";
            this.textBoxMysqlUserid.Size = new System.Drawing.Size(220, 22);
            this.textBoxMysqlUserid.TabIndex = 3;
            // 
            // pictureBoxDBStatus
            // 
            this.pictureBoxDBStatus.ErrorImage = null;
            this.pictureBoxDBStatus.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDBStatus.Image")));
            this.pictureBoxDBStatus.Location = new System.Drawing.Point(16, 491);
            this.pictureBoxDBStatus.Name = "pictureBoxDBStatus";
            this.pictureBoxDBStatus.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxDBStatus.TabIndex = 38;
            this.pictureBoxDBStatus.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(54, 495);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(190, 24);
            this.label10.TabIndex = 37;
            this.label10.Text = "Database Connection";
            // 
            // imageListStatus
            // 
            this.imageListStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStatus.ImageStream")));
            this.imageListStatus.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListStatus.Images.SetKeyName(0, "green_light.png");
            this.imageListStatus.Images.SetKeyName(1, "red_light.png");
            // 
            // bgWorkerLoading
            // 
            this.bgWorkerLoading.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorkerLoading_DoWork);
            this.bgWorkerLoading.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorkerLoading_RunWorkerCompleted);
            // 
            // panelLoading
            // 
            this.panelLoading.BackColor = System.Drawing.Color.SkyBlue;
            this.panelLoading.Controls.Add(this.pictureBoxLoading);
            this.panelLoading.Location = new System.Drawing.Point(0, 0);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(0, 0);
            this.panelLoading.TabIndex = 39;
            // 
            // pictureBoxLoading
            // 
            this.pictureBoxLoading.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxLoading.Image")));
            this.pictureBoxLoading.Location = new System.Drawing.Point(125, 125);
            this.pictureBoxLoading.Name = "pictureBoxLoading";
            this.pictureBoxLoading.Size = new System.Drawing.Size(255, 257);
            this.pictureBoxLoading.TabIndex = 0;
            this.pictureBoxLoading.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(267, 481);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 16);
            this.label3.TabIndex = 43;
            this.label3.Text = "Content Group";
            // 
            // comboBoxContentGroup
            // 
            this.comboBoxContentGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxContentGroup.FormattingEnabled = true;
            this.comboBoxContentGroup.Location = new System.Drawing.Point(270, 500);
            this.comboBoxContentGroup.Name = "comboBoxContentGroup";
            this.comboBoxContentGroup.Size = new System.Drawing.Size(226, 24);
            this.comboBoxContentGroup.Sorted = true;
            this.comboBoxContentGroup.TabIndex = 42;
            // 
            // FormMain
            // 
            this.AcceptButton = this.buttonSearchSeries;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 536);
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxContentGroup);
            this.Controls.Add(this.pictureBoxDBStatus);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label10);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormMain";
            this.Text = "TVDB Reader";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPageSeries.ResumeLayout(false);
            this.tabPageSeries.PerformLayout();
            this.tabPageDatabase.ResumeLayout(false);
            this.tabPageDatabase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxDBStatus)).EndInit();
            this.panelLoading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLoading)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxSeries;
        private System.Windows.Forms.ListBox listBoxSeries;
        private System.Windows.Forms.Button buttonSearchSeries;
        private System.Windows.Forms.Button buttonGetEpisodes;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageSeries;
        private System.Windows.Forms.TabPage tabPageDatabase;
        private System.Windows.Forms.Button buttonURL;
        private System.Windows.Forms.Button buttonTestDBConnect;
        private System.Windows.Forms.TextBox textBoxMysqlDatabase;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox textBoxMysqlPassword;
        public System.Windows.Forms.TextBox textBoxMysqlUserid;
        private System.Windows.Forms.TextBox textBoxMysqlServer;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pictureBoxDBStatus;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ImageList imageListStatus;
        private System.ComponentModel.BackgroundWorker bgWorkerLoading;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.PictureBox pictureBoxLoading;
        private System.Windows.Forms.TextBox textBoxResults;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxContentGroup;
    }
}
