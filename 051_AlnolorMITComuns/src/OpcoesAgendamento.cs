/*
 * Carries scheduling options: optional start and end times held as long values, plus flags to
 * disassociate or delete content.
 */
namespace Alnolor.MIT.Comuns
{
    public class OpcoesAgendamento
    {
        public bool PossuiInicioDeterminado { get; set; }

        public long DataHoraInicio { get; set; }

        public bool PossuiTerminoDeterminado { get; set; }

        public long DataHoraTermino { get; set; }

        public bool DesassociaConteudo { get; set; }

        public bool ExcluirConteudo { get; set; }
    }
}
