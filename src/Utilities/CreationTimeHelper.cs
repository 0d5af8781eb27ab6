/*
 * Returns the creation time a FileSystemInfo reports, in local time.
 */
using System.IO;

namespace Utilities
{
    class CreationTimeHelper
    {
        public static System.DateTime CreationTime(FileSystemInfo info)
        {
            return info.CreationTime;
        }
    }
}
