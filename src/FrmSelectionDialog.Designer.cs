namespace FREEWAY_111
{
    partial class FrmSelectionDialog
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSelectionDialog));
            this.grpMode = new System.Windows.Forms.GroupBox();
            this.rdoComplicated = new System.Windows.Forms.RadioButton();
            this.rdoSimple = new System.Windows.Forms.RadioButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMode
            // 
            this.grpMode.Controls.Add(this.rdoComplicated);
            this.grpMode.Controls.Add(this.rdoSimple);
            resources.ApplyResources(this.grpMode, "grpMode");
            this.grpMode.Name = "grpMode";
            this.grpMode.TabStop = false;
            // 
            // rdoComplicated
            // 
            resources.ApplyResources(this.rdoComplicated, "rdoComplicated");
            this.rdoComplicated.Name = "rdoComplicated";
            this.rdoComplicated.UseVisualStyleBackColor = true;
            // 
            // rdoSimple
            // 
            resources.ApplyResources(this.rdoSimple, "rdoSimple");
            this.rdoSimple.Checked = true;
            this.rdoSimple.Name = "rdoSimple";
            this.rdoSimple.TabStop = true;
            this.rdoSimple.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // FrmSelectionDialog
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpMode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSelectionDialog";
            this.ShowIcon = false;
            this.grpMode.ResumeLayout(false);
            this.grpMode.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpMode;
        private System.Windows.Forms.RadioButton rdoSimple;
        private System.Windows.Forms.RadioButton rdoComplicated;
        private System.Windows.Forms.Button btnOK;
    }
}
