namespace DataManager
{
    partial class SearchVatSpecCapForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchVatSpecCapForm));
            this.c1FlexGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.tbAtCap = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.c1StatusBar1 = new C1.Win.C1Ribbon.C1StatusBar();
            this.ribbonLabel1 = new C1.Win.C1Ribbon.RibbonLabel();
            this.ribbonProgressBar1 = new C1.Win.C1Ribbon.RibbonProgressBar();
            this.ribbonLabel2 = new C1.Win.C1Ribbon.RibbonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1StatusBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // c1FlexGrid
            // 
            resources.ApplyResources(this.c1FlexGrid, "c1FlexGrid");
            this.c1FlexGrid.AutoClipboard = true;
            this.c1FlexGrid.Name = "c1FlexGrid";
            this.c1FlexGrid.Rows.Count = 1;
            this.c1FlexGrid.Rows.DefaultSize = 21;
            this.c1FlexGrid.StyleInfo = resources.GetString("c1FlexGrid.StyleInfo");
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbAtCap
            // 
            resources.ApplyResources(this.tbAtCap, "tbAtCap");
            this.tbAtCap.Name = "tbAtCap";
            // 
            // btnSearch
            // 
            resources.ApplyResources(this.btnSearch, "btnSearch");
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // c1StatusBar1
            // 
            resources.ApplyResources(this.c1StatusBar1, "c1StatusBar1");
            this.c1StatusBar1.LeftPaneItems.Add(this.ribbonLabel1);
            this.c1StatusBar1.LeftPaneItems.Add(this.ribbonProgressBar1);
            this.c1StatusBar1.LeftPaneItems.Add(this.ribbonLabel2);
            this.c1StatusBar1.Location = new System.Drawing.Point(0, 437);
            this.c1StatusBar1.Name = "c1StatusBar1";
            this.c1StatusBar1.Size = new System.Drawing.Size(476, 22);
            // 
            // ribbonLabel1
            // 
            resources.ApplyResources(this.ribbonLabel1, "ribbonLabel1");
            this.ribbonLabel1.ForeColorOuter = System.Drawing.Color.Red;
            this.ribbonLabel1.Name = "ribbonLabel1";
            // 
            // ribbonProgressBar1
            // 
            resources.ApplyResources(this.ribbonProgressBar1, "ribbonProgressBar1");
            this.ribbonProgressBar1.Name = "ribbonProgressBar1";
            this.ribbonProgressBar1.Visible = false;
            // 
            // ribbonLabel2
            // 
            resources.ApplyResources(this.ribbonLabel2, "ribbonLabel2");
            this.ribbonLabel2.Name = "ribbonLabel2";
            this.ribbonLabel2.Visible = false;
            // 
            // SearchVatSpecCapForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.c1StatusBar1);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.tbAtCap);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.c1FlexGrid);
            this.Name = "SearchVatSpecCapForm";
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1StatusBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGrid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbAtCap;
        private System.Windows.Forms.Button btnSearch;
        private C1.Win.C1Ribbon.C1StatusBar c1StatusBar1;
        private C1.Win.C1Ribbon.RibbonLabel ribbonLabel1;
        private C1.Win.C1Ribbon.RibbonProgressBar ribbonProgressBar1;
        private C1.Win.C1Ribbon.RibbonLabel ribbonLabel2;
    }
}
