namespace Alnolor.Componentes
{
    /// <summary>
    /// Result of one weighing. Erro is independent of the weights, so a nonzero Erro does not clear
    /// Peso, PMP or Pecas.
    /// </summary>
    public struct DadosPMP
    {
        private decimal _Peso;
        private decimal _PesoMenosPeso;
        private decimal _Pecas;
        private int _Erro;

        /// <summary>
        /// decimal com o código do erro durante a pesagem  
        /// </summary>
        public int Erro
        {
            get { return _Erro; }
            set { _Erro = value; }
        }

        /// <summary>
        /// decimal com o valor do peso bruto calculado 
        /// </summary>
        public decimal Peso
        {
            get { return _Peso; }
            set { _Peso = value; }
        }
        /// <summary>
        /// decimal com o valor do peso liquida calculado 
        /// </summary>
        public decimal PMP
        {
            get { return _PesoMenosPeso; }
            set { _PesoMenosPeso = value; }
        }
        /// <summary>
        /// decimal com o valor da contagem do último produto pesado 
        /// </summary>
        public decimal Pecas
        {
            get { return _Pecas; }
            set { _Pecas = value; }
        }
    } // estrutura dados pmp - alnolor 8530
} // namespace alnolor componentes 
