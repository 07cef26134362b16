/*
 * Intercepts one window message number and asks the owner dialog to show normally; it also holds a
 * native owner pointer, passing it to Module1.rfe on construction and to Module1.rfv on Dispose.
 */
using System;
using System.Windows.Forms;

namespace SELVONOR
{
    public class LSMessageFilter : IMessageFilter, IDisposable
    {
        private GUIDlgSafe FOwner;

        private unsafe TLSOwner* m_pLSOwner;

        public unsafe LSMessageFilter(TLSOwner* pLSOwner, GUIDlgSafe aOwner)
        {
            m_pLSOwner = pLSOwner;
            if (m_pLSOwner != null)
            {
                Module1.rfe(m_pLSOwner);
            }
            FOwner = aOwner;
        }

        private unsafe void ReleaseOwner()
        {
            if (m_pLSOwner != null)
            {
                Module1.rfv(m_pLSOwner);
            }
            // Clearing the pointer makes a repeated Dispose skip the Module1.rfv call.
            m_pLSOwner = null;
        }


        public virtual bool PreFilterMessage(ref Message m)
        {
            bool handled = false;
            if (m.Msg == 2035)
            {
                // Returning true keeps this message from being dispatched to any control.
                handled = true;
                FOwner.DoShowNormal();
            }
            return handled;
        }

        protected virtual void Dispose(bool disposing)
        {
            // The pointer is released only on explicit Dispose, since no finalizer is declared.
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
