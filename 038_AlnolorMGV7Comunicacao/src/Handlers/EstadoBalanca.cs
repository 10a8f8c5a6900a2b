using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comunicacao.Handlers
{
    /// <summary>
    /// Status read back from one scale: versions, load number, printed label count and optional DMP
    /// data.
    /// </summary>
    public class EstadoBalanca
    {
        private int balanca;
        /// <summary>
        /// Starts at 0 until a transceiver number is assigned.
        /// </summary>
        private int transceptor = 0;
        private string versao;
        private string numeroCargaBalanca;
        private string numeroEtiquetasImpressas;
        private string versaoPrograma;
        /// <summary>
        /// Starts false, so InformacoesDMP should only be read once this flag has been set.
        /// </summary>
        private bool conteudoDMP = false;
        private InformacoesDMPTO informacoesDMP;

        public EstadoBalanca()
        {

        }

        public int Balanca
        {
            get { return balanca; }
            set { balanca = value; }
        }
        public int Transceptor
        {
            get { return transceptor; }
            set { transceptor = value; }
        }
        public string Versao
        {
            get { return versao; }
            set { versao = value; }
        }
        public string NumeroCargaBalanca
        {
            get { return numeroCargaBalanca; }
            set { numeroCargaBalanca = value; }
        }
        public string NumeroEtiquetasImpressas
        {
            get { return numeroEtiquetasImpressas; }
            set { numeroEtiquetasImpressas = value; }
        }

        public string VersaoPrograma
        {
            get { return versaoPrograma; }
            set { versaoPrograma = value; }
        }

        public bool ConteudoDMP
        {
            get { return conteudoDMP; }
            set { conteudoDMP = value; }
        }

        public InformacoesDMPTO InformacoesDMP
        {
            get { return informacoesDMP; }
            set { informacoesDMP = value; }
        }

        /// <summary>
        /// Version to use for the load, taken from the application program when it is known.
        /// </summary>
        public string VersaoParaCarga
        {
            get
            {
                /*
                 * ***************************************  BALANÇA 9600I  ***************
                 *
                 * A balança 9600i possui em seu hardware dois computares internos.
                 *  Um deles responsável por toda impressão da balança, de leitura de código, de teclado, de display de comunicação seriais.
                 *          Este computador possui um número de versão cadastrado em constante, que o numero desta versão é 9609102. - Vai para o campo versão
                 *  Outro computador responsável por controlar o programa da aplicação. - Vai para o campo versão programa.
                 *
                 * *************************************** OUTRAS BALANÇAS  ***************
                 *  Este computador não existe.
                 *  
                 * */

                if (string.IsNullOrEmpty(VersaoPrograma))
                    return Versao;
                else
                    return VersaoPrograma;

            }
        }

    }
}
