using System;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Process-wide mutable settings. They are public static fields, not constants, so any caller
    /// can change them at run time for every user.
    /// </summary>
    public static class StaticSettings
    {
        public static Int32 MAX_BUFFER_COMMUNICATION_SIZE = 4096;

        public static Int32 MAX_BUFFER_ENCRYPTION_SIZE = 4096;

        /// <summary>
        /// Tamanho máximo que um PackageFIle do TScale aceita transmitir
        /// </summary>
        public static Int32 MAX_BUFFER_FTP_SIZE = 1024 * 1024 * 4;

        /// <summary>
        /// Tamanho máximo do fragmento do componente Transmissao da PPRIX.
        /// </summary>
        public static Int32 TAMANHO_MAXIMO_FRAGMENTO_PPRIX = 1450;

        public static bool DEBUG_ON_CONSOLE = false;

        /// <summary>Verdadeiro sob Mono no Linux.</summary>
        public static bool LINUX_OS = Environment.OSVersion.Platform == PlatformID.Unix;

        public static bool LINUX_NO_DELAY = false;


        public static bool USE_THREAD_ABORT = true;

        public static bool UTILIZA_PESQUIZA_VARCHAR = false;
    }
}
