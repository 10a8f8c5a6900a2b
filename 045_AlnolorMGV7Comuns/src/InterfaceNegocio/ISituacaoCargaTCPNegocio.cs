/*
 * Records WM import progress from a situation enum, total and current record counts, and optional
 * scale and department codes.
 */
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ISituacaoCargaTCPNegocio : IAbstractNegocio
    {
        SituacaoCargaTcpTO Entidade { get; set; }
        void AtualizaDadosWM(EnumSituacaoImportacaoWM situacao, int totalReg, int regAtual, int? balanca, int? depto);
    }
}
