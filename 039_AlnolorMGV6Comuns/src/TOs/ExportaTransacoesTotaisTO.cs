/*
 * Holds one row of transaction totals, grouped by operator, item, sale type and calendar day.
 * Year, month and day are kept as separate integers. Weight, quantity and total price are double
 * sums.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Entidade para Exportação de Transações Totais
    /// </summary>
    [DataContract]
    [Serializable]
    public class ExportaTransacoesTotaisTO : AbstractTO
    {
        #region Propriedades
        private Int32 ano, mes, dia, tipoVendaItem, codigoItem, codigoOperador;
        private String descricaoItem, operadorNome;
        private Double pesoSomado, qtdeSomada, precoTotalSomado;
        /// <summary>
        /// qtdeTransacoes and operadorNomeCompleto are NonSerialized and their properties ignore
        /// the data contract. They are therefore excluded from both serializations, and read 0 and
        /// null after deserialization.
        /// </summary>
        [NonSerialized]
        private Int32 qtdeTransacoes;
        [NonSerialized]
        private String operadorNomeCompleto;

        /// <summary>
        /// The data-contract members hold the grouping keys and the summed values. Only
        /// OperadorNome reaches the wire, while OperadorNomeCompleto stays local.
        /// </summary>
        [DataMember]
        public Int32 CodigoOperador { get { return codigoOperador; } set { codigoOperador = value; } }

        [DataMember]
        public Int32 CodigoItem { get { return codigoItem; } set { codigoItem = value; } }

        [DataMember]
        public Int32 TipoVendaItem { get { return tipoVendaItem; } set { tipoVendaItem = value; } }

        [DataMember]
        public Int32 Dia { get { return dia; } set { dia = value; } }

        [DataMember]
        public Int32 Mes { get { return mes; } set { mes = value; } }

        [DataMember]
        public Int32 Ano { get { return ano; } set { ano = value; } }

        [IgnoreDataMember]
        public Int32 QtdeTransacoes { get { return qtdeTransacoes; } set { qtdeTransacoes = value; } }

        [IgnoreDataMember]
        public String OperadorNomeCompleto { get { return operadorNomeCompleto; } set { operadorNomeCompleto = value; } }

        [DataMember]
        public String OperadorNome { get { return operadorNome; } set { operadorNome = value; } }

        [DataMember]
        public String DescricaoItem { get { return descricaoItem; } set { descricaoItem = value; } }

        [DataMember]
        public Double PrecoTotalSomado { get { return precoTotalSomado; } set { precoTotalSomado = value; } }

        [DataMember]
        public Double QtdeSomada { get { return qtdeSomada; } set { qtdeSomada = value; } }

        [DataMember]
        public Double PesoSomado { get { return pesoSomado; } set { pesoSomado = value; } }


        [IgnoreDataMember]
        public override string DescricaoTO
        {
            // Returns the item description, which is null until DescricaoItem is set.
            get { return this.descricaoItem; }
        }
        #endregion
    }
}
