namespace M3toVdtConverter_01
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label2 = new System.Windows.Forms.Label();
            this.OutputFolder = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ActiveTensionRefValue = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.IntermediatePresserRefValue = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.OutputFolderBrowse = new System.Windows.Forms.Button();
            this.InputFileBrowse = new System.Windows.Forms.Button();
            this.Convert = new System.Windows.Forms.Button();
            this.InputFileList = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActiveTensionRefValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntermediatePresserRefValue)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // OutputFolder
            // 
            resources.ApplyResources(this.OutputFolder, "OutputFolder");
            this.OutputFolder.Name = "OutputFolder";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.ActiveTensionRefValue);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.IntermediatePresserRefValue);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ActiveTensionRefValue
            // 
            resources.ApplyResources(this.ActiveTensionRefValue, "ActiveTensionRefValue");
            this.ActiveTensionRefValue.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.ActiveTensionRefValue.Name = "ActiveTensionRefValue";
            this.ActiveTensionRefValue.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // IntermediatePresserRefValue
            // 
            resources.ApplyResources(this.IntermediatePresserRefValue, "IntermediatePresserRefValue");
            this.IntermediatePresserRefValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.IntermediatePresserRefValue.Name = "IntermediatePresserRefValue";
            this.IntermediatePresserRefValue.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // OutputFolderBrowse
            // 
            resources.ApplyResources(this.OutputFolderBrowse, "OutputFolderBrowse");
            this.OutputFolderBrowse.Name = "OutputFolderBrowse";
            this.OutputFolderBrowse.UseVisualStyleBackColor = true;
            this.OutputFolderBrowse.Click += new System.EventHandler(this.OutputFolderBrowse_Click);
            // 
            // InputFileBrowse
            // 
            resources.ApplyResources(this.InputFileBrowse, "InputFileBrowse");
            this.InputFileBrowse.Name = "InputFileBrowse";
            this.InputFileBrowse.UseVisualStyleBackColor = true;
            this.InputFileBrowse.Click += new System.EventHandler(this.InputFileBrowse_Click);
            // 
            // Convert
            // 
            resources.ApplyResources(this.Convert, "Convert");
            this.Convert.Name = "Convert";
            this.Convert.UseVisualStyleBackColor = true;
            this.Convert.Click += new System.EventHandler(this.Convert_Click);
            // 
            // InputFileList
            // 
            this.InputFileList.AllowDrop = true;
            resources.ApplyResources(this.InputFileList, "InputFileList");
            this.InputFileList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.InputFileList.FormattingEnabled = true;
            this.InputFileList.Name = "InputFileList";
            this.InputFileList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.InputFileList_DrawItem);
            this.InputFileList.DragDrop += new System.Windows.Forms.DragEventHandler(this.InputFileList_DragDrop);
            this.InputFileList.DragEnter += new System.Windows.Forms.DragEventHandler(this.InputFileList_DragEnter);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // folderBrowserDialog1
            // 
            resources.ApplyResources(this.folderBrowserDialog1, "folderBrowserDialog1");
            // 
            // openFileDialog1
            // 
            resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
            this.openFileDialog1.InitialDirectory = "C:\\";
            this.openFileDialog1.Multiselect = true;
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.OutputFolder);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.OutputFolderBrowse);
            this.Controls.Add(this.InputFileBrowse);
            this.Controls.Add(this.Convert);
            this.Controls.Add(this.InputFileList);
            this.Name = "Form1";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ActiveTensionRefValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntermediatePresserRefValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox OutputFolder;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown ActiveTensionRefValue;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown IntermediatePresserRefValue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button OutputFolderBrowse;
        private System.Windows.Forms.Button InputFileBrowse;
        private System.Windows.Forms.Button Convert;
        private System.Windows.Forms.ListBox InputFileList;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
