/*
 * Stand-in for the PrinoVio SDK's hidden-string store (RENSATRAStaticStore: an obfuscator's
 * string table holding URL templates, default values, the reply marker and log formats). The
 * hidden strings are not decoded here: every member returns an empty string, and the callers
 * take what an empty string gives them. Compiled into PrinoVio.dll (PrinoVio/PrinoVio.csproj).
 */
namespace PrinoVio.APISdk
{
    public static class RENSATRAStaticStore
    {
        /// <summary>Stand-in: always an empty string.</summary>
        public static string ctlj5LLo4x13d724iSUA() { return ""; }
        /// <summary>Stand-in: always an empty string.</summary>
        public static string ctAOIJK56ztCgkbIr1phQ() { return ""; }
        /// <summary>Stand-in: always an empty string.</summary>
        public static string cujkmfa5yNPOsl7y0() { return ""; }
        /// <summary>Stand-in: always an empty string.</summary>
        public static string ctIMovAV6CBgw3wcNEKw() { return ""; }
        /// <summary>Stand-in: always an empty string.</summary>
        public static string ctWooPReWeMuUJBBqvN() { return ""; }
        /// <summary>Stand-in: always an empty string.</summary>
        public static string ctDSYfXYL13U08vfRCjA() { return ""; }
        /// <summary>Stand-in: always an empty string.</summary>
        public static string cthUE00V3UFZLnjzXCIQ() { return ""; }
        /// <summary>Stand-in: always an empty string.</summary>
        public static string ctB7VlBM2y9IrFR1lBnw() { return ""; }
        /// <summary>Stand-in: always an empty string.</summary>
        public static string ctmct3OssD3Wal54BEN() { return ""; }
        /// <summary>Stand-in: always an empty string.</summary>
        public static string ctGxFzSC4RVD3EhNrBL3() { return ""; }
        /// <summary>Stand-in: always an empty string.</summary>
        public static string ctkaaNMjUwYEgYYLuE1k() { return ""; }
    }
}
