/*
 * Theme identifiers; TESTING is the sole value and the zero default.
 */
namespace Prirarix.Base
{
    public enum ThemeType
    {
        TESTING,
    }
}
