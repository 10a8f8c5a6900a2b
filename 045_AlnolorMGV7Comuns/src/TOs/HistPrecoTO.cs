/*
 * Records one price change for an item: the department and item, the old and new prices, the
 * operator who made it, flags naming the source of the change and the percentage variation. It
 * only stores these values; nothing here derives one from another. Every value is exposed through
 * a [DataMember] property over a private field, except DescricaoTO, which is left out of the data
 * contract.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    [DataContract]
    public class HistPrecoTO : AbstractTO
    {
        /// <summary>
        /// Set to local time when the instance is built, so a record that never gets an explicit
        /// date carries its creation moment.
        /// </summary>
        private DateTime FDataAlteracao = DateTime.Now;
        /// <summary>
        /// Nullable, so a record can exist with no department, and null stays distinct from code 0.
        /// </summary>
        private int? FCodigo_Departamento;
        private string FDescritivoDepartamento;
        /// <summary>
        /// Starts at 1, not null, so a fresh record already points at item code 1 until a caller
        /// replaces it.
        /// </summary>
        private int? FCodigoItem = 1;
        private string FDescritivoItem;
        private decimal FPrecoAnterior;
        private decimal FPrecoNovo;
        private int? FCodOperador;
        private string FNomeOperador;
        /// <summary>
        /// The four origin flags are independent booleans. Nothing here enforces that only one is
        /// set, so several or none may be true.
        /// </summary>
        private bool FPrecoAlteradoPorPrecoPromocional;
        private bool FPrecoAlteradoManualmente;
        private bool FPrecoAlteradoPorPrecoFuturo;
        private bool FPrecoAlteradoPorPreco3;
        /// <summary>
        /// Stored as given and not computed from PrecoAnterior and PrecoNovo here, so callers
        /// setting the prices must also set this value.
        /// </summary>
        private decimal FPercentualVariacao;
        private string FDescricaoPrecoFuturo;
        private string FDescricaoPreco;

        [DataMember]
        public DateTime DataAlteracao
        {
            get { return FDataAlteracao; }
            set { FDataAlteracao = value; }
        }

        /// <summary>
        /// Returns the base class Codigo and stays out of the serialized contract.
        /// </summary>
        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get
            {
                return this.Codigo;
            }
        }

        [DataMember]
        public int? Codigo_Departamento
        {
            get { return FCodigo_Departamento; }
            set { FCodigo_Departamento = value; }
        }

        [DataMember]
        public string DescritivoDepartamento
        {
            get { return FDescritivoDepartamento; }
            set { FDescritivoDepartamento = value; }
        }

        [DataMember]
        public int? CodigoItem
        {
            get { return FCodigoItem; }
            set { FCodigoItem = value; }
        }

        [DataMember]
        public string DescritivoItem
        {
            get { return FDescritivoItem; }
            set { FDescritivoItem = value; }
        }

        [DataMember]
        public decimal PrecoAnterior
        {
            get { return FPrecoAnterior; }
            set { FPrecoAnterior = value; }
        }

        [DataMember]
        public decimal PrecoNovo
        {
            get { return FPrecoNovo; }
            set { FPrecoNovo = value; }
        }

        [DataMember]
        public int? CodOperador
        {
            get { return FCodOperador; }
            set { FCodOperador = value; }
        }

        [DataMember]
        public string NomeOperador
        {
            get { return FNomeOperador; }
            set { FNomeOperador = value; }
        }

        [DataMember]
        public bool PrecoAlteradoPorPrecoPromocional
        {
            get { return FPrecoAlteradoPorPrecoPromocional; }
            set { FPrecoAlteradoPorPrecoPromocional = value; }
        }

        [DataMember]
        public bool PrecoAlteradoManualmente
        {
            get { return FPrecoAlteradoManualmente; }
            set { FPrecoAlteradoManualmente = value; }
        }

        [DataMember]
        public bool PrecoAlteradoPorPrecoFuturo
        {
            get { return FPrecoAlteradoPorPrecoFuturo; }
            set { FPrecoAlteradoPorPrecoFuturo = value; }
        }

        [DataMember]
        public bool PrecoAlteradoPorPreco3
        {
            get { return FPrecoAlteradoPorPreco3; }
            set { FPrecoAlteradoPorPreco3 = value; }
        }

        [DataMember]
        public decimal PercentualVariacao
        {
            get { return FPercentualVariacao; }
            set { FPercentualVariacao = value; }
        }

        [DataMember]
        public string DescricaoPrecoFuturo
        {
            get { return FDescricaoPrecoFuturo; }
            set { FDescricaoPrecoFuturo = value; }
        }

        [DataMember]
        public string DescricaoPreco
        {
            get { return FDescricaoPreco; }
            set { FDescricaoPreco = value; }
        }
    }
}
