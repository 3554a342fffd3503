namespace MK9_System_Manager
{
    partial class FormAANamed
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAANamed));
            this.dataGridViewAANamed = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnOrigin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonWrite = new System.Windows.Forms.Button();
            this.buttonBack = new System.Windows.Forms.Button();
            this.panelPageTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAANamed)).BeginInit();
            this.SuspendLayout();
            // 
            // panelPageTitle
            // 
            resources.ApplyResources(this.panelPageTitle, "panelPageTitle");
            // 
            // dataGridViewAANamed
            // 
            this.dataGridViewAANamed.AllowUserToAddRows = false;
            this.dataGridViewAANamed.AllowUserToDeleteRows = false;
            this.dataGridViewAANamed.AllowUserToResizeColumns = false;
            this.dataGridViewAANamed.AllowUserToResizeRows = false;
            this.dataGridViewAANamed.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAANamed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.ColumnOrigin});
            resources.ApplyResources(this.dataGridViewAANamed, "dataGridViewAANamed");
            this.dataGridViewAANamed.Name = "dataGridViewAANamed";
            this.dataGridViewAANamed.RowHeadersVisible = false;
            this.dataGridViewAANamed.RowTemplate.Height = 21;
            this.dataGridViewAANamed.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewAANamed.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAANamed_CellEndEdit);
            this.dataGridViewAANamed.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewAANamed_CellEnter);
            this.dataGridViewAANamed.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewAANamed_EditingControlShowing);
            this.dataGridViewAANamed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridViewAANamed_KeyPress);
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.MaxInputLength = 20;
            this.Column3.Name = "Column3";
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ColumnOrigin
            // 
            resources.ApplyResources(this.ColumnOrigin, "ColumnOrigin");
            this.ColumnOrigin.Name = "ColumnOrigin";
            // 
            // buttonWrite
            // 
            resources.ApplyResources(this.buttonWrite, "buttonWrite");
            this.buttonWrite.Name = "buttonWrite";
            this.buttonWrite.UseVisualStyleBackColor = true;
            this.buttonWrite.Click += new System.EventHandler(this.buttonWrite_Click);
            // 
            // buttonBack
            // 
            resources.ApplyResources(this.buttonBack, "buttonBack");
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // FormAANamed
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.buttonWrite);
            this.Controls.Add(this.dataGridViewAANamed);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormAANamed";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormAANamed_FormClosed);
            this.Load += new System.EventHandler(this.FormAANamed_Load);
            this.Shown += new System.EventHandler(this.FormAANamed_Shown);
            this.Controls.SetChildIndex(this.panelPageTitle, 0);
            this.Controls.SetChildIndex(this.dataGridViewAANamed, 0);
            this.Controls.SetChildIndex(this.buttonWrite, 0);
            this.Controls.SetChildIndex(this.buttonBack, 0);
            this.panelPageTitle.ResumeLayout(false);
            this.panelPageTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAANamed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridViewAANamed;
        private System.Windows.Forms.Button buttonWrite;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnOrigin;
    }
}
