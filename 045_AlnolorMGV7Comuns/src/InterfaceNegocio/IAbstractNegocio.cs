/*
 * Declares the common contract for business objects. It joins INegocio, ICadastro and IAcessoBanco
 * with IDisposable and adds transaction and batch-save state. It also adds query and command
 * helpers, events after insert and update, and three Importa entry points that return ERetornoImp
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IAbstractNegocio : INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        string TabelaModoSupervisao { get; set; }
        TabelaBase SQLObj { get; set; }
        /// <summary>
        /// ADO.NET runs a command under a SqlTransaction only if that transaction was begun on the
        /// command's own connection. This value must therefore come from the same SqlConnection as
        /// Conexao.
        /// </summary>
        SqlTransaction Transaction { get; set; }

        bool SalvarEmLote { get; set; }
        DataTable TabelaRegistrosEmLote { get; set; }

        ILogErroImportacao LogErro { get; set; }

        event EventHandler onSalvaEntidadeAssociada;
        event EventHandler onAposIncluir;
        event EventHandler onAposAlterar;

        /// <summary>
        /// Optional defaults declared here apply to calls made through this interface and are
        /// compiled into each caller, so changing a default means rebuilding the callers.
        /// </summary>
        DataSet SelecionaPorQueryEstatica(string query, bool storedProcedure = false);
        bool ValidaConexao(bool exibeMsg);
        bool EntidadeExiste();
        DataSet Seleciona(string sql_ou_queryAlias, SqlParameter[] parametros, bool queryInformada, bool isProcedure = false);
        DataSet SelecionaPorListaParametros(string queryAlias, SqlParameter[] parametros);
        /// <summary>
        /// Executa(q) binds to the one-argument overload below, because parametros here has no
        /// default. Executa(q, p) leaves queryInformada false.
        /// </summary>
        int Executa(string queryAlias_or_command, SqlParameter[] parametros, bool queryInformada = false);
        int Executa(string query);
        List<AbstractTO> SelecionaApenasCodigos();
        bool ChamaEventoDadoAtualizado();
        void FinalizaConexao();
        void Link(IAbstractNegocio negocio);
        List<AbstractTO> ConsultaInformacaoAExcluir(int codigoBalanca, string query, bool querySql = false);
        int SalvaEmLote();

        /// <summary>
        /// The three Importa forms differ by source: a StreamReader with a line count, a TO list,
        /// or a TO list with a TipoDeImportacaoEnum.
        /// </summary>
        List<ERetornoImp> Importa(StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio);
        List<ERetornoImp> Importa(List<AbstractTO> lista, IEstadoImportacaoNegocio estadoImportacaoNegocio);
        List<ERetornoImp> Importa(List<AbstractTO> lista, IEstadoImportacaoNegocio estadoImportacaoNegocio, TipoDeImportacaoEnum tipoImportacao);
    }
}
