/*
 * Declares the control-panel configuration business contract. It holds the current configuration
 * and adds calls to load it, supply defaults, update it from a DataTable and save communication
 * options per data type.
 */
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ICfgPainelControleNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        CfgPainelControleNegocioTO cfgPainelControleNegocioTO { get; set; }

        void AtualizaDados(DataTable dados);

        CfgPainelControleNegocioTO CarregaConfiguracaoAtual();

        CfgPainelControleNegocioTO ValorPadrao();

        void CarregaPainelControle();

        /// <summary>
        /// The dictionary key is the data type, so each data type carries exactly one communication
        /// option.
        /// </summary>
        void SalvaOpcoesComunicacao(Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaDeOpcoes);
    }
}
