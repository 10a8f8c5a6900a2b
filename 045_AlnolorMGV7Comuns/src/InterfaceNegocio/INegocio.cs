using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Interface Negocio
    /// </summary>
    public interface INegocio
    {
        #region Metodos

        /// <summary>
        /// Executa consulta no banco de dados utilizando o alias da Query no xml.
        /// </summary>
        /// <param name="queryAlias">Alias no Xml das query</param>
        System.Data.DataSet Seleciona(string queryAlias);


        /// <summary>
        /// Executa consulta no banco de dados utilizando o alias da Query no xml.
        /// </summary>
        /// <param name="queryAlias">Alias no Xml das query</param>
        /// <param name="parametros">Lista de paramentros para a query</param>        
        System.Data.DataSet Seleciona(string queryAlias, SqlParameter[] parametros);

        /// <summary>
        /// Realiza a consulta e fornece o total de registros no select.
        /// </summary>
        int ContaRegistros();

        /// <summary>
        /// Fornece uma lista generica dos TOs das entidades concretas.
        /// </summary>
        List<AbstractTO> SelecionaTOs();

        #endregion
    }
}
