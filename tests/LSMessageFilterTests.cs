/*
 * Tests for the message filters: id 2035 is consumed and restores the dialog, other ids pass
 * through, and construction takes one hold that Dispose releases once.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

public unsafe class LSMessageFilterTests
{
    /// <summary>
    /// Builds a message carrying only an id; handle and parameters are zero.
    /// </summary>
    private static Message Msg(int id)
    {
        return Message.Create(IntPtr.Zero, id, IntPtr.Zero, IntPtr.Zero);
    }

    [Fact]
    public void SafeFilterRestoresTheDialogOn2035Only()
    {
        TLSOwner owner = new TLSOwner();
        using (var dialog = new SELVONOR.GUIDlgSafe { WindowState = FormWindowState.Minimized })
        using (var filter = new SELVONOR.LSMessageFilter(&owner, dialog))
        {
            // 2034 is not consumed and leaves the minimized dialog hidden.
            Message other = Msg(2034);
            Assert.False(filter.PreFilterMessage(ref other));
            Assert.False(dialog.Visible);
            Message restore = Msg(2035);
            Assert.True(filter.PreFilterMessage(ref restore));
            Assert.True(dialog.Visible);
            Assert.Equal(FormWindowState.Normal, dialog.WindowState);
        }
    }

    [Fact]
    public void SafeFilterHoldsTheOwnerUntilDisposedOnce()
    {
        TLSOwner owner = new TLSOwner();
        var filter = new SELVONOR.LSMessageFilter(&owner, null);
        Assert.Equal(1, owner.Holds);
        filter.Dispose();
        // The second Dispose must not release again, so Holds ends at 0, not -1.
        filter.Dispose();
        Assert.Equal(0, owner.Holds);
        // A null owner with no dialog must survive construction and Dispose.
        new SELVONOR.LSMessageFilter(null, null).Dispose();
    }

    [Fact]
    public void CryptFilterHoldsTheOwnerRestoresTheDialogAndFreesTheListOnce()
    {
        TLSOwner owner = new TLSOwner();
        // The test never frees this block; the double Dispose below must free it only once.
        var list = (TLSStringList*)Marshal.AllocHGlobal(16);
        using (var dialog = new SELVONOR.GUIDlgCryptAby())
        {
            var filter = new LSMessageFilter(&owner, dialog, list);
            Assert.Equal(1, owner.Holds);
            Message restore = Msg(2035);
            Assert.True(filter.PreFilterMessage(ref restore));
            Assert.True(dialog.Visible);
            filter.Dispose();
            filter.Dispose();
            Assert.Equal(0, owner.Holds);
        }
    }
}
