/*
 * Catches window message 2035 to restore the owner dialog to normal display, and holds two native
 * pointers from construction that disposal passes to Module1.sop and Module1.smj.
 */
using System;
using System.Windows.Forms;

public class LSMessageFilter : IMessageFilter, IDisposable
{
	private SELVONOR.GUIDlgCryptAby FOwner;

	private unsafe TLSStringList* m_pDropStringList;

	private unsafe TLSOwner* m_pLSOwner;

	public unsafe LSMessageFilter(TLSOwner* pLSOwner, SELVONOR.GUIDlgCryptAby aOwner, TLSStringList* pDropStringList)
	{
		m_pLSOwner = pLSOwner;
		if (m_pLSOwner != null)
			Module1.sls(m_pLSOwner);
		FOwner = aOwner;
		m_pDropStringList = pDropStringList;
	}

	public virtual bool PreFilterMessage(ref Message m)
	{
		// Returning true consumes message 2035 so it is not dispatched further; every other
		// message passes through.
		if (m.Msg == 2035)
		{
			FOwner.DoShowNormal();
			return true;
		}
		return false;
	}

	private unsafe void ReleaseNativeResources()
	{

		if (m_pDropStringList != null)
			Module1.sop(m_pDropStringList);
		// Clearing each pointer makes a second Dispose skip the native calls.
		m_pDropStringList = null;

		if (m_pLSOwner != null)
			Module1.smj(m_pLSOwner);
		m_pLSOwner = null;


	}

	protected virtual void Dispose(bool disposing)
	{
		// With disposing false nothing is released.
		if (disposing)
		{
			ReleaseNativeResources();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}



}
