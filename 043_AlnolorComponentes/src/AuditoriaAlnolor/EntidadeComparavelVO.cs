using System.Collections.Immutable;
using Alnolor.Componentes.Atributos;

namespace Alnolor.Componentes.AuditoriaAlnolor
{
    /// <summary>
    /// Audit entry that pairs a property's value before and after a change.
    /// </summary>
    public class EntidadeComparavelVO: DadosAuditoriaVO
    {
        public EntidadeComparavelVO()
        {
        }

        /// <summary>
        /// Recupera o valor da entidade antes de sofrer alterações.
        /// </summary>
        public object ValorAnterior { get => valorAnterior; set => valorAnterior = value; }

        /// <summary>
        /// Recupera o valor da entidade depois de sofrer alterações
        /// </summary>
        public object ValorAtualizado { get => valorAtualizado; set => valorAtualizado = value; }
        /// <summary>
        /// Atributo indicando se os valores comparados são divergentes
        /// </summary>
        public bool ValoresDivergem { get => valoresDivergem; set => valoresDivergem = value; }

        private object valorAnterior;
        private object valorAtualizado;
        /// <summary>
        /// Not computed here; callers must set it after comparing the two values.
        /// </summary>
        private bool valoresDivergem;
    }
}
