/*
 * Carries an optional Tag; Default builds a fresh instance on each access.
 */
namespace XtraViewer.Localizer
{
    public class LocalizeContext
    {
        public static LocalizeContext Default => new LocalizeContext();
        public string Tag { get; set; }
    }
}
