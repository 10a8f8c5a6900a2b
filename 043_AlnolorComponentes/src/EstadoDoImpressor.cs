namespace Alnolor.Componentes
{
    /// <summary>
    /// Todas as informações necessárias para o status da impressora
    /// </summary>
    public struct EstadoDoImpressor
    {
        /// <summary>
        /// Flag que guarda a leitura do estado do interpretador da impressora.
        /// </summary>
        public bool InterpreterBusy;
        /// <summary>
        /// Flag que guarda a leitura se existe papel na impressora.
        /// </summary>
        public bool PaperOut;
        /// <summary>
        /// Flag que guarda a leitura se existe fita na impressora.
        /// </summary>
        public bool RibbonOut;
        /// <summary>
        /// Flag que guarda a leitura se esta imprimindo pelo lote.
        /// </summary>
        public bool PrintingBatch;
        /// <summary>
        /// Flag que guarda a leitura se esta imprimindo.
        /// </summary>
        public bool BusyPrinting;
        /// <summary>
        /// Flag que guarda a leitura se a impressora esta pausada.
        /// </summary>
        public bool PrinterPaused;
        /// <summary>
        /// Flag que guarda a leitura se existe etiqueta na impressora.
        /// </summary>
        public bool LabelPresented;
        /// <summary>
        /// Flag que guarda a leitura do erro AdBanState (memoria cheia)
        /// </summary>
        public bool BadRam;
        /// <summary>
        /// Flag que guarda a leitura da temperatura ambiente da impressora.
        /// </summary>
        public bool OverTemp;
        /// <summary>
        /// Flag que guarda a leitura da temperatura ambiente da impressora.
        /// </summary>
        public bool UnderTemp;
        /// <summary>
        /// Flag que guarda a leitura se a cabeça de impressão da impressora esta levatnada.
        /// </summary>
        public bool HeadUP;

        /// <summary>
        /// Metodo que informa se a impressora esta com algum erro ou não.
        /// </summary>
        /// <returns>Erro na impressora.</returns>
        public bool PrinterReady()
        {
            // Ready only when all eleven flags are false; any single set flag, even the
            // label-presented flag, means not ready.
            return (!InterpreterBusy
                 && !PaperOut
                 && !RibbonOut
                 && !PrintingBatch
                 && !BusyPrinting
                 && !PrinterPaused
                 && !LabelPresented
                 && !BadRam
                 && !UnderTemp
                 && !OverTemp
                 && !HeadUP) ? true : false;
        }
    }
}
