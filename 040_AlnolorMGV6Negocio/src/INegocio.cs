using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio
{
    /// <summary>
    /// Interface responsável por definir Propriedades, Métodos e Eventos básicos para as classes do namespace
    /// Alnolor.MGV6.Negocio.
    /// </summary>
    public interface INegocio
    {
        /// <summary>
        /// Seleciona os dados do alias de consulta passado por parâmetro.
        /// </summary>
        /// <param name="queryAlias">Alias da consulta utilizado para recuperar a query com a informação do banco de dados a ser preenchido pela consulta.</param>
        DataSet Seleciona(string queryAlias);

        /// <summary>
        /// Seleciona os dados do alias de consulta passado por parâmetro.
        /// </summary>
        /// <param name="queryAlias">Alias da consulta utilizado para recuperar a query com a informação do banco de dados a ser preenchido pela consulta.</param>
        /// <param name="parametros">Parâmetros do SQL</param>
        DataSet Seleciona(string queryAlias, SqlParameter[] parametros);

        /// <summary>
        /// Conta o número de registros da tabela.
        /// </summary>
        int ContaRegistros();

        /// <summary>
        /// Seleciona os registros da entidade como uma lista genérica de AbstractTO.
        /// </summary>
        List<AbstractTO> SelecionaTOs();
    }
}
