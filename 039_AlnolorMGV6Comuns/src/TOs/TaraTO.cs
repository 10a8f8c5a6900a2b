using System;
using Alnolor.MGV6.Comuns.Enums;
using System.Runtime.Serialization;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Classe que representa o objeto Tara .<br></br>
    /// Utilizada para realizar transferencia dos dados entre Controller e a classe de negocio .<br></br>
    /// Propridades:<br></br>
    /// Tara  - Valor da Tara<br></br>
    /// Descricao  - Descricao da Tara<br></br>
    /// Data  - Data<br></br>
    /// TipoDeTara  - Tipo da tara: fixa, variavel, ski ou percentual<br></br>
    /// TipoDeTaraDescricao  - Descricao do tipo da tara<br></br>
    /// TaraMaxima  - Tara maxima que pode ser configurada<br></br>
    /// </summary>
    [Serializable]
    [DataContract]
    public class TaraTO : AbstractTO
    {
        #region Campos
        /// <summary>
        /// The description, date and type are excluded from binary serialization; the type travels
        /// only under the data contract, as TipoDeTaraInt.
        /// </summary>
        [NonSerialized()]
        private string _TipoDeTaraDescricao;
        /// <summary>
        /// Tara and Descricao have IsRequired set, so data contract input that lacks either member
        /// fails to deserialize instead of keeping these defaults.
        /// </summary>
        private decimal FTara = (decimal)0.0;
        private string FDescricao = String.Empty;
        [NonSerialized()]
        private DateTime FData = DateTime.Now;
        [NonSerialized()]
        private TipoDeTaraEnum _tipoDeTara = TipoDeTaraEnum.TaraFixa;
        #endregion

        #region Propriedade
        /// <summary>
        /// Tara  - Valor da Tara
        /// </summary>
        [DataMember(IsRequired = true)]
        public decimal Tara
        {
            get { return FTara; }
            set { FTara = value; }
        }

        /// <summary>
        /// Descricao  - Descricao da Tara
        /// </summary>
        [DataMember(IsRequired = true)]
        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        /// <summary>
        /// Data  - Data
        /// </summary>
        [IgnoreDataMember]
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }        

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { return Codigo; }
        }

        /// <summary>
        /// TipoDeTara  - Tipo da tara: fixa, variavel, ski ou percentual
        /// </summary>
        [DataMember]
        public int TipoDeTaraInt
        {
            // Wire form of TipoDeTara. The setter casts without validation, so an undefined number
            // is stored as is.
            get { return (int)_tipoDeTara; }
            set { _tipoDeTara = (TipoDeTaraEnum)value; }
        }

        [IgnoreDataMember]
        public TipoDeTaraEnum TipoDeTara
        {
            get { return _tipoDeTara; }
            set { _tipoDeTara = value; }
        }

        /// <summary>
        /// TipoDeTaraDescricao  - Descricao do tipo da tara
        /// </summary>
        [IgnoreDataMember]
        public string TipoDeTaraDescricao
        {
            get { return _TipoDeTaraDescricao; }
            set { _TipoDeTaraDescricao = value; }
        }

        /// <summary>
        /// TaraMaxima  - Tara maxima que pode ser configurada
        /// </summary>
        [DataMember]
        public decimal TaraMaxima { get; set; }
        #endregion
    }
}
