/*
 * Stores sound records in the table tbSom, keyed by SOM_CODIGO, and maps their fields to SQL
 * parameters and back from query rows. Saving and deleting run inside a transaction from
 * TransactionFacade, which also builds, through its Fabrica method, the helper business objects
 * for origins, items and scale links used in those steps. On save, an existing record first
 * reloads its stored binary, and the slot count is recomputed from Dados in 512-byte blocks.
 * Origin rows are written only when the record is new. The query methods turn rows into SomTO or
 * BalancaSomTO lists and dictionaries, and Exibe caches one formatted description per code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class SomNegocio : AbstractNegocio, IInformacoesEntidade
    {
        private string FObservacao = string.Empty;
        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        /// <summary>
        /// Origin files of the sound. Salva writes one origin row per entry, but only for a new
        /// record. ValidaInserir and CamposObrigatoriosPreenchidos check every entry.
        /// </summary>
        private List<OrigemSomTO> FListaOrigemSom = new List<OrigemSomTO>();
        public List<OrigemSomTO> ListaOrigemSom
        {
            get { return FListaOrigemSom; }
            set { FListaOrigemSom = value; }
        }

        private TipoSomEnum FTipo = TipoSomEnum.NORMAL;
        public TipoSomEnum Tipo
        {
            get { return FTipo; }
            set { FTipo = value; }
        }

        private Int32 FSlots = 0;
        public Int32 Slots
        {
            get { return FSlots; }
            set { FSlots = value; }
        }

        /// <summary>
        /// Raw sound bytes. Starts as an empty array, so Length can be read before anything is
        /// loaded. CalculaSlots and the required-field check both depend on its length.
        /// </summary>
        private Byte[] FDados = new Byte[0];
        public Byte[] Dados
        {
            get { return FDados; }
            set { FDados = value; }
        }

        /// <summary>
        /// Starts at construction time and is stamped again with the current time by ValidaSalvar
        /// before every save.
        /// </summary>
        private DateTime FData = DateTime.Now;
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>
        /// Cache of descriptions built by Exibe, keyed by the code string exactly as passed in.
        /// Only codes that were found are added.
        /// </summary>
        private Dictionary<String, String> FSomInfDetalhada = new Dictionary<String, String>();

        /// <summary>
        /// Returns the cached text on a hit. On a miss it loads the sound by code, takes its first
        /// origin, and fills translated tag 86500 with the code, type and origin name. An unknown
        /// code returns an empty string and is not cached, so each later call queries again. A
        /// non-numeric code throws from Convert.ToInt32.
        /// </summary>
        public String Exibe(String codigo)
        {
            if (FSomInfDetalhada.ContainsKey(codigo))
            {
                return FSomInfDetalhada[codigo];
            }
            else
            {
                SomTO SomDetalhada;
                OrigemSomTO OrigemSomTO;
                OrigemSomNegocio origemSom;
                String detalhe = String.Empty;

                SomDetalhada = ConsultaPorCodigo(Convert.ToInt32(codigo));

                origemSom = new OrigemSomNegocio(base.NumeroUnidadeNegocio);

                // The helper is pointed at the same connection string only when this object has
                // one set. Otherwise it keeps its own.
                if (!String.IsNullOrEmpty(base.StringConexao))
                        ((Alnolor.Componentes.AcessoBanco)origemSom).StringConexao = base.StringConexao;

                if (SomDetalhada != null)
                {
                    // Expects every stored sound to have at least one origin row. An empty result
                    // makes the [0] index throw.
                    OrigemSomTO = origemSom.ConsultaPorCodSom(SomDetalhada.Codigo)[0];

                    detalhe = String.Format(
                        TraducaoAlnolor.TraduzTagCache(
                            86500, ""),
                        SomDetalhada.Codigo,
                        SomDetalhada.Tipo,
                        OrigemSomTO.Nome
                    );

                    // Add is reached only on a cache miss, so the key is not yet present here.
                    FSomInfDetalhada.Add(codigo, detalhe);
                }

                return detalhe;
            }
        }

        public SomNegocio() : base() { ConstroiClasse(); }
        public SomNegocio(int unidadeNegocio) : base(unidadeNegocio) { ConstroiClasse(); }

        /// <summary>
        /// Both constructors call this. It sets the table, key column and field list that the
        /// inherited insert, update, delete and select logic works on.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbSom";
            Chave = "SOM_CODIGO";
            CamposCadastro = ConstantesNegocio.CAMPOS_SOM_CARREGA_SEMPRE;
        }

        /// <summary>
        /// Rounds Dados.Length / 512 up to a whole number. For 1025 bytes, 2.0019 truncates to 2,
        /// and 2 - 2.0019 is below zero, so the result is 3. For 1024 bytes the quotient is exactly
        /// 2 and stays 2. Empty data gives 0.
        /// </summary>
        public Int32 CalculaSlots()
        {
            Double quanty = Convert.ToDouble(Dados.Length);
            Double div = 512d;
            Double resultado = quanty / div;
            Double result = Math.Truncate(resultado);

            if (result - resultado < 0)
            {
                result = result + 1;
            }

            return Convert.ToInt32(result);
        }

        public override bool Salva()
        {
            // Read once on entry, so the binary reload and the origin loop both follow the state
            // the record had when Salva was called.
            bool bNovoRegistro = NovoRegistro;
            var transaction = TransactionFacade.ObtemInstancia(this);
            OrigemSomNegocio oSn = transaction.Fabrica<OrigemSomNegocio>(base.NumeroUnidadeNegocio);
            try
            {
                // An existing record overwrites Dados in memory with the bytes stored in the
                // database. Slots is then computed from those stored bytes rather than from
                // whatever was assigned.
                if (!bNovoRegistro)
                    CarregaSomBinario();

                Slots = CalculaSlots();

                // The connection is opened before the transaction starts, and the finally block
                // closes it on every exit, including the early returns.
                AbreConexao();
                transaction.BeginTransaction();

                if (!base.Salva())
                {
                    transaction.RollBackTransaction();
                    return false;
                }

                if (bNovoRegistro)
                {
                    // One helper instance is reused for every origin. NovoRegistro is set again on
                    // each pass so every origin is saved as an insert tied to this sound's code.
                    // Any failure rolls back the sound row as well.
                    foreach (OrigemSomTO osTO in ListaOrigemSom)
                    {
                        oSn.NovoRegistro = true;
                        oSn.CodigoSom = Convert.ToInt32(Codigo);
                        oSn.Nome = osTO.Nome;
                        oSn.Arquivo = osTO.Arquivo;
                        if (!oSn.Salva())
                        {
                            transaction.RollBackTransaction();
                            return false;
                        }
                    }
                }

                transaction.CommitTransaction();
            }
            catch (SqlException excecao)
            {
                // SQL errors are rolled back, logged and handed to TrataErro, and Salva then
                // returns false.
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ErroTratado, excecao, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataErro(excecao);
                return false;
            }
            catch (Exception ex)
            {
                // For other errors the message goes to MensagemErroCadastro. The exception is
                // rethrown only when ChamaErroEvento returns false. Otherwise Salva returns false.
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ErroTratado, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                MensagemErroCadastro = ex.Message;
                if (!ChamaErroEvento())
                    throw ex;
                return false;
            }
            finally
            {
                FinalizaConexao();
            }
            return true;
        }

        /// <summary>
        /// Runs the scale-link delete with the full six-parameter set built from the current
        /// fields, so Codigo must already identify the sound.
        /// </summary>
        public void ExcluiRelacionamentoBalanca()
        {
            SqlParameter[] parametros = ObtemParametros();

            Executa(
                "excluirRelacionamentoBalanca",
                parametros,
                false);
        }

        /// <summary>
        /// Inside one transaction, this removes the scale links first, then detaches the sound from
        /// items, then deletes the sound row. A failure at any step undoes all of them. Unlike
        /// Salva, both catch blocks return false and never rethrow.
        /// </summary>
        public override bool Exclui()
        {
            var transaction = TransactionFacade.ObtemInstancia(this);
            ItemNegocio iN = transaction.Fabrica<ItemNegocio>(base.NumeroUnidadeNegocio);
            try
            {
                AbreConexao();

                transaction.BeginTransaction();

                ExcluiRelacionamentoBalanca();

                iN.CodSom = Convert.ToInt32(Codigo);
                iN.DesassociaSom();

                if (!base.Exclui())
                {
                    transaction.RollBackTransaction();
                    return false;
                }

                transaction.CommitTransaction();
            }
            catch (SqlException excecao)
            {
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ErroTratado, excecao, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                // SQL errors are turned into a message code by TransformaErroSGBD before the error
                // event is raised.
                MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(excecao);
                ChamaErroEvento();
                return false;
            }
            catch (Exception ex)
            {
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ErroTratado, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                FinalizaConexao();
            }
            return true;
        }

        /// <summary>
        /// Only the first row of the first table is read. Dados is not loaded here, so
        /// CarregaSomBinario must be called separately when the bytes are needed. With no rows, all
        /// fields are cleared. The updated-data event is raised in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];

                Codigo = dr["SOM_CODIGO"].ToString();
                Observacao = Convert.ToString(dr["SOM_OBSERVACAO"]);
                Tipo = (TipoSomEnum)Convert.ToInt32(dr["SOM_TIPO"]);
                Slots = Convert.ToInt32(dr["SOM_SLOTS"]);
                Data = Convert.ToDateTime(dr["SOM_DATA"]);

                OrigemSomNegocio sNA = new OrigemSomNegocio(base.NumeroUnidadeNegocio);
                // Origins are loaded by their own query, using the code just read.
                ListaOrigemSom = sNA.ConsultaPorCodSom(Codigo); 
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        public void CarregaSomBinario()
        {
            // The code must pass ValidaCodigo for the range 1 to 9999, or error 7500 is thrown
            // before any query runs.
            if (!ValidaCodigo(1, 9999))
                throw new DadosInvalidosException("7500");

            Dados = (Byte[])(ExecutaEscalar("selecionarBinarioPorCodigo",
                ObtemParametros(), false, false));
        }

        /// <summary>
        /// Resets every field to the same defaults as its initializer, then raises the empty-record
        /// event.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Observacao = string.Empty;
            ListaOrigemSom = new List<OrigemSomTO>();
            Tipo = TipoSomEnum.NORMAL;
            Slots = 0;
            Dados = new Byte[0];
            Data = DateTime.Now;
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // All six values are always sent in this order. The same array is used by the
            // inherited operations, the scale-link delete and the binary load.
            SqlParameter[] parametros = new SqlParameter[6];

            parametros[0] = new SqlParameter("@SOM_CODIGO", Codigo);
            parametros[1] = new SqlParameter("@SOM_OBSERVACAO", Observacao);
            parametros[2] = new SqlParameter("@SOM_TIPO", Tipo);
            parametros[3] = new SqlParameter("@SOM_SLOTS", Slots);
            parametros[4] = new SqlParameter("@SOM_DADOS", Dados);
            parametros[5] = new SqlParameter("@SOM_DATA", Data);

            return parametros;
        }

        /// <summary>
        /// After the inherited update, the scale state for this sound code is set to
        /// AtualizarQuerry through a helper taken from the same transaction facade.
        /// </summary>
        internal override void Atualiza()
        {
            var transaction = TransactionFacade.ObtemInstancia(this);
            BalancaSomNegocio bSn = transaction.Fabrica<BalancaSomNegocio>(base.NumeroUnidadeNegocio);
            base.Atualiza();
            bSn.AtualizaEstadoBalanca(Convert.ToInt32(Codigo),
                EstadoBalancaEnum.AtualizarQuerry);
        }

        /// <summary>
        /// The required-field check runs first (error 998), then the code range check (7500). Data
        /// is refreshed to the current time just before the inherited validation.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
                throw new CampoObrigatorioException("998");
            if (!ValidaCodigo(1, 9999))
                throw new DadosInvalidosException("7500");
            Data = DateTime.Now;

            base.ValidaSalvar();
        }

        /// <summary>
        /// Insert-only validation has three passes. First the extension of every origin, then each
        /// origin through FormataMP3.ValidaSom (7503), then the whole list through
        /// VerificaCompatibilidade (7501).
        /// </summary>
        internal override void ValidaInserir()
        {
            // Extension
            foreach (OrigemSomTO osTO in ListaOrigemSom)
            {
                // Every origin file must carry an MP3 extension, compared in upper case. The item
                // import names only the folder, with no extension, and that is let through.
                if (new FileInfo(osTO.Arquivo).Extension != string.Empty && !".MP3"
                        .Equals(new FileInfo(osTO.Arquivo).Extension.ToUpper()))
                    throw new DadosInvalidosException("7502");
            }
            // Som não é válido
            foreach (OrigemSomTO osTO in ListaOrigemSom)
            {
                if (!FormataMP3.ValidaSom(osTO))
                    throw new DadosInvalidosException("7503");
            }

            if (!FormataMP3.VerificaCompatibilidade(ListaOrigemSom))
                throw new DadosInvalidosException("7501");

            base.ValidaInserir();
        }

        /// <summary>
        /// Fails when any origin name is null or blank. Otherwise it requires a non-blank code, at
        /// least one origin and non-empty Dados.
        /// </summary>
        private Boolean CamposObrigatoriosPreenchidos()
        {
            foreach (OrigemSomTO OrigemSomTO in ListaOrigemSom)
            {
                if (OrigemSomTO.Nome == null || OrigemSomTO.Nome.Trim().Equals(string.Empty))
                    return false;
            }

            return (!Codigo.Trim().Equals(string.Empty) && ListaOrigemSom.Count > 0
                && Dados.Length > 0);
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            return SelecionaTOs("selecionarTodos", null);
        }

        /// <summary>
        /// Filters by the NORMAL type through the selecionarSomPorTipo query.
        /// </summary>
        public List<AbstractTO> SelecionaTOsTipoA()
        {
            SqlParameter[] parm = new SqlParameter[1];
                       parm[0] = new SqlParameter("@SOM_TIPO", TipoSomEnum.NORMAL);

            return SelecionaTOs("selecionarSomPorTipo", parm);
        }

        /// <summary>
        /// Returns null when the query yields no table, and a list, possibly empty, otherwise. Rows
        /// whose code appears in the given list are skipped, yet the progress bar advances once for
        /// every row read.
        /// </summary>
        public List<SomTO> ConsultaSonsNaoAssociadosBalanca(
            List<String> listaAssociacaoEntidade)
        {
            List<SomTO> listaRetorno = null;
            DataSet ds = Seleciona("selecionarSonsNaoAssociados");
            if (ds.Tables.Count > 0)
            {
                listaRetorno = new List<SomTO>();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    BarraProgresso.IncrementaProgresso();

                    if (!listaAssociacaoEntidade.Contains(dr["SOM_CODIGO"].ToString()))
                    {
                        SomTO sTO = new SomTO();
                        sTO.Codigo = dr["SOM_CODIGO"].ToString();
                        sTO.Observacao = Convert.ToString(dr["SOM_OBSERVACAO"]);
                        sTO.Tipo = (TipoSomEnum)Convert.ToInt32(dr["SOM_TIPO"]);
                        sTO.Slots = Convert.ToInt32(dr["SOM_SLOTS"]);
                        listaRetorno.Add(sTO);
                    }
                }
            }
            return listaRetorno;
        }

        public List<BalancaSomTO> ConsultaSonsAssociadosBalanca(
            int codigoBalanca)
        {
            SqlParameter[] parm = new SqlParameter[1];
            parm[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            return ConsultaSonsAssociadosBalanca(
                "selecionarSonsAssociados",
                parm);
        }

        /// <summary>
        /// Sends the scale code and three fixed type values to the promotional query. The shared
        /// overload maps the result.
        /// </summary>
        public List<BalancaSomTO> ConsultaSonsAssociadosBalancaTipoPromocional(
            int codigoBalanca)
        {
            SqlParameter[] parm = new SqlParameter[4];
            parm[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            parm[1] = new SqlParameter("@SOM_TIPO_PROMO_A", (object)3);
            parm[2] = new SqlParameter("@SOM_TIPO_PROMO_B", (object)4);
            parm[3] = new SqlParameter("@SOM_TIPO_PROMO_C", (object)5);
            return ConsultaSonsAssociadosBalanca(
                "selecionarSonsAssociadosTipoPromocional",
                parm);
        }

        /// <summary>
        /// Each row becomes one scale link. Codigo holds the link key BSM_CODIGO and CodEntidade
        /// holds the sound code. Returns an empty list, never null, when there is no table.
        /// </summary>
        public List<BalancaSomTO> ConsultaSonsAssociadosBalanca(
            String query,
            SqlParameter[] parametros)
        {
            BalancaSomTO bsTO;
            List<BalancaSomTO> listaRetorno = new List<BalancaSomTO>();
            DataSet ds = Seleciona(query, parametros);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    bsTO = new BalancaSomTO();
                    bsTO.Codigo = dr["BSM_CODIGO"].ToString();
                    bsTO.Observacao = Convert.ToString(dr["SOM_OBSERVACAO"]);
                    bsTO.Tipo = (TipoSomEnum)Convert.ToInt32(dr["SOM_TIPO"]);
                    bsTO.Slots = Convert.ToInt32(dr["SOM_SLOTS"]);
                    bsTO.CodEntidade = Convert.ToInt32(dr["SOM_CODIGO"]);
                    bsTO.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                    bsTO.SlotInicio = Convert.ToInt32(dr["BSM_SLOTINICIO"]);
                    bsTO.SlotFinal = Convert.ToInt32(dr["BSM_SLOTFINAL"]);
                    bsTO.Ordem = Convert.ToInt32(dr["BSM_ORDEM"]);
                    bsTO.Manual = Convert.ToBoolean(dr["BSM_MANUAL"]);
                    bsTO.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BSM_ESTADO"]);
                    listaRetorno.Add(bsTO);
                }
            }
            return listaRetorno;

        }

        /// <summary>
        /// Shared by the list queries. Every row goes through MontaTO, and a missing table gives an
        /// empty list.
        /// </summary>
        public List<AbstractTO> SelecionaTOs(
            String queryAlias,
            SqlParameter[] parametros)
        {
            List<AbstractTO> listaRetorno = new List<AbstractTO>();
            DataSet ds = Seleciona(queryAlias, parametros);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    listaRetorno.Add(MontaTO(dr));
                }
            }
            return listaRetorno;
        }

        /// <summary>
        /// Builds a SomTO without the binary data, so the result stays light for listings.
        /// </summary>
        internal AbstractTO MontaTO(
            DataRow dr)
        {
            SomTO sTO = new SomTO();

            sTO.Codigo = dr["SOM_CODIGO"].ToString();
            sTO.Observacao = Convert.ToString(dr["SOM_OBSERVACAO"]);
            sTO.Tipo = (TipoSomEnum)Convert.ToInt32(dr["SOM_TIPO"]);
            sTO.Slots = Convert.ToInt32(dr["SOM_SLOTS"]);

            return sTO;
        }

        /// <summary>
        /// Returns the first match, or null when the code is not found.
        /// </summary>
        internal SomTO ConsultaPorCodigo(int codigoSom)
        {
            List<AbstractTO> listaTOs = null;

            SqlParameter[] parm = new SqlParameter[1];
            parm[0] = new SqlParameter("@SOM_CODIGO", codigoSom);
            listaTOs = SelecionaTOs("selecionarPorCodigo", parm);

            if (listaTOs.Count > 0)
                return (SomTO)listaTOs[0];
            else
                return null;
        }

        /// <summary>
        /// Keyed by the code string. A repeated code in the result would make Add throw
        /// ArgumentException.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            AbstractTO obj;
            DataSet ds;
            IDictionary<string, AbstractTO> listaRetorno = new Dictionary<string, AbstractTO>();
            ds = Seleciona("selecionarTodos");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    obj = MontaTO(dr);
                    listaRetorno.Add(obj.Codigo, obj);
                }
            }
            return listaRetorno;
        }

        /// <summary>
        /// Like SelecionaDicionarioTOs but also copies SOM_DADOS through a direct byte[] cast, so
        /// each row must carry a binary value.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioComBytesDoSomTOs()
        {
            SomTO sTO;
            DataSet ds;
            IDictionary<string, AbstractTO> listaRetorno = new Dictionary<string, AbstractTO>();
            ds = Seleciona("selecionarTodosComDadosBinarios");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    sTO = new SomTO();
                    sTO.Codigo = dr["SOM_CODIGO"].ToString();
                    sTO.Observacao = Convert.ToString(dr["SOM_OBSERVACAO"]);
                    sTO.Tipo = (TipoSomEnum)Convert.ToInt32(dr["SOM_TIPO"]);
                    sTO.Slots = Convert.ToInt32(dr["SOM_SLOTS"]);
                    sTO.Dados = (byte[])dr["SOM_DADOS"];
                    listaRetorno.Add(sTO.Codigo, sTO);
                }
            }
            return listaRetorno;
        }
    }
}
