/*
 * Base user control whose pages can refuse to close through ClosePage. By default it always allows
 * closing and only sets up a component container.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IXSANIX.Core.UI
{
    public class IXSANIXControl : UserControl
    {
        private System.ComponentModel.IContainer components;

        public IXSANIXControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 关闭xtraTabPage, 如果程序返回'false'取消关闭操作
        /// </summary>
        public virtual bool ClosePage()
        {
            // The base class never cancels the close; a subclass overrides this to return false.
            return true;
        }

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
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

    }
}
