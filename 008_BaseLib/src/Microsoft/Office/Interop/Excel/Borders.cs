/*
 * Excel border collection over IDispatch; its indexer picks one Border by XlBordersIndex.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace Microsoft.Office.Interop.Excel
{
	[ComImport, Guid("00020855-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface Borders
	{
		/// <summary>
		/// Dispatch id 0 marks the default member, so Borders[index] calls it directly.
		/// </summary>
		[IndexerName("_Default"), DispId(0)]
		Border this[[In] XlBordersIndex Index]
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}

}
