/*
 * Describes one Excel border as a COM interface reached through IDispatch. Each property call is
 * sent late-bound by its dispatch id, and the runtime supplies the bodies. Values travel as
 * VARIANTs, so every property is typed object, and callers must pass or cast the matching Excel
 * value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace Microsoft.Office.Interop.Excel
{
	[ComImport, Guid("00020854-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Border
	{
		/// <summary>
		/// Getter and setter keep the property's own dispatch id, since the id, not the name,
		/// selects the member that Excel runs.
		/// </summary>
		[DispId(97)]
		object ColorIndex
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Struct)]
			[DispId(97)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(97)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(119)]
		object LineStyle
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Struct)]
			[DispId(119)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(119)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}

		[DispId(120)]
		object Weight
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Struct)]
			[DispId(120)]
			get;
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(120)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set;
		}
	}
}
