/*
 * Keeps the version record of tbNumeroBcoEtq. It loads and clears that record and supplies its
 * parameters to the base save. It reads the current version from the database, optionally through
 * a different connection string, and writes or reads the same record as an XML file.
 * AtualizaVersaoPorLoja updates the version and date of a record by its code on its own
 * connection. The XML writer and reader share the column layout from GeraEstruturaArquivoVersao,
 * and both the database and XML paths read rows through the static MontaTO.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia {
    public class NumeroBcoEtqNegocio : AbstractNegocio {
        /// <summary>
        /// Classe que represeta a entidade que contem os atributos necessarios para o controle do Banco de Datos de Etiquetas.
        /// </summary>
        public NumeroBcoEtqTO Entidade;

        public NumeroBcoEtqNegocio()
            : base() {
            ConstroiClasse();
        }

        public NumeroBcoEtqNegocio(int unidadeNegocio)
            : base(unidadeNegocio) { 
            ConstroiClasse();
        }

        /// <summary>
        /// Table name and key come from the tbNumeroBcoEtq object; both constructors call this
        /// after the base constructor.
        /// </summary>
        private void ConstroiClasse() {
            Entidade = new NumeroBcoEtqTO();
            SQLObj = new tbNumeroBcoEtq();
            Tabela = SQLObj.Nome;
            Chave = this.SQLObj.Identity;
        }

        /// <summary>
        /// Supplies the code, version and update date as parameters whose names are derived from
        /// the column names.
        /// </summary>
        protected override SqlParameter[] ObtemParametros() {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter(Alnolor.Componentes.TabelaBase.GetParametro(tbNumeroBcoEtq.Column.NBE_CODIGO.ToString()), Entidade.Codigo);
            parametros[1] = new SqlParameter(Alnolor.Componentes.TabelaBase.GetParametro(tbNumeroBcoEtq.Column.NBE_VERSAO.ToString()), Entidade.Versao);
            parametros[2] = new SqlParameter(Alnolor.Componentes.TabelaBase.GetParametro(tbNumeroBcoEtq.Column.NBE_DATA_ATUALIZACAO.ToString()), Entidade.DataAtualizacao);
            return parametros;
        }

        /// <summary>
        /// Requires dados to contain at least one table. An empty table falls to LimpaCampos, whose
        /// empty-record event fires before the updated event.
        /// </summary>
        public override void AtualizaDados(DataSet dados) {
            if (dados.Tables[0].Rows.Count > 0) {
                DataRow drAtual = dados.Tables[0].Rows[0];
                this.Codigo = drAtual[tbNumeroBcoEtq.Column.NBE_CODIGO.ToString()].ToString();
                this.Entidade = MontaTO(drAtual);
            } else LimpaCampos();

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets to version 0 with no update date and empty codes, so a cleared instance does not
        /// carry a previous version.
        /// </summary>
        public override void LimpaCampos() {
            Entidade = new NumeroBcoEtqTO();
            this.Codigo = string.Empty;
            Entidade.Codigo = string.Empty;
            Entidade.DataAtualizacao = null;
            Entidade.Versao = 0;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Inclui as regras para validar o preenchimento do cadastro antes de ser salvo, 
        /// ** caso houver mais regras para este cadastro, aqui criada as validações.
        /// </summary>
        public override void ValidaSalvar() {
            // Adds no rules of its own yet; only the base validation runs.
            base.ValidaSalvar();
        }

        /// <summary>
        /// Converte o DataRow passado como parametro.
        /// </summary>
        /// <param name="drAtual"></param>
        private static NumeroBcoEtqTO MontaTO(DataRow drAtual) {
            // Static so that rows read from the database and rows read from the XML file are
            // converted the same way. Columns are looked up by name, so the XML table's extra
            // VERSAO_MGV6 column is ignored.
            NumeroBcoEtqTO entidadeTo = new NumeroBcoEtqTO();

            entidadeTo.Codigo = drAtual[tbNumeroBcoEtq.Column.NBE_CODIGO.ToString()].DBNullAsString();
            entidadeTo.DataAtualizacao = drAtual[tbNumeroBcoEtq.Column.NBE_DATA_ATUALIZACAO.ToString()].DBNullAsDateTime();
            entidadeTo.Versao = drAtual[tbNumeroBcoEtq.Column.NBE_VERSAO.ToString()].DBNullAsInt();
            return entidadeTo;
        }

        /// <summary>
        /// Obtém a versão do banco de etiqueta na tabela BD (Banco de dados - NumeroBcoEtq - tbNumeroBcoEtq. 
        /// </summary>
        public NumeroBcoEtqTO ObtemVersaoAtualBanco() {
            // Passes no connection string, so the instance's current StringConexao is kept.
            return ObtemVersaoAtualBanco("");
        }

        /// <summary>
        /// Obtém a versão do banco de etiqueta na tabela BD (Banco de dados - NumeroBcoEtq - tbNumeroBcoEtq. 
        /// com uma connectionString passada por parametro.
        /// </summary>
        public NumeroBcoEtqTO ObtemVersaoAtualBanco(string strConnectionStrig) {
            // A non-empty argument replaces StringConexao on this instance, and the replacement
            // stays in place for any later calls.
            if (!string.IsNullOrEmpty(strConnectionStrig))
                StringConexao = strConnectionStrig;

            try {
                // The connection is opened for this method and closed in the finally block, even
                // when the select throws. Only the first row returned is used.
                AbreConexaoParaMetodo();
                var DS = new DataSet();
                DS = Seleciona(SQLObj.QuerySelecionaTodos);

                if (DS.Tables.Count > 0) {
                    if (DS.Tables[0].Rows.Count > 0)
                        return MontaTO(DS.Tables[0].Rows[0]);
                }
            } finally {
                FechaConexao();
            }
            //Caso o retorno seja vazio, retorna o valor nulo entao na classe NumeroBcoEtq sera trabalhado o caso que é a primeira
            //vez que a versao sera inserida no BD.
            return null;
        }

        /// <summary>
        /// Writes a DataSet named DESCONF holding one ARQUIVOVERSAO table with a single row: the
        /// entity's version, date and code plus a fixed VERSAO_MGV6 value. The file is written to
        /// the given path.
        /// </summary>
        public static void GerarArquivoVersao(string nomeArqECaminho, NumeroBcoEtqTO entidadeTo) {
            DataSet ds = new DataSet("DESCONF");
            ds.Tables.Add(GeraEstruturaArquivoVersao());

            DataRow drAtual = ds.Tables[0].NewRow();
            drAtual[tbNumeroBcoEtq.Column.NBE_DATA_ATUALIZACAO.ToString()] = entidadeTo.DataAtualizacao;
            drAtual[tbNumeroBcoEtq.Column.NBE_VERSAO.ToString()] = entidadeTo.Versao;
            drAtual[tbNumeroBcoEtq.Column.NBE_CODIGO.ToString()] = entidadeTo.Codigo;
            drAtual["VERSAO_MGV6"] = "1.6.222";

            ds.Tables[0].Rows.Add(drAtual);

            ds.WriteXml(nomeArqECaminho);
        }

        /// <summary>
        /// In the file, the version column is typed as string and the date as DateTime.
        /// ObtemVersaoBancoEiquetasFromXML reads them back by these same column names.
        /// </summary>
        private static DataTable GeraEstruturaArquivoVersao() {
            DataTable dt = new DataTable("ARQUIVOVERSAO");
            DataColumn dcAtual = new DataColumn();
            dcAtual.DataType = typeof(string);
            dcAtual.ColumnName = tbNumeroBcoEtq.Column.NBE_VERSAO.ToString();
            dt.Columns.Add(dcAtual);
            dcAtual = new DataColumn();
            dcAtual.DataType = typeof(DateTime);
            dcAtual.ColumnName = tbNumeroBcoEtq.Column.NBE_DATA_ATUALIZACAO.ToString();
            dt.Columns.Add(dcAtual);

            dcAtual = new DataColumn();
            dcAtual.DataType = typeof(string);
            dcAtual.ColumnName = tbNumeroBcoEtq.Column.NBE_CODIGO.ToString();
            dt.Columns.Add(dcAtual);

            dcAtual = new DataColumn();
            dcAtual.DataType = typeof(string);
            dcAtual.ColumnName = "VERSAO_MGV6";
            dt.Columns.Add(dcAtual);

            return dt;
        }

        /// <summary>
        /// Returns the first row of the first table in the file, converted by MontaTO, or null when
        /// the file yields no table.
        /// </summary>
        public static NumeroBcoEtqTO ObtemVersaoBancoEiquetasFromXML(string nomeArqECaminho) {
            DataSet ds = new DataSet();

            ds.ReadXml(nomeArqECaminho);
            if (ds.Tables.Count > 0) {
                return MontaTO(ds.Tables[0].Rows[0]);
            }
            return null;
        }

        /// <summary>
        /// Opens its own connection from the given string instead of using the instance connection,
        /// and updates only the version and date of the row whose NBE_CODIGO matches. When no row
        /// matches, nothing is changed and nothing is inserted.
        /// </summary>
        public static void AtualizaVersaoPorLoja(NumeroBcoEtqTO entNumBcoTo, string StringConexaoSenhaDesmascarada) {
            using (SqlConnection conexao = new SqlConnection(StringConexaoSenhaDesmascarada)) {
                String Sql = "UPDATE tbNumeroBcoEtq SET NBE_VERSAO = @NBE_VERSAO, NBE_DATA_ATUALIZACAO = @NBE_DATA_ATUALIZACAO WHERE NBE_CODIGO = @NBE_CODIGO";
                SqlParameter[] Parametros = new SqlParameter[3];
                Parametros[0] = new SqlParameter("NBE_CODIGO", entNumBcoTo.Codigo);
                Parametros[1] = new SqlParameter("NBE_DATA_ATUALIZACAO", entNumBcoTo.DataAtualizacao);
                Parametros[2] = new SqlParameter("NBE_VERSAO", entNumBcoTo.Versao);

                using (SqlCommand cmd = new SqlCommand(Sql, conexao)) {
                    // Uses the shared command timeout constant, and the connection is closed in
                    // the finally block even when the update fails.
                    cmd.CommandTimeout = TIME_OUT_CMD_SQL;

                    if (Parametros != null)
                        cmd.Parameters.AddRange(Parametros);

                    conexao.Open();
                    try {
                        cmd.ExecuteNonQuery();
                    } finally {
                        conexao.Close();
                    }
                }
            }
        }
    }
}
