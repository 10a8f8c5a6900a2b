using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Contract for restricted names, including text import and export.
    /// </summary>
    public interface INomeRestritoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        /// <summary>
        /// Current restricted-name record that save and delete operations work on through
        /// ICadastro.
        /// </summary>
        NomeRestritoTO Entidade { get; set; }

        #endregion

        #region Metodos

        /// <summary>
        /// Consulta os nomes restritos disponiveis para a Politica de segurança do Usuário.
        ///  ( Os ja escolhidos são excluidos da pesquisa)
        /// </summary>
        /// <param name="codigo">Código do Usuário</param>
        /// <returns>Lista de NomeRestritoTO com os nomes restritos relacionados a política de segurança atual do usuário</returns>
        IEnumerable<AbstractTO> SelecionaTOsPorPoliticaDeSegurancaDoUsuario(int codigo);

        /// <summary>
        /// Importa nomes de Texto a partir das linhas informadas.
        /// </summary>
        IEnumerable<AbstractTO> Importa(string[] linhas, out string tagErro);

        /// <summary>
        /// Exporta os nomes restritos informados para o stream de escrita.
        /// </summary>
        bool Exporta(IEnumerable<NomeRestritoTO> nomesRestritos, StreamWriter streamWriter);

        /// <summary>
        /// Row-based import that returns nothing, unlike the text-line overload, which returns the
        /// imported items and an error tag.
        /// </summary>
        void Importa(DataRow row);

        #endregion
    }
}
