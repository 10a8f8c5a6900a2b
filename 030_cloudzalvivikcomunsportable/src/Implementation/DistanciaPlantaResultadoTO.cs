namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// DistanciaPlantaResultadoTO: Resultado da verificação de distância entre a geo referencia informada e a planta.
    /// </summary>
    public class DistanciaPlantaResultadoTO
    {
        
        /// <summary>
        /// Units are not fixed by this class; Distancia and DistanciaMaxima must use the same unit
        /// to be compared.
        /// </summary>
        private double _Distancia;
        
        private double _DistanciaMaxima;
        
        /// <summary>
        /// Set by whoever fills the object; it is never derived from Distancia and DistanciaMaxima
        /// here.
        /// </summary>
        private bool _DentroDaDistanciaMaxima;

        /// <summary>
        /// A default instance has all zero distances and DentroDaDistanciaMaxima false, which reads
        /// as outside the range.
        /// </summary>
        public DistanciaPlantaResultadoTO()
        {
        }

        /// <summary>
        /// Distancia: Distancia entre o geo referencia informado e o geo referencia da organização associada
        /// </summary>
        public double Distancia
        {
            get
            {
                return this._Distancia;
            }
            set
            {
                this._Distancia = value;
            }
        }

        /// <summary>
        /// DistanciaMaxima: Valor máximo de distância configurada na organização para registrar o check-in.
        /// </summary>
        public double DistanciaMaxima
        {
            get
            {
                return this._DistanciaMaxima;
            }
            set
            {
                this._DistanciaMaxima = value;
            }
        }

        /// <summary>
        /// DentroDaDistanciaMaxima: Se falso você deve informar negativa de registro de check-in ao motorista.
        /// </summary>
        public bool DentroDaDistanciaMaxima
        {
            get
            {
                return this._DentroDaDistanciaMaxima;
            }
            set
            {
                this._DentroDaDistanciaMaxima = value;
            }
        }
    }
}
