using System.IO;

namespace cloud.zalvivik.MGV.Shared
{
    public static class ConstantesComuns
    {
        /// <summary>
        /// Folder, beside the exported file, that receives the media files.
        /// </summary>
        public static string PastaMidias = Path.DirectorySeparatorChar
                                            + "PastaMidias"
                                            + Path.DirectorySeparatorChar;
    }
}
