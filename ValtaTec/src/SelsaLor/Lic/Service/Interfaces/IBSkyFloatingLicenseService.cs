namespace SelsaLor.Lic.Service.Interfaces
{
    /// <summary>
    /// The floating licence: a licence borrowed from a licence server.
    /// </summary>
    public interface IBSkyFloatingLicenseService
    {
        /// <summary>
        /// Asks the licence server for a licence; returns 0 when one was checked out.
        /// </summary>
        int CheckOutLic();

        string LicMessage { get; }
    }
}
