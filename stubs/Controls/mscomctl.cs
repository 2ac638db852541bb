// Stand-in for the Windows Common Controls type library (mscomctl): only the types that the
// ansurView interop names. No member of them is called.
namespace mscomctl
{
    public interface Node { }

    public interface DataObject { }

    public enum PlacementConstants
    {
        tabPlacementTop = 0,
        tabPlacementBottom = 1,
        tabPlacementLeft = 2,
        tabPlacementRight = 3,
    }
}
