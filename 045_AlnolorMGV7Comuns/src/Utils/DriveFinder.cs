using System.Collections.Generic;
using System.IO;

namespace Alnolor.MGV7.Comuns.Utils
{
    public static class DriveFinder
    {
        /// <summary>
        /// Returns a list of available removable USB drives that are ready.
        /// </summary>
        /// <returns>List of <see cref="SelectableDrive"/> with name and display text.</returns>
        public static List<SelectableDrive> GetWritableUsbDrives()
        {
            var list = new List<SelectableDrive>();

            foreach (var drive in DriveInfo.GetDrives())
            {
                // IsReady is checked first because VolumeLabel and AvailableFreeSpace throw
                // IOException on a drive that is not ready.
                if (drive.DriveType == DriveType.Removable && drive.IsReady)
                {
                    list.Add(new SelectableDrive
                    {
                        Name = drive.Name,
                        DisplayText = $"{drive.Name} ({drive.VolumeLabel}) - {ToGigabytes(drive.AvailableFreeSpace):F2} GB livres"
                    });
                }
            }

            return list;
        }

        /// <summary>
        /// Binary gigabytes: 1073741824 bytes shows as 1.00.
        /// </summary>
        private static double ToGigabytes(long bytes) => bytes / 1024.0 / 1024.0 / 1024.0;
    }

    public class SelectableDrive
    {
        public string Name { get; set; }
        public string DisplayText { get; set; }
    }
}
