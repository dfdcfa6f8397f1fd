namespace CaInterface
{
    partial class CertificateSignForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CertificateSignForm));
            this.axSignatureForm1 = new AxSignature.AxSignatureForm();
            ((System.ComponentModel.ISupportInitialize)(this.axSignatureForm1)).BeginInit();
            this.SuspendLayout();
            // 
            // axSignatureForm1
            // 
            this.axSignatureForm1.Location = new System.Drawing.Point(13, 227);
            this.axSignatureForm1.Name = "axSignatureForm1";
            this.axSignatureForm1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axSignatureForm1.OcxState")));
            this.axSignatureForm1.Size = new System.Drawing.Size(75, 23);
            this.axSignatureForm1.TabIndex = 0;
            // 
            // CertificateSignForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Controls.Add(this.axSignatureForm1);
            this.Name = "Ca";
            this.Text = "Ca";
            ((System.ComponentModel.ISupportInitialize)(this.axSignatureForm1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private AxSignature.AxSignatureForm axSignatureForm1;
    }
}
