/*
 * Declares the business contract for PerfilUsuarioTO records. Besides the current profile, it
 * keeps three separate access lists of AcessosPerfilTO, AcessosPerfilLojaTO and
 * AcessosPerfilAPITO. It also offers DataRow import, a default value and several profile queries.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IPerfilUsuarioNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        PerfilUsuarioTO FPerfilUsuarioTO { get; set; }

        List<AcessosPerfilTO> FListaAcessosPerfilTO { get; set; }
        List<AcessosPerfilLojaTO> FListaAcessosPerfilLojaTO { get; set; }
        List<AcessosPerfilAPITO> FListaAcessosPerfilAPITO { get; set; }

        #endregion
        #region Metodos
        /// <summary>
        /// Importa o dados selecionados do DataRow
        /// </summary>
        /// <param name="dados">DataRow com as informações necessárias</param>
        void ImportaDataRow(DataRow dados);
        PerfilUsuarioTO ValorPadrao();
        /// <summary>
        /// codigoUsuario is nullable, so callers may pass null instead of a user code.
        /// </summary>
        List<PerfilUsuarioTO> SelecionaPerfisDisponiveis(int? codigoUsuario);

        List<PerfilUsuarioTO> SelecionaTodosPerfis();

        /// <summary>
        /// There are two lookups by profile code, one taking an int and one taking a string.
        /// </summary>
        PerfilUsuarioTO SelecionaPorCodigoPerfil(int codigo);
        PerfilUsuarioTO SelecionaPorCodigoPerfil(string codigoPerfil);
        #endregion
    }
}
