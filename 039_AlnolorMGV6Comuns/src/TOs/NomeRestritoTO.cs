using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Entidade do nome restrito
    /// </summary>
    public class NomeRestritoTO : AbstractTO
    {
        /// <summary>
        /// Nome do campo restrito
        /// </summary> 
        public string Nome
        {
            get;set;
        }

        /// <summary>
        /// Data em que a palavra é adicionada a tabela.
        /// </summary>
        public DateTime? Data
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que representa a palavra ou frase restrita.
        /// </summary>
        public override string DescricaoTO
        {
            // The restricted word or phrase itself serves as the description.
            get { return this.Nome; }
        }

        /// <summary>
        /// Codigo da Politica De Seguranca do Usuario ao qual esta palavra restrita pertence.
        /// </summary>
        public string CodigoDaPoliticaDeSegurancaDoUsuario { get; set; }
    }
}
