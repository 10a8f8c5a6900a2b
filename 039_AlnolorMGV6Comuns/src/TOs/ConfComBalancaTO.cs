using System;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Descrição resumida de ConfComBalancaTO.
    /// </summary>
    public class ConfComBalancaTO : AbstractTO
    {
        #region Declaração de atributos

        //int variables
        private Int32 FNumeroTentativas = 0;
        /// <summary>
        /// Progress and state start at zero.
        /// </summary>
        private Int32 FPercentualProgresso = 0;
        private EstadoComunicacaoBalancaEnum FCodigoEstadoBalanca = 0;
        private String FDescricaoEstadoBalanca;

        /// <summary>
        /// Starts as an empty array, not null, so length checks work before any value is set.
        /// </summary>
        private byte[] FUltimaAtualizacao = new byte[0];
        /// <summary>
        /// Stays DateTime.MinValue until it is assigned.
        /// </summary>
        private DateTime FDataProcessamento;
        #endregion

        #region Declaração de propriedades

        //declaração de properties
        public Int32 NumeroTentativas
        {
            get { return this.FNumeroTentativas; }
            set { this.FNumeroTentativas = value; }
        }
        public Int32 PercentualProgresso
        {
            get { return this.FPercentualProgresso; }
            set { this.FPercentualProgresso = value; }
        }
        public byte[] UltimaAtualizacao
        {
            get { return this.FUltimaAtualizacao; }
            set { this.FUltimaAtualizacao = value; }
        }
        public EstadoComunicacaoBalancaEnum CodigoEstadoBalanca
        {
            get { return this.FCodigoEstadoBalanca; }
            set { this.FCodigoEstadoBalanca = value; }
        }
        public String DescricaoEstadoBalanca
        {
            get { return this.FDescricaoEstadoBalanca; }
            set { this.FDescricaoEstadoBalanca = value; }
        }

        /// <summary>
        /// Esta propriedade informa quando um dos objetos de classe deriada a 
        /// AbstractTO possui alguma descrição para informar o usuário;
        /// Caso isto não seja necessário retorne o nome da tabela que o objeto 
        /// está encapsulando.
        /// </summary>
        public override String DescricaoTO
        {
            // Reading DescricaoTO on this type or its subclasses always throws.
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public DateTime DataProcessamento
        {
            get { return this.FDataProcessamento; }
            set { this.FDataProcessamento = value; }
        }

        #endregion
    }
}
