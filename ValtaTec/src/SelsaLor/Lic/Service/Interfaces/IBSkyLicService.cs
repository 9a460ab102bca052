namespace SelsaLor.Lic.Service.Interfaces
{
    /// <summary>
    /// The licence check of the licence window.
    /// </summary>
    public interface IBSkyLicService
    {
        /// <summary>
        /// Checks the licence; returns 0 when the check ran.
        /// </summary>
        int CheckLicStatus(bool showMessage);

        bool ValidLic { get; }

        string LicType { get; }

        /// <summary>
        /// Days until the licence expires; -1 marks a permanent licence.
        /// </summary>
        int DaysLeft { get; }

        string LicMessage { get; }
    }
}
