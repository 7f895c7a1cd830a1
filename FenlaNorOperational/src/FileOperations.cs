/*
 * Provides filesystem helpers. A single shared instance creates a folder under a base path, and a
 * static formatter turns a byte count into a two-decimal string in Byte, KB, MB, GB or TB using
 * powers of 1024. The instance holds no state: getInstance hands out the one object built by the
 * static field initializer, and CountFileSize needs no instance at all.
 */
using System;
using System.Linq;
using System.IO;

namespace FenlaNor.Operational
{
    public sealed class FileOperations
    {
        /// <summary>
        /// The reference object instance.
        /// This object now is singleton.
        /// </summary>
        private static readonly FileOperations objInstance = new FileOperations();

        /// <summary>
        /// KB
        /// </summary>
        private const double KBCount = 1024.00;
        /// <summary>
        /// MB
        /// </summary>
        private const double MBCount = 1048576.00;  // 1024 * KBCount
        /// <summary>
        /// GB
        /// </summary>
        private const double GBCount = 1073741824.00;   // 1024 * MBCount
        /// <summary>
        /// TB
        /// </summary>
        private const double TBCount = 1099511627776.00;    // 1024 * GBCount

        /// <summary>
        /// Private, so the static field is the only way to obtain an instance.
        /// </summary>
        private FileOperations()
        {
        }

        public static FileOperations getInstance()
        {
            return objInstance;
        }

        /// <summary>
        /// 创建文件夹
        /// </summary>
        /// <param name="FolderPathName"></param>
        /// <returns></returns>
        public bool CreateFolder(string currentdirectory, string FolderPathName)
        {
            // A blank or whitespace-only folder name skips creation and still returns true. A null
            // name throws here, outside the try.
            if (FolderPathName.Trim().Length > 0)
            {
                // Plain concatenation with no separator added, so currentdirectory must already
                // end with one. For example, "C:\data\" plus "logs" gives "C:\data\logs", but
                // "C:\data" plus "logs" gives "C:\datalogs".
                currentdirectory = currentdirectory + FolderPathName;
                try
                {
                    if (!Directory.Exists(currentdirectory))
                    {
                        Directory.CreateDirectory(currentdirectory);
                    }
                }
                catch
                {
                    // Any exception from the existence check or from creation is swallowed and
                    // reported only as false.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Count filesize from bytes to kb or mb or gb or tb.
        /// </summary>
        /// <param name="Size"></param>
        /// <returns></returns>
        public static string CountFileSize(long Size)
        {
            string strSize = "";
            long FactSize = 0;
            FactSize = Size;
            // Negative sizes also land in this branch; for example, -5 formats as "-5.00 Byte".
            if (FactSize < KBCount)
                strSize = FactSize.ToString("F2") + " Byte";
            else if (FactSize >= KBCount && FactSize < MBCount)
            {
                // Dividing the long by a double constant keeps the fraction: 1536 / 1024 = 1.5,
                // formatted as "1.50 KB". F2 uses the current culture's decimal separator.
                double kbsize = FactSize / KBCount;
                strSize = kbsize.ToString("F2") + " KB";
            }
            else if (FactSize >= MBCount && FactSize < GBCount)
            {
                double mbsize = FactSize / MBCount;
                strSize = mbsize.ToString("F2") + " MB";
            }
            else if (FactSize >= GBCount && FactSize < TBCount)
            {
                double gbsize = FactSize / GBCount;
                strSize = gbsize.ToString("F2") + " GB";
            }
            else if (FactSize >= TBCount)
            {
                strSize = (FactSize / TBCount).ToString("F2") + " TB";
            }
            return strSize;
        }
    }
}
