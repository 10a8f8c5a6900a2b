using System;
using System.ComponentModel;
using System.Windows.Forms;
using Hardkey;

namespace Alnolor.Componentes
{
    public class AcessoHK
    {
        public AcessoHK()
        {
        }

        /// <summary>
        /// Indica se a compilação deverá ser de 64bits. Caso contrário será utilizada a compilação de 32bits.
        /// Caso essa propriedade seja ignorada a correta compilação será realizada caso seja configurado para "Preferido 32bits = false" no build da aplicação
        /// </summary>
        [DefaultValueAttribute(true)]
        public bool Compilacao64Bits
        {
            get { return Environment.Is64BitProcess; }
        }
        
        private int HK;
        private bool VerificaInstalacaoHK()
        {
            int erro = 0;

            try
            {
                if (Compilacao64Bits && Environment.Is64BitOperatingSystem)
                {
                    erro = NPKLIB64.KlcInitDrv();
                }
                else
                {
                    erro = NPKLIB.KlcInitDrv();
                }
            }
            catch
            {
                erro = 0;
            }

            return erro != 0;
        }

        /// <summary>
        /// Inicaliza o uso da hardKey
        /// </summary>
        /// <param name="uID">Identificador único da chave</param>
        /// <returns>True caso seja inicializado com sucesso</returns>
        public bool InicializaHardKey(uint uID)
        {
            HK = -1;
            int erro;
            if (VerificaInstalacaoHK())
            {
                try
                {
                    if (Compilacao64Bits && Environment.Is64BitOperatingSystem)
                    {
                        HK = NPKLIB64.KlcOpen(1, uID, out erro);
                    }
                    else
                    {
                        HK = NPKLIB.KlcOpen(1, uID, out erro);
                    }
                }
                catch
                {
                    HK = -1;
                }
            }

            return HK >= 0;
        }

        /// <summary>
        /// Finaliza o uso da hardKey
        /// </summary>
        /// <returns>True caso seja realizado com sucesso</returns>
        public bool FinalizaUsoKey()
        {
            bool retorno = true;

            try
            {
                if (Compilacao64Bits && Environment.Is64BitOperatingSystem)
                {
                    NPKLIB64.KlcClose(HK);
                }
                else
                {
                    NPKLIB.KlcClose(HK);
                }
            }
            catch
            {
                retorno = false;
            }

            return retorno;
        }
        /// <summary>
        /// Lê os dados da chave aberta por InicializaHardKey
        /// </summary>
        /// <returns>True caso a leitura seja realizada</returns>
        public bool LeKey(byte[] dados, int tamanho)
        {
            try
            {
                if (Compilacao64Bits && Environment.Is64BitOperatingSystem)
                    return NPKLIB64.KlcRead(HK, dados, tamanho) == tamanho;
                return NPKLIB.KlcRead(HK, dados, tamanho) == tamanho;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Grava os dados na chave aberta por InicializaHardKey
        /// </summary>
        /// <returns>True caso a gravação seja realizada</returns>
        public bool GravaKey(byte[] dados)
        {
            try
            {
                if (Compilacao64Bits && Environment.Is64BitOperatingSystem)
                    return NPKLIB64.KlcWrite(HK, dados, dados.Length) == dados.Length;
                return NPKLIB.KlcWrite(HK, dados, dados.Length) == dados.Length;
            }
            catch
            {
                return false;
            }
        }
    }
}
