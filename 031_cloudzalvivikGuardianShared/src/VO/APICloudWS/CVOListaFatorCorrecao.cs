using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    /// <summary>
    /// Objeto que representa os dados para alterar o fator de correção, utilizado na CVORequestsEnviaPeso
    /// </summary>
    public class CVOListaFatorCorrecao
    {
        /// <summary>
        /// Entry in the weight correction list. Numero is a plain int, so an entry sent without it
        /// arrives as 0; nothing in this class enforces the documented rule that it is required
        /// alongside Valor, nor that only 1 is accepted in single mode. Valor is also non-nullable,
        /// so "not informed" and 0 look the same here. Only Descricao carries a length limit, 20
        /// characters.
        /// </summary>
        public CVOListaFatorCorrecao()
        {

        }

        /// <summary>
        /// Número do fator de correção que se deseja alterar o resultado.
        /// Obrigatório quando o campo 'Valor' é informado.
        /// Em modo Único, só será aceito o número 1.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Número do fator de correção que se deseja alterar o resultado. Obrigatório quando o campo 'Valor' é informado. Em modo Único, só será aceito o número 1.")]
        public int Numero { get; set; }

        /// <summary>
        /// Descrição do Fator.
        /// Este campo é utilizado quando o 'TipoFatorCorrecao' for igual a: Único.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Descrição do Fator. Este campo é utilizado quando o 'TipoFatorCorrecao' for igual a: Único.")]
        [StringLength(20)]
        public string Descricao { get; set; }

        /// <summary>
        /// Valor de porcentagem do Fator quando o 'TipoFatorCorrecao' for igual a 'Único' ou quando o 'TipoFatorCorrecao' for igual a 'Modo Soma', 'Modo Sequencial' ou 'Modo Grãos' e a tabela de fatores de correção for tipo Simples. Caso o tipo de tabela seja Com Faixas, o valor fornecido deve ser o correspondente ao Resultado, e o valor da porcentagem correspondente à faixa será calculado e atribuído.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Valor de porcentagem do Fator quando o 'TipoFatorCorrecao' for igual a 'Único' ou quando o 'TipoFatorCorrecao' for igual a 'Modo Soma', 'Modo Sequencial' ou 'Modo Grãos' e a tabela de fatores de correção for tipo Simples. Caso o tipo de tabela seja Com Faixas, o valor fornecido deve ser o correspondente ao Resultado, e o valor da porcentagem correspondente à faixa será calculado e atribuído.")]
        public decimal Valor { get; set; }
    }


    /// <summary>
    /// Returned counterpart of the correction entry. It exposes Fator instead of Valor, so a
    /// range-table input (the Resultado) and the percentage returned for it travel in different
    /// fields. Data defaults to DateTime.MinValue when unset.
    /// </summary>
    public class CVOListaFatorCorrecaoOut
    {
        public CVOListaFatorCorrecaoOut()
        {

        }

        [DataMember]
        public DateTime Data { get; set; }
        /// <summary>
        /// Número do fator de correção que se deseja alterar o resultado.
        /// Em modo "Único", só será aceito o número 1.
        /// Em "Modo Soma", será informado o número da linha de fatores a ser alterado.
        /// </summary>
        [DataMember]
        public int Numero { get; set; }
        /// <summary>
        /// Descrição do Fator.
        /// Quando o tipo de fator de correção informado for igual a "Modo Soma", a descrição do fator é rastreável na tabela de fatores de correção.
        /// </summary>
        [DataMember]
        public string Descricao { get; set; }
        /// <summary>
        ///  Valor da porcentagem do Fator. Note o que o resultado da porcentagem de fator é determinado pelo tipo de cálculo de fator de correção.
        /// </summary>
        [DataMember]
        public decimal Fator { get; set; }
    }
}
