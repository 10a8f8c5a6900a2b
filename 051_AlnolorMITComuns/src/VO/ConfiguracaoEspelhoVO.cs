using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Store mirroring settings (tbCfgEspelhoLoja).
    /// </summary>
    public class ConfiguracaoEspelhoVO : PadraoVO
    {
        public string CadastrosParaEspelhamento { get; set; }

        public string CamposParaIgnorar { get; set; }

        public bool HabilitaAtualizacaoManual { get; set; }

        public bool HabilitaAtualizacaoPorIntervalo { get; set; }

        public bool HabilitaAtualizacaoSimultanea { get; set; }

        public bool HabilitaReplicacaoLojaPrincipal { get; set; }

        public int IntervaloEmMin { get; set; }

        public bool IntervaloEmMinAtivo { get; set; }

        public bool IntervaloVariavelAtivo { get; set; }

        public int LojaPrincipal { get; set; }

        public string LojasGlobalSelecionadas { get; set; }

        public int NumeroLojasAtualizacao { get; set; }

        public DateTime TempoPrimeiroIntervalo { get; set; }

        public DateTime TempoSegundoIntervalo { get; set; }

        public DateTime TempoTerceiroIntervalo { get; set; }
    }
}
