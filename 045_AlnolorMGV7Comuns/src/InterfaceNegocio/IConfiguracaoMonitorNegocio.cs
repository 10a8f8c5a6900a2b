/*
 * Declares the monitor-configuration business contract. It covers loading and updating the
 * configuration, adjusting the IoT environment, updating MGV IoT integration settings for a list
 * of stores and erasing configurations.
 */
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IConfiguracaoMonitorNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        ConfiguracaoMonitorTO Entidade { get; set; }

        void AtualizaDados(DataTable dados);

        /// <summary>
        /// carregaDefaultEmCasoDeFalha defaults to false, so callers must pass true to request the
        /// fallback named by the parameter.
        /// </summary>
        bool CarregaConfiguracaoAtualMonitor(bool carregaDefaultEmCasoDeFalha = false);

        void AjustaAmbienteIoT();

        /// <summary>
        /// Returns a bool and also reports through dadosAlterados whether data changed.
        /// </summary>
        bool AtualizaConfiguracoesIntegracaoMGVIoT(List<LojaTO> listaDeLojasParaCarga, string programa, out bool dadosAlterados);

        void ApagaCfgs();
    }
}
