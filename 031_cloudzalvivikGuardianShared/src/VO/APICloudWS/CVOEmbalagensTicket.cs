/*
 * Describes a packaging entry sent with a ticket. Codigo is required and limited to 30 characters.
 * Per its schema text, IncluiAtualiza chooses between creating or updating the packaging and only
 * linking an existing one. Nome, Peso, Quantidade and Tipo are described as mandatory when
 * IncluiAtualiza is true, but that condition appears only in schema text, and no attribute here
 * checks it.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVOEmbalagensTicket
    {
        private string _codigo;
        private string _nome;
        private string _identificador;
        private decimal _peso;
        /// <summary>
        /// Decimal, so fractional quantities such as 2.5 pass through unchanged.
        /// </summary>
        private decimal _quantidade;
        /// <summary>
        /// Defaults to false, the link-only path in the schema text, when a client omits it.
        /// </summary>
        private bool _incluiAtualiza;
        private int _tipo;


        /// <summary>
        /// StringLength(30) fails validation for a Codigo of 31 or more characters; null passes
        /// StringLength but is rejected by Required.
        /// </summary>
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Código da embalagem.")]
        [StringLength(30)]
        public string Codigo
        {
            set { _codigo = value; }
            get { return _codigo; }
        }

        [DataMember]
        [SwaggerSchema(Description = "Nome da embalagem (obrigatório se 'IncluiAtualiza = true').")]
        public string Nome
        {
            set { _nome = value; }
            get { return _nome; }
        }

        [DataMember]
        [SwaggerSchema(Description = "Identificador da embalagem.")]
        public string Identificador
        {
            set { _identificador = value; }
            get { return _identificador; }
        }

        [DataMember]
        [SwaggerSchema(Description = "Peso total da embalagem (obrigatório se 'IncluiAtualiza = true').")]
        public decimal Peso
        {
            set { _peso = value; }
            get { return _peso; }
        }

        [DataMember]
        [SwaggerSchema(Description = "Quantidade de embalagens (obrigatório se 'IncluiAtualiza = true').")]
        public decimal Quantidade
        {
            set { _quantidade = value; }
            get { return _quantidade; }
        }

        [DataMember]
        [SwaggerSchema(Description = "IncluiAtualiza. Se for 'true' cria novo ou atualiza, se 'false' apenas associa se existir Embalagem já cadastrada.")]
        public bool IncluiAtualiza
        {
            set { _incluiAtualiza = value; }
            get { return _incluiAtualiza; }
        }

        [DataMember]
        [SwaggerSchema(Description = "Tipo de embalagens (obrigatório se 'IncluiAtualiza = true').")]
        public int Tipo
        {
            set { _tipo = value; }
            get { return _tipo; }
        }
    }
}
