using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    /// <summary>
    /// Classe utilizada para transportar informações de motoristas para a Integração.
    /// </summary>
    public class CVOMotorista
    {
        /// <summary>
        /// Driver registration sent to the integration. No property carries [Required] or
        /// [StringLength], so no validation comes from this class and all strings may arrive null
        /// or of any length. Estado, UFRG and DataNascimento are nullable, so an omitted value
        /// stays null instead of becoming 0 or MinValue. IncluiAtualiza is a plain bool and reads
        /// false when omitted. The empty constructor lets serializers build the object before
        /// assigning properties.
        /// </summary>
        public CVOMotorista()
        {
        }


        /// <summary>
        /// Código
        /// </summary>
        [DataMember]
        public string Codigo { get; set; }


        /// <summary>
        /// CPF
        /// </summary>
        [DataMember]
        public string Cpf { get; set; }


        /// <summary>
        /// RG
        /// </summary>
        [DataMember]
        public string Rg { get; set; }

        /// <summary>
        /// Nome
        /// </summary>
        [DataMember]
        public string Nome { get; set; }

        /// <summary>
        /// CNH
        /// </summary>
        [DataMember]
        public string Cnh { get; set; }

        /// <summary>
        /// Estado
        /// </summary>
        [DataMember]
        public int? Estado { get; set; }

        /// <summary>
        /// Observação
        /// </summary>
        [DataMember]
        public string Observacao { get; set; }

        /// <summary>
        /// Ifromaçoes sobre os acompanhantes do motorista
        /// </summary>
        [DataMember]
        public string InfoAcompanhantes { get; set; }

        /// <summary>
        /// Nacionalidade. Caso esteja em branco o padrão o mesmo do banco principal
        /// </summary>
        [DataMember]
        public string Nacionalidade { get; set; }

        /// <summary>
        /// Data de nascimento
        /// </summary>
        [DataMember]
        public DateTime? DataNascimento { get; set; }

        /// <summary>
        /// Documento do motorista cadastrado em outro país
        /// </summary>
        [DataMember]
        public string DocEstrangeiro { get; set; }

        /// <summary>
        /// True para indicar que os dados passados podem ser incluídos ou alterados no
        /// cadastro.
        /// </summary>
        [DataMember]
        public bool IncluiAtualiza { get; set; }

        /// <summary>
        /// Órgão expedidor do documento RG.
        /// </summary>
        [DataMember]
        public string OrgaoExpedidorRG { get; set; }

        /// <summary>
        /// UF do documento RG.
        /// </summary>
        [DataMember]
        public int? UFRG { get; set; }

        /// <summary>
        /// Identificador único, obrigatório caso sistema seja integrado com sistema externo.
        /// </summary>
        [DataMember]
        public string Identificador { get; set; }

        /// <summary>
        /// Login do usuário que irá acessar o Guardian Fácil.
        /// </summary>
        [DataMember]
        public string LoginGuardianFacil { get; set; }

        /// <summary>
        /// Número de telefone celular.
        /// </summary>
        [DataMember]
        public string Celular { get; set; }

        /// <summary>
        /// E-mail do motorista.
        /// </summary>
        [DataMember]
        public string Email { get; set; }
    }
}
