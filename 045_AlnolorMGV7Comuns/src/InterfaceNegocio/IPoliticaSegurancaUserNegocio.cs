using System;
using System.Data;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Contract for per-user security policies.
    /// </summary>
    public interface IPoliticaSegurancaUserNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        PoliticaSegurancaUserTO FPoliticaSegurancaUserTO { get; set; }

        #endregion
        #region Metodos
        /// <summary>
        /// Importa o dados selecionados do DataRow
        /// </summary>
        /// <param name="dados">DataRow com as informações necessárias</param>
        void ImportaDataRow(DataRow dados);
        /// <summary>
        /// Returns a policy filled with default values.
        /// </summary>
        PoliticaSegurancaUserTO ValorPadrao();
        PoliticaSegurancaUserTO ConsultaPorCodigo(int codigoPolitica);
        /// <summary>
        /// Variant of ConsultaPorCodigo whose name indicates a no-lock read.
        /// </summary>
        PoliticaSegurancaUserTO ConsultaPorCodigoNoLock(int codigoPolitica);
        /// <summary>
        /// cod 1 = sucesso
        /// cod 2 = politica de senhas no minimo 4 caracteres
        /// cod 3 = diferente de confirmação
        /// cod 4 = senha deve conter letras ou numeros
        /// cod 5 = politica de ser diferente do login (que é número)
        /// cod 6 = politica de ser diferente do nome (nome completo e tamanho que pode conter é de no minimo 4 caracteres)
        /// cod 7 = politica de senhas que é no minimo 8 caracteres
        /// cod 8 = politica de ser diferente do login o tamanho é de no minimo 3 caracteres
        /// cod 9 = nova senha é igual a uma das tres ultimas senhas.
        /// </summary>
        int ValidaPoliticaDeSeguranca(string senha, int politicaDeSeguranca, string login, string nomeDoUsuario, string ultimaSenhas, string confirmarSenha);
        #endregion
    }
}
