/*
 * Catches window message 2035 before dispatch to restore the owning dialog, and holds two native
 * pointers that Dispose releases, nulling each so repeated calls do nothing.
 */
using System.Windows.Forms;

public partial class LSMessageFilter : System.Windows.Forms.IMessageFilter, System.IDisposable {
  private SELVONOR.GUIDlgCryptAby FOwner;
  private unsafe TLSStringList* m_pDropStringList;
  private unsafe TLSOwner* m_pLSOwner;
  public unsafe LSMessageFilter(TLSOwner* pLSOwner, SELVONOR.GUIDlgCryptAby aOwner, TLSStringList* pDropStringList) {
    m_pLSOwner = pLSOwner;
    if (m_pLSOwner != null) {
      // Only a non-null owner pointer is passed to rfe; ReleaseNative later passes it to rfv.
      Module1.rfe(m_pLSOwner);
    }
    FOwner = aOwner;
    m_pDropStringList = pDropStringList;
  }
  public virtual bool PreFilterMessage(ref Message m) {
    if (m.Msg == 2035) {
      FOwner.DoShowNormal();
      // Returning true consumes the message so it is not dispatched; all others pass on.
      return true;
    }
    return false;
  }
  private unsafe void ReleaseNative() {
    if (m_pDropStringList != null) {
      Module1.rib(m_pDropStringList);
      m_pDropStringList = null;
    }
    if (m_pLSOwner != null) {
      Module1.rfv(m_pLSOwner);
      m_pLSOwner = null;
    }
  }
  protected virtual void Dispose(bool disposing) {
    if (disposing) {
      ReleaseNative();
    }
  }
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
}
