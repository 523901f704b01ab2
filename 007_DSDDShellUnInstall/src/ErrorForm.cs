/*
 * Borderless failure notice window; its whole layout comes from InitializeComponent.
 */
using System.Windows.Forms;

namespace DSDDShellUnInstall
{
    public partial class ErrorForm : Form
    {
        public ErrorForm()
        {
            InitializeComponent();
        }
    }
}
