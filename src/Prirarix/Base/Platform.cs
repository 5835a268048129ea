/*
 * Mobile target platforms, with None as the zero default.
 */
namespace Prirarix.Base
{
    public enum Platform
    {
        None,
        Android,
        iOS,
    }
}
