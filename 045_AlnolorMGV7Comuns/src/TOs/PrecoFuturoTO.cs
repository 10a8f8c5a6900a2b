using System;
using Alnolor.Componentes.Utils;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Responsável por amarzenar todos os atributos da tabela PRECOFUTURO.
    /// </summary>
    public class PrecoFuturoTO : AbstractTO, ICloneable
    {
        #region Atributos.

        public decimal Preco { get; set; }
        public DateTime DataVigencia { get; set; }
        public int CodigoItem { get; set; }
        public decimal PrecoPromocional { get; set; }
        public string Descricao { get; set; }
        public int CodigoLoja { get; set; }
        public int CodigoTarifa { get; set; }

        /// <summary>
        /// Key in the form item-date, e.g. item 123 with DataVigencia at DateTime.MinValue gives
        /// "000123-00010101". Item codes longer than six digits print in full.
        /// </summary>
        public string Chave { get; set; }

        public override string DescricaoTO
        {
            get { return this.Codigo; }
        }

        #endregion

        /// <summary>
        /// Construtor que inicia o TO 
        /// </summary>
        public PrecoFuturoTO()
        {
            Preco = 0;
            DataVigencia = DateTime.MinValue;
            CodigoItem = 0;
            CodigoLoja = 0;

            // Built once from the defaults as "000000-00010101". It is not refreshed when
            // CodigoItem or DataVigencia change, so Chave must be reassigned from MontaChave after
            // setting them.
            Chave = this.MontaChave();
        }

        /// <summary>
        /// Monta a chave que identifica o preço futuro
        /// </summary>
        /// <returns>Chave</returns>
        public string MontaChave()
        {
            return string.Format("{0:000000}-{1:yyyyMMdd}", CodigoItem, DataVigencia);
        }

        #region ICloneable Members

        public object Clone()
        {
            // Shallow copy. The declared properties are values or strings, so the copy does not
            // share mutable state through them.
            return this.MemberwiseClone();
        }

        #endregion
    }
}
