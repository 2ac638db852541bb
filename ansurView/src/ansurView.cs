/*
 * Declares the managed side of a set of ActiveX controls and their COM types so that .NET code can
 * drive them through interop. Most classes are ComImport stubs. The runtime forwards each of their
 * extern InternalCall methods to the COM object by DispId. The hidden ___v0 interfaces add
 * properties such as Locked, hWnd and BackColor. The one class with a body is an event sink that
 * relays a COM Change notification to a managed delegate, and the Guid enums are passed into COM
 * methods, as EElementSetupTab is into SelectTab.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace ansurView
{
	/// <summary>
	/// It is hidden from type-library browsers and exposes no class interface, so COM sees it only
	/// through __XTestGuideSettings, whose Change method it implements.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class __XTestGuideSettings_SinkHelper : __XTestGuideSettings
	{
		/// <summary>
		/// This is the target of Change, and while it is null an incoming Change call does nothing.
		/// </summary>
		public __XTestGuideSettings_ChangeEventHandler m_ChangeDelegate;

		/// <summary>
		/// The constructor sets this to 0, and nothing in this class reads or changes it
		/// afterwards.
		/// </summary>
		public int m_dwCookie;
		public void Change()
		{
			// The null check keeps a Change event that arrives before any handler is attached from
			// throwing a NullReferenceException.
			if (this.m_ChangeDelegate != null)
			{
				this.m_ChangeDelegate();
				return;
			}
		}

		/// <summary>
		/// The constructor is internal, so only code in this assembly can create a sink, and it
		/// starts with no delegate.
		/// </summary>
		internal __XTestGuideSettings_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_ChangeDelegate = null;
		}
	}

	/// <summary>
	/// Member order fixes the values 0 to 3 passed to SelectTab, so inserting a member in the
	/// middle shifts every later tab index the COM side receives.
	/// </summary>
	[Guid("17EF4991-647E-11D4-BF79-0050DA3393D8")]
	public enum EElementSetupTab
	{
		/// <summary>Defines General Setup tab</summary>
		eesGeneralSetup,

		/// <summary>Defines Apply When tab</summary>
		eesApplyWhen,

		/// <summary>Defines Expected Result tab</summary>
		eesExpectedResult,

		/// <summary>Defines Custom Setup tab</summary>
		eesCustomSetup
	}

	[Guid("17EF4975-647E-11D4-BF79-0050DA3393D8")]
	public enum EListChange
	{
		/// <summary>No change was effected</summary>
		elcNoChange,

		/// <summary>
		/// elcChecked takes the implicit value 1 and elcUnchecked takes 2, after elcNoChange at 0,
		/// so reordering the members changes the numbers exchanged with COM.
		/// </summary>
		elcChecked,

		elcUnchecked
	}

	/// <summary>
	/// TypeLibType 32 is TypeLibTypeFlags.FControl. ComSourceInterfaces names __XActivityList as
	/// the event source, written as a null-separated list that ends in a double null. The extern
	/// methods have no managed body, and the runtime routes each call to the COM object.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ansurView.__XActivityList\0\0"), TypeLibType((short)32), Guid("7E2BDFC0-AFFC-11D3-BF79-0050DA3393D8")]
	public class XActivityListClass : _XActivityList, XActivityList, __XActivityList_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809345)]
		public virtual extern void GetSelected([In][MarshalAs(UnmanagedType.Interface)] AnsurTypeLib.IActivities iasReturn);

		/// <summary>
		/// iasFilter is optional, and IDispatchConstant marks its default as the IDispatch constant
		/// rather than a plain null.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809346)]
		public virtual extern void ShowActivities([In][MarshalAs(UnmanagedType.Interface)] AnsurTypeLib.IActivities iasShow, [In][Optional][MarshalAs(UnmanagedType.Interface)][IDispatchConstant] AnsurTypeLib.IActivities iasFilter);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		public virtual extern void ShowElement([In][MarshalAs(UnmanagedType.Interface)] AnsurTypeLib.IActivities iasTplDef, [In][MarshalAs(UnmanagedType.Interface)] AnsurTypeLib.ITestElement iteOwner);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809348)]
		public virtual extern void SelectActivities([In][MarshalAs(UnmanagedType.Interface)] AnsurTypeLib.IActivities iasSelect);
	}

	[ComImport, TypeLibType((short)32), ComSourceInterfaces("ansurView.__XDDTreeView\0\0"), ClassInterface(ClassInterfaceType.None), Guid("7E2BDFAC-AFFC-11D3-BF79-0050DA3393D8")]
	public class XDDTreeViewClass : _XDDTreeView, XDDTreeView, __XDDTreeView_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809351)]
		public virtual extern void CollapseAll();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809352)]
		public virtual extern void DeleteNode([In][MarshalAs(UnmanagedType.Interface)] mscomctl.Node nodSel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809353)]
		public virtual extern void ExpandAll();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809354)]
		public virtual extern void HideNode([In][MarshalAs(UnmanagedType.Interface)] mscomctl.Node nodSel);

		/// <summary>
		/// iRelation goes in and out by reference, so callers must pass a variable whose value may
		/// differ after the call, and the moved node comes back as the return value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809355)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern mscomctl.Node MoveNode([In][MarshalAs(UnmanagedType.Interface)] mscomctl.Node nodSel, [In][MarshalAs(UnmanagedType.Interface)] mscomctl.Node nodRel, [In][Out] ref short iRelation);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809356)]
		public virtual extern void ShowNode([In][MarshalAs(UnmanagedType.Interface)] mscomctl.Node nodSel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809357)]
		public virtual extern void Refresh();
	}

	/// <summary>
	/// TypeLibType 36 combines FControl (32) with FLicensed (4), so this control is flagged as
	/// licensed.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ansurView.__XDropDown\0\0"), TypeLibType((short)36), Guid("EE116245-948A-11D4-BF79-0001029EEF77")]
	public class XDropDownClass : _XDropDown, XDropDown, __XDropDown_Event
	{
		/// <summary>
		/// get_Text and set_Text share DispId 1745027073, which makes them the read and write
		/// halves of one Text property.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027073)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Text();

		/// <summary>
		/// The new text is passed by reference as a BStr, so the caller's variable may come back
		/// changed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027073)]
		public virtual extern void set_Text([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);
	}

	[ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ansurView.__XElementInfo\0\0"), Guid("03D6F9C5-BCFF-11D5-9B30-0050DA3393D8"), TypeLibType((short)32)]
	public class XElementInfoClass : _XElementInfo, XElementInfo, __XElementInfo_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809346)]
		public virtual extern void InitLng();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		public virtual extern void DisplayElement([In][MarshalAs(UnmanagedType.Interface)] AnsurTypeLib.IElementInfo ieiInfo);
	}

	/// <summary>
	/// TypeLibType 16 is FHidden. Code reaches this interface by casting a COM object to it, and
	/// the runtime matches the interface by its Guid.
	/// </summary>
	[ComImport, TypeLibType((short)16), Guid("03D6F9C4-BCFF-11D5-9B30-0050DA3393D8")]
	public interface XElementInfo___v0
	{
		[DispId(1745027073)]
		bool Locked { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027073)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027073)] [param: In] set; }

		/// <summary>
		/// Only a getter is declared, so the window handle can be read but not set.
		/// </summary>
		[DispId(1745027072)]
		int hWnd { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027072)] get; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809346)]
		void InitLng();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		void DisplayElement([In][MarshalAs(UnmanagedType.Interface)] AnsurTypeLib.IElementInfo ieiInfo);
	}

	[ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ansurView.__XElementSetup\0\0"), TypeLibType((short)36), Guid("7E2BDFD4-AFFC-11D3-BF79-0050DA3393D8")]
	public class XElementSetupClass : _XElementSetup, XElementSetup, __XElementSetup_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809346)]
		public virtual extern void DisplayElement([In][MarshalAs(UnmanagedType.Interface)] AnsurTypeLib.ITestElement ite, [In][MarshalAs(UnmanagedType.Interface)] AnsurTypeLib.IActivities iasServEvs);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		public virtual extern void InitLng();

		/// <summary>
		/// eesTab is marshalled as the enum's integer value, which runs from 0 to 3 in declaration
		/// order.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809348)]
		public virtual extern void SelectTab([In] EElementSetupTab eesTab);
	}

	[ComImport, Guid("17EF4990-647E-11D4-BF79-0050DA3393D8"), TypeLibType((short)16)]
	public interface XElementSetup___v0
	{
		/// <summary>
		/// DispIds belong to each interface, so Locked here uses 1745027072 while XElementInfo___v0
		/// gives Locked 1745027073. Each must match its own type library entry.
		/// </summary>
		[DispId(1745027073)]
		mscomctl.PlacementConstants TabPlacement { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027073)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027073)] [param: In] set; }

		[DispId(1745027072)]
		bool Locked { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027072)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027072)] [param: In] set; }

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809346)]
		void DisplayElement([In][MarshalAs(UnmanagedType.Interface)] AnsurTypeLib.ITestElement ite, [In][MarshalAs(UnmanagedType.Interface)] AnsurTypeLib.IActivities iasServEvs);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		void InitLng();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809348)]
		void SelectTab([In] EElementSetupTab eesTab);
	}

	[ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ansurView.__XHelpText\0\0"), Guid("17EF4902-647E-11D4-BF79-0050DA3393D8"), TypeLibType((short)32)]
	public class XHelpTextClass : _XHelpText, XHelpText, __XHelpText_Event
	{
		/// <summary>
		/// get_Caption and set_Caption share DispId 1745027072 and form one Caption property, which
		/// is passed as a BStr.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027072)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Caption();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027072)]
		public virtual extern void set_Caption([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);

		/// <summary>
		/// AutoSize takes dy as a float and returns a float from the control.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		public virtual extern float AutoSize([In] float dy);
	}

	[ComImport, TypeLibType((short)16), Guid("17EF4981-647E-11D4-BF79-0050DA3393D8")]
	public interface XHelpText___v0
	{
		/// <summary>
		/// OLE_COLOR travels as an unsigned 32-bit value, and the ComAliasName on the property,
		/// getter and setter keeps the type library alias.
		/// </summary>
		[ComAliasName("stdole.OLE_COLOR")]
		[DispId(1745027074)]
		uint BackColor { [return: ComAliasName("stdole.OLE_COLOR")] [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027074)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027074)] [param: In][param: ComAliasName("stdole.OLE_COLOR")] set; }

		[DispId(1745027073)]
		bool Border { [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027073)] get; [MethodImpl(MethodImplOptions.InternalCall)] [DispId(1745027073)] [param: In] set; }

		/// <summary>
		/// This interface repeats the Caption pair and AutoSize with the same DispIds as
		/// XHelpTextClass, so both resolve to the same COM members.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027072)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_Caption();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1745027072)]
		void set_Caption([In][Out][MarshalAs(UnmanagedType.BStr)] ref string p0);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		float AutoSize([In] float dy);
	}

	/// <summary>
	/// As with the activity list and tree view, TypeLibType 32 marks a control, and both extern
	/// methods reach the COM object by DispIds 1610809347 and 1610809348.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("ansurView.__XItemCollEdit\0\0"), TypeLibType((short)32), Guid("7E2BDFB1-AFFC-11D3-BF79-0050DA3393D8")]
	public class XItemCollEditClass : _XItemCollEdit, XItemCollEdit, __XItemCollEdit_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		public virtual extern void ShowItems([In][MarshalAs(UnmanagedType.Interface)] AnsurTypeLib.IItemCollection iic);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809348)]
		public virtual extern void StartEdit();
	}
}
