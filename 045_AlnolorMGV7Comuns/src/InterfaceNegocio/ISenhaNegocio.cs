/*
 * Holds password-change state (login, store, current, new and confirmation passwords, minimum
 * length, number of passwords) with validation and a history update for a user.
 */
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;


namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ISenhaNegocio : IAbstractNegocio
    {

        string ConfirmacaoNovaSenha { get; set; }
        string Login { get; set; }
        string Loja { get; set; }
        string NovaSenha { get; set; }
        string SenhaAtual { get; set; }
        int TamanhoMinimo { get; set; }
        int NumeroSenhas { get; set; }

        /// <summary>
        /// Returns its verdict as bool and sets tag through an out parameter.
        /// </summary>
        bool ValidaSenha(string senhaNova, string senhaConfirmacao, string login, int CodigoPolitica, string nome, out int tag);
        void AtualizaHistoricoSenhas(UsuarioTO usuario);
    }
}
