// Stand-in for the licence manager, which reads the .lic files that activation copies into
// the current folder and is not part of this build. It always refuses: no key, file, setting
// or date makes it accept.
using SelsaLor.GlobalResources.Properties;
using SelsaLor.Lic.Service.Interfaces;

namespace SelsaLor.Lic.Service.Services
{
    public class BSkyLicService : IBSkyLicService
    {
        public int CheckLicStatus(bool showMessage)
        {
            return 1;
        }

        public bool ValidLic
        {
            get { return false; }
        }

        public string LicType
        {
            get { return string.Empty; }
        }

        public int DaysLeft
        {
            get { return 0; }
        }

        public string LicMessage
        {
            get { return Resources.NoValidLic; }
        }
    }
}
