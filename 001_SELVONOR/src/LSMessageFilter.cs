using System.Windows.Forms;

public partial class LSMessageFilter : System.Windows.Forms.IMessageFilter, System.IDisposable {
  private SELVONOR.GUIDlgCryptAby FOwner;
  private unsafe TLSStringList* m_pDropStringList;
  private unsafe TLSOwner* m_pLSOwner;
  private unsafe void ReleaseNative() {
    if (m_pDropStringList != null) {
      Module1.rib(m_pDropStringList);
      // Nulling after free makes repeated Dispose calls skip it rather than free twice.
      m_pDropStringList = null;
    }
    if (m_pLSOwner != null) {
      Module1.rfv(m_pLSOwner);
      m_pLSOwner = null;
    }
  }
  protected virtual void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing) {
    // Native objects are freed only when disposing is true.
    if (disposing) {
      ReleaseNative();
    }
  }
  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }
}
