/*
 * Reads and updates the flags in tbFuncionalidadesMGV and keeps static caches of them that every
 * instance shares. ListaFuncionalidades reloads when it is null or its stopwatch shows more than
 * 30 seconds. ListaCadastros reloads only when it is null. Both load through ListaTraduzida, which
 * retries the translated query and maps rows with MontaTO. The static FuncionalidadeAtiva
 * overloads look up a code in one of these lists, while FuncionalidadeAtivaThsafe either forces a
 * cache refresh every 10 seconds in central mode or asks the database directly.
 * AtualizaListaFuncionalidades writes the flags and then clears the caches so the next read
 * reloads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class FuncionalidadesSistemaNegocio : AbstractNegocio
    {
        #region Campos

        /// <summary>
        /// The current record: AtualizaDados replaces it and ValorPadrao resets it in place.
        /// </summary>
        public FuncionalidadesMGVTO FFuncionalidadesMGVTO;

        private static List<FuncionalidadesMGVTO> _ListaFuncionalidades;
        private static List<FuncionalidadesMGVTO> _ListaCadastros;
        private static object lock_ListaFuncionalidades = new object();
        private static object lock_ListaCadastros = new object();
        /// <summary>
        /// Measures the age of _ListaFuncionalidades; it is not running at first, so the first read
        /// loads the list.
        /// </summary>
        private static Stopwatch swCacheListaFuncionalidade = new Stopwatch();

        public static List<FuncionalidadesMGVTO> ListaFuncionalidades
        {
            get
            {
                // The field is copied to a local first, so the value tested and the value returned
                // are the same reference even if another thread changes the field.
                List<FuncionalidadesMGVTO> lista = _ListaFuncionalidades;
                // Reloads when there is no list, the stopwatch is not running, or more than 30
                // seconds have passed. The condition is not checked again inside the lock, so
                // threads that wait on it each reload in turn.
                if (!(
                    (lista != null) &&
                    (swCacheListaFuncionalidade.IsRunning &&
                        (swCacheListaFuncionalidade.Elapsed.TotalSeconds <= 30))
                    ))
                {
                    lock (lock_ListaFuncionalidades)
                    {
                        // Restarting before the load means the 30-second window counts from the
                        // start of the load.
                        swCacheListaFuncionalidade.Restart();

                        // A short-lived instance connects to the unit returned by
                        // CodigoLojaTabelasGerenciamento and is disposed after the load.
                        using (FuncionalidadesSistemaNegocio fsn = new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                        {
                            lista = fsn.ListaTraduzida(TipoFuncionalidadeEnum.Funcionalidade);
                            _ListaFuncionalidades = lista;
                        }
                    }
                }
                return lista;
            }
            set
            {
                // Setting null makes the next get reload, since the getter tests for null first;
                // FuncionalidadeAtivaThsafe relies on this.
                lock (lock_ListaFuncionalidades)
                {
                    _ListaFuncionalidades = value;
                }
            }

        }
        public static List<FuncionalidadesMGVTO> ListaCadastros
        {
            get
            {
                // Has no expiry: it reloads only after the field is set to null by the setter,
                // CarregaListas or AtualizaListaFuncionalidades. ListaTraduzida returns a list
                // even when no rows were found, so an empty list stays cached.
                List<FuncionalidadesMGVTO> lista = _ListaCadastros;
                if (lista == null)
                {
                    lock (lock_ListaCadastros)
                    {
                        using (FuncionalidadesSistemaNegocio fsn = new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
                        {
                            lista = fsn.ListaTraduzida(TipoFuncionalidadeEnum.Cadastro);
                            _ListaCadastros = lista;
                        }
                    }
                }
                return lista;
            }
            set
            {
                lock (lock_ListaCadastros)
                {
                    _ListaCadastros = value;
                }
            }
        }

        #endregion

        #region Construtor/Destrutor

        public FuncionalidadesSistemaNegocio()
        {
            ConstroiClasse();
        }

        public FuncionalidadesSistemaNegocio(int unidadeNegocio) :
            base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion

        #region Metodos

        private void ConstroiClasse()
        {
            // Uses the head-office connection in either central mode.
            base.UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
            SQLObj = new Comuns.BD_SQL.Tabela.tbFuncionalidadesMGV();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
            FFuncionalidadesMGVTO = new FuncionalidadesMGVTO();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] arParms = new SqlParameter[3];
            // Both values come from the current TO; the names have no @ prefix.
            arParms[0] = new SqlParameter("FCD_CODIGO", FFuncionalidadesMGVTO.Codigo);
            arParms[1] = new SqlParameter("FCD_ATIVA", FFuncionalidadesMGVTO.Ativa);
            return arParms;
        }

        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                // The TO and Codigo both come from the first row only.
                this.FFuncionalidadesMGVTO = MontaTO(dr);
                this.Codigo = Convert.ToString(dr["FCD_CODIGO"]);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Changes the shared TO in place and returns that same instance, so anyone holding it sees
        /// the reset values.
        /// </summary>
        public FuncionalidadesMGVTO ValorPadrao()
        {
            this.FFuncionalidadesMGVTO.Codigo = string.Empty;
            this.FFuncionalidadesMGVTO.Ativa = true;
            this.FFuncionalidadesMGVTO.Tipo = TipoFuncionalidadeEnum.Funcionalidade;
            this.FFuncionalidadesMGVTO.Tag = 0;
            this.FFuncionalidadesMGVTO.DescricaoTraduzida = string.Empty;
            this.FFuncionalidadesMGVTO.TagHelp = 0;
            return this.FFuncionalidadesMGVTO;
        }

        public override void LimpaCampos()
        {
            ValorPadrao();
            this.Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        #region Selects

        /// <summary>
        /// FCD_ATIVA, FCD_COD_TRAD and FCD_TIPO are converted with no DBNull check and must hold
        /// values. The translated description and help tag are optional columns, and TagHelp keeps
        /// the TO's default when its column is absent or null.
        /// </summary>
        private FuncionalidadesMGVTO MontaTO(DataRow drAtual)
        {
            FuncionalidadesMGVTO to = new FuncionalidadesMGVTO();
            to.Codigo = Convert.ToString(drAtual["FCD_CODIGO"]);
            if (drAtual.Table.Columns.Contains("FUNCIONALIDADE_DESCRICAO_TRADUZIDA"))
                to.DescricaoTraduzida = Convert.ToString(drAtual["FUNCIONALIDADE_DESCRICAO_TRADUZIDA"]);
            to.Ativa = Convert.ToBoolean(drAtual["FCD_ATIVA"]);
            to.Tag = Convert.ToInt32(drAtual["FCD_COD_TRAD"]);
            // The column is read as a char and cast, so the enum members are matched by character
            // code.
            to.Tipo = (TipoFuncionalidadeEnum)Convert.ToChar(drAtual["FCD_TIPO"]);
            if (drAtual.Table.Columns.Contains("FCD_COD_TRAD_HELP") &&
                (!(drAtual["FCD_COD_TRAD_HELP"] == DBNull.Value)))
                to.TagHelp = Convert.ToInt32(drAtual["FCD_COD_TRAD_HELP"]);
            return to;
        }

        public List<FuncionalidadesMGVTO> ListaTraduzida(TipoFuncionalidadeEnum tipo)
        {
            string query;
            // Any type other than Funcionalidade uses the cadastro query.
            if (tipo == TipoFuncionalidadeEnum.Funcionalidade)
                query = tbFuncionalidadesMGV.QueryInternacionalizadaFuncionalidades;
            else
                query = tbFuncionalidadesMGV.QueryInternacionalizadaCadastros;

            DataSet ds = null;
            // The counter runs from 0 to 3, so there are at most four attempts. The loop exits
            // early once a table with rows and columns comes back.
            int qtdTentativas = 0;
            do
            {
                // When the connection does not validate, no query runs and there is no pause
                // before the next attempt.
                if (ValidaConexao(false))
                {
                    ds = SelecionaPorQueryEstatica(query, false);
                    if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0) && (ds.Tables[0].Columns.Count > 0))
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(200);//Coloca um Sleep para dar tempo do minimgv começar a conexao com o sql
                }
                qtdTentativas++;
            } while (qtdTentativas <= 3);

            FuncionalidadesMGVTO toAtual;
            List<FuncionalidadesMGVTO> lstRetorno = new List<FuncionalidadesMGVTO>();
            // After the loop, ds is null if no attempt connected, or it is the last result, which
            // may have no rows; both cases give an empty list.
            if ((ds != null) && (ds.Tables.Count > 0))
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    toAtual = MontaTO(dr);
                    lstRetorno.Add(toAtual);
                }
            }
            return lstRetorno;
        }

        #endregion

        public bool AtualizaListaFuncionalidades(List<FuncionalidadesMGVTO> lista)
        {
            try
            {
                // One connection is opened for all updates and is closed in finally, including on
                // the early returns.
                AbreConexao();
                foreach (FuncionalidadesMGVTO to in lista)
                {
                    SqlParameter[] arParms = new SqlParameter[2];
                    arParms[0] = new SqlParameter("FCD_CODIGO", to.Codigo);
                    arParms[1] = new SqlParameter("FCD_ATIVA", to.Ativa);
                    // Each flag is written with the UpdateSituacao command, one call per TO.
                    ExecutaEscalar(tbFuncionalidadesMGV.UpdateSituacao, arParms, false, false);

                    //limpar as listas para forçar que os menus sejam reprocessados com as funcionalidades atualizadas.
                    _ListaCadastros = null;
                    _ListaFuncionalidades = null;
                    _dataUltimoCarregamento = DateTime.MinValue;
                    _dataUltimoCarregamentoCadastros = DateTime.MinValue;
                }
                return true;
            }
            catch (SqlException ex)
            {
                // A SqlException is passed to TrataErro, logged, and reported as false.
                TrataErro(ex);
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Critico, ex, GetType().ToString(),
                                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                                    InformacoesMGV.CodigoUsuarioCorrente);
                return false;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Critico, ex, GetType().ToString(),
                                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                                    InformacoesMGV.CodigoUsuarioCorrente);
                // For other errors the message is kept in MensagemErroCadastro, and the exception
                // is rethrown only when ChamaErroEvento returns false.
                MensagemErroCadastro = ex.Message;

                if (!ChamaErroEvento())
                    throw ex;
                else
                    return false;
            }
            finally
            {
                FinalizaConexao();
            }

        }

        public bool AtualizaListaFuncionalidades(DataTable tabela)
        {
            try
            {
                #region Popular uma lista com os objetos do datatable
                //Monta os TOs do conteúdo do dataTable
                FuncionalidadesMGVTO toAtual;
                List<FuncionalidadesMGVTO> listaTO = new List<FuncionalidadesMGVTO>();

                // The table must have the columns MontaTO reads; its rows become TOs and are saved
                // by the list overload.
                foreach (DataRow dr in tabela.Rows)
                {
                    toAtual = MontaTO(dr);
                    listaTO.Add(toAtual);
                }
                #endregion

                return AtualizaListaFuncionalidades(listaTO);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region FuncionalidadeAtiva
        public bool FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum CodigoFuncionalidade)
        {
            try
            {
                // In central mode, checks go through the cached list under the shared locker, and
                // the list is forced to reload when the last forced load was more than 10 seconds
                // ago. For example, with a load at second 0, a call at second 5 reuses the cache
                // and a call at second 11 reloads.
                if (InformacoesMGV.ModoCentral)
                {
                    lock (locker)
                    {
                        if (DateTime.Now.Subtract(_dataUltimoCarregamento).TotalSeconds > 10)
                        {

                            _dataUltimoCarregamento = DateTime.Now;
                            ListaFuncionalidades = null; //Para forçar recarregamento
                        }
                        // The getter returns the list just loaded by ListaTraduzida, which is
                        // never null, so this lookup does not take the null branch back into this
                        // method.
                        return FuncionalidadeAtiva(CodigoFuncionalidade, ListaFuncionalidades);
                    }
                }
                else //em outros modos, consulta direto no banco de dados.
                {
                    string commandStr = tbFuncionalidadesMGV.QuerySelecionaFuncionalidadeAtiva;
                    // The enum's integer code is formatted into the query text, and a scalar
                    // result of 1 means active.
                    commandStr = String.Format(commandStr, (int)CodigoFuncionalidade);
                    int iRetorno = Convert.ToInt32(ExecutaEscalar(commandStr, null, false, false));
                    return (iRetorno == 1);
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Critico, ex, GetType().ToString(),
                                    System.Reflection.MethodBase.GetCurrentMethod().Name,
                                    InformacoesMGV.CodigoUsuarioCorrente);
                // Any failure is logged and the feature is reported as inactive.
                return false;
            }
        }



        public static bool FuncionalidadeAtiva(FuncionalidadesSistemaEnum CodigoFuncionalidade, List<FuncionalidadesMGVTO> lista)
        {
            // A null list makes this method build an instance for the management unit and decide
            // through FuncionalidadeAtivaThsafe.
            if (lista == null)
            {
                //Caso a lista é nula instância a funcionalidade após recurar da base de dados
                int unidadeConexaoFuncionalidade = InformacoesMGV.CodigoLojaTabelasGerenciamento();

                using (FuncionalidadesSistemaNegocio fsn = new FuncionalidadesSistemaNegocio(unidadeConexaoFuncionalidade))
                {
                    return fsn.FuncionalidadeAtivaThsafe(CodigoFuncionalidade);
                }
            }
            else
            {
                foreach (FuncionalidadesMGVTO fto in lista)
                {

                    // Each TO code is parsed as an integer, so a non-numeric code throws
                    // FormatException. The first match wins, and a code that is not found counts
                    // as inactive.
                    if (Convert.ToInt32(fto.Codigo) == (int)CodigoFuncionalidade)
                    {
                        return fto.Ativa;
                    }
                }
                return false;
            }
        }

        public static bool FuncionalidadeAtiva(FuncionalidadesSistemaEnum CodigoFuncionalidade)
        {
            // Reading ListaFuncionalidades may trigger a database reload if the cache is empty or
            // older than 30 seconds.
            return FuncionalidadeAtiva(CodigoFuncionalidade, ListaFuncionalidades);
        }

        /// <summary>
        /// Retorna se um "cadastro" específico (v7510+) está ativo.
        /// </summary>
        /// <param name="CodigoCadastro"></param>
        /// <returns></returns>
        public static bool FuncionalidadeAtiva(CadastrosSistemaEnum CodigoCadastro)
        {
            // ListaCadastros loads the list on first use and keeps it until it is cleared.
            return FuncionalidadeAtiva(CodigoCadastro, ListaCadastros);
        }
        public static bool FuncionalidadeAtiva(CadastrosSistemaEnum CodigoCadastro, List<FuncionalidadesMGVTO> lista)
        {
            // The list is iterated without a null check, so callers must pass a loaded list.
            foreach (FuncionalidadesMGVTO fto in lista)
            {
                if (Convert.ToInt32(fto.Codigo) == (int)CodigoCadastro)
                {
                    return fto.Ativa;
                }
            }
            return false;
        }
        #endregion

        public static void CarregaListas()
        {
            // Only clears both fields; the lists load again on the next read of their properties.
            _ListaFuncionalidades = null;
            _ListaCadastros = null;
        }

        #region Cache de valores para um melhor desempenho
        /*
         * Para evitar acessos constante ao banco de dados, criar métodos que carreguem tudo da base de dados
         * e salvem em cache. Usar este cache para obter valores em casos específicos, de maneira que os valores
         * não sejam verificados novamente na base de dados.
         * Para atualizar os valores em cache:
         * 1 - Verificar se está liberado para o usuário (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva)
         * 2 - Atualiza o valor no banco de dados.
         * 3 - Atualiza o valor no cache (FuncionalidadesSistemaNegocio.SetDicionarioCadastrosCached(parametro))
         * 
         */
        private static object locker = new object();
        /// <summary>
        /// MinValue makes the first 10-second comparison treat the cache as expired.
        /// </summary>
        private static DateTime _dataUltimoCarregamento = DateTime.MinValue;
        private static DateTime _dataUltimoCarregamentoCadastros = DateTime.MinValue;
        /// <summary>
        /// Stays null until DicionarioDeCadastrosDoSistema first builds it.
        /// </summary>
        private static Dictionary<CadastrosSistemaEnum, bool> DicionarioCadastrosCached = null;

        private static void SetDicionarioCadastrosCached(Dictionary<CadastrosSistemaEnum, bool> dic)
        {
            // The dictionary and its timestamp are set under one lock, so a reader holding the
            // lock sees a matching pair.
            lock (locker)
            {
                DicionarioCadastrosCached = dic;
                _dataUltimoCarregamentoCadastros = DateTime.Now;
            }
        }

        public Dictionary<CadastrosSistemaEnum, bool> DicionarioDeCadastrosDoSistema()
        {
            // Outside central mode the dictionary is rebuilt on every call; in central mode it is
            // rebuilt only when older than 10 seconds.
            if (!InformacoesMGV.ModoCentral || (DateTime.Now.Subtract(_dataUltimoCarregamentoCadastros).TotalSeconds > 10) ||
                (!InformacoesMGV.ModoCentral))
            {
                Dictionary<CadastrosSistemaEnum, bool> dic = new Dictionary<CadastrosSistemaEnum, bool>();

                List<FuncionalidadesMGVTO> lista = ListaTraduzida(TipoFuncionalidadeEnum.Cadastro);
                foreach (var q in lista)
                {
                    // A code that appears twice in the list makes Add throw ArgumentException.
                    dic.Add((CadastrosSistemaEnum)Convert.ToInt32(q.Codigo), q.Ativa);
                }

                // Every enum member missing from the table is added as inactive. For example, if
                // the rows hold codes 1 and 3 and the enum also defines 2, entry 2 is added with
                // false.
                foreach (var q in Enum.GetValues(typeof(CadastrosSistemaEnum)))
                {
                    if (!dic.ContainsKey((CadastrosSistemaEnum)q))
                        dic.Add((CadastrosSistemaEnum)q, false);
                }
                SetDicionarioCadastrosCached(dic);
                return dic;
            }
            else
            {
                // Returns the shared cached instance, so any change a caller makes to it also
                // changes the cache.
                return DicionarioCadastrosCached;
            }
        }
        #endregion

        #endregion

    }
}
