/*
 * Models a document linked to a ticket: description, declared weight, active flag, sequence code,
 * creation date, whether a weighing took place, and an optional tolerance. Descricao, PesoOrigem
 * and Estado are marked Required, and SwaggerSchema texts feed the generated API documentation.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    public class CVODocumento
    {
        private string _descricao;
        /// <summary>
        /// Being a non-nullable decimal, an omitted weight binds as 0, which Required accepts; the
        /// same holds for the int Estado.
        /// </summary>
        private decimal _pesoOrigem;
        /// <summary>
        /// Any int is stored; the 0/1 meaning is documented but not checked here.
        /// </summary>
        private int _estado;
        private string _codigo;
        /// <summary>
        /// Backs Data, the only property in this class without DataMember; being non-nullable it
        /// holds DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _data;
        private bool _pesagemRealizada;
        /// <summary>
        /// double? rather than decimal like the weights; it stays null when no tolerance is given.
        /// </summary>
        private double? _tolerancia;

        /// <summary>
        /// Descrição ou número do documento
        /// </summary>
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Descrição ou número do documento.")]
        public string Descricao
        {
            set { _descricao = value; }
            get { return _descricao; }
        }

        /// <summary>
        /// Peso origem
        /// </summary>
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Peso descrito no documento.")]
        public decimal PesoOrigem
        {
            set { _pesoOrigem = value; }
            get { return _pesoOrigem; }
        }

        /// <summary>
        /// Estado - 0: Desativado / 1: Ativado
        /// </summary>
        [DataMember]
        [Required]
        [SwaggerSchema(Description = "Estado do documento: 0=Desativado, 1=Ativado.")]
        public int Estado
        {
            set { _estado = value; }
            get { return _estado; }
        }

        /// <summary>
        /// Código no Guardian
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Código sequencial do documento no Ticket - Controle do Guardian.")]
        public string Codigo
        {
            set { _codigo = value; }
            get { return _codigo; }
        }

        /// <summary>
        /// Data de criação do registro no Guardian
        /// </summary>
        [SwaggerSchema(Description = "Data da criação do registro (automático).")]
        public DateTime Data
        {
            set { _data = value; }
            get { return _data; }
        }

        /// <summary>
        /// Pesagem realizada pra esse documento
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Marca se houve pesagem realizada para o documento.")]
        public bool PesagemRealizada
        {
            set { _pesagemRealizada = value; }
            get { return _pesagemRealizada; }
        }

        /// <summary>
        /// Se esse documento for utilizado como Compartimentado, será usada essa tolerância
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Tolerância do compartimento (documento pode ser usado como compartimento).")]
        public double? Tolerancia
        {
            set { _tolerancia = value; }
            get { return _tolerancia; }
        }
    }
}
