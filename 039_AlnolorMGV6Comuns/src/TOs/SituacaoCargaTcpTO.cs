using System;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// TO que representa a situação diária da carga das entidades através do webservice
    /// </summary>
    public class SituacaoCargaTcpTO : AbstractTO
    {
        /// <summary>
        /// A new load starts as Aguardando until progress is recorded.
        /// </summary>
        public EnumSituacaoImportacaoWM Situacao { get; set; } = EnumSituacaoImportacaoWM.Aguardando;
        public int TotalRegistros { get; set; }
        public int Atual { get; set; }
        /// <summary>
        /// Balanca and Departamento are null when the load is not tied to one scale or department.
        /// </summary>
        public int? Balanca { get; set; }
        public int? Departamento { get; set; }
        public DateTime Data { get; set; }

        public override string DescricaoTO
        {
            get { return string.Empty; }
        }
    }
}
