/*
 * Pairs a display Name with the BaseLocalizer supplying its strings.
 */
namespace XtraViewer.Localizer
{
    public interface IXtraViewerLocalizer
    {
        string Name { get; }
        BaseLocalizer Localizer { get; }
    }
}
