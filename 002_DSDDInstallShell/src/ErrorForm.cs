/*
 * Shows a fixed install-failure notice built entirely by InitializeComponent.
 */
using System.Windows.Forms;

namespace DSDDInstallShell
{
    public partial class ErrorForm : Form
    {

        public ErrorForm()
        {
            InitializeComponent();
        }
    }
}
