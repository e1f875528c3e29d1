// Stand-in for the interop assembly of the maker's registration COM server (EMRegSysLib).
// The COM object behind it is the native stand-in in stubs/native/ole32.c, which always refuses
// registration; the Guids here must match the ones there.
using System;
using System.Runtime.InteropServices;

namespace EMRegSysLib
{
	[ComImport]
	[Guid("5E0B4C22-7A3D-4F61-9C2E-8D1A6B3F7C90")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEMRegSys
	{
		double IsRegistered();
		int GetRemainingDemoDaysEx(int nDemoPeriod);
		double CheckKey([MarshalAs(UnmanagedType.BStr)] ref string sSerial);
		double Register([MarshalAs(UnmanagedType.BStr)] ref string sSerial);
	}

	[ComImport]
	[Guid("5E0B4C21-7A3D-4F61-9C2E-8D1A6B3F7C90")]
	public class CoEMRegSysClass
	{
	}
}
