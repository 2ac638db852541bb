// Stand-in for the host program's type library AnsurTypeLib: the interfaces that the plug-in
// and the interop libraries name. The host itself is not rebuilt.
namespace AnsurTypeLib
{
    public interface ITestElement
    {
    }

    public interface ITestSetup
    {
    }

    public interface ILimit
    {
    }

    public interface IActivities
    {
    }

    public interface IElementInfo
    {
    }

    public interface IItemCollection
    {
    }
}
