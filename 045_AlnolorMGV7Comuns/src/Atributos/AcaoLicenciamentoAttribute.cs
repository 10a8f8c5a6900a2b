using System;

namespace Alnolor.MGV7.Comuns.Atributos
{
    /// <summary>
    /// Atributo para controlar exibição e ações dos botões da aba de status no processo de ativação de licenciamento.
    /// </summary>
    public class AcaoLicenciamentoAttribute : Attribute
    {
        /// <summary>
        /// Holds flags that control which buttons show on the licensing status tab, and their
        /// state. All flags default to false.
        /// </summary>
        public bool ExibeBotaoInstalaLmp { get; set; }

        public bool ExibeBotaoConfiguraLMP { get; set; }

        public bool SelecionadoConfigurarLMP { get; set; }

        public bool SelecionadoInstalarLMP { get; set; }

        public bool LMPEstaInstalado { get; set; }

        public bool ExisteLicencaConfigurada { get; set; }

        public bool PossivelProblemaComFirewall { get; set; }
    }
}
