/*
 * Shows the license text in a white, read-only, vertically scrolling text box that fills a
 * borderless 530×237 page. The form keeps no agree state of its own, and its text asks the user to
 * tick the agree box and press Next.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DSDDInstallShell
{
    /// <summary>
    /// 第一页：许可协议，是否同意由主窗体的checkBoxAgree决定
    /// </summary>
    public class AgreementForm : Form
    {
        private TextBox textBoxAgreement;

        public AgreementForm()
        {
            this.textBoxAgreement = new TextBox();
            // A read-only TextBox is drawn in the system control colour unless BackColor is set,
            // so White keeps the license reading like a document.
            this.textBoxAgreement.BackColor = Color.White;
            this.textBoxAgreement.Location = new Point(10, 10);
            this.textBoxAgreement.Multiline = true;
            this.textBoxAgreement.Name = "textBoxAgreement";
            this.textBoxAgreement.ReadOnly = true;
            this.textBoxAgreement.ScrollBars = ScrollBars.Vertical;
            this.textBoxAgreement.Size = new Size(510, 217);
            this.textBoxAgreement.Text = "B2C订单中心 软件许可协议\r\n\r\n"
                + "请在安装前仔细阅读本协议。安装、复制或使用本软件即表示您同意本协议的条款。\r\n\r\n"
                + "1. 本软件仅授权给已购买B2C订单中心的用户在其自有计算机上安装使用。\r\n"
                + "2. 未经许可，不得出租、出售、反向工程或以其他方式转让本软件。\r\n"
                + "3. 本软件按现状提供，因使用本软件造成的数据损失，由用户自行承担。\r\n\r\n"
                + "如果您同意以上条款，请勾选\"我已阅读并同意\"后点击\"下一步\"。";
            this.ClientSize = new Size(530, 237);
            this.Controls.Add(this.textBoxAgreement);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "AgreementForm";
            this.Text = "AgreementForm";
        }
    }
}
