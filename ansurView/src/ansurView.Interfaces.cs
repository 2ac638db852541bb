/*
 * Declares the types the ansurView controls use to talk to their .NET wrappers. These are empty
 * class and event interfaces, dispatch source interfaces whose methods the controls call with
 * fixed DispIds, and the subclasser's own interface. There is also one delegate for each source
 * method with the same parameters, for the wrapper events. Most parameters of the source methods
 * pass by reference, so values a handler writes go back to the caller.
 * AxXSubClasserEventMulticaster relies on this when it copies WndProc's event fields back.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace ansurView
{
	// Class interfaces and source interfaces that the coclasses and sink helpers of this type
	// library name. Only the members that the sink helpers and AxXSubClasser call are declared.
	public interface _XActivityList { }
	public interface XActivityList : _XActivityList { }
	public interface __XActivityList_Event { }
	public interface _XDDTreeView { }
	public interface XDDTreeView : _XDDTreeView { }
	public interface __XDDTreeView_Event { }
	public interface _XDropDown { }
	public interface XDropDown : _XDropDown { }
	public interface __XDropDown_Event { }
	public interface _XElementInfo { }
	public interface XElementInfo : _XElementInfo { }
	public interface __XElementInfo_Event { }
	public interface _XElementSetup { }
	public interface XElementSetup : _XElementSetup { }
	public interface __XElementSetup_Event { }
	public interface _XHelpText { }
	public interface XHelpText : _XHelpText { }
	public interface __XHelpText_Event { }
	public interface _XItemCollEdit { }
	public interface XItemCollEdit : _XItemCollEdit { }
	public interface __XItemCollEdit_Event { }

	/// <summary>
	/// An empty dispatch source interface: it declares no events to receive.
	/// </summary>
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface __XProgressSphere { }

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface __XElementSetup
	{
		/// <summary>
		/// sName is by reference, so a handler can replace the name the control passes back.
		/// </summary>
		[DispId(1)] void ElementNameChange(ref string sName);
		[DispId(2)] void Change();
		[DispId(3)] void ShortCutKey(short KeyCode, short Shift);
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface __XLimitView
	{
		[DispId(1)] void UnitChanged(AnsurTypeLib.ILimit ilmLimit);
		[DispId(2)] void LimitRemoved();
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface __XDDTreeView
	{
		[DispId(1)] void NodeDragStart(mscomctl.Node node, ref int Effect);
		/// <summary>
		/// Effect, Button, Shift, State and fAllow are by reference, so what a handler sets in them
		/// reaches the control. Only node and Data identify what is dragged.
		/// </summary>
		[DispId(2)] void NodeDragOver(ref mscomctl.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref short State, mscomctl.Node node, ref bool fAllow);
		[DispId(3)] void NodeDragDrop(ref mscomctl.DataObject Data, ref int Effect, ref short Button, ref short Shift, mscomctl.Node node, short iRelation);
		[DispId(4)] void NodeClick(mscomctl.Node node);
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface __XStatusBar
	{
		[DispId(1)] void Click();
		[DispId(2)] void LngSelect(ref short iLng);
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface __XTestGuideSettings
	{
		[DispId(1)] void Change();
	}

	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface __XSubClasser
	{
		/// <summary>
		/// All four values are by reference. The multicaster copies its event object's fields back
		/// into them after the handlers have run, so a handler can change the message or set
		/// result.
		/// </summary>
		[DispId(1)] void WndProc(ref int msg, ref int wParam, ref int lParam, ref int result);
	}

	public interface _XSubClasser
	{
		/// <summary>
		/// hWnd is the only member of _XSubClasser with an explicit DispId here.
		/// </summary>
		[DispId(1745027072)]
		int hWnd { get; set; }
		/// <summary>
		/// get_Messages and set_Messages are the getter and setter of the indexed property
		/// Messages, keyed by message number; param0 is the value being set.
		/// </summary>
		bool get_Messages(int iMessage);
		void set_Messages(int iMessage, bool param0);
		/// <summary>
		/// Takes the message and its two parameters by reference and returns an int.
		/// </summary>
		int CallWndProc(ref int msg, ref int wParam, ref int lParam);
	}

	/// <summary>
	/// Each delegate repeats its source method's parameters, including ref, so a handler can change
	/// them. ComVisible(false) keeps the delegates out of what is exposed to COM.
	/// </summary>
	[ComVisible(false)] public delegate void __XElementSetup_ElementNameChangeEventHandler(ref string sName);
	[ComVisible(false)] public delegate void __XElementSetup_ChangeEventHandler();
	[ComVisible(false)] public delegate void __XElementSetup_ShortCutKeyEventHandler(short KeyCode, short Shift);
	[ComVisible(false)] public delegate void __XLimitView_UnitChangedEventHandler(AnsurTypeLib.ILimit ilmLimit);
	[ComVisible(false)] public delegate void __XLimitView_LimitRemovedEventHandler();
	[ComVisible(false)] public delegate void __XDDTreeView_NodeDragStartEventHandler(mscomctl.Node node, ref int Effect);
	[ComVisible(false)] public delegate void __XDDTreeView_NodeDragOverEventHandler(ref mscomctl.DataObject Data, ref int Effect, ref short Button, ref short Shift, ref short State, mscomctl.Node node, ref bool fAllow);
	[ComVisible(false)] public delegate void __XDDTreeView_NodeDragDropEventHandler(ref mscomctl.DataObject Data, ref int Effect, ref short Button, ref short Shift, mscomctl.Node node, short iRelation);
	[ComVisible(false)] public delegate void __XDDTreeView_NodeClickEventHandler(mscomctl.Node node);
	[ComVisible(false)] public delegate void __XStatusBar_ClickEventHandler();
	[ComVisible(false)] public delegate void __XStatusBar_LngSelectEventHandler(ref short iLng);
	[ComVisible(false)] public delegate void __XTestGuideSettings_ChangeEventHandler();
}
