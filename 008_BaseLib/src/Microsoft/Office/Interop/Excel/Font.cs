/*
 * Excel font settings as an IDispatch COM interface. Each property call goes late-bound by its
 * dispatch id. Values are passed as VARIANTs, which is why Bold, Color and Size are all typed
 * object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace Microsoft.Office.Interop.Excel
{
	[ComImport, Guid("0002084D-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Font
	{
		[DispId(96)]
		object Bold
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(96)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			// In marks the value as input only: the setter sends it to Excel and nothing is copied
			// back.
			[param: In, MarshalAs(UnmanagedType.Struct)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(96)]
			set;
		}

		/// <summary>
		/// Getter and setter share one dispatch id with the property.
		/// </summary>
		[DispId(99)]
		object Color
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(99)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[param: MarshalAs(UnmanagedType.Struct), In]
			[DispId(99), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			set;
		}

		[DispId(104)]
		object Size
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(104)]
			[return: MarshalAs(UnmanagedType.Struct)]
			get;
			[DispId(104), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: MarshalAs(UnmanagedType.Struct), In]
			set;
		}
	}

}
