/*
 * Unprotected is a second name for NoProtection, with the same value.
 */
namespace GuidanceExplorer.Model
{
    public enum ReadProtection
    {
        NoProtection,
        ReadOnly,
        Unprotected = NoProtection
    }
}
