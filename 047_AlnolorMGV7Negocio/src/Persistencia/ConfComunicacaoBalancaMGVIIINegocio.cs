/*
 * Maps one row of the tbCfgComunicacaoBalMGV3 table, keyed on CB3_CODIGO, to a business object and
 * back. AtualizaDados copies the first row of a loaded DataSet into the fields, or clears them
 * through LimpaCampos. ObtemParametros turns the current fields into the SqlParameter array that
 * this class reuses for its delete call and one query. The query methods each pass a CCO_CODIGO
 * value and a query name to the inherited Seleciona, then map the rows into scale-family enums,
 * new instances of this class, status transfer objects keyed by translated text, or
 * ConfComunicacaoBalancaMGVIIITO objects. The two interface regions forward every explicit
 * ICadastro and IAcessoBanco member straight to the matching base member.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Table access is inherited from AbstractNegocio; Tabela and Chave are set in ConstroiClasse,
    /// so each constructor has to call it before the object is used.
    /// </summary>
    public class ConfComunicacaoBalancaMGVIIINegocio : AbstractNegocio, IConfComunicacaoBalancaMGVIIINegocio
    {
        #region [ Atributos ]

        /// <summary>
        /// Value of the CCO_CODIGO column; ExcluirPorCodigoConfComunicacao overwrites it before
        /// deleting, so an instance used for that call is left holding the configuration code it
        /// was given.
        /// </summary>
        private int FCodConfComunicacao;
        /// <summary>
        /// Flag read from CB3_BAL_ENTRADA_SAIDA and sent back under the same name by
        /// ObtemParametros.
        /// </summary>
        private bool FBalancaEntradaSaida;
        /// <summary>
        /// Holds the cast of ECB_CODIGO; until AtualizaDados or LimpaCampos runs it keeps the
        /// enum's default value, and LimpaCampos sets it to DESCONECTADO.
        /// </summary>
        private EstadoComunicacaoBalancaEnum FEstadoBalanca;
        private int FNumeroTentativas;
        private int FPercentualProgresso;
        /// <summary>
        /// Starts as an empty array rather than null, so readers of UltimaAtualizacao get a
        /// non-null value before any load; AtualizaDados replaces it with the column's bytes, and
        /// ObtemParametros never sends it.
        /// </summary>
        private byte[] FUltimaAtualizacao = new byte[0];
        /// <summary>
        /// Translation helper fetched in ConstroiClasse and used only by ConsultaStatusBalancas to
        /// turn two numeric tags into dictionary keys.
        /// </summary>
        private TraducaoAlnolor FTradutor;

        #endregion [ Atributos ]

        #region [ Propriedades ]

        public int CodConfComunicacao
        {
            get { return FCodConfComunicacao; }
            set { FCodConfComunicacao = value; }
        }

        public bool BalancaEntradaSaida
        {
            get { return FBalancaEntradaSaida; }
            set { FBalancaEntradaSaida = value; }
        }

        public EstadoComunicacaoBalancaEnum EstadoBalanca
        {
            get { return FEstadoBalanca; }
            set { FEstadoBalanca = value; }
        }

        public int NumeroTentativas
        {
            get { return FNumeroTentativas; }
            set { FNumeroTentativas = value; }
        }

        public int PercentualProgresso
        {
            get { return FPercentualProgresso; }
            set { FPercentualProgresso = value; }
        }

        /// <summary>
        /// Returns and stores the array reference itself, so a caller changing the bytes changes
        /// this instance's value; the setter also accepts null.
        /// </summary>
        public byte[] UltimaAtualizacao
        {
            get { return FUltimaAtualizacao; }
            set { FUltimaAtualizacao = value; }
        }

        #endregion [ Propriedades ]

        #region [ Metodos ]

        /// <summary>
        /// Shared setup for both constructors: points the inherited Tabela and Chave at this table
        /// and key and fetches the translator. It runs after the base constructor, so code in the
        /// base constructor cannot see these values.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbCfgComunicacaoBalMGV3";
            Chave = "CB3_CODIGO";
            FTradutor = TraducaoAlnolor.ObtemInstancia();
        }

        public ConfComunicacaoBalancaMGVIIINegocio()
            : base()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Passes unidadeNegocio to the base constructor; montaNegocio uses this overload with the
        /// current NumeroUnidadeNegocio, so the instances it builds share the caller's unit.
        /// </summary>
        public ConfComunicacaoBalancaMGVIIINegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Reads only Tables[0], so a DataSet with no tables throws before any field changes.
            // Rows after the first are ignored.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];

                // Convert.ToInt32 and Convert.ToBoolean throw InvalidCastException on DBNull, so a
                // null in any of these columns stops the load part way, with earlier fields
                // already overwritten and no event raised.
                Codigo = dr["CB3_CODIGO"].ToString();
                CodConfComunicacao = Convert.ToInt32(dr["CCO_CODIGO"]);
                BalancaEntradaSaida = Convert.ToBoolean(dr["CB3_BAL_ENTRADA_SAIDA"]);
                // The enum cast accepts any integer, so an ECB_CODIGO with no matching member is
                // stored as that raw number instead of failing.
                EstadoBalanca = (EstadoComunicacaoBalancaEnum)Convert.ToInt32(dr["ECB_CODIGO"]);
                NumeroTentativas = Convert.ToInt32(dr["CB3_TENTATIVA"]);
                PercentualProgresso = Convert.ToInt32(dr["CB3_PERC_PROGRESSO"]);
                // A direct cast, so the column must hold a byte array; DBNull here throws
                // InvalidCastException.
                UltimaAtualizacao = (byte[])dr["CB3_ULTIMA_ATUALIZACAO"];
            }
            else
            {
                // With zero rows the fields are reset and LimpaCampos raises its empty-record
                // event first, followed by the data-updated event below.
                LimpaCampos();
            }

            // Raised in both branches after the fields hold their final values, so handlers see
            // either the loaded row or the cleared state.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets every mapped field to its empty value; Codigo becomes an empty string and
        /// UltimaAtualizacao a fresh empty array, not null.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            CodConfComunicacao = 0;
            BalancaEntradaSaida = false;
            EstadoBalanca = EstadoComunicacaoBalancaEnum.DESCONECTADO;
            NumeroTentativas = 0;
            PercentualProgresso = 0;
            UltimaAtualizacao = new byte[0];

            // Raised after the reset so handlers read cleared values; when called from
            // AtualizaDados it is followed by the data-updated event.
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Parameter order matters: selecionaConfComunicacaoBalMGVIIIPorCodigoComunicacao
            // replaces index 1, which is the CCO_CODIGO entry. UltimaAtualizacao is not among the
            // six values, so it is never written through these parameters.
            return new SqlParameter[]
            {
                new SqlParameter("@CB3_CODIGO", Codigo),
                new SqlParameter("@CCO_CODIGO", CodConfComunicacao),
                new SqlParameter("@CB3_BAL_ENTRADA_SAIDA", BalancaEntradaSaida),
                new SqlParameter("@ECB_CODIGO", EstadoBalanca),
                new SqlParameter("@CB3_TENTATIVA", NumeroTentativas),
                new SqlParameter("@CB3_PERC_PROGRESSO", PercentualProgresso)
            };
        }

        public override void ValidaSalvar()
        {
            // Adds no checks of its own; saving is validated only by the base implementation.
            base.ValidaSalvar();
        }

        /// <summary>
        /// Retorna uma lista com os codigos das familias balancas de MGV III da configuração de comunicação passada por parametro.
        /// Pode retornar uma lista vazia se não existir balanças.
        /// </summary>
        /// <param name="codigoConfComunicacao">Codigo da configuração de comunicação</param>
        public List<FamiliaBalancaMGV3Enum> ConsultaCodBalancasMGVIIIConfComunicacaoBalanca(int codigoConfComunicacao)
        {
            // Builds its single CCO_CODIGO parameter from the argument alone, so the call neither
            // reads nor changes this instance's fields.
            SqlParameter[] parametros = new SqlParameter[]
            {
                new SqlParameter("@CCO_CODIGO", codigoConfComunicacao)
            };

            DataSet ds = Seleciona("consultaCodBalancasMGVIIIConfComunicacaoBalanca", parametros);

            List<FamiliaBalancaMGV3Enum> lstCodFamiliaBalancasMGVIII = new List<FamiliaBalancaMGV3Enum>();

            // Checks the table count before indexing, so a result with no tables yields an empty
            // list instead of throwing.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Reads the first column by position as a boolean: true maps to
                    // FAMILIA_ST11_ST08 and false to FAMILIA_VC21. One entry is added per row with
                    // no deduplication, so rows true, false, true give [FAMILIA_ST11_ST08,
                    // FAMILIA_VC21, FAMILIA_ST11_ST08].
                    if (Convert.ToBoolean(dr[0]))
                    {
                        lstCodFamiliaBalancasMGVIII.Add(FamiliaBalancaMGV3Enum.FAMILIA_ST11_ST08);
                    }
                    else
                    {
                        lstCodFamiliaBalancasMGVIII.Add(FamiliaBalancaMGV3Enum.FAMILIA_VC21);
                    }
                }
            }

            return lstCodFamiliaBalancasMGVIII;
        }

        /// <summary>
        /// Retorna as configurações de comunicação das balancas de MGV III da configuração de comunicação passada por parametro.
        /// Pode retornar uma lista vazia se não existir configurações.
        /// </summary>
        /// <param name="configuracao">Configuração de comunicação</param>
        public List<ConfComunicacaoBalancaMGVIIINegocio> ConsultaConfComunicacaoBalanca(ConfiguracaoComunicacaoTO configuracao)
        {
            SqlParameter[] parametros = new SqlParameter[]
            {
                 new SqlParameter("@CCO_CODIGO", configuracao.Codigo)
            };

            // Same query name as ConsultaStatusBalancas and
            // selecionaConfComunicacaoBalMGVIIIPorCodigoComunicacao; each of them maps the
            // returned rows into a different shape.
            DataSet ds = Seleciona("consultaConfComunicacaoBalancaPorCodigoComunicacao", parametros);

            var listaConfigBalancaMGVIII = new List<ConfComunicacaoBalancaMGVIIINegocio>();

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each row becomes a new, separate instance; this object's own fields are not
                    // touched.
                    listaConfigBalancaMGVIII.Add(montaNegocio(dr));
                }
            }

            return listaConfigBalancaMGVIII;
        }

        private ConfComunicacaoBalancaMGVIIINegocio montaNegocio(DataRow dr)
        {
            // Builds a fresh instance for the same business unit without going through
            // AtualizaDados, so no events fire. UltimaAtualizacao is not set and stays the empty
            // array from the field initializer, even when the row has that column.
            return new ConfComunicacaoBalancaMGVIIINegocio(this.NumeroUnidadeNegocio)
            {
                Codigo = dr["CB3_CODIGO"].ToString(),
                CodConfComunicacao = Convert.ToInt32(dr["CCO_CODIGO"]),
                EstadoBalanca = (EstadoComunicacaoBalancaEnum)Convert.ToInt32(dr["ECB_CODIGO"]),
                NumeroTentativas = Convert.ToInt32(dr["CB3_TENTATIVA"]),
                PercentualProgresso = Convert.ToInt32(dr["CB3_PERC_PROGRESSO"]),
                BalancaEntradaSaida = Convert.ToBoolean(dr["CB3_BAL_ENTRADA_SAIDA"])
            };
        }


        /// <summary>
        /// Método para obter as configurações de uma confComunicacao e montar os TO's de Status de balanças na serial ou TCP-IP 
        /// </summary>
        /// <param name="codConfiguracaoComunicacao">Código da confComunicacao retornada do Connector</param>
        /// <returns>Retorna um dicionário de ConfComBalancaTO </returns>
        public IDictionary<string, ConfComBalancaTO> ConsultaStatusBalancas(int codConfiguracaoComunicacao)
        {
            SqlParameter[] parametros = new SqlParameter[] { new SqlParameter("@CCO_CODIGO", codConfiguracaoComunicacao) };

            DataSet ds = Seleciona("consultaConfComunicacaoBalancaPorCodigoComunicacao", parametros);

            // Keyed by translated connection text rather than by CB3_CODIGO, unlike the other
            // lookups that share this query.
            IDictionary<string, ConfComBalancaTO> lst = new Dictionary<string, ConfComBalancaTO>();

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                // Both tags are translated once per call and only when rows exist, so an empty
                // result never touches the translator.
                string conexaoDigital = FTradutor.TraduzTag(Convert.ToInt32("22006"));
                string conexaoAnalogica = FTradutor.TraduzTag(Convert.ToInt32("22005"));

                ConfComBalancaTO confBalTO = null;

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    confBalTO = new ConfComBalancaTO();

                    // The key comes only from CB3_BAL_ENTRADA_SAIDA: true selects conexaoDigital
                    // and false selects conexaoAnalogica, so at most two distinct keys can exist.
                    if (Convert.ToBoolean(dr["CB3_BAL_ENTRADA_SAIDA"]))
                    {
                        confBalTO.Codigo = conexaoDigital;
                    }
                    else
                    {
                        confBalTO.Codigo = conexaoAnalogica;
                    }

                    confBalTO.NumeroTentativas = Convert.ToInt32(dr["CB3_TENTATIVA"]);
                    confBalTO.PercentualProgresso = Convert.ToInt32(dr["CB3_PERC_PROGRESSO"]);
                    // ECB_DESCRICAO is read here but not by montaNegocio, so this method needs the
                    // result set to carry that column.
                    confBalTO.DescricaoEstadoBalanca = dr["ECB_DESCRICAO"].ToString();

                    // Dictionary.Add throws ArgumentException on a repeated key, so two rows with
                    // the same CB3_BAL_ENTRADA_SAIDA value end the call with an exception. For
                    // example, rows true, false load two entries, while rows true, true throw on
                    // the second.
                    lst.Add(confBalTO.Codigo, confBalTO);
                }
            }

            // Returns an empty dictionary when the result has no tables or no rows.
            return lst;
        }

        public void ExcluirPorCodigoConfComunicacao(ConfiguracaoComunicacaoTO configuracaoComunicacaoTO)
        {
            // Overwrites this instance's CodConfComunicacao before building the parameters, so the
            // delete sends the given configuration code along with whatever the other fields
            // currently hold. The change stays on the object after the call.
            CodConfComunicacao = Convert.ToInt32(configuracaoComunicacaoTO.Codigo);
            Executa("excluirPorCodigoConfComunicacao", ObtemParametros(), false);
        }

        //Efetua os mapeamentos e design pattern para envio de informações com transfer object
        internal List<ConfComunicacaoBalancaMGVIIITO> selecionaConfComunicacaoBalMGVIIIPorCodigoComunicacao(int codigoConfiguracaoComunicacao)
        {
            // Starts from the full ObtemParametros array, so the query also receives the current
            // field values; only index 1, the CCO_CODIGO slot, is replaced with the argument.
            var parametros = ObtemParametros();
            var listaConfCom = new List<ConfComunicacaoBalancaMGVIIITO>();
            parametros[1] = new SqlParameter("CCO_CODIGO", codigoConfiguracaoComunicacao);
            DataSet ds = Seleciona("consultaConfComunicacaoBalancaPorCodigoComunicacao", parametros);

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    var confCom = new ConfComunicacaoBalancaMGVIIITO();

                    // Unlike montaNegocio, this mapping copies CB3_ULTIMA_ATUALIZACAO but not
                    // CCO_CODIGO, and it produces transfer objects instead of business objects.
                    confCom.Codigo = dr["CB3_CODIGO"].ToString();
                    confCom.NumeroTentativas = Convert.ToInt32(dr["CB3_TENTATIVA"]);
                    confCom.PercentualProgresso = Convert.ToInt32(dr["CB3_PERC_PROGRESSO"]);
                    // Direct byte-array cast: a DBNull in this column throws InvalidCastException,
                    // and no list is returned.
                    confCom.UltimaAtualizacao = (byte[])dr["CB3_ULTIMA_ATUALIZACAO"];
                    confCom.BalancaEntradaSaida = Convert.ToBoolean(dr["CB3_BAL_ENTRADA_SAIDA"]);
                    confCom.CodigoEstadoBalanca = (EstadoComunicacaoBalancaEnum)Convert.ToInt32(dr["ECB_CODIGO"]);

                    listaConfCom.Add(confCom);
                }
            }

            return listaConfCom;
        }
        #endregion [ Metodos ]

        #region [ ICadastro ]

        /// <summary>
        /// Explicit ICadastro members from here down each pass the get, set or call unchanged to
        /// the inherited member. They are reached only through an ICadastro reference and add no
        /// behavior of their own.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get { return base.ValorCampoSequencial; }
            set { base.ValorCampoSequencial = value; }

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

        void ICadastro.Anterior(SqlTransaction transacao)
        {
            // Navigation calls hand the caller's transaction through as given.
            base.Anterior(transacao);

        }

        DataSet ICadastro.ListaRegistros(Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);

        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);

        }

        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, Boolean baixarNivelIsolamento)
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

        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, Boolean campoInteiro)
        {
            // The transaction and the campoInteiro flag go to the base method unchanged; the
            // returned code comes entirely from the base class.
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
            // The int parameter named Codigo hides the inherited Codigo property inside this
            // method, and its value is what reaches base.ValidaChave.
            return base.ValidaChave(Codigo);

        }

        #endregion [ ICadastro ]

        #region [ IAcessoBanco ]

        /// <summary>
        /// Same forwarding pattern for IAcessoBanco: each member reads, writes or calls the base
        /// member with its arguments unchanged.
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
                // This is the same base value that montaNegocio copies into each instance it
                // builds.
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
            // Parameters arrive here as a List, while the class's own queries build arrays; the
            // list goes to the base method as is.
            return base.ExecutaComando(comandoSQL, parametros);

        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, Boolean baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);

        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);

        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);

        }

        DataSet IAcessoBanco.ListaRegistros(string Query, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);

        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);

        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);

        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);

        }

        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, Boolean baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);

        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();

        }

        #endregion [ IAcessoBanco ]
    }
}
