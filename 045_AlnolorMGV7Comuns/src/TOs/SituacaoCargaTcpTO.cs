/*
 * Records the progress of a load: its situation, the total number of records and the current
 * position, optional Balanca and Departamento numbers, and a date. DescricaoTO always returns an
 * empty string.
 */
using System;
using Alnolor.Componentes.Utils;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.Componentes;
namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Responsável por amarzenar todos os atributos da tabela SITUACAOCARGA.
    /// </summary>
    public class SituacaoCargaTcpTO : AbstractTO
    {
        #region Atributos.

        public EnumSituacaoImportacaoWM Situacao { get; set; }

        public int TotalRegistros { get; set; }

        public int Atual { get; set; }

        public  int? Balanca { get; set; }

        public int? Departamento { get; set; }

        public DateTime Data { get; set; }

        public override string DescricaoTO
        {
            get { return string.Empty; }
        }

        #endregion
    }
}
