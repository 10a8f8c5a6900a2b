using System.Collections.Generic;
using Alnolor.MIT.Comuns.Interfaces;

namespace Alnolor.MIT.Comuns.Implementation
{
    /// <summary>
    /// One customized item of a region (what DadosAssociadosRegiao lists).
    /// </summary>
    public class ConteudoCustomizado : IConteudoCustomizado
    {
        public int Ordem { get; set; }
        public string DescricaoConteudo { get; set; }
        public int TipoConteudo { get; set; }
        public int SequencialConteudo { get; set; }
        public int Tempo { get; set; }
        public List<int> DiasSemana { get; set; }
        public int DepartamentoAssociado { get; set; }
        public bool ExibePopUp { get; set; }
        public bool OcultarTitulo { get; set; }
        public bool ExibeHistoricoSenha { get; set; }
        public OpcoesAgendamento OpcoesAgendamento { get; set; }
        public bool OcultarHorarioHistorico { get; set; }
        public int NrColunasHistorico { get; set; }
        public int CorFundo { get; set; }
        public int CorFundoAlternado { get; set; }
        public bool ExibePopupZonaUnica { get; set; }
        public int ZonaUnicaSelecionada { get; set; }
        public bool HabilitaExibicaoTipoEspecificoDeSenha { get; set; }
        public int TipoDeSenhaParaSerExibido { get; set; }
        public string PrefixoTipoEspecificoSenha { get; set; }
    }
}
