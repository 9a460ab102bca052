using System;
using System.IO;

namespace SelsaLor.Lifetime
{
    public static class CheckWritePermission
    {
        /// <summary>
        /// True when a file can be created and removed in the folder; false when the user lacks
        /// the rights or the folder does not exist.
        /// </summary>
        public static bool hasWritePermission(string folder)
        {
            string probe = Path.Combine(folder, Path.GetRandomFileName());
            try
            {
                using (FileStream fs = File.Create(probe))
                {
                }
                File.Delete(probe);
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
        }
    }
}
