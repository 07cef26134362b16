// The native LS side of part 002, written in C#.
using System;
using System.Runtime.InteropServices;

public static unsafe class Module1
{
	public static void sls(TLSOwner* pOwner)
	{
		pOwner->Holds++;
	}

	public static void smj(TLSOwner* pOwner)
	{
		pOwner->Holds--;
	}

	public static void sop(TLSStringList* pList)
	{
		Marshal.FreeHGlobal((IntPtr)pList);
	}
}
