/*
 * Adds ResultadoAgendamento, a RetornoAutorizacaoAgendamentoTO that is null until assigned, to the
 * members inherited from VeiculoPlantaTO.
 */
using cloud.zalvivik.comuns.portable.Implementation;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class RetornoAutorizacaoAgendamentoGuardianFacilTO : VeiculoPlantaTO
    {
        RetornoAutorizacaoAgendamentoTO resultadoAgendamentoField;
        public RetornoAutorizacaoAgendamentoTO ResultadoAgendamento { get =>
                                                    resultadoAgendamentoField; set => 
                                                    resultadoAgendamentoField = value; }
    }
}
