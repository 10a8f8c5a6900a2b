/*
 * Snapshot of the program and its host: program version, memory used in megabytes, processor
 * count, whether the OS is 64-bit, OS version text, machine name, IP addresses, processor and
 * memory descriptions and the application folder. Numbers start at 0, the 64-bit flag at false and
 * strings at null until a caller fills them.
 */
using System;

namespace talnevan.lmp.comuns.TOs
{
    public class InfoLMPTO
    {
        private string versao;

        public string Versao
        {
            get { return versao; }
            set { versao = value; }
        }

        /// <summary>
        /// Whole megabytes in an Int32; for example, 1.5 GB in use is stored as 1536.
        /// </summary>
        private Int32 memoriaUtilizadaEmMb = 0;
        public Int32 MemoriaUtilizadaEmMb
        {
            get { return memoriaUtilizadaEmMb; }
            set { memoriaUtilizadaEmMb = value; }
        }

        private Int32 qtdeProcessadores = 0;
        public Int32 QtdeProcessadores
        {
            get { return qtdeProcessadores; }
            set { qtdeProcessadores = value; }
        }

        private bool sO_64_Bits = false;
        public bool SO64Bits
        {
            get { return sO_64_Bits; }
            set { sO_64_Bits = value; }
        }

        private string windowsVersion;

        public string WindowsVersion
        {
            get { return windowsVersion; }
            set { windowsVersion = value; }
        }

        private string computerName;

        public string ComputerName
        {
            get { return computerName; }
            set { computerName = value; }
        }

        /// <summary>
        /// A single string, so several addresses would share it; this class sets no separator or
        /// format.
        /// </summary>
        private string enderecosIP;

        public string EnderecosIP
        {
            get { return enderecosIP; }
            set { enderecosIP = value; }
        }

        private string infoProcessador;

        public string InfoProcessador
        {
            get { return infoProcessador; }
            set { infoProcessador = value; }
        }
        
        private string infoComputerMemory;

        public string InfoComputerMemory
        {
            get { return infoComputerMemory; }
            set { infoComputerMemory = value; }
        }

        private string pastaAplicativo;

        public string PastaAplicativo
        {
            get { return pastaAplicativo; }
            set { pastaAplicativo = value; }
        }
    }
}
