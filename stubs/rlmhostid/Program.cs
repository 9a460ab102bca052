// Stand-in for rlmhostid.exe, the licence manager's host-ID tool, which is not part of this
// build. It prints the IDs in the form the licence window reads:
// "Hostid of this machine: ID1 ID2 ...".
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text;

namespace RlmHostId
{
    class Program
    {
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        static extern bool GetVolumeInformation(string rootPathName, StringBuilder volumeNameBuffer, int volumeNameSize,
            out uint volumeSerialNumber, out uint maximumComponentLength, out uint fileSystemFlags,
            StringBuilder fileSystemNameBuffer, int fileSystemNameSize);

        static int Main(string[] args)
        {
            string kind = args.Length > 0 ? args[0] : string.Empty;
            IEnumerable<string> ids;
            if (kind == "ether")
            {
                ids = MacAddresses();
            }
            else if (kind == "disksn")
            {
                ids = SystemVolumeSerial();
            }
            else
            {
                Console.Error.WriteLine("usage: rlmhostid disksn|ether");
                return 1;
            }
            Console.WriteLine("Hostid of this machine: " + string.Join(" ", ids));
            return 0;
        }

        // Physical addresses of the network interfaces, loopback and empty ones left out; an
        // address that several interfaces share is printed once.
        static IEnumerable<string> MacAddresses()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(nic => nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(nic => nic.GetPhysicalAddress().GetAddressBytes())
                .Where(bytes => bytes.Length > 0 && bytes.Any(b => b != 0))
                .Select(bytes => string.Concat(bytes.Select(b => b.ToString("x2"))))
                .Distinct();
        }

        // Serial number of the volume that holds the system folder.
        static IEnumerable<string> SystemVolumeSerial()
        {
            string root = Path.GetPathRoot(Environment.SystemDirectory);
            uint serial, maxComponent, flags;
            if (!GetVolumeInformation(root, null, 0, out serial, out maxComponent, out flags, null, 0))
            {
                return new string[0];
            }
            return new[] { serial.ToString("x8") };
        }
    }
}
