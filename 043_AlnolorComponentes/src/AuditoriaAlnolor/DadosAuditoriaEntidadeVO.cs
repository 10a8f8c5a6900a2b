namespace Alnolor.Componentes.AuditoriaAlnolor
{
    /// <summary>
    /// Audit entry for a single property value; the value is kept as object, so value types are
    /// boxed.
    /// </summary>
    public class DadosAuditoriaEntidadeVO:DadosAuditoriaVO
    {
        private object valorPropriedade;

        public DadosAuditoriaEntidadeVO()
        {
        }

        /// <summary>
        /// Armazena o valor da propriedade do tipo do objeto atual. 
        /// </summary>
        public object ValorPropriedade { get => valorPropriedade; set => valorPropriedade = value; }
    }
}
