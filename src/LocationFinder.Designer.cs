namespace MSIS
{
    partial class LocationFinder
    {
        private void InitializeComponent()
        {
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.btnFind = new System.Windows.Forms.Button();
            this.mapSheet = new MSIS.MapSheet(this);
            this.lblDescription = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtLocation
            // 
            this.txtLocation.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtLocation.Location = new System.Drawing.Point(4, 4);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(162, 23);
            this.txtLocation.TabIndex = 1;
            // 
            // btnFind
            // 
            this.btnFind.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnFind.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.btnFind.Location = new System.Drawing.Point(172, 3);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(64, 25);
            this.btnFind.TabIndex = 2;
            this.btnFind.Text = "Find";
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // mapSheet
            // 
            this.mapSheet.Location = new System.Drawing.Point(0, 32);
            this.mapSheet.Name = "mapSheet";
            this.mapSheet.Size = new System.Drawing.Size(240, 160);
            this.mapSheet.Visible = false;
            // 
            // lblDescription
            // 
            this.lblDescription.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblDescription.Location = new System.Drawing.Point(4, 196);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(232, 48);
            // 
            // LocationFinder
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.mapSheet);
            this.Controls.Add(this.btnFind);
            this.Controls.Add(this.txtLocation);
            this.Name = "LocationFinder";
            this.Size = new System.Drawing.Size(240, 248);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Button btnFind;
        private MSIS.MapSheet mapSheet;
        private System.Windows.Forms.Label lblDescription;
    }
}
