using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Entidade da tabela LOJAREPLICACAO
    /// 
    /// <para>A loja com codigo igual 1 referida nesta tabela eh a loja principal 
    /// que sera a loja que replicara paras tdas as demais lojas cadastradas na tabela.</para>
    /// 
    /// </summary>
    public class LojaReplicacaoTO : AbstractTO
    {
        /// <summary>
        /// Store code 1 is the main store that replicates to every other store listed in the table.
        /// </summary>
        public LojaReplicacaoTO() { }

        /// <summary>
        /// codigo da configuração atual da loja principal
        /// </summary>
        public int CodigoDaConfiguracaoDaLojaPrincipal { get; set; }
        public int CodigoDaLoja { get; set; }

        public override string DescricaoTO
        {
            // Throws on every call, so this entity has no text description.
            get { throw new NotSupportedException(); }
        }
    }
}
