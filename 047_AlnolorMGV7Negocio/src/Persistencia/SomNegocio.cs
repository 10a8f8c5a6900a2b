/*
 * Manages one sound record in the tbSom table, keyed by SOM_CODIGO. The instance holds the current
 * record's fields: observation, type, slot count, binary data, date and a list of origins.
 * AtualizaDados fills these fields from a DataSet, and ObtemParametros turns them back into
 * SqlParameters for the named queries. Salva and Exclui wrap the base save or delete in a
 * TransactionFacade transaction, together with the related rows: origin rows on insert, and scale
 * links and item associations on delete. The query methods map result rows into SomTO or
 * BalancaSomTO lists and dictionaries. The explicit ICadastro and IAcessoBanco members forward to
 * the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.IO;
using System.Reflection;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Record state lives in the private fields below, and the base class reads it through
    /// ObtemParametros and the Tabela, Chave and CamposCadastro settings made in ConstroiClasse.
    /// </summary>
    public class SomNegocio : AbstractNegocio, ISomNegocio
    {
        /// <summary>
        /// Salva recomputes this from Dados before every save, so a value set by a caller is
        /// overwritten on save.
        /// </summary>
        private int FSlots;

        #region ISomNegocio Members
        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }
        private string FObservacao = string.Empty;

        public List<OrigemSomTO> ListaOrigemSom
        {
            get { return FListaOrigemSom; }
            set { FListaOrigemSom = value; }
        }
        /// <summary>
        /// Starts empty. CamposObrigatoriosPreenchidos requires at least one origin, so a fresh
        /// instance cannot pass ValidaSalvar until origins are added.
        /// </summary>
        private List<OrigemSomTO> FListaOrigemSom = new List<OrigemSomTO>();

        public TipoSomEnum Tipo
        {
            get { return FTipo; }
            set { FTipo = value; }
        }
        /// <summary>
        /// Same default that LimpaCampos restores.
        /// </summary>
        private TipoSomEnum FTipo = TipoSomEnum.TipoA;

        public int Slots
        {
            get { return FSlots; }
            set { FSlots = value; }
        }

        public Byte[] Dados
        {
            get { return FDados; }
            set { FDados = value; }
        }
        /// <summary>
        /// Starts as an empty array, not null, so Dados.Length in CalculaSlots and
        /// CamposObrigatoriosPreenchidos works on a fresh instance and gives 0 slots.
        /// </summary>
        private byte[] FDados = { };

        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }
        /// <summary>
        /// Initial value only. ValidaSalvar stamps DateTime.Now again, and AtualizaDados replaces
        /// it with the stored SOM_DATA.
        /// </summary>
        private DateTime FData = DateTime.Now;
        #endregion ISomNegocio Members

        /// <summary>
        /// Cache of the text Exibe builds, keyed by the code string as passed in. Exibe only adds
        /// entries for codes that were found, so codes that were not found are queried again on
        /// every call.
        /// </summary>
        private Dictionary<string, string> FSomInfDetalhada = new Dictionary<string, string>();

        /// <summary>
        /// Both constructors call ConstroiClasse, so table, key and field list are set whichever
        /// one is used.
        /// </summary>
        public SomNegocio() : base()
        {
            ConstroiClasse();
        }

        public SomNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            // The unidadeNegocio value goes to the base and is later read back as
            // NumeroUnidadeNegocio when related business objects are created.
            ConstroiClasse();
        }

        public string Exibe(string codigo)
        {
            // A cache hit returns at once without touching the database. The same code string
            // always yields the same text for the lifetime of this instance.
            if (FSomInfDetalhada.ContainsKey(codigo))
            {
                return FSomInfDetalhada[codigo];
            }
                
            // The code must be a numeric string. For example, "12" becomes 12, while "abc" makes
            // Convert.ToInt32 throw FormatException before anything is cached.
            SomTO somPesquisado = ConsultaPorCodigo(Convert.ToInt32(codigo));
            OrigemSomNegocio origemBD = new OrigemSomNegocio(NumeroUnidadeNegocio);
            // The connection string is copied to the origin object only when this instance has one
            // set. Otherwise the origin object keeps its own default.
            if (!String.IsNullOrEmpty(StringConexao))
            {
                origemBD.StringConexao = StringConexao;
            }
            string retorno = string.Empty;

            if (somPesquisado != null)
            {
                // Only the first origin returned for the sound is used for the text. An empty
                // origin list makes the [0] index throw ArgumentOutOfRangeException.
                OrigemSomTO origemSom = origemBD.ConsultaPorCodSom(somPesquisado.Codigo)[0];
                // Placeholders {0}, {1} and {2} in the translated tag receive the sound code, its
                // type and the first origin's name.
                retorno = string.Format(TraducaoAlnolor.TraduzTagCache(86500), somPesquisado.Codigo, somPesquisado.Tipo, origemSom.Nome);
                FSomInfDetalhada.Add(codigo, retorno); 
            }

            // Returns the empty string when no sound has that code.
            return retorno;
        }

        private void ConstroiClasse()
        {
            // Table and key name used by the base class for its generic record operations.
            Tabela = "tbSom";
            Chave = "SOM_CODIGO";
            CamposCadastro = ConstantesNegocio.CAMPOS_SOM_CARREGA_SEMPRE;
        }

        /// <summary>
        /// Returns the number of 512-byte blocks needed to hold Dados, rounded up. For 1024 bytes,
        /// 1024/512 = 2.0 and the truncation leaves 2, so the result is 2. For 1025 bytes, the
        /// quotient is about 2.002 and the truncation is 2; since 2 - 2.002 &lt; 0, one is added
        /// and the result is 3. An empty array gives 0. Declared with new, so it hides any
        /// CalculaSlots of the base class rather than overriding it.
        /// </summary>
        public new int CalculaSlots()
        {
            double numerador = Convert.ToDouble(Dados.Length);
            double denominador = 512;
            double resultado = numerador / denominador;
            double resultadoInteiro = Math.Truncate(resultado);

            if ((resultadoInteiro - resultado) < 0)
            {
                resultadoInteiro = resultadoInteiro + 1;
            }

            return System.Convert.ToInt32(resultadoInteiro);
        }

        public override bool Salva()
        {
            // NovoRegistro is captured before base.Salva runs, so the origin-insert branch below
            // follows the state the record had on entry.
            bool novoRegistro = NovoRegistro;
            TransactionFacade unitOfWork = TransactionFacade.ObtemInstancia(this);
            // The origin object is created through the same TransactionFacade as this record, so
            // its saves go through the unit of work that commits or rolls back below.
            OrigemSomNegocio origemNegocio = unitOfWork.Fabrica<OrigemSomNegocio>(NumeroUnidadeNegocio);

            try
            {
                // For an existing record, the stored binary is reloaded first. Slots is then
                // computed from the data in the database, and any Dados a caller set on an
                // existing record is replaced.
                if (!novoRegistro)
                {
                    CarregaSomBinario();
                }

                // Slots is set before base.Salva, so the value written with the row matches the
                // binary that is held.
                Slots = CalculaSlots();

                AbreConexao();
                unitOfWork.BeginTransaction();
                // A false result from the base save rolls back and ends the save. No origin rows
                // are written in that case.
                if (!base.Salva())
                {
                    unitOfWork.RollBackTransaction();
                    return false;
                }

                if (novoRegistro)
                {
                    // Origin rows are inserted only for a new sound. Editing an existing sound
                    // leaves its stored origins as they are.
                    foreach (OrigemSomTO item in ListaOrigemSom)
                    {
                        // One origin object is reused for every item, so NovoRegistro is set again
                        // on each pass. Each save then inserts a new row instead of updating the
                        // previous one.
                        origemNegocio.NovoRegistro = true;
                        origemNegocio.CodigoSom = Convert.ToInt32(Codigo); 
                        origemNegocio.Nome = item.Nome; 
                        origemNegocio.Arquivo = item.Arquivo; 

                        // A single failed origin rolls back the whole transaction, including the
                        // sound row saved above.
                        if (!origemNegocio.Salva())
                        {
                            unitOfWork.RollBackTransaction();
                            return false;
                        }
                    }
                }
                unitOfWork.CommitTransaction();
            }
            catch (SqlException par)
            {
                unitOfWork.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Error, par, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                // A SqlException goes to TrataErro and the method returns false. It is never
                // rethrown.
                TrataErro(par);
                return false;
            }
            catch (Exception ex)
            {
                unitOfWork.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                MensagemErroCadastro = ex.Message;
                // Any other exception is rethrown when ChamaErroEvento returns false. Otherwise
                // the method returns false.
                if (!ChamaErroEvento())
                {
                    throw ex;
                }
                return false; 
            }
            finally
            {
                // Runs on every path, including the early false returns inside the try.
                FinalizaConexao();
            }

            return true;
        }

        public void ExcluiRelacionamentoBalanca()
        {
            // Sends every parameter from ObtemParametros. The current Codigo must therefore be set
            // to the sound whose scale links are removed.
            SqlParameter[] parametros = ObtemParametros();
            Executa("excluirRelacionamentoBalanca", parametros, false);
        }

        /// <summary>
        /// Clears the dependents before deleting the sound: first its scale links, then its
        /// association with items, then the tbSom row itself. All steps run in one transaction, so
        /// a failure at any step rolls back the earlier ones.
        /// </summary>
        public override bool Exclui()
        {
            TransactionFacade unitOfWork = TransactionFacade.ObtemInstancia(this);
            ItemNegocio itemNegocio = unitOfWork.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
            try
            {
                AbreConexao();
                unitOfWork.BeginTransaction();

                ExcluiRelacionamentoBalanca();

                // Codigo must hold an integer string here, or Convert.ToInt32 throws and the
                // generic catch rolls back.
                itemNegocio.CodSom = Convert.ToInt32(Codigo);
                itemNegocio.DesassociaSom();

                if (!base.Exclui())
                {
                    unitOfWork.RollBackTransaction();
                    return false;
                }
                unitOfWork.CommitTransaction();
            }
            catch (SqlException ex)
            {
                unitOfWork.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                
                // A SqlException is translated to a message by TransformaErroSGBD. Unlike Salva,
                // both catch blocks here report through the event and return false without
                // rethrowing.
                MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex);
                ChamaErroEvento();
                return false;
            }
            catch (Exception ex)
            {
                unitOfWork.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                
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

        public override void AtualizaDados(DataSet dados)
        {
            // Reads only the first row of the first table. Extra rows are ignored.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow registro = dados.Tables[0].Rows[0];
                Codigo = registro["SOM_CODIGO"].ToString();
                Observacao = Convert.ToString(registro["SOM_OBSERVACAO"]);
                Tipo = (TipoSomEnum)Convert.ToInt32(registro["SOM_TIPO"]);
                Slots = Convert.ToInt32(registro["SOM_SLOTS"]);
                // Dados is not loaded here, because the binary is fetched separately by
                // CarregaSomBinario.
                Data = Convert.ToDateTime(registro["SOM_DATA"]);

                OrigemSomNegocio som = new OrigemSomNegocio(NumeroUnidadeNegocio);
                // The origin list is re-queried by the code just read, replacing whatever list the
                // instance held.
                ListaOrigemSom = som.ConsultaPorCodSom(Codigo);
            }
            else
            {
                // An empty result clears the fields. LimpaCampos raises the empty-record event,
                // and the data-updated event below is then raised as well.
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        public void CarregaSomBinario()
        {
            // The code must lie between 1 and 9999. Outside that range, error 7500 is thrown
            // before any query is run.
            if (!ValidaCodigo(1, 9999))
            {
                throw new DadosInvalidosException("7500");
            }

            // The scalar result is cast straight to byte[], so any result that is not a byte array
            // throws InvalidCastException.
            Dados = (byte[])ExecutaEscalar("selecionarBinarioPorCodigo", ObtemParametros(), false);
        }

        public override void LimpaCampos()
        {
            // Resets every field to the same defaults as the field initializers. The collections
            // are replaced with new empty instances rather than cleared, so lists held by callers
            // are not changed.
            Codigo = string.Empty;
            Observacao = string.Empty;
            ListaOrigemSom = new List<OrigemSomTO>();
            Tipo = TipoSomEnum.TipoA;
            Slots = 0;
            Dados = new byte[0];
            Data = DateTime.Now;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Always builds all six parameters, including the full binary, whatever query alias they
        /// are passed to.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = 
                { 
                    new SqlParameter("@SOM_CODIGO", Codigo),
                    new SqlParameter("@SOM_OBSERVACAO", Observacao),
                    new SqlParameter("@SOM_TIPO", Tipo),
                    new SqlParameter("@SOM_SLOTS", Slots),
                    new SqlParameter("@SOM_DADOS", Dados),
                    new SqlParameter("@SOM_DATA", Data)
                };
            
            return parametros;
        }

        internal override void Atualiza()
        {
            TransactionFacade unitOfWork = TransactionFacade.ObtemInstancia(this);
            // The scale-sound object is created through the same TransactionFacade as this record.
            BalancaSomNegocio balancaSomNegocio = unitOfWork.Fabrica<BalancaSomNegocio>(NumeroUnidadeNegocio);

            base.Atualiza();
            
            // After the base update, the scale-sound records for this code are set to
            // AguardandoAtualizacao. Codigo must parse as an integer.
            balancaSomNegocio.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.AguardandoAtualizacao);
        }

        /// <summary>
        /// Método que verifica se os campos estão preenchidos e o código é maior que 0
        /// </summary>
        public override void ValidaSalvar()
        {
            // Checks run in order: required fields first (error 998), then the code range 1 to
            // 9999 (error 7500).
            if (!CamposObrigatoriosPreenchidos())
            {
                throw new CampoObrigatorioException("998");
            }

            if (!ValidaCodigo(1, 9999))
            {
                throw new DadosInvalidosException("7500");
            }
            // Data is stamped with the current time before base validation, so the saved date is
            // the time of the last validated save.
            Data = DateTime.Now;
            base.ValidaSalvar();
        }

        internal override void ValidaInserir()
        {
            // The first pass checks only file extensions, so a bad extension is reported before
            // any content check runs. The test ignores case: "a.mp3" and "A.MP3" pass, and "a.wav"
            // fails with error 7502.
            foreach (OrigemSomTO item in ListaOrigemSom)
            {
                // The item import names only the folder, with no extension, and that is let through.
                string extensao = new FileInfo(item.Arquivo).Extension;
                if (extensao != string.Empty && !".MP3".Equals(extensao.ToUpper()))
                {
                    throw new DadosInvalidosException("7502");
                }
            }

            // The second pass checks the content of each origin with FormataMP3.ValidaSom. The
            // first failing item raises error 7503.
            foreach (OrigemSomTO item in ListaOrigemSom)
            {
                if (!FormataMP3.ValidaSom(item))
                {
                    throw new DadosInvalidosException("7503");
                }
            }

            // The last check looks at the origins as a whole list. A failure raises error 7501,
            // and base validation runs only after all three checks pass.
            if (!FormataMP3.VerificaCompatibilidade(ListaOrigemSom))
            {
                throw new DadosInvalidosException("7501");
            }
            base.ValidaInserir();
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            // Any origin whose name is null, empty or whitespace, such as "  ", makes the check
            // fail at once.
            foreach (OrigemSomTO origem in ListaOrigemSom)
            {
                if (origem.Nome == null || origem.Nome.Trim().Equals(string.Empty))
                {
                    return false;
                }
            }

            // True only when the code is not blank, at least one origin exists and the binary is
            // not empty.
            if (!Codigo.Trim().Equals(string.Empty) && ListaOrigemSom.Count > 0 && Dados.Length > 0)
            {
                return true;
            }

            return false;
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            // Passing null parameters is allowed here, so the general overload must accept a null
            // array.
            return SelecionaTOs("selecionarTodos", null);
        }

        public List<AbstractTO> SelecionaTOsTipoA()
        {
            // Restricts the listing to TipoA sounds through the "selecionarSomPorTipo" query.
            SqlParameter[] parametros ={ 
                                          new SqlParameter("@SOM_TIPO", TipoSomEnum.TipoA)
                                      };
            return SelecionaTOs("selecionarSomPorTipo", parametros);
        }

        public List<SomTO> ConsultaSonsNaoAssociadosBalanca(List<String> listaAssociacaoEntidade)
        {
            // Returns null when the query yields no tables, and a possibly empty list otherwise.
            // Callers must handle both.
            List<SomTO> listaSonsNaoAssociados = null;
            DataSet selecao = Seleciona("selecionarSonsNaoAssociados");

            if (selecao.Tables.Count > 0)
            {
                listaSonsNaoAssociados = new List<SomTO>();
                foreach (DataRow row in selecao.Tables[0].Rows)
                {
                    // The progress bar advances once for every row read, including rows that are
                    // filtered out.
                    BarraProgresso.IncrementaProgresso();
                    // Codes are compared as strings against the given list. For example, with the
                    // list ["3"] and rows 1 and 3, only sound 1 is returned.
                    if (!listaAssociacaoEntidade.Contains(row["SOM_CODIGO"].ToString()))
                    {
                        SomTO item = new SomTO();
                        item.Codigo = row["SOM_CODIGO"].ToString();
                        item.Observacao = Convert.ToString(row["SOM_OBSERVACAO"]);
                        item.Tipo = (TipoSomEnum)Convert.ToInt32(row["SOM_TIPO"]);
                        item.Slots = Convert.ToInt32(row["SOM_SLOTS"]);
                        listaSonsNaoAssociados.Add(item);
                    }
                }
            }

            return listaSonsNaoAssociados;
        }

        public List<BalancaSomTO> ConsultaSonsAssociadosBalanca(int codigoBalanca)
        {
            {
                // Looks up the links for one scale by its BAL_CODIGO.
                SqlParameter[] parametros = { new SqlParameter("@BAL_CODIGO", codigoBalanca) };
                return ConsultaSonsAssociadosBalanca("selecionarSonsAssociados", parametros);
            }
        }

        public List<BalancaSomTO> ConsultaSonsAssociadosBalancaTipoPromocional(int codigoBalanca)
        {
                // The query receives the scale code and the three type values shown under the
                // promotional parameter names.
                SqlParameter[] parametros = { 
                                                new SqlParameter("@BAL_CODIGO", codigoBalanca),
                                                new SqlParameter("@SOM_TIPO_PROMO_A", 3),
                                                new SqlParameter("@SOM_TIPO_PROMO_B", 4),
                                                new SqlParameter("@SOM_TIPO_PROMO_C", 5)
                                            };

                return ConsultaSonsAssociadosBalanca("selecionarSonsAssociadosTipoPromocional", parametros);
        }

        public List<BalancaSomTO> ConsultaSonsAssociadosBalanca(string query, SqlParameter[] parametros)
        {
            // Returns an empty list, not null, when the query yields no tables.
            List<BalancaSomTO> balancaListaSom = new List<BalancaSomTO>();
            DataSet som = Seleciona(query, parametros);

            if (som.Tables.Count > 0)
            {
                BalancaSomTO item;
                foreach (DataRow row in som.Tables[0].Rows)
                {
                    item = new BalancaSomTO();
                    // Codigo holds the link key BSM_CODIGO, and the sound's own code goes to
                    // CodEntidade. Do not swap the two.
                    item.Codigo = row["BSM_CODIGO"].ToString();
                    item.Observacao = Convert.ToString(row["SOM_OBSERVACAO"]);
                    item.Tipo = (TipoSomEnum)Convert.ToInt32(row["SOM_TIPO"]);
                    item.Slots = Convert.ToInt32(row["SOM_SLOTS"]);
                    item.CodEntidade = Convert.ToInt32(row["SOM_CODIGO"]);
                    item.CodBalanca = Convert.ToInt32(row["BAL_CODIGO"]);
                    item.SlotInicio = Convert.ToInt32(row["BSM_SLOTINICIO"]);
                    item.SlotFinal = Convert.ToInt32(row["BSM_SLOTFINAL"]);
                    item.Ordem = Convert.ToInt32(row["BSM_ORDEM"]);
                    item.Manual = Convert.ToBoolean(row["BSM_MANUAL"]);
                    item.Estado = (EstadoBalancaEnum)Convert.ToInt32(row["BSM_ESTADO"]);
                    balancaListaSom.Add(item);
                }
            }
            return balancaListaSom;
        }

        public List<AbstractTO> SelecionaTOs(string queryAlias, SqlParameter[] parametros)
        {
            List<AbstractTO> retorno = new List<AbstractTO>();
            // Maps every row of the first table through MontaTO. It returns an empty list when
            // there are no tables.
            DataSet dadosPesquisados = Seleciona(queryAlias, parametros);

            if (dadosPesquisados.Tables.Count > 0)
            {
                foreach (DataRow registro in dadosPesquisados.Tables[0].Rows)
                {
                    retorno.Add(MontaTO(registro));
                }

            }

            return retorno;
        }

        /// <summary>
        /// Fills only code, observation, type and slots. Dados and Data are left at the SomTO
        /// defaults.
        /// </summary>
        internal AbstractTO MontaTO(DataRow dr)
        {
            SomTO som = new SomTO();
            som.Codigo = dr["SOM_CODIGO"].ToString();
            som.Observacao = Convert.ToString(dr["SOM_OBSERVACAO"]);
            som.Tipo = (TipoSomEnum)Convert.ToInt32(dr["SOM_TIPO"]);
            som.Slots = Convert.ToInt32(dr["SOM_SLOTS"]);
            
            return som;
        }

        public SomTO ConsultaPorCodigo(Int32 codigoSom)
        {
            List<AbstractTO> retorno;
            SqlParameter[] parametros = { 
                                            new SqlParameter("@SOM_CODIGO", codigoSom) 
                                        };
            // Only the first matching row is used. The method returns null when none is found.
            retorno = SelecionaTOs("selecionarPorCodigo", parametros);

            if (retorno.Count > 0)
            {
                return (SomTO)retorno[0];
            }

            return null;
        }

        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            AbstractTO retorno;
            IDictionary<string, AbstractTO> dicionario = new Dictionary<string, AbstractTO>();
            DataSet dadosPesquisados = Seleciona("selecionarTodos");

            if (dadosPesquisados.Tables.Count > 0)
            {
                foreach (DataRow registro in dadosPesquisados.Tables[0].Rows)
                {
                    retorno = MontaTO(registro);
                    // Keyed by the code string. Duplicate codes in the result would make
                    // Dictionary.Add throw ArgumentException.
                    dicionario.Add(retorno.Codigo, retorno);
                }
            }

            return dicionario;
        }

        public IDictionary<String, AbstractTO> SelecionaDicionarioComBytesDoSomTOs()
        {
            SomTO retorno;
            IDictionary<String, AbstractTO> dicionario = new Dictionary<String, AbstractTO>();
            // Unlike SelecionaDicionarioTOs, this query also returns the binary, and each SomTO
            // carries its Dados.
            DataSet dadosPesquisados = Seleciona("selecionarTodosComDadosBinarios");

            if (dadosPesquisados.Tables.Count > 0)
            {
                foreach (DataRow registro in dadosPesquisados.Tables[0].Rows)
                {
                    retorno = new SomTO();
                    retorno.Codigo = registro["SOM_CODIGO"].ToString();
                    retorno.Observacao = Convert.ToString(registro["SOM_OBSERVACAO"]);
                    retorno.Tipo = (TipoSomEnum)Convert.ToInt32(registro["SOM_TIPO"]);
                    retorno.Slots = Convert.ToInt32(registro["SOM_SLOTS"]);
                    // A row whose SOM_DADOS is DBNull fails this cast with InvalidCastException.
                    retorno.Dados = (Byte[])registro["SOM_DADOS"];
                    dicionario.Add(retorno.Codigo, retorno);
                }
            }

            return dicionario;
        }


        /// <summary>
        /// The ICadastro properties are implemented explicitly and pass straight through to the
        /// base members. Callers using the interface read and change the same state as the class
        /// itself.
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
        /// The ICadastro navigation and query methods forward unchanged to the base, keeping the
        /// caller's transaction and isolation arguments.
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

        String ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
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
        /// The IAcessoBanco properties also forward to the base, so the connection, its string and
        /// the business unit number are shared with the methods above.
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

        /// <summary>
        /// The IAcessoBanco methods forward their arguments unchanged to the matching base methods.
        /// </summary>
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

        Object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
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

        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
    }
}
