/*
 * Imports a scale load file for one business unit. It also exposes the inherited data-access and
 * record-navigation members through explicit ICadastro and IAcessoBanco implementations. Importa
 * pairs a new ImportacaoCargaBalanca with a LayoutArquivoCargaBalanca and the unit number held by
 * the base class, turns off the static progress-bar flag, attaches the caller's import state and
 * then hands over the stream. Each explicit interface member only forwards, with the same
 * arguments, to the inherited member of the same name. Callers holding either interface therefore
 * work on the same connection and record state as callers of the class itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Negocio.Importacao;
using System.IO;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class CargaBalancaNegocio : AbstractNegocio, ICargaBalancaNegocio, ICadastro, IAcessoBanco
    {
        /// <summary>
        /// Both constructors call this shared setup step, but its body is empty, so construction
        /// does nothing beyond the base constructor.
        /// </summary>
        private void ConstroiClasse()
        {
        }

        public CargaBalancaNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Passes the business unit number to the base constructor. Importa later reads it back
        /// through NumeroUnidadeNegocio when it builds the importer.
        /// </summary>
        public CargaBalancaNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        public void Importa(StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio)
        {

            // Each call to Importa builds a new importer, so no importer state carries over from
            // one call to the next.
            ImportacaoCargaBalanca importa = new ImportacaoCargaBalanca(new LayoutArquivoCargaBalanca(), NumeroUnidadeNegocio);

            // The flag is static, so turning it off affects the whole process. Nothing in this
            // class sets it back to true after the import.
            BarraProgresso.exibindoBarraProgresso = false;
            importa.EstadoImportNegocio = estadoImportacaoNegocio;
            // Both assignments above come first, so the run starts with the progress bar already
            // off and the caller's state object already attached. qtdeLinhas is passed through
            // unchanged.
            importa.Importa(stream, qtdeLinhas);
        }

        /// <summary>
        /// This entity supplies no SQL parameters: the override returns null rather than an empty
        /// array.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            return null;
        }

        #region "ICadastro"

        /// <summary>
        /// Explicit interface members cannot be reached as this.Name. Each this.X in these bodies
        /// therefore binds to the inherited class member and not back to the interface member, so
        /// no body calls itself.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get { return this.ValorCampoSequencial; }
            set { this.ValorCampoSequencial = value; }
        }

        string ICadastro.IndiceAtual
        {
            get { return this.IndiceAtual; }
            set { this.IndiceAtual = value; }
        }

        bool ICadastro.NovoRegistro
        {
            get { return this.NovoRegistro; }
            set { this.NovoRegistro = value; }
        }

        string ICadastro.Chave
        {
            get { return this.Chave; }
            set { this.Chave = value; }
        }

        string ICadastro.MensagemErroCadastro
        {
            get { return this.MensagemErroCadastro; }
            set { this.MensagemErroCadastro = value; }
        }

        Exception ICadastro.UltimaExcecao
        {
            get { return this.UltimaExcecao; }
            set { this.UltimaExcecao = value; }
        }

        string ICadastro.Ordem
        {
            get { return this.Ordem; }
            set { this.Ordem = value; }
        }

        string ICadastro.CamposCadastro
        {
            get { return this.CamposCadastro; }
            set { this.CamposCadastro = value; }
        }

        string ICadastro.Join
        {
            get { return this.Join; }
            set { this.Join = value; }
        }

        string ICadastro.GroupBy
        {
            get { return this.GroupBy; }
            set { this.GroupBy = value; }
        }

        bool ICadastro.UtilizaSP
        {
            get { return this.UtilizaSP; }
            set { this.UtilizaSP = value; }
        }

        bool ICadastro.RealizaAuditoria
        {
            get { return this.RealizaAuditoria; }
            set { this.RealizaAuditoria = value; }
        }

        string ICadastro.NomeCampoSequencial
        {
            get { return this.NomeCampoSequencial; }
            set { this.NomeCampoSequencial = value; }
        }

        /// <summary>
        /// The navigation methods pass the caller's transaction straight through, so each move runs
        /// in the transaction the caller supplies.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            this.Anterior(transacao);
        }

        /// <summary>
        /// These three ListaRegistros overloads differ only in their parameter lists, and each maps
        /// to the inherited overload with the same list.
        /// </summary>
        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            this.Primeiro(transacao);
        }

        void ICadastro.Proximo(SqlTransaction transacao)
        {
            this.Proximo(transacao);
        }

        /// <summary>
        /// The campoInteiro flag is forwarded untouched, and the next code comes back as a string
        /// either way.
        /// </summary>
        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return this.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return this.QuantidadeRegistros(transacao);
        }

        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return this.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            this.Ultimo(transacao);
        }

        bool ICadastro.ValidaChave(int Codigo)
        {
            return this.ValidaChave(Codigo);
        }

        #endregion

        #region "IAcessoBanco"

        bool IAcessoBanco.TrabalharDesconectado
        {
            get { return this.TrabalharDesconectado; }
            set { this.TrabalharDesconectado = value; }
        }

        string IAcessoBanco.StringConexao
        {
            get { return this.StringConexao; }
            set { this.StringConexao = value; }
        }

        /// <summary>
        /// Setting Conexao replaces the connection on the one underlying object, so later calls
        /// through either interface use the new connection.
        /// </summary>
        SqlConnection IAcessoBanco.Conexao
        {
            get { return this.Conexao; }
            set { this.Conexao = value; }
        }

        string IAcessoBanco.CamposListaRegistro
        {
            get { return this.CamposListaRegistro; }
            set { this.CamposListaRegistro = value; }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get { return this.ControleTransacionalViaSQLTransaction; }
            set { this.ControleTransacionalViaSQLTransaction = value; }
        }

        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get { return this.UtilizaConexaoMatriz; }
            set { this.UtilizaConexaoMatriz = value; }
        }

        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get { return this.NumeroUnidadeNegocio; }
            set { this.NumeroUnidadeNegocio = value; }
        }

        void IAcessoBanco.AbreConexao()
        {
            this.AbreConexao();
        }

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            this.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return this.DataEHoraServidor();
        }

        /// <summary>
        /// Forwards the parameter list as given, and the int result comes straight from the
        /// inherited ExecutaComando.
        /// </summary>
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return this.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return this.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        /// <summary>
        /// These five ListaRegistros overloads differ in what they take: a procedure name, a raw
        /// query, or separate field, table, filter and order parts with an optional transaction.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return this.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return this.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        /// <summary>
        /// IndiceInicial and IndiceFinal go through unchanged. The inherited
        /// ListaRegistrosPaginacao decides how the range is applied.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return this.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return this.RetornaStringConexaoAtual();
        }

        #endregion
    }
}
