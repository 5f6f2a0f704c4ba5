/*
 * Adds a "委托程序" menu item, registered under "RZRQ", that opens one RZRQView. The view is created
 * on the first click and gets the container form's icon. It is shown owned by that form. When the
 * user closes it, it is hidden and reused on later clicks.
 */
using BRITEZA.RENRILIN.AddIn.WinForms;
namespace BRITEZA.RENRILIN.AddIns {
    [BRITEZA.RENRILIN.AddIn.AddInToolStripItem("RZRQ")]
	public class RZRQToolStripMenuItem : System.Windows.Forms.ToolStripMenuItem {
        private RZRQView view = null;
        private System.ComponentModel.IContainer components = null;
        private BRITEZA.RENRILIN.AddIn.IAddInContainer addInContainer;
        public RZRQToolStripMenuItem() { InitializeComponent(); }
        /// <summary>
        /// Set by the IoC container; when it is unset or not a Form, the view is shown without an
        /// owner and keeps its default icon.
        /// </summary>
        [BRITEZA.RENRILIN.IoC.Dependency]
        public BRITEZA.RENRILIN.AddIn.IAddInContainer AddInContainer {
            set {
                addInContainer = value;
            }
        }
        /// <summary>
        /// 显示委托程序界面
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(System.EventArgs e) {
            base.OnClick(e);
            // Lazy creation keeps one view per menu item, so its state survives being hidden and
            // shown again.
            if (this.view == null) {
                this.view = new RZRQView();
                if (addInContainer is System.Windows.Forms.Form)
                {
                    this.view.Icon = (addInContainer as System.Windows.Forms.Form).Icon;
                }
                this.view.FormClosing += (sender, eArgs) => {
                    // Only the user's own close hides the window; the owner's or the application's closes it.
                    if (eArgs.CloseReason != System.Windows.Forms.CloseReason.UserClosing) return;
                    // Cancelling the close keeps the form from being disposed, so the same
                    // instance can be shown again.
                    eArgs.Cancel = true;
                    this.view.Hide();
                };
            }
            // Show runs on every click; for a view that is already visible, it only brings it to
            // the front.
            this.view.Show(addInContainer as System.Windows.Forms.Form);
        }
        /// <summary>
        /// 释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要与
        /// 代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.Text = "委托程序";

        }
        #endregion
    }
}
