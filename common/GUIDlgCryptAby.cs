/*
 * Form that DoShowNormal makes visible, un-minimizes to Normal, then activates.
 */
using System.Windows.Forms;

namespace SELVONOR
{
    public class GUIDlgCryptAby : Form
    {
        public void DoShowNormal()
        {
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }
    }
}
