namespace Alnolor.Componentes
{
    /// <summary>
    /// Estrutura de dados para primitiva P03 genérica, do protocolo Lib. 
    /// </summary>
    public struct DadosDePesagemGenerico
    {
        /// <summary>
        /// Every field is nullable, so null marks a field the message did not carry, as distinct
        /// from false or 0. Code reading the values must check HasValue.
        /// </summary>
        private decimal? _Peso;
        private decimal? _PesoTara;
        private decimal? _PesoMenosPeso;
        private decimal? _Pecas;
        private int? _Incrementos;
        private bool? _PesoLiquido;
        private bool? _PesoNegativo;
        private bool? _Sobrecarga;
        private bool? _Movimento;
        private bool? _TeclaImprimir;
        private bool? _Expandido;
        private bool? _CapturaZeroRealizada;
        private bool? _TaraManual;

        /// <summary>
        /// boolean true se o peso esta liquida
        /// </summary>
        public bool? PesoLiquido
        {
            get { return _PesoLiquido; }
            set { _PesoLiquido = value; }
        }
        /// <summary>
        /// boolean true se o peso esta negativo
        /// </summary>
        public bool? PesoNegativo
        {
            get { return _PesoNegativo; }
            set { _PesoNegativo = value; }
        }
        /// <summary>
        /// boolean true se a balança esta operando em sobrecarga (acima do roleamento)
        /// </summary>
        public bool? Sobrecarga
        {
            get { return _Sobrecarga; }
            set { _Sobrecarga = value; }
        }
        /// <summary>
        /// boolean true se a pesagem esta com movimento 
        /// </summary>
        public bool? Movimento
        {
            get { return _Movimento; }
            set { _Movimento = value; }
        }
        /// <summary>
        /// boolean true se a tecla imprimir da balança foi pressionada 
        /// </summary>
        public bool? TeclaImprimir
        {
            get { return _TeclaImprimir; }
            set { _TeclaImprimir = value; }
        }
        /// <summary>
        /// boolean true se a balança esta no modo de precisao expandida 
        /// </summary>
        public bool? Expandido
        {
            get { return _Expandido; }
            set { _Expandido = value; }
        }
        /// <summary>
        /// inteiro - quantidade de caixas dentro do sistema 
        /// </summary>
        public int? Incrementos
        {
            get { return _Incrementos; }
            set { _Incrementos = value; }
        } 
            
        /// <summary>
        /// decimal com o valor da tara do último produto pesado 
        /// </summary>
        public decimal? Tara
        {
            get { return _PesoTara; }
            set { _PesoTara = value; }
        }
        /// <summary>
        /// método de acesso ao peso bruto do último produto pesado 
        /// </summary>
        public decimal? Peso
        {
            get { return _Peso; }
            set { _Peso = value; }
        }
        /// <summary>
        /// método de acesso ao peso líquido do último produto pesado
        /// </summary>
        public decimal? PMP
        {
            get { return _PesoMenosPeso; }
            set { _PesoMenosPeso = value; }
        }
        /// <summary>
        /// decimal com o valor da contagem do último produto pesado 
        /// </summary>
        public decimal? Pecas
        {
            get { return _Pecas; }
            set { _Pecas = value; }
        }

        /// <summary>
        /// boolean true se a balança ja executou o processo de captura de zero no startup 
        /// </summary>
        public bool? CapturaZeroRealizada
        {
            get { return _CapturaZeroRealizada; }
            set { _CapturaZeroRealizada = value; }
        }

        /// <summary>
        /// boolean true se o usuario realizou a entrada de uma tara 
        /// </summary> 
        public bool? TaraManual
        {
            get { return _TaraManual; }
            set { _TaraManual = value; }
        }
    } // fim da estrutura dados peso
} // namespace alnolor componentes 
