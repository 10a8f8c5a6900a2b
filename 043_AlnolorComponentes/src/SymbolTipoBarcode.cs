namespace Alnolor.Componentes
{
    /// <summary>
    /// Classe que pode definir o tipo de barcode existente em determinado momento podendo ser : UPCA, UPCE, EAN8, EAN13
    /// EAN128, MSI, Industrial25, Matrix25, Código 3 de 9, CODE128, CODEBAR, FIM (EasyLink) (Symbol, Código 3 de 9)
    /// </summary>
    public class SymbolTipoBarcode : Symbol
    {
        #region construtores
        /// <summary>
        /// Construtor padrão. 
        /// </summary>
        public SymbolTipoBarcode()
            : base()
        {
        }
        #endregion
        #region Eventos Publicos
        /// <summary>
        /// Eventos publicos a ser tratado pela aplicação que utilizar o protocolo.
        /// </summary>
        public new event LeitorEventHandler OnLeituraPronta
        {
            // The handlers are kept in Symbol's field, so those attached through a Symbol-typed
            // reference are raised by this override too.
            add { base.OnLeituraPronta += value; }
            remove { base.OnLeituraPronta -= value; }
        }
        #endregion
        /// <summary>
        /// Recebe o protocolo inteiro finalizando e tratando as informações.
        /// </summary>
        public override void FazTratamentoDadoRecebido()
        {
            // Byte 0 of the read is treated as a prefix and dropped before classification; the
            // full buffer is passed alongside it.
            if ((this.OnLeituraProntaHandler != null) && (bytesMsgRec > 0))
            {
                LeitorEventArgs evtLeitor = new LeitorEventArgs();

                // When bytesMsgRec is 1, this gives an empty string rather than an error.
                evtLeitor.DadoLido = System.Text.Encoding.ASCII.GetString(msgRec, 1, bytesMsgRec - 1);
                evtLeitor.TipoBarcode = this.cx.abs(ProtocoloLeitor.SymbolTipoBarcode, evtLeitor.DadoLido, System.Text.Encoding.ASCII.GetString(msgRec, 0, bytesMsgRec));

                if ((evtLeitor.TipoBarcode == TipoBarcode.DataMatrix) ||
                    (evtLeitor.TipoBarcode == TipoBarcode.GS1DM) ||
                    (evtLeitor.TipoBarcode == TipoBarcode.GS1QR) ||
                    (evtLeitor.TipoBarcode == TipoBarcode.QRCode)
                    )
                {
                    // For these two-dimensional types the first three bytes are stripped. The
                    // count must be at least 3, otherwise GetString throws.
                    evtLeitor.DadoLido = System.Text.Encoding.ASCII.GetString(msgRec, 3, bytesMsgRec - 3);
                }
                else if (evtLeitor.TipoBarcode == TipoBarcode.Indefinido)
                {//Caso tenha chego um código barra e não foi identificado
                    // When the type is unknown, the full read, including the prefix byte, is
                    // reported unchanged.
                    evtLeitor.DadoLido = System.Text.Encoding.ASCII.GetString(msgRec, 0, bytesMsgRec);
                }

                this.OnLeituraProntaHandler(this, evtLeitor);
            }
        }
    }
}
