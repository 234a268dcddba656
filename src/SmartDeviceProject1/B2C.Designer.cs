namespace SmartDeviceProject1
{
    partial class B2C
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(B2C));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.mnuItmAbout = new System.Windows.Forms.MenuItem();
            this.mnuItmQuit = new System.Windows.Forms.MenuItem();
            this.mnuItmDone = new System.Windows.Forms.MenuItem();
            this.btnAdd = new System.Windows.Forms.Button();
            this.pnlAbout = new System.Windows.Forms.Panel();
            this.lblAbout = new System.Windows.Forms.Label();
            this.lblReminder = new System.Windows.Forms.Label();
            this.numReminder = new System.Windows.Forms.NumericUpDown();
            this.button1 = new System.Windows.Forms.Button();
            this.lblMain = new System.Windows.Forms.Label();
            this.pnlAbout.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.mnuItmAbout);
            this.mainMenu1.MenuItems.Add(this.mnuItmQuit);
            // 
            // mnuItmAbout
            // 
            this.mnuItmAbout.Text = "About";
            this.mnuItmAbout.Click += new System.EventHandler(this.mnuItmAbout_Click);
            // 
            // mnuItmQuit
            // 
            this.mnuItmQuit.Text = "Quit";
            this.mnuItmQuit.Click += new System.EventHandler(this.mnuItmQuit_Click);
            // 
            // mnuItmDone
            // 
            this.mnuItmDone.Text = "Done";
            this.mnuItmDone.Click += new System.EventHandler(this.mnuItmDone_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(33, 227);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(157, 36);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "Add Birthdays!";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // pnlAbout
            // 
            this.pnlAbout.Controls.Add(this.lblAbout);
            this.pnlAbout.Location = new System.Drawing.Point(3, 3);
            this.pnlAbout.Name = "pnlAbout";
            this.pnlAbout.Size = new System.Drawing.Size(234, 195);
            this.pnlAbout.Visible = false;
            // 
            // lblAbout
            // 
            this.lblAbout.Location = new System.Drawing.Point(3, 16);
            this.lblAbout.Name = "lblAbout";
            this.lblAbout.Size = new System.Drawing.Size(228, 179);
            this.lblAbout.Text = resources.GetString("lblAbout.Text");
            // 
            // lblReminder
            // 
            this.lblReminder.Location = new System.Drawing.Point(33, 204);
            this.lblReminder.Name = "lblReminder";
            this.lblReminder.Size = new System.Drawing.Size(98, 20);
            this.lblReminder.Text = "Reminder (min):";
            // 
            // numReminder
            // 
            this.numReminder.Increment = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numReminder.Location = new System.Drawing.Point(130, 201);
            this.numReminder.Maximum = new decimal(new int[] {
            10080,
            0,
            0,
            0});
            this.numReminder.Name = "numReminder";
            this.numReminder.Size = new System.Drawing.Size(60, 22);
            this.numReminder.TabIndex = 3;
            this.numReminder.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(214, 227);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(19, 22);
            this.button1.TabIndex = 6;
            this.button1.Text = "D";
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lblMain
            // 
            this.lblMain.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblMain.Location = new System.Drawing.Point(6, 13);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(227, 99);
            this.lblMain.Text = "Press the button below to add your contact's birthdays to the calendar.  See how easy, Microsoft?";
            // 
            // B2C
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lblMain);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.numReminder);
            this.Controls.Add(this.lblReminder);
            this.Controls.Add(this.pnlAbout);
            this.Controls.Add(this.btnAdd);
            this.Menu = this.mainMenu1;
            this.Name = "B2C";
            this.Text = "B2C";
            this.Load += new System.EventHandler(this.B2C_Load);
            this.pnlAbout.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.MenuItem mnuItmAbout;
        private System.Windows.Forms.MenuItem mnuItmQuit;
        private System.Windows.Forms.Panel pnlAbout;
        private System.Windows.Forms.Label lblAbout;
        private System.Windows.Forms.MenuItem mnuItmDone;
        private System.Windows.Forms.Label lblReminder;
        private System.Windows.Forms.NumericUpDown numReminder;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblMain;
    }
}
