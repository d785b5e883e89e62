namespace MSIS
{
    partial class Main
    {
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemLogOut = new System.Windows.Forms.MenuItem();
            this.lblUser = new System.Windows.Forms.Label();
            this.locationFinder = new MSIS.LocationFinder();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItemLogOut);
            // 
            // menuItemLogOut
            // 
            this.menuItemLogOut.Text = "Log out";
            this.menuItemLogOut.Click += new System.EventHandler(this.menuItemLogOut_Click);
            // 
            // lblUser
            // 
            this.lblUser.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblUser.ForeColor = System.Drawing.Color.SandyBrown;
            this.lblUser.Location = new System.Drawing.Point(0, 2);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(240, 18);
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // locationFinder
            // 
            this.locationFinder.Location = new System.Drawing.Point(0, 20);
            this.locationFinder.Name = "locationFinder";
            this.locationFinder.Size = new System.Drawing.Size(240, 248);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.locationFinder);
            this.Controls.Add(this.lblUser);
            this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
            this.Menu = this.mainMenu1;
            this.Name = "Main";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItemLogOut;
        private System.Windows.Forms.Label lblUser;
        private MSIS.LocationFinder locationFinder;
    }
}
