/*
 * Typed access to the images embedded in the assembly. One ResourceManager is created on first
 * use, and each image property asks it for an entry by a fixed name. The lookup uses the Culture
 * override when one is set. AdvanceMsgBox looks images up by enum name through the same manager
 * instead of these properties.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Falcon_Profiler.Properties
{
    /// <summary>
    /// The images of Resources.resx.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Stays null until the ResourceManager getter first runs and creates it.
        /// </summary>
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                // The name must equal the namespace-qualified base name of the embedded resources;
                // otherwise each lookup throws MissingManifestResourceException.
                if (resourceMan == null)
                    resourceMan = new ResourceManager("Falcon_Profiler.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// When left null, each lookup uses the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static Bitmap Background_Empty
        {
            // Each read fetches the entry from the manager and casts it to Bitmap; an entry of
            // another type under this name throws InvalidCastException.
            get { return (Bitmap)ResourceManager.GetObject("Background_Empty", Culture); }
        }

        internal static Bitmap Call_Processing_icon
        {
            get { return (Bitmap)ResourceManager.GetObject("Call_Processing_icon", Culture); }
        }

        internal static Bitmap Falcon_AboutScreenLogo
        {
            get { return (Bitmap)ResourceManager.GetObject("Falcon_AboutScreenLogo", Culture); }
        }

        internal static Bitmap Gains_and_Impedance_Icon
        {
            get { return (Bitmap)ResourceManager.GetObject("Gains_and_Impedance_Icon", Culture); }
        }

        internal static Bitmap Help
        {
            get { return (Bitmap)ResourceManager.GetObject("Help", Culture); }
        }

        internal static Bitmap PotsSettings
        {
            get { return (Bitmap)ResourceManager.GetObject("PotsSettings", Culture); }
        }

        internal static Bitmap SMS
        {
            get { return (Bitmap)ResourceManager.GetObject("SMS", Culture); }
        }

        internal static Bitmap Timeouts_icon
        {
            get { return (Bitmap)ResourceManager.GetObject("Timeouts_icon", Culture); }
        }

        internal static Bitmap Tones_Icon
        {
            get { return (Bitmap)ResourceManager.GetObject("Tones_Icon", Culture); }
        }

        internal static Bitmap ajax_loader
        {
            get { return (Bitmap)ResourceManager.GetObject("ajax_loader", Culture); }
        }

        /// <summary>
        /// These last three names equal AdvanceMsgBoxImage members, which AdvanceMsgBox depends on
        /// when it fetches an image by enum name.
        /// </summary>
        internal static Bitmap PDMS_IgnitionOn
        {
            get { return (Bitmap)ResourceManager.GetObject("PDMS_IgnitionOn", Culture); }
        }

        internal static Bitmap IsatDOCK_TrackButton
        {
            get { return (Bitmap)ResourceManager.GetObject("IsatDOCK_TrackButton", Culture); }
        }

        internal static Bitmap OC800_TrackButton
        {
            get { return (Bitmap)ResourceManager.GetObject("OC800_TrackButton", Culture); }
        }
    }
}
