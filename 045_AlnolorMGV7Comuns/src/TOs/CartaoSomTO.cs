using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Classe que representa os cartões do cadastro de Canal de Som.
    /// </summary>
    public class CartaoSomTO : AbstractTO
    {
        #region "Variáveis de uso interno"
        /// <summary>Armazena o código do cartão.</summary>
        private Int32 FValor;

        /// <summary>Armazena a descrição do cartão.</summary>
        private String FDescricao;

        /// <summary>Armazena a observação do cartão.</summary>
        private String FObservacao;

        /// <summary>Armazena a Data de atualização.</summary>
        private DateTime FData;
        #endregion

        #region "Propriedades do TO"
        /// <summary>
        /// Armazena o código do cartão de que vai ser exibido na janela de som.
        /// </summary>
        public Int32 Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }

        /// <summary>
        /// Armazena a descrição do cartão de que vai ser exibido na janela de som.
        /// </summary>
        public String Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        /// <summary>
        /// Armazena a observação do cartão de que vai ser exibido na janela de som.
        /// </summary>
        public String Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        /// <summary>
        /// Armazena a Data de atualização do cartão.
        /// </summary>
        public DateTime Data
        {
            // This date field has no initializer, so it stays DateTime.MinValue until it is
            // assigned.
            get { return FData; }
            set { FData = value; }
        }
        #endregion

        /// <summary>
        /// Monta o texto para o campo DescricaoTO.
        /// </summary>
        public override string DescricaoTO
        {
            // This returns Descricao as is, so the description is null whenever Descricao has not
            // been set.
            get { return this.Descricao; }
        }
    }
}
