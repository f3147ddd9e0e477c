/*
 * Lists the authentication provider kinds that ServiceStartupInfo checks and assigns.
 */
namespace eCon.DataSource
{
    public enum ProviderType
    {
        None = 0,
        WAAD = 1,
        ADFS = 2,
        IUA = 3,
        IDSRV = 4,
    }
}
