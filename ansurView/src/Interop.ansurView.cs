/*
 * Routes event calls from COM controls into .NET delegates through sealed helper classes, each
 * implementing one event interface. Every event method calls its matching public delegate field
 * only when that field is non-null; otherwise the call is dropped with no effect. Arguments pass
 * straight through, and ref parameters are forwarded by reference, so a handler's changes flow
 * back to the caller. Each helper also has a public m_dwCookie integer that starts at zero and is
 * never changed here. Delegates must be assigned after construction by code outside these classes.
 */
using System.Runtime.InteropServices;
namespace ansurView
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface for COM, so callers see only the
    /// implemented event interface. FHidden keeps the type out of type-library browsers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __XProgressSphere_SinkHelper : __XProgressSphere
    {
        /// <summary>
        /// Starts at zero, and nothing in this class reads or updates it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only this assembly can create the helper.
        /// </summary>
        internal __XProgressSphere_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }


    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __XElementSetup_SinkHelper : __XElementSetup
    {

        /// <summary>
        /// Each delegate field is public and starts null. Assigning it is what turns on delivery of
        /// the matching event.
        /// </summary>
        public __XElementSetup_ElementNameChangeEventHandler m_ElementNameChangeDelegate;

        public __XElementSetup_ChangeEventHandler m_ChangeDelegate;

        public __XElementSetup_ShortCutKeyEventHandler m_ShortCutKeyDelegate;
        public int m_dwCookie;
        /// <summary>
        /// Because a is forwarded by ref, a handler that replaces the string changes the value the
        /// caller sees after the call returns.
        /// </summary>
        public void ElementNameChange(ref string a)
        {
            if (m_ElementNameChangeDelegate != null)
                m_ElementNameChangeDelegate(ref a);
        }
        public void Change()
        {
            if (m_ChangeDelegate != null)
                m_ChangeDelegate();
        }
        public void ShortCutKey(short a, short b)
        {
            if (m_ShortCutKeyDelegate != null)
                m_ShortCutKeyDelegate(a, b);
        }

        internal __XElementSetup_SinkHelper()
        {
            // These explicit nulls match the field defaults, so a new helper has no handlers
            // attached.
            this.m_dwCookie = 0;
            m_ElementNameChangeDelegate = null;
            m_ChangeDelegate = null;
            m_ShortCutKeyDelegate = null;
        }
    }


    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __XLimitView_SinkHelper : __XLimitView
    {

        public __XLimitView_UnitChangedEventHandler m_UnitChangedDelegate;

        public __XLimitView_LimitRemovedEventHandler m_LimitRemovedDelegate;
        public int m_dwCookie;
        /// <summary>
        /// The ILimit argument is handed on as received, with no check.
        /// </summary>
        public void UnitChanged(AnsurTypeLib.ILimit a)
        {
            if (m_UnitChangedDelegate != null)
                m_UnitChangedDelegate(a);
        }
        public void LimitRemoved()
        {
            if (m_LimitRemovedDelegate != null)
                m_LimitRemovedDelegate();
        }

        internal __XLimitView_SinkHelper()
        {
            this.m_dwCookie = 0;
            m_UnitChangedDelegate = null;
            m_LimitRemovedDelegate = null;
        }
    }


    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __XDDTreeView_SinkHelper : __XDDTreeView
    {

        public __XDDTreeView_NodeDragStartEventHandler m_NodeDragStartDelegate;

        public __XDDTreeView_NodeDragOverEventHandler m_NodeDragOverDelegate;

        public __XDDTreeView_NodeDragDropEventHandler m_NodeDragDropDelegate;

        public __XDDTreeView_NodeClickEventHandler m_NodeClickDelegate;
        public int m_dwCookie;
        /// <summary>
        /// b is forwarded by ref, so a value the handler writes to it goes back to the caller.
        /// </summary>
        public void NodeDragStart(mscomctl.Node a, ref int b)
        {
            if (m_NodeDragStartDelegate != null)
                m_NodeDragStartDelegate(a, ref b);
        }
        /// <summary>
        /// All arguments pass through in the same order. With no handler, every ref value comes
        /// back unchanged.
        /// </summary>
        public void NodeDragOver(ref mscomctl.DataObject a, ref int b, ref short c, ref short d, ref short e, mscomctl.Node f, ref bool g)
        {
            if (m_NodeDragOverDelegate != null)
                m_NodeDragOverDelegate(ref a, ref b, ref c, ref d, ref e, f, ref g);
        }
        /// <summary>
        /// Only a through d are by ref here; e and f are by value, so a handler cannot send changes
        /// to them back.
        /// </summary>
        public void NodeDragDrop(ref mscomctl.DataObject a, ref int b, ref short c, ref short d, mscomctl.Node e, short f)
        {
            if (m_NodeDragDropDelegate != null)
                m_NodeDragDropDelegate(ref a, ref b, ref c, ref d, e, f);
        }
        public void NodeClick(mscomctl.Node a)
        {
            if (m_NodeClickDelegate != null)
                m_NodeClickDelegate(a);
        }

        internal __XDDTreeView_SinkHelper()
        {
            this.m_dwCookie = 0;
            m_NodeDragStartDelegate = null;
            m_NodeDragOverDelegate = null;
            m_NodeDragDropDelegate = null;
            m_NodeClickDelegate = null;
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class __XStatusBar_SinkHelper : __XStatusBar
    {

        public __XStatusBar_ClickEventHandler m_ClickDelegate;

        public __XStatusBar_LngSelectEventHandler m_LngSelectDelegate;
        public int m_dwCookie;

        /// <summary>
        /// With no handler set, Click returns without doing anything.
        /// </summary>
        public void Click()
        {
            if (m_ClickDelegate != null)
                m_ClickDelegate();
        }

        /// <summary>
        /// a is a short passed by ref, so a handler can overwrite it to report a different value
        /// back.
        /// </summary>
        public void LngSelect(ref short a)
        {
            if (m_LngSelectDelegate != null)
                m_LngSelectDelegate(ref a);
        }

        internal __XStatusBar_SinkHelper()
        {
            this.m_dwCookie = 0;
            m_ClickDelegate = null;
            m_LngSelectDelegate = null;
        }
    }
}
