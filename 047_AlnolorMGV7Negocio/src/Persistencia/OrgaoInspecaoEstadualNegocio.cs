/*
 * Keeps one state inspection body record in Entidade and moves it between ADO.NET rows, SQL
 * parameters and the import/export helpers. Both constructors run Inicializar, which binds the
 * table object, table name and key before any query runs. MontaTO converts a DataRow into a
 * transfer object. AtualizaDados uses it on the first row of a result, and SelecionaTOs uses it on
 * every row. The record's text lines live in one string joined by "$#$": ConcatenaLinhas builds it
 * and ObtemDadosDeLinha splits it. The explicit interface region forwards ICadastro and
 * IAcessoBanco members to the base class, so both paths share one state.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Alnolor.Componentes;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Persistence class for the inspection body configuration table; the base class drives the
    /// generic CRUD and navigation, and this class supplies the record shape through
    /// ObtemParametros, AtualizaDados and LimpaCampos.
    /// </summary>
    public class OrgaoInspecaoEstadualNegocio : AbstractNegocio, IOrgaoInspecaoEstadualNegocio
    {
        #region [Propriedades]      
        /// <summary>
        /// Current record. LimpaCampos and AtualizaDados replace it with a new instance rather than
        /// mutating it, so a reference taken earlier by a caller stops reflecting later loads.
        /// </summary>
        public OrgaoInspecaoEstadualTO Entidade { get; set; }

        #endregion

        #region [Construtores]

        public OrgaoInspecaoEstadualNegocio()
        {
            Inicializar();
        }

        public OrgaoInspecaoEstadualNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            Inicializar();
        }

        /// <summary>
        /// Must run before any base query, since Tabela and Chave are read from SQLObj; without it
        /// the base class would have no table name or key column to build commands with.
        /// </summary>
        private void Inicializar()
        {
            Entidade = new OrgaoInspecaoEstadualTO();
            SQLObj = new tbCfgOrgaoInspecaoEstadual();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }

        #endregion

        #region [Métodos Auxiliares]

        /// <summary>
        /// Resets the record to an empty state with no image or department codes and zero lines.
        /// Codigo here is the base class field, not Entidade.Codigo, which stays at its default
        /// from the new instance.
        /// </summary>
        public override void LimpaCampos()
        {
            Entidade = new OrgaoInspecaoEstadualTO();
            Codigo = string.Empty;
            Entidade.DescricaoDados = string.Empty;
            Entidade.NumeroLinhas = 0;
            Entidade.CodImgGenericaPeixaria = null;
            Entidade.CodImgInspecionadoPeixaria = null;
            Entidade.CodImgReinspecionadoPeixaria = null;
            Entidade.CodImgGenericaAcougue = null;
            Entidade.CodImgInspecionadoAcougue = null;
            Entidade.CodImgReinspecionadoAcougue = null;
            Entidade.CodImgGenericaDeli = null;
            Entidade.CodImgInspecionadoDeli = null;
            Entidade.CodImgReinspecionadoDeli = null;
            Entidade.ComposicaoFamProd = 0;

            // Raised after every field is reset, so listeners observing the empty-record event
            // read the cleared values.
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Builds one parameter per column, with names resolved through TabelaBase.GetParametro.
        /// Nullable values pass through NullAsDBNull so a null goes to SQL Server as DBNull rather
        /// than as a null parameter value. Entidade.Codigo is passed as is.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter(TabelaBase.GetParametro("OIE_CODIGO"), Entidade.Codigo),
                new SqlParameter(TabelaBase.GetParametro("OIE_DADOS"), Metodos.NullAsDBNull(Entidade.DescricaoDados)),
                new SqlParameter(TabelaBase.GetParametro("OIE_NUMERO_LINHAS"), Metodos.NullAsDBNull(Entidade.NumeroLinhas)),
                new SqlParameter(TabelaBase.GetParametro("IMG_COD_GENERICA_PEIXARIA"), Metodos.NullAsDBNull(Entidade.CodImgGenericaPeixaria)),
                new SqlParameter(TabelaBase.GetParametro("IMG_COD_INSPECIONADO_PEIXARIA"), Metodos.NullAsDBNull(Entidade.CodImgInspecionadoPeixaria)),
                new SqlParameter(TabelaBase.GetParametro("IMG_COD_REINSPECIONADO_PEIXARIA"), Metodos.NullAsDBNull(Entidade.CodImgReinspecionadoPeixaria)),
                new SqlParameter(TabelaBase.GetParametro("IMG_COD_GENERICA_ACOUGUE"), Metodos.NullAsDBNull(Entidade.CodImgGenericaAcougue)),
                new SqlParameter(TabelaBase.GetParametro("IMG_COD_INSPECIONADO_ACOUGUE"), Metodos.NullAsDBNull(Entidade.CodImgInspecionadoAcougue)),
                new SqlParameter(TabelaBase.GetParametro("IMG_COD_REINSPECIONADO_ACOUGUE"), Metodos.NullAsDBNull(Entidade.CodImgReinspecionadoAcougue)),
                new SqlParameter(TabelaBase.GetParametro("IMG_COD_GENERICA_DELI"), Metodos.NullAsDBNull(Entidade.CodImgGenericaDeli)),
                new SqlParameter(TabelaBase.GetParametro("IMG_COD_INSPECIONADO_DELI"), Metodos.NullAsDBNull(Entidade.CodImgInspecionadoDeli)),
                new SqlParameter(TabelaBase.GetParametro("IMG_COD_REINSPECIONADO_DELI"), Metodos.NullAsDBNull(Entidade.CodImgReinspecionadoDeli)),
                new SqlParameter(TabelaBase.GetParametro("OIE_DATA"), Metodos.NullAsDBNull(Entidade.DataAtualizacao)),
                new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO_PEIXARIA"), Metodos.NullAsDBNull(Entidade.CodDepartamentoPeixaria)),
                new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO_ACOUGUE"), Metodos.NullAsDBNull(Entidade.CodDepartamentoAcougue)),
                new SqlParameter(TabelaBase.GetParametro("DPT_CODIGO_DELI"), Metodos.NullAsDBNull(Entidade.CodDepartamentoDeli)),
                new SqlParameter(TabelaBase.GetParametro("OIE_COMPOSICAO_FAM_PROD"), (int)Entidade.ComposicaoFamProd)
            };

            // ComposicaoFamProd is sent as the enum's integer value, matching the Convert.ToInt32
            // read in MontaTO.
            return parametros;
        }

        /// <summary>
        /// Only the first row of the first table is used; any further rows are ignored.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Entidade = MontaTO(drAtual);
            }
            else
            {
                // An empty result clears the record (and raises the empty-record event) instead of
                // keeping the previous one.
                LimpaCampos();
            }

            // Fires in both branches, so after an empty result listeners receive the empty event
            // and then this one.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Text and nullable columns tolerate DBNull: ToString turns it into an empty string,
        /// DBNullAsNull into null. OIE_NUMERO_LINHAS is unboxed directly, so that column must hold
        /// a non-null int in every row passed here.
        /// </summary>
        private OrgaoInspecaoEstadualTO MontaTO(DataRow drAtual)
        {
            OrgaoInspecaoEstadualTO to = new OrgaoInspecaoEstadualTO();
            to.DescricaoDados = drAtual["OIE_DADOS"].ToString();
            to.NumeroLinhas = (int)drAtual["OIE_NUMERO_LINHAS"];
            to.CodImgGenericaPeixaria = (int?)Metodos.DBNullAsNull(drAtual["IMG_COD_GENERICA_PEIXARIA"]);
            to.CodImgInspecionadoPeixaria = (int?)Metodos.DBNullAsNull(drAtual["IMG_COD_INSPECIONADO_PEIXARIA"]);
            to.CodImgReinspecionadoPeixaria = (int?)Metodos.DBNullAsNull(drAtual["IMG_COD_REINSPECIONADO_PEIXARIA"]);
            to.CodImgGenericaAcougue = (int?)Metodos.DBNullAsNull(drAtual["IMG_COD_GENERICA_ACOUGUE"]);
            to.CodImgInspecionadoAcougue = (int?)Metodos.DBNullAsNull(drAtual["IMG_COD_INSPECIONADO_ACOUGUE"]);
            to.CodImgReinspecionadoAcougue = (int?)Metodos.DBNullAsNull(drAtual["IMG_COD_REINSPECIONADO_ACOUGUE"]);
            to.CodImgGenericaDeli = (int?)Metodos.DBNullAsNull(drAtual["IMG_COD_GENERICA_DELI"]);
            to.CodImgInspecionadoDeli = (int?)Metodos.DBNullAsNull(drAtual["IMG_COD_INSPECIONADO_DELI"]);
            to.CodImgReinspecionadoDeli = (int?)Metodos.DBNullAsNull(drAtual["IMG_COD_REINSPECIONADO_DELI"]);
            to.CodDepartamentoPeixaria = (int?)Metodos.DBNullAsNull(drAtual["DPT_CODIGO_PEIXARIA"]);
            to.CodDepartamentoAcougue = (int?)Metodos.DBNullAsNull(drAtual["DPT_CODIGO_ACOUGUE"]);
            to.CodDepartamentoDeli = (int?)Metodos.DBNullAsNull(drAtual["DPT_CODIGO_DELI"]);
            to.DataAtualizacao = Metodos.DBNullAsDateTime(drAtual["OIE_DATA"]);
            // Optional column: when the result set lacks it, ComposicaoFamProd keeps the enum's
            // default (value 0). Convert.ToInt32 accepts any numeric column type, unlike a direct
            // unboxing cast.
            if (drAtual.Table.Columns.Contains("OIE_COMPOSICAO_FAM_PROD"))
            {
                to.ComposicaoFamProd = (Alnolor.MGV7.Comuns.Enums.EnumComposicaoFamProd)System.Convert.ToInt32(drAtual["OIE_COMPOSICAO_FAM_PROD"]);
            }
            // Also optional. Without it Codigo stays null, so a row from a query that omits the
            // key yields a TO that cannot be matched back to its record.
            if (drAtual.Table.Columns.Contains("OIE_CODIGO"))
            {
                to.Codigo = drAtual["OIE_CODIGO"].ToString();
            }
            return to;
        }

        /// <summary>
        /// Reads every row with the table object's select-all query and does not touch Entidade. A
        /// DataSet with no tables yields an empty list rather than an exception.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> retorno = new List<AbstractTO>();
            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    retorno.Add(MontaTO(drAtual));
                }
            }
            return retorno;
        }

        /// <summary>
        /// Export is delegated to a layout-driven exporter, with the same file layout that import
        /// uses and this instance's business unit number.
        /// </summary>
        public void ExportarOrgaoInspecaoEstadual(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> registros)
        {
            var layout = new LayoutArquivoOrgInspecaoEstadual();
            var exportador = new ExportarOrgaoInspecaoEstadual(exportaArquivoTO, layout, NumeroUnidadeNegocio);
            exportador.Exporta(registros);
        }

        /// <summary>
        /// Splits the stored text back into lines. For example "A$#$B$#$C" gives ["A","B","C"].
        /// StringSplitOptions.None keeps empty pieces, so "A$#$$#$B" gives ["A","","B"]. A null
        /// DescricaoDados returns null, not an empty array.
        /// </summary>
        public static string[] ObtemDadosDeLinha(OrgaoInspecaoEstadualTO to)
        {
            string[] dados = null;
            if (to.DescricaoDados != null)
            {
                dados = to.DescricaoDados.Split(new string[] { "$#$" }, System.StringSplitOptions.None);
            }
            return dados;
        }

        /// <summary>
        /// Joins lines with the "$#$" separator that ObtemDadosDeLinha splits on. Null or empty
        /// lines are dropped, so ["A","","B"] becomes "A$#$B", and a later split returns two lines,
        /// not three. A list with no non-empty lines returns an empty string.
        /// </summary>
        public static string ConcatenaLinhas(List<string> linhas)
        {
            StringBuilder sb = new StringBuilder();
            bool primeiroElemento = true;

            foreach (string atual in linhas)
            {
                if (!string.IsNullOrEmpty(atual))
                {
                    // The flag keeps the separator off the front: only lines after the first kept
                    // one get "$#$" prepended.
                    if (primeiroElemento)
                    {
                        sb.Append(atual);
                        primeiroElemento = false;
                    }
                    else
                    {
                        sb.AppendFormat("{0}{1}", "$#$", atual);
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads the file through the same layout used for export. The stream and line count go
        /// unchanged to the importer.
        /// </summary>
        public void ImportarOrgaoInspecaoEstadual(System.IO.StreamReader arquivo, int qtdLinhas)
        {
            var layout = new LayoutArquivoOrgInspecaoEstadual();
            var importacao = new ImportacaoOrgaoInspecaoEstadual(layout, NumeroUnidadeNegocio);
            var logErro = new LogErroImportacao();
            // The log object is attached to the layout before Importar runs, so errors found while
            // parsing go to this fixed file name, tagged with the business unit.
            logErro.NomeArquivoLogImportacao = "ErroImportacaoOrgaoInspecaoEstadual.log";
            logErro.NumeroUnidadeNegocio = NumeroUnidadeNegocio;
            layout.LogErro = logErro;

            importacao.Importar(arquivo, qtdLinhas);
        }

        #endregion

        #region [Explicit Implementation ICadastro / IAcessoBanco]
        /// <summary>
        /// Each member below forwards to the inherited base member, so code using the record
        /// through ICadastro or IAcessoBanco reads and changes the same fields and connection as
        /// code using the class directly.
        /// </summary>
        int ICadastro.ValorCampoSequencial { get => base.ValorCampoSequencial; set => base.ValorCampoSequencial = value; }
        string ICadastro.IndiceAtual { get => base.IndiceAtual; set => base.IndiceAtual = value; }
        bool ICadastro.NovoRegistro { get => base.NovoRegistro; set => base.NovoRegistro = value; }
        string ICadastro.Chave { get => base.Chave; set => base.Chave = value; }
        string ICadastro.MensagemErroCadastro { get => base.MensagemErroCadastro; set => base.MensagemErroCadastro = value; }
        System.Exception ICadastro.UltimaExcecao { get => base.UltimaExcecao; set => base.UltimaExcecao = value; }
        string ICadastro.Ordem { get => base.Ordem; set => base.Ordem = value; }
        string ICadastro.CamposCadastro { get => base.CamposCadastro; set => base.CamposCadastro = value; }
        string ICadastro.Join { get => base.Join; set => base.Join = value; }
        string ICadastro.GroupBy { get => base.GroupBy; set => base.GroupBy = value; }
        bool ICadastro.UtilizaSP { get => base.UtilizaSP; set => base.UtilizaSP = value; }
        bool ICadastro.RealizaAuditoria { get => base.RealizaAuditoria; set => base.RealizaAuditoria = value; }
        string ICadastro.NomeCampoSequencial { get => base.NomeCampoSequencial; set => base.NomeCampoSequencial = value; }

        /// <summary>
        /// Navigation and listing calls pass the caller's transaction and isolation flag straight
        /// to the base, which decides how to query.
        /// </summary>
        void ICadastro.Anterior(System.Data.SqlClient.SqlTransaction transacao) { base.Anterior(transacao); }
        System.Data.DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento) { return base.ListaRegistros(baixarNivelIsolamento); }
        System.Data.DataSet ICadastro.ListaRegistros(System.Data.SqlClient.SqlTransaction transacao, bool baixarNivelIsolamento) { return base.ListaRegistros(transacao, baixarNivelIsolamento); }
        System.Data.DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento) { return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento); }
        void ICadastro.Primeiro(System.Data.SqlClient.SqlTransaction transacao) { base.Primeiro(transacao); }
        void ICadastro.Proximo(System.Data.SqlClient.SqlTransaction transacao) { base.Proximo(transacao); }
        string ICadastro.ProximoCodigoParaCadastro(System.Data.SqlClient.SqlTransaction transaction, bool campoInteiro) { return base.ProximoCodigoParaCadastro(transaction, campoInteiro); }
        int ICadastro.QuantidadeRegistros(System.Data.SqlClient.SqlTransaction transacao) { return base.QuantidadeRegistros(transacao); }
        int ICadastro.RetornaChecksumTabela(System.Data.SqlClient.SqlTransaction transacao) { return base.RetornaChecksumTabela(transacao); }
        void ICadastro.Ultimo(System.Data.SqlClient.SqlTransaction transacao) { base.Ultimo(transacao); }
        bool ICadastro.ValidaChave(int Codigo) { return base.ValidaChave(Codigo); }

        /// <summary>
        /// Connection settings such as StringConexao, Conexao and NumeroUnidadeNegocio are shared
        /// with the base. Changing them through the interface changes what the import, export and
        /// select methods above use.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado { get => base.TrabalharDesconectado; set => base.TrabalharDesconectado = value; }
        string IAcessoBanco.StringConexao { get => base.StringConexao; set => base.StringConexao = value; }
        System.Data.SqlClient.SqlConnection IAcessoBanco.Conexao { get => base.Conexao; set => base.Conexao = value; }
        string IAcessoBanco.CamposListaRegistro { get => base.CamposListaRegistro; set => base.CamposListaRegistro = value; }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction { get => base.ControleTransacionalViaSQLTransaction; set => base.ControleTransacionalViaSQLTransaction = value; }
        bool IAcessoBanco.UtilizaConexaoMatriz { get => base.UtilizaConexaoMatriz; set => base.UtilizaConexaoMatriz = value; }
        int IAcessoBanco.NumeroUnidadeNegocio { get => base.NumeroUnidadeNegocio; set => base.NumeroUnidadeNegocio = value; }

        /// <summary>
        /// Command and query execution members delegate to the base without extra checks or
        /// translation.
        /// </summary>
        void IAcessoBanco.AbreConexao() { base.AbreConexao(); }
        void IAcessoBanco.CarregaCamposListaRegistro(System.Data.DataSet dsTraduzido) { base.CarregaCamposListaRegistro(dsTraduzido); }
        System.DateTime IAcessoBanco.DataEHoraServidor() { return base.DataEHoraServidor(); }
        int IAcessoBanco.ExecutaComando(string comandoSQL, System.Collections.Generic.List<System.Data.SqlClient.SqlParameter> parametros) { return base.ExecutaComando(comandoSQL, parametros); }
        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento) { return base.ExecutaQueryScalar(Query, baixarNivelIsolamento); }
        System.Data.DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, System.Data.SqlClient.SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento) { return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento); }
        System.Data.DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento) { return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento); }
        System.Data.DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento) { return base.ListaRegistros(Query, baixarNivelIsolamento); }
        System.Data.DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento) { return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento); }
        System.Data.DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, System.Data.SqlClient.SqlTransaction Transacao, bool baixarNivelIsolamento) { return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento); }
        System.Data.DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento) { return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento); }
        System.Data.DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento) { return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento); }
        string IAcessoBanco.RetornaStringConexaoAtual() { return base.RetornaStringConexaoAtual(); }
        #endregion
    }
}
