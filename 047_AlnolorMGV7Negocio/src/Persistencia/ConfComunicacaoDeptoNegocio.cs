/*
 * Maps one communication configuration code to one department code in the table
 * tbCfgComunicacaoDepto, on top of AbstractNegocio. The explicit ICadastro and IAcessoBanco
 * members only forward to the base class. The constructors must set the table and key first,
 * because every other member relies on them. AtualizaDados and LimpaCampos move the current row
 * into and out of the CodComunicacao, CodDepartamento and Codigo fields, and ObtemParametros turns
 * those fields back into SQL parameters for the delete. ConsultaCodigosDepartamentos and
 * ExportaCfgAgendamento both use the table name as the DataTable name, so a DataSet filled by the
 * export can be handed back to the query instead of reading the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{   
    /// <summary>
    /// Every interface member below is an explicit implementation, so it can only be reached
    /// through an ICadastro or IAcessoBanco reference, and each one forwards to the base member of
    /// the same name, so the behaviour lives in AbstractNegocio.
    /// </summary>
    public class ConfComunicacaoDeptoNegocio : AbstractNegocio, IConfComunicacaoDeptoNegocio
    {
        /// <summary>
        /// The ICadastro properties from here on read and write the matching base property directly
        /// and keep no state of their own in this class.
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
        /// The record navigation methods pass the caller's transaction through unchanged, so the
        /// caller decides whether they run inside an open transaction.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        /// <summary>
        /// The field, table and filter strings go to the base method exactly as received, with no
        /// checking or escaping in this class.
        /// </summary>
        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }

        void ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }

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
        /// The IAcessoBanco connection settings are stored only in the base class, so setting them
        /// through this interface changes the same values the ICadastro members use.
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

        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        /// <summary>
        /// The ListaRegistros overloads differ only in their parameter lists, and each passes its
        /// arguments to the base overload in the same order.
        /// </summary>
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

        /// <summary>
        /// All of these arguments are strings, so the compiler would not catch a reordering of
        /// Tabela, Join, Campos and the rest, and the order here must match the base signature.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        /// <summary>
        /// The start and end indexes for paging are forwarded as given, without any range check
        /// here.
        /// </summary>
        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }

        /// <summary>
        /// Set to 0 by LimpaCampos, and overwritten by ExcluirPorCodigoConfComunicacao before it
        /// deletes.
        /// </summary>
        private int FCodComunicacao;
        public int CodComunicacao
        {
            get { return FCodComunicacao; }
            set { FCodComunicacao = value; }
        }

        private int FCodDepartamento;
        public int CodDepartamento
        {
            get { return FCodDepartamento; }
            set { FCodDepartamento = value; }
        }

        /// <summary>
        /// Sets the table and key names that both constructors need. ConsultaCodigosDepartamentos
        /// and ExportaCfgAgendamento also use Tabela as a DataTable name, so renaming it changes
        /// which table they look for and create.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbCfgComunicacaoDepto";
            Chave  = "CCD_CODIGO"; 
        }

        public ConfComunicacaoDeptoNegocio()
            : base()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// The business unit number goes to the base constructor, and then the same table and key
        /// setup runs as in the default constructor.
        /// </summary>
        public ConfComunicacaoDeptoNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Loads only the first row of the first table, and any other rows are ignored. A null
        /// DataSet or one with no tables throws. With no rows, LimpaCampos runs and raises its
        /// empty-record event, and then the data-updated event below is raised as well.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow ldr = dados.Tables[0].Rows[0];
                // The key is kept as a string, so a DBNull key becomes an empty string. The two
                // integer columns, however, must not be DBNull, because Convert.ToInt32 throws on
                // DBNull.
                Codigo = ldr["CCD_CODIGO"].ToString();
                CodComunicacao = Convert.ToInt32(ldr["CCO_CODIGO"]);
                CodDepartamento = Convert.ToInt32(ldr["DPT_CODIGO"]);

            }
            else
            {
                LimpaCampos();
            }
            // Raised in both branches, so listeners are told after a load and also after a clear.
            ChamaEventoDadoAtualizado();
        }
        
        /// <summary>
        /// Resets the fields to empty or zero and raises the empty-record event. AtualizaDados also
        /// calls it when the DataSet it gets has no rows.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            CodComunicacao = 0;
            CodDepartamento = 0;

            ChamaEventoCadastroVazio();
        }
        
        /// <summary>
        /// Builds a new array from the current field values on each call. The parameter names match
        /// the column names, and Codigo is sent as a string while the other two are sent as
        /// integers.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[]
			{
	            new SqlParameter("@CCD_CODIGO",Codigo),
	            new SqlParameter("@CCO_CODIGO",CodComunicacao),
	            new SqlParameter("@DPT_CODIGO",CodDepartamento),
	
			};
            return parametros;
        }

        /// <summary>
        /// Changes CodComunicacao on this instance as a side effect. Because ObtemParametros always
        /// sends all three fields, Codigo and CodDepartamento go along with whatever values they
        /// hold at that moment.
        /// </summary>
        public void ExcluirPorCodigoConfComunicacao(ConfiguracaoComunicacaoTO configuracaoComunicacaoTO)
        {
            this.CodComunicacao = Convert.ToInt32(configuracaoComunicacaoTO.Codigo);

            Executa("excluirPorCodigoConfComunicacao", ObtemParametros(), false);
        }

        /// <summary>
        /// Obtem a lista dos Códigos dos Departamentos do configuração de comuncação informado.
        /// Caso seja passado <paramref name="dsDadosCfg"/> o código será retirado dele e não
        /// do banco de dados.
        /// </summary>
        public List<int> ConsultaCodigosDepartamentos(int codigoConfComunicacao, DataSet dsDadosCfg = null)
        {
            // Stays null when a DataSet is passed in without this table, and the method then
            // returns an empty list.
            DataSet dsCfgComunicacaoDepto = null;
            if (dsDadosCfg == null)
            {
                // On the database path the only parameter sent is the configuration code.
                dsCfgComunicacaoDepto = Seleciona("consultaCodigosDepartamentos", new SqlParameter("@CCO_CODIGO", codigoConfComunicacao));
            }
            else if (dsDadosCfg.Tables.Contains(this.Tabela))
            {
                // Copies the matching table into a new DataSet, so the caller's DataSet is not
                // touched and the loop below can read Tables[0] the same way on both paths.
                dsCfgComunicacaoDepto = new DataSet();
                dsCfgComunicacaoDepto.Merge(dsDadosCfg.Tables[this.Tabela]);
            }

            List<int> codigoDepartamentos = new List<int>();
            // A null result, no tables or no rows all give an empty list, so the method never
            // returns null.
            if (dsCfgComunicacaoDepto != null && dsCfgComunicacaoDepto.Tables.Count > 0 && dsCfgComunicacaoDepto.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow row in dsCfgComunicacaoDepto.Tables[0].Rows)
                {
                    bool insert = true;

                    // Rows from a supplied DataSet may belong to several configurations, so when
                    // CCO_CODIGO is present only the matching rows are kept, and when it is absent
                    // every row is taken. For example, rows (5,1), (7,2) and (5,3) with code 5
                    // give [1,3]. Duplicate department codes are not removed.
                    if (row.Table.Columns.Contains("CCO_CODIGO"))
                    {
                        insert = Convert.ToInt32(row["CCO_CODIGO"]) == codigoConfComunicacao;
                    }

                    if (insert)
                    {
                        // DPT_CODIGO must be non-null in every row that is kept, or
                        // Convert.ToInt32 throws.
                        codigoDepartamentos.Add(Convert.ToInt32(row["DPT_CODIGO"]));
                    }
                }
            }
            return codigoDepartamentos;
        }

        /// <summary>
        /// Método responsável por trazer informações importantes para o wizard.
        /// </summary>
        public void ExportaCfgAgendamento(DataSet ds)
        {
            // Calls the query with null parameters, and the result must have at least one table,
            // or Tables[0] throws.
            DataSet ds2 = this.Seleciona("consultaDadosParaExportarNoWizard", null);
            // Tables.Add creates an empty table named after Tabela, and Merge then fills it with
            // schema and rows. Add throws if the DataSet already has a table with that name, so
            // this can run only once per DataSet.
            ds.Tables.Add(this.Tabela).Merge(ds2.Tables[0]);
        }
    }
}
