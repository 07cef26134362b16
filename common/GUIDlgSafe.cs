/*
 * Same show, un-minimize and activate sequence as the crypt dialog.
 */
using System.Windows.Forms;

namespace SELVONOR
{
    public class GUIDlgSafe : Form
    {
        public void DoShowNormal()
        {
            Show();
            WindowState = FormWindowState.Normal;
            Activate();
        }
    }
}
