/*
 * Runs the dialog under a message loop filtered by an owner-holding filter.
 */
using System;
using System.Windows.Forms;

namespace SELVONOR
{
    internal static class Program
    {
        [STAThread]
        private static unsafe void Main()
        {
            TLSOwner owner = new TLSOwner();
            GUIDlgSafe dialog = new GUIDlgSafe { Text = "SELVONOR" };
            // owner is a stack local, so &owner stays valid until Main returns.
            using (LSMessageFilter filter = new LSMessageFilter(&owner, dialog))
            {
                Application.AddMessageFilter(filter);
                Application.Run(dialog);
            }
        }
    }
}
