/*
 * Serializable supplier record built on EntidadeComLinhasAbstractTO. It adds a date, a file code,
 * notes, data text, five text lines and a list of associated supplier items. Two members are
 * computed: DescricaoTO returns the inherited Codigo, and CodigoArqTxtRecForn formats the item
 * code together with the file code.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    [Serializable]
    public class FornecedorTO : EntidadeComLinhasAbstractTO
    {

        private List<FornecedorItemTO> FListaDeItensAssociados;


        public FornecedorTO() : base()
        {
        }

        public DateTime Data
        {
            get;
            set;
        }

        public Int32 CodigoArqTxt
        {
            get;
            set;
        }

        public String Observacao
        {
            get;
            set;
        }

        public string Dados
        {
            get;
            set;
        }

        public override String DescricaoTO
        {
            get
            {
                return Codigo;
            }
        }

        /// <summary>
        /// Código do item da receita fornecedor
        /// </summary>
        public Int32 CodigoItemRecForn
        {
            get;
            set;
        }

        /// <summary>
        /// Composição do código do item com o código do arquivo
        /// </summary>
        public string CodigoArqTxtRecForn
        {
            get
            {
                // For CodigoItemRecForn 7 and CodigoArqTxt 3 this yields "(7 - 3)", parentheses
                // included.
                return $"({CodigoItemRecForn} - {CodigoArqTxt})";
            }
        }

        public List<FornecedorItemTO> ListaDeItensAssociados
        {
            get
            {
                // Creates an empty list on first read. The getter therefore never returns null,
                // even after null has been assigned through the setter.
                if (this.FListaDeItensAssociados == null)
                {
                    this.FListaDeItensAssociados = new List<FornecedorItemTO>();
                }
                return this.FListaDeItensAssociados;
            }

            set => FListaDeItensAssociados = value;
        }

        public string Linha1 { get; set; }

        public string Linha2 { get; set; }

        public string Linha3 { get; set; }

        public string Linha4 { get; set; }

        public string Linha5 { get; set; }
    }
}
