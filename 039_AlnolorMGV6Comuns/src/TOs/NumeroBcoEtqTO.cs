using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Entidade da tabela NUMEROBCOETQ
    /// </summary>
    public class NumeroBcoEtqTO : AbstractTO
    {
        /// <summary>
        /// Descrição
        /// </summary>
        string Descricao
        {
            get;set;
        }

        public int Versao
        {
            get;set;

        }

        public DateTime? DataAtualizacao
        {
            get;set;
        }

        /// <summary>
        /// Propriedade da descrição da entidade
        /// </summary>
        public override string DescricaoTO
        {
            get
            {
                return Descricao;
            }
        }
    }
}
