/*
 * Maps rows of the keyboard-model table to ModeloTecladoTO objects and turns the current record
 * back into SQL parameters, building on AbstractNegocio's data access. FModeloTecladoTO holds that
 * current record. AtualizaDados fills it from the first row of a DataSet or resets it through
 * LimpaCampos and ValorPadrao, and ObtemParametros reads it to build the parameter array.
 * SelecionaTOs, SelecionaTodos and SelecionaModeloPorTipoBalancaCodigo build new objects through
 * MontaTO and leave the current record untouched. Both constructors run ConstroiClasse, and the
 * two interface regions pass each ICadastro and IAcessoBanco member to the class member of the
 * same name.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using System.Data;
using System.Data.SqlClient;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Classe para Tabela ModeloTecladoNegocio
    ///</summary>
    public class ModeloTecladoNegocio : AbstractNegocio, Alnolor.MGV7.Comuns.InterfaceNegocio.IModeloTecladoNegocio
    {
        /// <summary>
        /// Current record shared by AtualizaDados, ValorPadrao, LimpaCampos and ObtemParametros.
        /// AtualizaDados replaces it with a new object, while ValorPadrao overwrites the existing
        /// instance in place, so a reference a caller kept from ValorPadrao changes on the next
        /// reset.
        /// </summary>
        public ModeloTecladoTO FModeloTecladoTO { get; set; }
                
        /// <summary>
        /// Método Construtor
        /// </summary>
        private void ConstroiClasse()
        {
            // These assignments set the table descriptor, its name and the key column MTC_CODIGO
            // on inherited members, so every constructor must reach this method before the object
            // is used.
            SQLObj = new tbModeloTeclado();
            Tabela = SQLObj.Nome;
            this.Chave = "MTC_CODIGO";
            // Starts non-null so ValorPadrao and ObtemParametros can write to and read from it
            // before any data has been loaded.
            FModeloTecladoTO = new ModeloTecladoTO();
        }
        /// <summary>
        /// Metodo Construtor da Classe
        /// </summary>
        /// <param name="unidadeNegocio">Nr. Unidade de Negócio atual da loja principal</param>
        public ModeloTecladoNegocio(int unidadeNegocio) : base (unidadeNegocio)
        {
            // The unit number has already reached the base constructor here, so only the table
            // setup is left to do.
            ConstroiClasse();
        }
        /// <summary>
        /// Metodo Construtor da Classe
        /// </summary>
        public ModeloTecladoNegocio()
        {
            // The base class's parameterless constructor runs implicitly first, so this path gets
            // the same table setup without a unit number.
            ConstroiClasse();
        }
        
        /// <summary>
        /// Método que monta o TO da Classe ModeloTecladoNegocio
        /// </summary>
        /// <param name="drAtual">DataRow com dados do modelo de teclado</param>
        /// <returns> ModeloTecladoTO preenchido</returns>
        private ModeloTecladoTO MontaTO (DataRow drAtual)
        {
            ModeloTecladoTO to = new ModeloTecladoTO ();
            // Column names must match the table. Convert.ToString turns a DBNull description or
            // code into an empty string, but Convert.ToDateTime throws InvalidCastException when
            // MTC_DATA is DBNull, so every row passed here needs a date.
            to.Codigo = Convert.ToString(drAtual["MTC_CODIGO"]);
            to.Descricao = Convert.ToString(drAtual["MTC_DESCRICAO"]);
            to.Data = Convert.ToDateTime(drAtual["MTC_DATA"]);
            // Calling ToString on a DBNull observation gives an empty string, which matches the
            // Convert.ToString handling of the other text columns.
            to.Observacoes = (drAtual["MTC_OBSERVACAO"]).ToString();
            return to;
        }
        /// <summary>
        /// Atualiza dados existentes na DataSet. Caso o dataset seja vazio, limpa os campos.
        /// </summary>
        /// <param name="dados">DataSet com dados</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Reads Tables[0] directly, so the DataSet must contain at least one table. Only the
            // first row is used, and any further rows are ignored.
            if (dados.Tables[0].Rows.Count > 0)            
            {
                DataRow rowAtualiza = dados.Tables[0].Rows[0];
                this.FModeloTecladoTO = MontaTO(rowAtualiza);
                // Copies the key into the inherited Codigo so the base class knows which record is
                // current. It is cleared again in LimpaCampos.
                this.Codigo = Convert.ToString(rowAtualiza["MTC_CODIGO"]);
            }
            else
                LimpaCampos();
            // Raised in both branches. On an empty table, LimpaCampos has already raised the
            // empty-record event, so listeners receive that event first and this one second.
            ChamaEventoDadoAtualizado();
        }
        /// <summary>
        /// Método que carrega a TO com valores padrão
        /// </summary>
        /// <returns> ModeloTecladoTO preenchido com valores padrão</returns>
        
        public ModeloTecladoTO ValorPadrao()
        {
            // Resets the shared instance instead of creating a new one, so FModeloTecladoTO and
            // the value this method returns are the same object.
            FModeloTecladoTO.Codigo = string.Empty;
            FModeloTecladoTO.Descricao = string.Empty;
            // The date comes from the local machine clock, not from DataEHoraServidor.
            FModeloTecladoTO.Data = DateTime.Now;
            FModeloTecladoTO.Observacoes = string.Empty;
            return FModeloTecladoTO;
        }

         /// <summary>
         /// Método que carrega a TO com valores padrão
         /// </summary>        
        public override void LimpaCampos()
        {
            // Resets the TO first, then clears the inherited key, and raises the empty-record
            // event last, so listeners find both already blank.
            ValorPadrao ();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }
        /// <summary>
        /// Método que monta a Lista de parâmetros para a Stored Procedure, que será chamada
        /// para inserir ou atualizar um modelo de teclado
        /// </summary>
        /// <returns> Array com a Lista de parâmetros</returns>        
        protected override SqlParameter[] ObtemParametros (  )
        {
            // Parameter names come from TabelaBase.GetParametro for each column. The values are
            // read from FModeloTecladoTO at call time, so the TO must be filled or reset
            // beforehand.
            SqlParameter [] parametros = new SqlParameter[]{ 
            new SqlParameter(TabelaBase.GetParametro("MTC_CODIGO"), FModeloTecladoTO.Codigo), 
            new SqlParameter(TabelaBase.GetParametro("MTC_DESCRICAO"), FModeloTecladoTO.Descricao), 
            new SqlParameter(TabelaBase.GetParametro("MTC_DATA"), FModeloTecladoTO.Data), 
            new SqlParameter(TabelaBase.GetParametro("MTC_OBSERVACAO"), FModeloTecladoTO.Observacoes)};
            return parametros;
        }
        
        /// <summary>
        /// Retorna os modelos de teclado filtrados pelo idioma padrão atual
        /// </summary>
        /// <returns></returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            // Loads the default language through a temporary IdiomaNegocio for the
            // store-or-headquarters code, and the using block disposes it before the query runs.
            IdiomaTO Idioma = null;
            using (IdiomaNegocio negocio = new IdiomaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                Idioma = negocio.SelecionaDefault();

            // Stays empty and is still returned when the query yields no table or no rows.
            List<AbstractTO> lstTO = new List<AbstractTO>();
            // Requires a default language whose Codigo converts to an int, because Idioma is
            // dereferenced here.
            SqlParameter[] parametros = new SqlParameter[1]
            {
                new SqlParameter("@IDM_CODIGO",Convert.ToInt32(Idioma.Codigo))
            };
            // The inner join keeps only models used by an active scale type (tpb_ativa = 1).
            // EXISTS keeps only the scale types linked to the chosen language, and DISTINCT
            // collapses duplicates. Example: if model 5 is used by active scale types 10 and 11,
            // and both are linked to the language, the join gives two rows for model 5 and
            // DISTINCT returns one.
            string strSql = @"select 
                                distinct tbmodeloteclado.*  
                          from 
                                tbmodeloteclado
                                inner join tbTipoBalanca 
                                on tbTipoBalanca.mtc_codigo = tbmodeloteclado.mtc_codigo and tbTipoBalanca.tpb_ativa = 1
                          where exists
                            (
                                SELECT 1 
                                FROM 
                                    tbIdiomaTipoBalanca 
                                    WHERE tbIdiomaTipoBalanca.IDM_CODIGO = @IDM_CODIGO
                                    AND tbIdiomaTipoBalanca.TPB_CODIGO = tbTipoBalanca.TPB_CODIGO
                            )";
            DataSet ds = Seleciona(strSql, parametros);
            // Guards against an empty DataSet with no tables, returning an empty list in that
            // case.
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each row goes through MontaTO, so a row with a null MTC_DATA aborts the
                    // whole list with an exception.
                    lstTO.Add(MontaTO(dr));
                }
            }

            return lstTO;
        }

        /// <summary>
        /// Retorna todos os modelos de teclado
        /// </summary>
        /// <returns></returns>
        public List<AbstractTO> SelecionaTodos() 
        {
            List<AbstractTO> lstTO = new List<AbstractTO>();
            // Uses the table descriptor's own select-all query, with no active-scale or language
            // filter, so the result can include models that SelecionaTOs leaves out.
            DataSet ds = Seleciona(new tbModeloTeclado().QuerySelecionaTodos);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lstTO.Add(MontaTO(dr));
                }
            }

            return lstTO;
        }

        /// <summary>
        /// Retorna o modelo de acordo com o código do tipo de balança
        /// </summary>
        /// <returns></returns>
        public ModeloTecladoTO SelecionaModeloPorTipoBalancaCodigo(int codTipoBalanca)
        {
            // When nothing matches, the caller gets this freshly constructed TO rather than null.
            ModeloTecladoTO toModeloTeclado = new ModeloTecladoTO();
            SqlParameter[] parametros = new SqlParameter[1]
            {
                new SqlParameter("@TPB_CODIGO",codTipoBalanca)
            };
            // Unlike SelecionaTOs, this query does not filter on tpb_ativa, so an inactive scale
            // type still resolves to its model.
            string strSql = @"select tbmodeloteclado.*  
                        from tbmodeloteclado
                  inner join tbTipoBalanca on tbTipoBalanca.mtc_codigo = tbmodeloteclado.mtc_codigo 
                       where tbTipoBalanca.tpb_codigo = @tpb_codigo";
            DataSet ds = Seleciona(strSql,parametros);
            // Checks both the table count and the row count. If several rows came back, only the
            // first is mapped.
            if(ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                toModeloTeclado = MontaTO(ds.Tables[0].Rows[0]);
            }
            return toModeloTeclado;

        }
        #region Interface ICadastro

        /// <summary>
        /// Each ICadastro member is implemented explicitly and only reads or writes the class
        /// member of the same name, so callers using the interface see the same state as the class
        /// itself.
        /// </summary>
        int Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.ValorCampoSequencial
        {
            get
            {
                return ValorCampoSequencial;
            }
            set
            {
                ValorCampoSequencial = value;
            }
        }

        string Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.IndiceAtual
        {
            get
            {
                return IndiceAtual;
            }
            set
            {
                IndiceAtual = value;
            }
        }

        bool Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.NovoRegistro
        {
            get
            {
                return NovoRegistro;
            }
            set
            {
                NovoRegistro = value;
            }
        }

        /// <summary>
        /// Through this setter, interface callers can overwrite the MTC_CODIGO key column chosen in
        /// ConstroiClasse.
        /// </summary>
        string Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.Chave
        {
            get
            {
                return Chave;
            }
            set
            {
                Chave = value;
            }
        }

        string Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.MensagemErroCadastro
        {
            get
            {
                return MensagemErroCadastro;
            }
            set
            {
                MensagemErroCadastro = value;
            }
        }

        Exception Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.UltimaExcecao
        {
            get
            {
                return UltimaExcecao;
            }
            set
            {
                UltimaExcecao = value;
            }
        }

        string Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.Ordem
        {
            get
            {
                return Ordem;
            }
            set
            {
                Ordem = value;
            }
        }

        string Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.CamposCadastro
        {
            get
            {
                return CamposCadastro;
            }
            set
            {
                CamposCadastro = value;
            }
        }

        string Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.Join
        {
            get
            {
                return Join;
            }
            set
            {
                Join = value;
            }
        }

        string Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.GroupBy
        {
            get
            {
                return GroupBy;
            }
            set
            {
                GroupBy = value;
            }
        }

        bool Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.UtilizaSP
        {
            get
            {
                return UtilizaSP;
            }
            set
            {
                UtilizaSP = value;
            }
        }

        bool Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.RealizaAuditoria
        {
            get
            {
                return RealizaAuditoria;
            }
            set
            {
                RealizaAuditoria = value;
            }
        }

        string Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.NomeCampoSequencial
        {
            get
            {
                return NomeCampoSequencial;
            }
            set
            {
                NomeCampoSequencial = value;
            }
        }

        /// <summary>
        /// Navigation and listing methods are passed straight through, with the transaction and
        /// isolation flag unchanged.
        /// </summary>
        void Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.Anterior(SqlTransaction transacao)
        {
            Anterior(transacao);
        }

        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return ListaRegistros(baixarNivelIsolamento);
        }

        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }

        void Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.Primeiro(SqlTransaction transacao)
        {
            Primeiro(transacao);
        }

        void Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.Proximo(SqlTransaction transacao)
        {
            Proximo(transacao);
        }

        /// <summary>
        /// Returns whatever the class member produces; campoInteiro is passed through unchanged.
        /// </summary>
        string Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return QuantidadeRegistros(transacao);
        }

        int Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return RetornaChecksumTabela(transacao);
        }

        void Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.Ultimo(SqlTransaction transacao)
        {
            Ultimo(transacao);
        }

        /// <summary>
        /// Passes the integer code to the class's ValidaChave, even though the key column
        /// MTC_CODIGO is mapped to a string in MontaTO.
        /// </summary>
        bool Alnolor.MGV7.Comuns.InterfaceNegocio.ICadastro.ValidaChave(int Codigo)
        {
            return ValidaChave(Codigo);
        }
        #endregion

        #region Interface IAcessoBanco

        /// <summary>
        /// The IAcessoBanco members below follow the same pattern, mapping each interface property
        /// onto the class member of the same name.
        /// </summary>
        bool Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.TrabalharDesconectado
        {
            get
            {
                return TrabalharDesconectado;
            }
            set
            {
                TrabalharDesconectado = value;
            }
        }

        string Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.StringConexao
        {
            get
            {
                return StringConexao;
            }
            set
            {
                StringConexao = value;
            }
        }

        /// <summary>
        /// Exposes the same SqlConnection object the class uses, so a connection set through the
        /// interface is the one later queries run on.
        /// </summary>
        SqlConnection Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.Conexao
        {
            get
            {
                return Conexao;
            }
            set
            {
                Conexao = value;
            }
        }

        string Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.CamposListaRegistro
        {
            get
            {
                return CamposListaRegistro;
            }
            set
            {
                CamposListaRegistro = value;
            }
        }

        bool Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get
            {
                return ControleTransacionalViaSQLTransaction;
            }
            set
            {
                ControleTransacionalViaSQLTransaction = value;
            }
        }

        bool Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.UtilizaConexaoMatriz
        {
            get
            {
                return UtilizaConexaoMatriz;
            }
            set
            {
                UtilizaConexaoMatriz = value;
            }
        }

        int Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.NumeroUnidadeNegocio
        {
            get
            {
                return NumeroUnidadeNegocio;
            }
            set
            {
                NumeroUnidadeNegocio = value;
            }
        }

        /// <summary>
        /// Opening the connection is left entirely to the class's own AbreConexao.
        /// </summary>
        void Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.AbreConexao()
        {
            AbreConexao();
        }

        void Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.DataEHoraServidor()
        {
            return DataEHoraServidor();
        }

        /// <summary>
        /// Passes the command text and the parameter list through unchanged and returns the class
        /// method's integer result.
        /// </summary>
        int Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return ExecutaComando(comandoSQL, parametros);
        }

        object Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        /// <summary>
        /// The ListaRegistros overloads below differ only in their arguments, and each is passed to
        /// the matching class overload.
        /// </summary>
        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        /// <summary>
        /// The start and end indices are passed through as given, so any range handling is left to
        /// the class's ListaRegistrosPaginacao.
        /// </summary>
        DataSet Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        /// <summary>
        /// Returns the connection string reported by the class method, which need not be the value
        /// held in StringConexao.
        /// </summary>
        string Alnolor.MGV7.Comuns.InterfaceNegocio.IAcessoBanco.RetornaStringConexaoAtual()
        {
            return RetornaStringConexaoAtual();
        }
        #endregion
    }
}
