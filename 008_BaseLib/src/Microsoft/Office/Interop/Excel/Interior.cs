/*
 * Excel cell interior exposed through IDispatch, with only its color index property declared.
 * Values pass as VARIANTs, hence the object type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace Microsoft.Office.Interop.Excel
{
	[ComImport, Guid("00020870-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Interior
	{
		/// <summary>
		/// The dispatch id, not the name, chooses the member that Excel runs.
		/// </summary>
		[DispId(97)]
		object ColorIndex
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(97)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[param: In, MarshalAs(UnmanagedType.Struct)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(97)]
			set;
		}
	}

}
