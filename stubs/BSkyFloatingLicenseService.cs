// Stand-in for the floating licence server, which is not part of this build. It always
// refuses: no licence is ever checked out.
using SelsaLor.Lic.Service.Interfaces;

namespace SelsaLor.Lic.Service.Services
{
    public class BSkyFloatingLicenseService : IBSkyFloatingLicenseService
    {
        public int CheckOutLic()
        {
            return 1;
        }

        public string LicMessage
        {
            get { return "No floating license checked out: the license server is not available."; }
        }
    }
}
