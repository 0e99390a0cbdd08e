/*
 * Declares one callback, OnLocalizeChanged, that receives a LocalizeContext.
 */
namespace XtraViewer.Localizer
{
    public interface ILocalizable
    {
        void OnLocalizeChanged(LocalizeContext context);
    }
}
