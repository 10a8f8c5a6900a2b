using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Representa os registros de Fornecedors
    /// </summary>
    [DataContract]
    [Serializable]
    public class FornecedorTO : EntidadeComLinhasAbstractTO
    {
        string FObservacao = string.Empty;
        /// <summary>
        /// These fields exist only on the local side. They are excluded from binary serialization
        /// and are also marked IgnoreDataMember, so WCF does not carry them either.
        /// </summary>
        [NonSerialized]
        string FDados = string.Empty;
        [NonSerialized]
        DateTime FData = DateTime.Now;
        [NonSerialized]
        Int32 FCodigoArqTxt;
        [NonSerialized]
        Int32 _CodigoItemRecForn;
        [NonSerialized]
        List<FornecedorItemTO> FListaDeItensAssociados;
        /// <summary>
        /// Data e Hora do registro (em UTC)
        /// </summary>
        [IgnoreDataMember]
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>
        /// Código ArqTxt deste fornecedor
        /// </summary>
        [IgnoreDataMember]
        public int CodigoArqTxt
        {
            get { return FCodigoArqTxt; }
            set { FCodigoArqTxt = value; }
        }

        /// <summary>
        /// Observação livre do registro
        /// </summary>
        [DataMember]
        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }


        /// <summary>
        /// Descrição livre do registro. Por exemplo, uma descrição completa,
        /// com outros campos para a identificação do registro (ex.: Código)
        /// </summary>
        [IgnoreDataMember]
        public string Dados
        {
            get { return FDados; }
            set { FDados = value; }
        }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { return this.Codigo; }
        }

        /// <summary>
        /// Código do item de recebimento do sistema gestor
        /// </summary>
        [IgnoreDataMember]
        public int CodigoItemRecForn
        {
            get { return _CodigoItemRecForn; }
            set { _CodigoItemRecForn = value; }
        }

        /// <summary>
        /// Código ArqTxt do recebimento do sistema gestor
        /// concatenado com o código arqtxt do fornecedor
        /// </summary>
        [IgnoreDataMember]
        public string CodigoArqTxtRecForn
        {
            // The receiving item code is padded to five digits and the ArqTxt code to six. For
            // example, 12 and 345 give "00012000345". Values wider than their pad make the string
            // longer and shift the parts.
            get
            {
                return String.Format("{0:00000}{1:000000}", CodigoItemRecForn, CodigoArqTxt);
            }
        }

        /// <summary>
        /// Lista com itens associados ao fornecedor
        /// </summary>
        [IgnoreDataMember]
        public List<FornecedorItemTO> ListaDeItensAssociados
        {
            // The list is created on first read, so callers never get null from the getter. This
            // also covers received instances, where the ignored field arrives null.
            get
            {
                if (FListaDeItensAssociados == null)
                {
                    FListaDeItensAssociados = new List<FornecedorItemTO>();
                }
                return FListaDeItensAssociados;
            }
            set { FListaDeItensAssociados = value; }
        }


        /// <summary>
        /// Retorna o fornecedor em formato numérico + Descrição
        /// para ser apresentado nos combos. Na maioria das vezes
        /// o fornecedor é numérico. Caso não seja, então retorna o próprio código
        /// que corresponde ao fornecedor.
        /// </summary>
        [IgnoreDataMember]
        public string DescricaoCombo
        {
            get
            {
                // Same rules as the department combo text: code 3 with Dados "Acme" gives "03 -
                // Acme", and a non-numeric code falls back to the raw Codigo.
                try
                {
                    if (string.IsNullOrEmpty(this.Codigo) == true && string.IsNullOrEmpty(this.Dados) == false)
                    {
                        return this.Dados;
                    }
                    else
                    {
                        return string.Format("{0:00}", Convert.ToInt32(this.Codigo)) + " - " + this.Dados;
                    }
                }
                catch
                {
                    return Codigo;
                }
            }
        }


        /// <summary>
        /// Five text lines, each sent over WCF as its own data member.
        /// </summary>
        [DataMember]
        public string Linha1 { get; set; }
        [DataMember]
        public string Linha2 { get; set; }
        [DataMember]
        public string Linha3 { get; set; }
        [DataMember]
        public string Linha4 { get; set; }
        [DataMember]
        public string Linha5 { get; set; }
    } //-- class
}
