/*
 * Settings of one customized content item inside a region: order, content type and sequence keys,
 * display time, week days, scheduling, and senha history and filter options. TipoConteudo is a
 * plain int, so it holds a raw number and not an enum value.
 */
using System.Collections.Generic;

namespace Alnolor.MIT.Comuns.Interfaces
{
    public interface IConteudoCustomizado
    {
        int Ordem { get; set; }

        string DescricaoConteudo { get; set; }

        int TipoConteudo { get; set; }

        int SequencialConteudo { get; set; }

        int Tempo { get; set; }

        List<int> DiasSemana { get; set; }

        int DepartamentoAssociado { get; set; }

        bool ExibePopUp { get; set; }

        bool OcultarTitulo { get; set; }

        bool ExibeHistoricoSenha { get; set; }

        OpcoesAgendamento OpcoesAgendamento { get; set; }

        bool OcultarHorarioHistorico { get; set; }

        int NrColunasHistorico { get; set; }

        int CorFundo { get; set; }

        int CorFundoAlternado { get; set; }

        bool ExibePopupZonaUnica { get; set; }

        int ZonaUnicaSelecionada { get; set; }

        bool HabilitaExibicaoTipoEspecificoDeSenha { get; set; }

        int TipoDeSenhaParaSerExibido { get; set; }

        string PrefixoTipoEspecificoSenha { get; set; }
    }
}
