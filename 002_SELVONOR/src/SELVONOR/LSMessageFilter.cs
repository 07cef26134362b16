/*
 * Windows Forms message filter that consumes message number 2035 and asks its owner dialog to show
 * normally. A non-null pointer given to the constructor is passed to Module1.sls, and Dispose
 * later passes it to Module1.smj.
 */
using System;
using System.Windows.Forms;

namespace SELVONOR
{
    public unsafe class LSMessageFilter : IMessageFilter, IDisposable
    {
        private GUIDlgSafe FOwner;
        private TLSOwner* m_pLSOwner;

        public LSMessageFilter(TLSOwner* pLSOwner, GUIDlgSafe aOwner)
        {
            m_pLSOwner = pLSOwner;
            if (m_pLSOwner != null)
            {
                Module1.sls(m_pLSOwner);
            }
            FOwner = aOwner;
        }

        private void ReleaseOwner()
        {
            if (m_pLSOwner != null)
            {
                Module1.smj(m_pLSOwner);
            }
            // Clearing the pointer makes a repeated Dispose skip the Module1.smj call.
            m_pLSOwner = null;
        }

        public virtual bool PreFilterMessage(ref Message m)
        {
            bool handled = false;
            // Returning true stops dispatch of this message, and every other message passes
            // through untouched.
            if (m.Msg == 2035)
            {
                handled = true;
                FOwner.DoShowNormal();
            }
            return handled;
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the disposing path releases the pointer.
            if (disposing)
            {
                ReleaseOwner();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
