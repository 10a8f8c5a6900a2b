using System;
using System.Data;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Contract for the global security policy.
    /// </summary>
    public interface IPoliticaSegurancaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        PoliticaSegurancaTO FPoliticaSegurancaTO { get; set; }

        #endregion

        #region Metodos

        /// <summary>
        /// Updates the policy from a data table.
        /// </summary>
        void AtualizaDados(DataTable dados);

        PoliticaSegurancaTO ValorPadrao();

        /// <summary>
        /// CarregaPoliticaSegurancaAtual and ConsultaPoliticaSeguranca are two separate lookups
        /// that both return the policy.
        /// </summary>
        PoliticaSegurancaTO CarregaPoliticaSegurancaAtual();

        PoliticaSegurancaTO ConsultaPoliticaSeguranca();

        /// <summary>
        /// Obtém se deve bloquear o evento de atualizar tudo (UpdateAll) 
        /// até que o usuário faça novo login após a alteração da senha.
        /// </summary>
        bool VerificaSeDeveBloquearUpdateEmMassa();
        /// <summary>
        /// verifica se o bloqueio do client esta habilitado na política de segurança.
        /// </summary>
        bool VerificaSeBloqueioAtualizacaoViaClientAtivo();
        #endregion
    }
}
