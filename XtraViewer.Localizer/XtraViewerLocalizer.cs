/*
 * Implements IXtraViewerLocalizer with get-only properties. Only the two-argument constructor sets
 * Name and Localizer; the parameterless one leaves both null.
 */
namespace XtraViewer.Localizer
{
    public class XtraViewerLocalizer : IXtraViewerLocalizer
    {
        public XtraViewerLocalizer()
        {
        }
        
        public XtraViewerLocalizer(string name, BaseLocalizer localizer)
        {
            Name = name;
            Localizer = localizer;
        }

        public string Name { get; }
        public BaseLocalizer Localizer { get; }
    }
}
