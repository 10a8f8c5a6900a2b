/*
 * Printer record holding department and label codes, two optional image codes, command-mode data
 * and two dates. Its DescricaoTO returns Descricao.
 */
using System;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Classe com os campos da TO Impressor.
    /// </summary>
    public class ImpressorTO : AbstractTO
    {
        #region Variáveis
        /// <summary>
        /// Both nullable codes start at 0 rather than null, so a new record reads as code 0 until a
        /// caller explicitly sets null.
        /// </summary>
        private Int32? FCodDptItens = 0;
        private Int32? FCodEtiqueta = 0;
        private int FCodDepartamento = 0;
        /// <summary>
        /// Both dates take local time at construction, so an unset DataUltimaCarga equals the
        /// creation moment rather than an empty date.
        /// </summary>
        private DateTime FData = DateTime.Now;
        private DateTime FDataUltimaCarga = DateTime.Now;
        private String FDescricao = String.Empty;
        #endregion
        #region Propriedades


        [DataMember]
        public Int32? CodDptItens
        {
            get { return FCodDptItens; }
            set { FCodDptItens = value; }
        }

        [DataMember]
        public Int32? CodEtiqueta
        {
            get { return FCodEtiqueta; }
            set { FCodEtiqueta = value; }
        }

        [DataMember]
        public int CodDepartamento
        {
            get { return FCodDepartamento; }
            set { FCodDepartamento = value; }
        }


        /// <summary>
        /// Comanda, CodImgCab and CodImgRod carry no [DataMember] attribute, unlike the other
        /// properties here.
        /// </summary>
        public ComandaImpressorTO Comanda { get; set; }

        [DataMember]
        public bool UsaModoComanda { get; set; }

        [DataMember]
        public string DadosComanda { get; set; }

        [DataMember]
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        [DataMember]
        public DateTime DataUltimaCarga
        {
            get { return FDataUltimaCarga; }
            set { FDataUltimaCarga = value; }
        }

        [DataMember]
        public String Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        /// <summary>
        /// Returns Descricao, which starts empty rather than null.
        /// </summary>
        public override string DescricaoTO
        {
            get
            {
                return this.Descricao;
            }
        }

        [DataMember]
        public bool ImprimeLegendaLote { get; set; }

        /// <summary>
        /// Codigo da TO Imagem
        /// </summary>
        public int? CodImgCab { get; set; }

        /// <summary>
        /// Codigo da TO Imagem
        /// </summary>
        public int? CodImgRod { get; set; }
        #endregion
    }
    
}
