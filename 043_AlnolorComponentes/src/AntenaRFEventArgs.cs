namespace Alnolor.Componentes
{
    public struct AntenaRFEventArgs
    {
        TipoBarcode _TipoBarcode;
        EnumTipoTAG _TipoTAG;
        string _EPCID;
        string _R96;
        string _AES128;
        decimal _RSSI;
        int _IdAntena;
        string _DadoLido;
        EnumEventoOcorridoLeitor _Evento;

        /// <summary>
        /// Tipo de codigo de barras identificado
        /// </summary>
        public TipoBarcode TipoBarcode
        {
            get { return _TipoBarcode; }
            set { _TipoBarcode = value; }
        }
        /// <summary>
        /// Tipo da TAG identificada
        /// </summary>
        public EnumTipoTAG TipoTAG
        {
            get { return _TipoTAG; }
            set { _TipoTAG = value; }
        }
        /// <summary>
        /// EPCID lido na TAG
        /// </summary>
        public string EPCID
        {
            get { return _EPCID; }
            set { _EPCID = value; }
        }
        /// <summary>
        /// R96 lido na TAG
        /// </summary>
        public string R96
        {
            get { return _R96; }
            set { _R96 = value; }
        }
        /// <summary>
        /// AES128 lido na TAG
        /// </summary>
        public string AES128
        {
            get { return _AES128; }
            set { _AES128 = value; }
        }
        /// <summary>
        /// RSSI indentificado na leitoura da TAG
        /// </summary>
        public decimal RSSI
        {
            get { return _RSSI; }
            set { _RSSI = value; }
        }
        /// <summary>
        /// ID da Antena Fisica que leu o dado da TAG
        /// </summary>
        public int IdAntena
        {
            get { return _IdAntena; }
            set { _IdAntena = value; }
        }
        /// <summary>
        /// Valor do dado contido na TAG que foi gravado durante a identificação de inventario pelo PRIRALIX.
        /// Esse valor será utilizado para comparar com o valor da TAG quando estiver realizando uma identificação simples("busca cega").
        /// </summary>
        public string DadoLido
        {
            get { return _DadoLido; }
            set { _DadoLido = value; }
        }
        /// <summary>
        /// Evento ocorrido no leitor da antena - Utilizado para tratar algumas soluções customizadas como a disponibilização de um botão de PANIC no leitor para sinalizar situações de urgência.
        /// </summary>
        public EnumEventoOcorridoLeitor Evento
        {
            get { return _Evento; }
            set { _Evento = value; }
        }
    }
}
