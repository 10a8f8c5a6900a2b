/*
 * Reads and writes language records in the tbIdioma table, building on the generic record handling
 * of AbstractNegocio. Shared setup picks the table, its key and whether to use the matrix
 * connection. Loaded rows become IdiomaTO objects, and FIdiomaTO feeds the parameters the base
 * class uses when saving. A separate transactional path marks one language as the default, and a
 * static startup routine uses it to apply the installation language. Successful changes clear the
 * translation tag cache, and the explicit interface members at the end only pass through to the
 * base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    using Alnolor.Componentes;
    using Alnolor.MGV7.Comuns;
    using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
    using Alnolor.MGV7.Comuns.InterfaceNegocio;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;

    /// <summary>
    /// Record handler for languages whose current state lives in FIdiomaTO and in the base Codigo,
    /// with the ICadastro and IAcessoBanco members implemented explicitly as pass-throughs to
    /// AbstractNegocio.
    /// </summary>
    public class IdiomaNegocio : AbstractNegocio, IIdiomaNegocio, IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        /// <summary>
        /// Column and table names kept as constants; IDM_CODIGO is shared by row reading, parameter
        /// building and the Codigo assignment.
        /// </summary>
        public struct CONSTANTES
        {
            public const string IDM_CODIGO = "IDM_CODIGO";
            public const string TABELA_IDM_DEFAULT = "IDIOMA_DEFAULT";
        }

        /// <summary>
        /// Current language record; AtualizaDados and LimpaCampos replace it with a new object
        /// instead of changing it in place, and DefineIdioma writes the new code into it.
        /// </summary>
        public IdiomaTO FIdiomaTO { get; set; }

        /// <summary>
        /// Shared constructor setup; the matrix connection flag must be set here because it is
        /// computed from global mode flags and not passed in.
        /// </summary>
        private void ConstroiClasse()
        {
            // True in central mode or central-store mode, so both of those modes set the base flag
            // UtilizaConexaoMatriz.
            UtilizaConexaoMatriz = (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja);
            this.FIdiomaTO = new IdiomaTO();
            SQLObj = new tbIdioma();
            // Tabela and Chave come from the tbIdioma definition, so the base class's generic
            // queries target that table and its identity column.
            base.Tabela = SQLObj.Nome;
            base.Chave = SQLObj.Identity;
        }

        public IdiomaNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// The business unit number is passed to the base constructor first; the table setup then
        /// runs the same way as in the parameterless constructor.
        /// </summary>
        public IdiomaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// The tag cache is cleared only when the base save returns true, so a failed save keeps
        /// the cached translations.
        /// </summary>
        public override bool Salva()
        {
            var result = base.Salva();
            if (result)
            {
                TraducaoAlnolor.LimpaTraduzTagCache();
            }
            return result;
        }

        /// <summary>
        /// Only the first row of the first table is used. With no rows, LimpaCampos raises the
        /// empty-record event, and the updated event still fires afterwards, so an empty result
        /// raises both events.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                var dr = dados.Tables[0].Rows[0];
                // Codigo is set from the IDM_CODIGO column's text, keeping the base class's
                // current key in step with the loaded record.
                this.Codigo = dr[CONSTANTES.IDM_CODIGO].ToString();
                FIdiomaTO = MontaTO(dr);
            }
            else
            {
                LimpaCampos();
            }

            this.ChamaEventoDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            this.FIdiomaTO = new IdiomaTO();
            this.Codigo = string.Empty;
            this.ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            return new SqlParameter[]
                       {
                           new SqlParameter(TabelaBase.GetParametro(CONSTANTES.IDM_CODIGO), this.FIdiomaTO.Codigo),
                           new SqlParameter(TabelaBase.GetParametro("IDM_DESCRICAO"), this.FIdiomaTO.Descricao),
                           new SqlParameter(TabelaBase.GetParametro("IDM_DEFAULT"), this.FIdiomaTO.Default)
                       };
        }

        /// <summary>
        /// FIdiomaTO.Codigo is set before any database work, so it holds the new code even when the
        /// update fails and the exception is rethrown.
        /// </summary>
        public void DefineIdioma(string codigoIdioma)
        {
            this.FIdiomaTO.Codigo = codigoIdioma;

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@IDM_CODIGO", codigoIdioma);

            // The transaction facade is obtained for this instance before the try block, so the
            // catch can always call RollBackTransaction on it.
            TransactionFacade transacao = TransactionFacade.ObtemInstancia(this);
            try
            {
                AbreConexao();
                transacao.BeginTransaction();
                // Clearing every row first means that, after a commit, only rows whose IDM_CODIGO
                // matches the given code carry the default flag.
                Executa("UPDATE TBIDIOMA SET IDM_DEFAULT = 0");
                // A zero row count means no language has this code; the rollback below then
                // restores the flags cleared above.
                int result = Executa("UPDATE TBIDIOMA SET IDM_DEFAULT = 1 WHERE IDM_CODIGO = @IDM_CODIGO", parametros, false);

                if (result == 0)
                {
                    // Throwing inside the try sends control to the catch, which rolls back the
                    // clearing update before rethrowing.
                    throw new Exception("Não foi possível salvar o idioma padrão!");
                }
                transacao.CommitTransaction();
            }
            catch
            {
                transacao.RollBackTransaction();
                throw;
            }
            finally
            {
                // The connection is finalized on both commit and rollback paths.
                FinalizaConexao();
            }
            // Reached only after a commit, because any failure is rethrown before this point.
            TraducaoAlnolor.LimpaTraduzTagCache();
        }

        /// <summary>
        /// Runs the table's select-all query and maps each row with MontaTO; if the result has no
        /// tables, an empty list is returned.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> result = new List<AbstractTO>();

            DataSet dados = Seleciona(SQLObj.QuerySelecionaTodos);
            if (dados.Tables.Count > 0)
            {
                foreach (DataRow dr in dados.Tables[0].Rows)
                {
                    result.Add(MontaTO(dr));
                }
            }

            return result;
        }

        /// <summary>
        /// Maps one row to a new IdiomaTO; Descricao uses Convert.ToString, so a DBNull description
        /// becomes an empty string, while IDM_DEFAULT is converted with Convert.ToBoolean.
        /// </summary>
        internal IdiomaTO MontaTO(DataRow drAtual)
        {
            IdiomaTO idiomaTO = new IdiomaTO();
            idiomaTO.Codigo = drAtual[CONSTANTES.IDM_CODIGO].ToString();
            idiomaTO.Descricao = Convert.ToString(drAtual["IDM_DESCRICAO"]);
            idiomaTO.Default = Convert.ToBoolean(drAtual["IDM_DEFAULT"]);

            return idiomaTO;
        }

        /// <summary>
        /// Static startup step that does nothing unless Funcoes reports that the language still
        /// needs updating; the language name from GetLanguageMGV7 is upper-cased before being
        /// turned into a numeric code.
        /// </summary>
        public static void ConfiguraIdiomaDaInstalacao()
        {
            if (Funcoes.GetPrecisaAtualizarIdioma())
            {
                int codigoIdioma = Funcoes.GetCodigoIdiomaInstalacao((Funcoes.GetLanguageMGV7().ToUpper()));
                try
                {
                    // A new instance is created for the store or matrix unit number, and
                    // DefineIdioma receives the numeric code as text, for example 2 becomes "2".
                    IdiomaNegocio idiomaNeg = new IdiomaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                    idiomaNeg.DefineIdioma(codigoIdioma.ToString());
                    // The updated flag is set only after DefineIdioma succeeds; if it throws, the
                    // catch below skips this, so the flag stays unset and a later call tries
                    // again.
                    Funcoes.SetIdiomaAtualizado(true);
                    // The default language is reloaded before the tag cache is cleared, so tags
                    // translated after this use the new default.
                    TraducaoAlnolor.ObtemInstancia().RecarregaIdiomaDefault();
                    TraducaoAlnolor.LimpaTraduzTagCache();

                    if (InformacoesMGV.ModoCentral && InformacoesMGV.VersaoMGVGlobalClient)
                    {
                        //Remove a restrição de aplicativo já rodando
                        //Caso contrário, o processo não abre na central e a tradução da matriz não é publicada
                        MgvIni.CarregaIni();
                        // Each of the three keys in the Interface section is saved as
                        // bool.FalseString, one for each of the MGV, control panel and monitor
                        // single-instance settings.
                        MgvIni.Save("Interface", "MGV_ApenasUmaInstanciaRodando", bool.FalseString);
                        MgvIni.Save("Interface", "PainelControle_ApenasUmaInstanciaRodando", bool.FalseString);
                        MgvIni.Save("Interface", "Monitor_ApenasUmaInstanciaRodando", bool.FalseString);
                    }

                }
                catch (Exception)
                {
                    // Ignora, pq se a matriz ainda não tem o idioma atualizado, não adianta tentar fazer o update em outra loja.
                };

            }
        }

        /// <summary>
        /// Loads every language and filters in memory; returns null when no row is flagged as
        /// default, and the first flagged row in query order when several are.
        /// </summary>
        public IdiomaTO SelecionaDefault()
        {
            return SelecionaTOs().Cast<IdiomaTO>().Where(i => i.Default == true).FirstOrDefault();
        }

        /// <summary>
        /// Like every explicit ICadastro member below, this reads and writes the base property
        /// directly; the class adds no logic of its own here.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get
            {
                return base.ValorCampoSequencial;
            }
            set
            {
                base.ValorCampoSequencial = value;
            }
        }

        string ICadastro.IndiceAtual
        {
            get
            {
                return base.IndiceAtual;
            }
            set
            {
                base.IndiceAtual = value;
            }
        }

        bool ICadastro.NovoRegistro
        {
            get
            {
                return base.NovoRegistro;
            }
            set
            {
                base.NovoRegistro = value;
            }
        }

        string ICadastro.Chave
        {
            get
            {
                return base.Chave;
            }
            set
            {
                base.Chave = value;
            }
        }

        string ICadastro.MensagemErroCadastro
        {
            get
            {
                return base.MensagemErroCadastro;
            }
            set
            {
                base.MensagemErroCadastro = value;
            }
        }

        Exception ICadastro.UltimaExcecao
        {
            get
            {
                return base.UltimaExcecao;
            }
            set
            {
                base.UltimaExcecao = value;
            }
        }

        string ICadastro.Ordem
        {
            get
            {
                return base.Ordem;
            }
            set
            {
                base.Ordem = value;
            }
        }

        string ICadastro.CamposCadastro
        {
            get
            {
                return base.CamposCadastro;
            }
            set
            {
                base.CamposCadastro = value;
            }
        }

        string ICadastro.Join
        {
            get
            {
                return base.Join;
            }
            set
            {
                base.Join = value;
            }
        }

        string ICadastro.GroupBy
        {
            get
            {
                return base.GroupBy;
            }
            set
            {
                base.GroupBy = value;
            }
        }

        bool ICadastro.UtilizaSP
        {
            get
            {
                return base.UtilizaSP;
            }
            set
            {
                base.UtilizaSP = value;
            }
        }

        bool ICadastro.RealizaAuditoria
        {
            get
            {
                return base.RealizaAuditoria;
            }
            set
            {
                base.RealizaAuditoria = value;
            }
        }

        string ICadastro.NomeCampoSequencial
        {
            get
            {
                return base.NomeCampoSequencial;
            }
            set
            {
                base.NomeCampoSequencial = value;
            }
        }

        /// <summary>
        /// Navigation methods such as Anterior, Primeiro, Proximo and Ultimo pass the caller's
        /// transaction straight to the base class, which then moves the current record.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transaction)
        {
            base.Anterior(transaction);
        }

        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void ICadastro.Primeiro(SqlTransaction transaction)
        {
            base.Primeiro(transaction);
        }

        void ICadastro.Proximo(SqlTransaction transaction)
        {
            base.Proximo(transaction);
        }

        /// <summary>
        /// Returns whatever the base class generates as the next code; campoInteiro is passed
        /// through unchanged.
        /// </summary>
        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        /// <summary>
        /// Explicit IAcessoBanco members from here on also forward to AbstractNegocio, including
        /// the connection, the connection string and the matrix connection flag that ConstroiClasse
        /// sets.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get
            {
                return base.TrabalharDesconectado;
            }
            set
            {
                base.TrabalharDesconectado = value;
            }
        }

        string IAcessoBanco.StringConexao
        {
            get
            {
                return base.StringConexao;
            }
            set
            {
                base.StringConexao = value;
            }
        }

        SqlConnection IAcessoBanco.Conexao
        {
            get
            {
                return base.Conexao;
            }
            set
            {
                base.Conexao = value;
            }
        }

        string IAcessoBanco.CamposListaRegistro
        {
            get
            {
                return base.CamposListaRegistro;
            }
            set
            {
                base.CamposListaRegistro = value;
            }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get
            {
                return base.ControleTransacionalViaSQLTransaction;
            }
            set
            {
                base.ControleTransacionalViaSQLTransaction = value;
            }
        }

        /// <summary>
        /// This is the same base flag that ConstroiClasse sets from the central modes; setting it
        /// through the interface overrides that choice for this instance.
        /// </summary>
        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get
            {
                return base.UtilizaConexaoMatriz;
            }
            set
            {
                base.UtilizaConexaoMatriz = value;
            }
        }

        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get
            {
                return base.NumeroUnidadeNegocio;
            }
            set
            {
                base.NumeroUnidadeNegocio = value;
            }
        }

        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        /// <summary>
        /// Runs the command through the base class with the caller's parameter list; the returned
        /// int is passed back unchanged.
        /// </summary>
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        /// <summary>
        /// The start and end indexes are passed unchanged to the base paging query, so their
        /// meaning is whatever the base class gives them.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        /// <summary>
        /// Returns the connection string the base class is currently using, which may differ from
        /// StringConexao when the matrix connection is in use.
        /// </summary>
        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
    }
}
