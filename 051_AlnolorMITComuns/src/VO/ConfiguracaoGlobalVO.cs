using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Global settings (tbConfiguracaoGlobal).
    /// </summary>
    public class ConfiguracaoGlobalVO : PadraoVO
    {
        public bool HabilitaNotificacoes { get; set; }

        public string PosicoesParaNotificar { get; set; }
    }
}
