/*
 * Loads global settings the first time the Variable class is used. OEM data comes from a file in
 * the startup folder, and built-in encoded data is used if that fails. Export settings come from
 * an XML file, and defaults are used if that fails.
 */
using System.Drawing;
using System.Windows.Forms;
using quaravel.PublicLib;

namespace quaravel.AppObject
{
    /// <summary>
    ///     软件全局变量
    /// </summary>
    public class Variable
    {
        public static TOEM OEM;
        public static Icon AppIcon;
        public static Image ADImg;
        public static TExportConfig ExportCfg;

        static Variable()
        {
            OEM = new TOEM(Application.StartupPath + NativeInterop.DecryptString(0));
            // If deserialization returns null, a new TExportConfig with its constructor defaults
            // is used instead, so ExportCfg is not null after startup.
            ExportCfg = Config.XmlDeserialize<TExportConfig>(Application.StartupPath + NativeInterop.DecryptString(36)) ?? new TExportConfig();
        }

        public class TOEM : quaravel.PublicLib.TOEM
        {
            public TOEM(string OEMFilePath)
            {
                // LoadFile returns false when the file could not be loaded, and only then is the
                // built-in data tried.
                if (!base.LoadFile(OEMFilePath)) LoadDefault();
            }

            private void LoadDefault()
            {
                // Any exception from decoding or loading is caught and ignored, so this fallback
                // never throws out of the constructor.
                try
                {
                    byte[] data = BinHash.Base64_Decoding(NativeInterop.DecryptString(92));
                    base.LoadFile(data);
                }
                catch
                {
                }
            }
        }

        public class TExportConfig
        {
            public string ExportFormat;
            public string SplitString;

            /// <summary>
            /// These defaults apply only when the XML file gives no object.
            /// </summary>
            public TExportConfig()
            {
                ExportFormat = NativeInterop.DecryptString(13328);
                SplitString = NativeInterop.DecryptString(13398);
            }
        }
    }
}
