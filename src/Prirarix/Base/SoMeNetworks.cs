/*
 * Social network identifiers, with None as the zero default.
 */
namespace Prirarix.Base
{
    public enum SoMeNetworks
    {
        None,
        Prirarix,
        Facebook,
        GooglePlay,
    }
}
