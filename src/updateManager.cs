/*
 * Asks a web service whether a newer release of this application exists. It sends the entry
 * assembly's GUID, product name, version and a 64-bit flag, each encrypted with the AES class. If
 * the service answers true, it opens a dialog with the new version, its download link and its
 * release notes.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Falcon_Profiler
{
    class updateManager
    {
        /// <summary>
        /// Returns true only when the service answers "true" and the dialog has been shown. In
        /// every other case it returns false and puts the reason in error, which stays empty when
        /// simply no update exists.
        /// </summary>
        public bool isUpdateAvailable(ref string error)
        {
            string guidStr ;
            string productNameStr ;
            string versionStr;
            string x64 = "";

            Guid guid = Guid.Empty;

            // The GUID comes from the entry assembly's GuidAttribute and stays Guid.Empty when
            // there is none.
            object[] attributes = System.Reflection.Assembly.GetEntryAssembly().GetCustomAttributes(typeof(GuidAttribute), true);
            if (attributes.Length > 0)
            {
                GuidAttribute guidAttribute = (GuidAttribute)attributes[0];
                guid = new Guid(guidAttribute.Value);
            }

            // is64Bits is never changed, so x64 always carries the encryption of "False".
            bool is64Bits = false;
            using (AES aes = new AES())
            {
                // Any failure during encryption ends the check with "Security error" before the
                // service is called.
                try
                {
                    guidStr = aes.EncryptToString(guid.ToString());
                    productNameStr = aes.EncryptToString(System.Windows.Forms.Application.ProductName);
                    versionStr = aes.EncryptToString(System.Windows.Forms.Application.ProductVersion);
                    x64 = aes.EncryptToString(is64Bits .ToString());
                }
                catch
                {
                    error = "Security error";
                    return false;
                }
                finally
                {
                    aes.Dispose();
                }

            }

            string[] output = null;
            try
            {
                VersionVerifier.Service versionChecker = new Falcon_Profiler.VersionVerifier.Service();
                versionChecker.Url = Properties.Settings.Default.versionCheckUrl;
                output = versionChecker.isNewVersionAvailable(guidStr, productNameStr, versionStr, x64);
                // A null or empty array is treated as a connection problem.
                if (output == null || output.Length == 0)
                {
                    error = "Unknown communication error. " + Environment.NewLine + "Make sure the computer is connected to the  internet.";
                    return false;
                }
                else if (output[0].StartsWith("false"))
                {
                    error = "";
                    return false;
                }
                else if (output[0].StartsWith("true"))
                {
                    error = "";
                    // The answer array must hold at least four entries: the version, the link and
                    // the notes. A shorter "true" answer throws and is reported as a communication
                    // error.
                    showWindow(output[1], output[2], output[3]);
                    return true;
                }
                else
                {
                    error = "Unknown error";
                    return false;
                }
            }
            catch
            {
                error = "Communication error. " + Environment.NewLine + Environment.NewLine+  "Make sure the computer is connected to the  internet.";
                return false;
            }

        }

        /// <summary>
        /// Builds the two captions from the product name and shows AutoUpdateInfo modally. The call
        /// blocks until the user closes it.
        /// </summary>
        private void showWindow(string latestVersion , string downloadLink, string revesionUpdates)
        {
            string colTitle = "A new version of " + Application.ProductName + " has been released";
            string title = "Download version " + latestVersion + " for " + Application.ProductName;
            AutoUpdateInfo the_AutoUpdateInfo = new AutoUpdateInfo(colTitle, title, downloadLink, revesionUpdates);
            the_AutoUpdateInfo.ShowDialog();
        }

    }
}
