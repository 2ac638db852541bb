/*
 * Lists five zoom settings, visible only inside this assembly since no access modifier is given.
 */
namespace CoolPrintPreview
{
    enum ZoomMode
    {
        ActualSize, FullPage, PageWidth, TwoPages, Custom
    }
}
