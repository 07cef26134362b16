// The native LS side of part 001, written in C#.
using System;
using System.Runtime.InteropServices;

public static unsafe class Module1 {
  public static void rfe(TLSOwner* pOwner) {
    pOwner->Holds++;
  }
  public static void rfv(TLSOwner* pOwner) {
    pOwner->Holds--;
  }
  public static void rib(TLSStringList* pList) {
    Marshal.FreeHGlobal((IntPtr)pList);
  }
}
