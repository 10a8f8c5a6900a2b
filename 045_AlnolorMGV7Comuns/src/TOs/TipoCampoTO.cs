/*
 * Describes a field type by name, date and note. The field name serves as DescricaoTO, and a
 * read-only hexadecimal form of the inherited Codigo is exposed.
 */
using System;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using cloud.zalvivik.comuns;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class TipoCampoTO : AbstractTO
    {

        #region private members
        private string FCampo;
        /// <summary>
        /// Data and the strings have no initializers, so they read as DateTime.MinValue and null
        /// until set.
        /// </summary>
        private DateTime FData;
        private string FObservacao;
        #endregion 

        #region public members

        public string Campo
        {
            get { return FCampo; }
            set { FCampo = value; }
        }
        public DateTime Data
        {
            get
            {
                return FData;
            }
            set
            {
                FData = value;
            }
        }
        public string Observacao
        {
            get
            {
                return FObservacao;
            }
            set
            {
                FObservacao = value;
            }
        }
        /// <summary>
        /// Computed on each read by passing Codigo to Metodos.GetValorHexa. Nothing is stored, so
        /// changing Codigo changes this value.
        /// </summary>
        public string ValorHexa 
        {
            get { return Alnolor.Componentes.Metodos.GetValorHexa(Codigo); }
        }
        #endregion 

        #region Overrides
        public override string DescricaoTO
        {
            get { return FCampo; }
        }
        #endregion
    }
}
