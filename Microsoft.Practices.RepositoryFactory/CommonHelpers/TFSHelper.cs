using System;
using System.Linq;
using EnvDTE80;
using EnvDTE;
using System.ComponentModel.Design;
using System.Globalization;
using Microsoft.Practices.RepositoryFactory.Properties;
using System.IO;

namespace Microsoft.Practices.RepositoryFactory.CommonHelpers
{
    /// <summary>
    /// Makes a file writable before it is overwritten, either through source-control checkout or by
    /// clearing its read-only flag.
    /// </summary>
    public static class TFSHelper
    {
        /// <summary>
        /// Checks out a file from source control if it is under source control, else
        /// marks it as writeable.
        /// </summary>
        /// <param name="vs">The Visual Studio</param>
        /// <param name="filePath">The path to the file</param>
        public static void CheckOutFile(_DTE vs, string filePath)
        {
            //Sanity check
            if (vs == null) { throw new ArgumentNullException("vs"); }

            // A file that does not exist yet needs no preparation, so the call does nothing.
            if (File.Exists(filePath))
            {
                // Items that are already checked out fall through to the else branch, where they
                // are only made writable if they are read-only.
                if (vs.SourceControl.IsItemUnderSCC(filePath) && !vs.SourceControl.IsItemCheckedOut(filePath))
                {
                    bool isCheckedOut = vs.SourceControl.CheckOutItem(filePath);
                    // A failed checkout throws CheckoutException, so the caller never writes to a
                    // file it does not hold.
                    if (!isCheckedOut)
                    {
                        throw new CheckoutException(string.Format(CultureInfo.CurrentCulture,
                            Resources.CheckoutException, filePath));
                    }
                }
                else
                {
                    //If the file is not under source control, make sure we can overwrite.
                    if (IsReadOnly(filePath)) { ResetReadOnly(filePath); }
                }
            }
        }

        /// <summary>
        /// True if the file atribute is read only.
        /// </summary>
        /// <param name="path">Path of the file to check for read only.</param>
        /// <returns>True if the file Attribute is read only.</returns>
        private static bool IsReadOnly(string path)
        {
            return ((File.GetAttributes(path) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly);
        }

        /// <summary>
        /// Clears the readonly attribute on a file.
        /// </summary>
        /// <param name="path">Path of the file to check.</param>
        private static void ResetReadOnly(string path)
        {
            // XOR toggles the flag. It clears ReadOnly here only because the caller checks
            // IsReadOnly first.
            File.SetAttributes(path, (File.GetAttributes(path) ^ FileAttributes.ReadOnly));
        }
    }
}
