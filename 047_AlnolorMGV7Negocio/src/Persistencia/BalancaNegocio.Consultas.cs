/*
 * Reads scale records (BalancaTO) from the database and returns them as transfer objects, as lists
 * of codes or identifiers, or as single values, and also writes a scale's IP address and port.
 * Most reads go through the inherited Seleciona helper with a named query, then turn each row into
 * a TO with MontaTO. The "SemModoSupervisao" methods and the IP/port updates work differently:
 * they resolve the query text through LeitorQuery themselves and open the connection with
 * AbreConexaoParaMetodo. They release it in a finally block with FinalizaConexao, and they log
 * failures and raise ChamaErroEvento instead of throwing. AjustaBalanca fills display text for
 * scale type and communication channel from two dictionaries held on the instance, so repeated
 * calls on the same object reuse earlier lookups.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Comuns.Exceptions;
using Newtonsoft.Json;
using System.Security.Cryptography;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public partial class BalancaNegocio : AbstractNegocio, IBalancaNegocio
    {
        /// <summary>
        /// Seleciona uma lista de TO's de Balança que tenham o ParametroBalanca espeficico
        /// </summary>
        /// <param name="codigoParametroBalanca"></param>
        /// <returns></returns>
        public List<BalancaTO> ConsultaPorCodParametro(string codigoParametroBalanca)
        {
            BalancaTO balancaTO;
            List<BalancaTO> listaBalancas;

            // CodParametro is set on this instance before ObtemParametros is called, so any
            // parameters it builds from this object see the requested code; the value stays set
            // after the method returns. A non-numeric string makes Convert.ToInt32 throw a
            // FormatException before any query runs.
            this.CodParametro = Convert.ToInt32(codigoParametroBalanca);
            SqlParameter[] parametros = ObtemParametros();
            // Only the first table of the result is read, so the named query is expected to return
            // a single result set.
            DataTable tabelaBalanca = Seleciona("selecionarPorCodParametro", parametros).Tables[0];

            // Both branches return a list and never null; when no rows match, the caller gets an
            // empty list, just as the final return gives.
            if (tabelaBalanca.Rows.Count > 0)
            {
                listaBalancas = new List<BalancaTO>();
                foreach (DataRow row in tabelaBalanca.Rows)
                {
                    // The true argument always asks MontaTO to load associated departments,
                    // whatever the caller needs.
                    balancaTO = this.MontaTO(row, true);
                    listaBalancas.Add(balancaTO);
                }

                return listaBalancas;
            }

            return new List<BalancaTO>();
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            // The override always loads associated departments; use the overload with the flag to
            // skip that work.
            return SelecionaTOs("selecionarTodos", true);
        }

        public List<AbstractTO> SelecionaTOs(bool carregaDeptosAssociados = true)
        {
            return SelecionaTOs("selecionarTodos", carregaDeptosAssociados);
        }

        /// <summary>
        /// The query argument is a query name handed to Seleciona, not SQL text. When the DataSet
        /// has no tables, the result is an empty list, not an exception.
        /// </summary>
        public List<AbstractTO> SelecionaTOs(string query, bool carregaDeptosAssociados = true)
        {
            List<AbstractTO> ret = new List<AbstractTO>();
            BalancaTO balancaTO;
            DataSet tabelaBalanca = Seleciona(query);
            if (tabelaBalanca.Tables.Count > 0)
            {
                foreach (DataRow row in tabelaBalanca.Tables[0].Rows)
                {
                    // Each row becomes its own BalancaTO, and rows keep the order the query
                    // returns them in.
                    balancaTO = this.MontaTO(row, carregaDeptosAssociados);
                    ret.Add(balancaTO);
                }
            }
            return ret;
        }

        public List<BalancaTO> SelecionaDetalhesTOs()
        {
            // The cast in convertParaBalancaTO holds because SelecionaTOs only adds values built
            // by MontaTO into a BalancaTO variable. Any other AbstractTO in the list would make
            // ConvertAll throw InvalidCastException.
            List<BalancaTO> listaBalan = SelecionaTOs(true).ConvertAll(convertParaBalancaTO);
            return AjustaListaBalancas(listaBalan);
        }

        public BalancaTO SelecionaDetalhadoPorCodigo(int codBalanca)
        {
            // When no scale has this code, SelecionaPorCodigo returns a fresh, empty TO rather
            // than null, and that TO is passed to AjustaBalanca.
            BalancaTO balanca = SelecionaPorCodigo(codBalanca, true);
            return AjustaBalanca(balanca);
        }

        /// <summary>
        /// Changes the TO it receives and returns the same instance. It runs three independent
        /// steps: type name, label numbers and communication description, each skipped when its
        /// code is zero or absent.
        /// </summary>
        private BalancaTO AjustaBalanca(BalancaTO balancaTO)
        {
            TipoBalancaTO tipoBalancaTO;

            if (balancaTO.CodTipoBalanca != 0)
            {
                tipoBalancaTO = null;
                // The cache is keyed by the type code as a string. For example, two scales of type
                // 5 cause one call to TipoBalanca.SelecionaPorCodigo, stored under "5", and the
                // second scale reads the stored TO.
                if (this.FCacheTipoBalanca.ContainsKey(balancaTO.CodTipoBalanca.ToString()))
                {
                    tipoBalancaTO = this.FCacheTipoBalanca[balancaTO.CodTipoBalanca.ToString()];
                }
                else
                {
                    tipoBalancaTO = this.TipoBalanca.SelecionaPorCodigo(balancaTO.CodTipoBalanca, true, true);
                    this.FCacheTipoBalanca.Add(balancaTO.CodTipoBalanca.ToString(), tipoBalancaTO);
                }

                balancaTO.TipoBalancaStr = tipoBalancaTO.Nome;
            }

            // CodEtiquetLoja is nullable, so both null and 0 mean the scale has no store label and
            // the label lookup is skipped.
            if ((balancaTO.CodEtiquetLoja != null) && (balancaTO.CodEtiquetLoja != 0))
            {
                // A separate EtiquetaNegocio is created for each adjusted scale and linked to this
                // object before its query runs.
                EtiquetaNegocio er = new EtiquetaNegocio(NumeroUnidadeNegocio);
                er.Link(this);
                int codEtqRede;
                int codEtqAdicional;
                // Codigo is a string on the TO and is converted to int here. The call's return
                // value becomes NumeroEtiqueta, and its first out value becomes CodEtiqueta.
                int numEtqLoja = er.SelecionaEtiquetaBalanca(Convert.ToInt32(balancaTO.Codigo), out codEtqRede, out codEtqAdicional);

                balancaTO.NumeroEtiqueta = numEtqLoja;
                balancaTO.CodEtiqueta = codEtqRede;
            }

            if (balancaTO.MeioComunicacao != 0)
            {
                MeioComunicacaoTO meio = null;
                // Works like the type cache above: the first time a given channel code appears,
                // MeioComNegocio is queried and the result is stored; later scales with the same
                // code read the dictionary.
                if (this.FCacheMeioComunicacao.ContainsKey(balancaTO.MeioComunicacao.ToString()))
                {
                    meio = this.FCacheMeioComunicacao[balancaTO.MeioComunicacao.ToString()];
                }
                else
                {
                    meio = MeioComNegocio.SelecionaPorCodigo(balancaTO.MeioComunicacao);
                    this.FCacheMeioComunicacao.Add(balancaTO.MeioComunicacao.ToString(), meio);
                }

                balancaTO.MeioComunicacaoStr = meio.Descricao;
            }
            return balancaTO;
        }

        /// <summary>
        /// Converter used by ConvertAll to turn the base-typed list into a List&lt;BalancaTO&gt;;
        /// it is a plain cast.
        /// </summary>
        private BalancaTO convertParaBalancaTO(AbstractTO abstractTO)
        {
            return (BalancaTO)abstractTO;
        }

        /// <summary>
        /// Same build loop as SelecionaTOs, bound to the "selecionarPossuiTeclado" query and always
        /// loading associated departments.
        /// </summary>
        public List<AbstractTO> SelecionaPossuiTeclado()
        {
            List<AbstractTO> ret = new List<AbstractTO>();
            BalancaTO balancaTO;
            DataSet tabelaBalanca = Seleciona("selecionarPossuiTeclado");
            if (tabelaBalanca.Tables.Count > 0)
            {
                foreach (DataRow row in tabelaBalanca.Tables[0].Rows)
                {
                    balancaTO = this.MontaTO(row, true);
                    ret.Add(balancaTO);
                }
            }
            return ret;
        }

        /// <summary>
        /// Same build loop, bound to the "selecionarComAcumuladosAtivo" query; it returns an empty
        /// list when no tables come back.
        /// </summary>
        public List<AbstractTO> SelecionaComAcumuladosAtivoTOs()
        {
            List<AbstractTO> ret = new List<AbstractTO>();
            BalancaTO balancaTO;
            DataSet tabelaBalanca = Seleciona("selecionarComAcumuladosAtivo");
            if (tabelaBalanca.Tables.Count > 0)
            {
                foreach (DataRow row in tabelaBalanca.Tables[0].Rows)
                {
                    balancaTO = this.MontaTO(row, true);
                    ret.Add(balancaTO);
                }
            }
            return ret;
        }

        /// <summary>
        /// Same build loop, bound to the "selecionarComAcumuladosTransacoesAtivo" query.
        /// </summary>
        public List<AbstractTO> SelecionaComTransacoesAcumuladasAtivaTOs()
        {
            List<AbstractTO> ret = new List<AbstractTO>();
            BalancaTO balancaTO;
            DataSet tabelaBalanca = Seleciona("selecionarComAcumuladosTransacoesAtivo");
            if (tabelaBalanca.Tables.Count > 0)
            {
                foreach (DataRow row in tabelaBalanca.Tables[0].Rows)
                {
                    balancaTO = this.MontaTO(row, true);
                    ret.Add(balancaTO);
                }
            }
            return ret;
        }

        /// <summary>
        /// Same build loop, bound to the "selecionarComAcumuladosEtiquetasImpAtiva" query.
        /// </summary>
        public List<AbstractTO> SelecionaComEtiquetaImpressasAcumuladasAtivaTOs()
        {
            List<AbstractTO> ret = new List<AbstractTO>();
            BalancaTO balancaTO;
            DataSet tabelaBalanca = Seleciona("selecionarComAcumuladosEtiquetasImpAtiva");
            if (tabelaBalanca.Tables.Count > 0)
            {
                foreach (DataRow row in tabelaBalanca.Tables[0].Rows)
                {
                    balancaTO = this.MontaTO(row, true);
                    ret.Add(balancaTO);
                }
            }
            return ret;
        }

        /// <summary>
        /// Same build loop, bound to the "selecionarComSobrecargaAtiva" query.
        /// </summary>
        public List<AbstractTO> SelecionaComSobrecargaAtivaTOs()
        {
            List<AbstractTO> ret = new List<AbstractTO>();
            BalancaTO balancaTO;
            DataSet tabelaBalanca = Seleciona("selecionarComSobrecargaAtiva");
            if (tabelaBalanca.Tables.Count > 0)
            {
                foreach (DataRow row in tabelaBalanca.Tables[0].Rows)
                {
                    balancaTO = this.MontaTO(row, true);
                    ret.Add(balancaTO);
                }
            }
            return ret;
        }

        /// <summary>
        /// Same build loop, bound to the "selecionarComToleranciaAtiva" query.
        /// </summary>
        public List<AbstractTO> SelecionaComToleranciaAtivaTOs()
        {
            List<AbstractTO> ret = new List<AbstractTO>();
            BalancaTO balancaTO;
            DataSet tabelaBalanca = Seleciona("selecionarComToleranciaAtiva");
            if (tabelaBalanca.Tables.Count > 0)
            {
                foreach (DataRow row in tabelaBalanca.Tables[0].Rows)
                {
                    balancaTO = this.MontaTO(row, true);
                    ret.Add(balancaTO);
                }
            }
            return ret;
        }

        /// <summary>
        /// Only the scale's type code is used, so any two scales of the same type give the same
        /// answer. The balanca argument must be a BalancaTO, or the cast throws.
        /// </summary>
        public bool VerificaSeBalancaPossueSuporteParaOIdiomaAtual(int codigoIdiomaAtual, AbstractTO balanca)
        {
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter("@IDM_CODIGO_ATUAL", codigoIdiomaAtual));
            parametros.Add(new SqlParameter("@TPB_CODIGO", ((BalancaTO)balanca).CodTipoBalanca));
            object ret = ExecutaEscalar(ConstantesNegocio.STR_BAL_SELECIONAR_IDIOMA_TIPO_BALANCA, parametros.ToArray());
            // Putting "0" in front of the scalar's text turns a count such as 3 into "03", which
            // parses to 3 and gives true; a result of 0 gives "00", which is false.
            return Convert.ToInt32("0" + ret.ToString()) > 0;
        }

        public BalancaTO SelecionaPorCodigo(int codigoBalanca, bool carregaDeptosAssociados = true)
        {
            // Starts from an empty TO, so a code that matches no row returns an empty BalancaTO,
            // never null. Callers test Codigo to tell the two apart.
            var balancaTO = new BalancaTO();

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);


            // The using block disposes the DataSet once the first row has been turned into a TO;
            // any further rows are ignored.
            using (var tabelaBalanca = Seleciona("selecionarPorCodigo", parametros))
            {
                if (tabelaBalanca.Tables[0].Rows.Count > 0)
                {
                    DataRow row = tabelaBalanca.Tables[0].Rows[0];
                    balancaTO = this.MontaTO(row, carregaDeptosAssociados);
                }
            }

            return balancaTO;
        }

        /// <summary>
        /// Seleciona balança pelo código sem considerar a coluna BAL_MODO_SUPERVISAO.
        /// </summary>
        /// <param name="codigoBalanca">Código da balança</param>
        /// <returns>BalancaTO ou um TO vazio se não encontrada</returns>
        public BalancaTO SelecionaPorCodigoSemModoSupervisao(int codigoBalanca)
        {
            // Returns an empty TO in three cases: the code is not found, the query name resolves
            // to an empty string, or an exception occurs. Exceptions are logged and reported
            // through ChamaErroEvento, not rethrown.
            var balancaTO = new BalancaTO();

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

            try
            {
                using (DataSet tabelaBalanca = new DataSet())
                {
                    // The connection is opened before the query text is resolved, so the finally
                    // block must call FinalizaConexao on every path, including when no query is
                    // found.
                    AbreConexaoParaMetodo();
                    string query = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarBalancaSemSupervisaoPeloCodigo", Tipo);

                    if (query != string.Empty)
                    {
                        using (SqlCommand cmd = new SqlCommand(query, Conexao))
                        {
                            cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                            {
                                // Parameters are attached before Fill, because Fill is what
                                // executes the command. The parameter array is built fresh for
                                // each call, so it belongs to this one command.
                                cmd.Parameters.AddRange(parametros);
                                adapter.Fill(tabelaBalanca);
                            }
                        }

                        if (tabelaBalanca.Tables[0].Rows.Count > 0)
                        {
                            DataRow row = tabelaBalanca.Tables[0].Rows[0];
                            balancaTO = this.MontaTO(row, true);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, exc, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                ChamaErroEvento();
            }
            finally
            {
                // Runs after both success and the logged failure, so the connection opened above
                // is always handed back before the method returns.
                FinalizaConexao();
            }

            return balancaTO;
        }

        /// <summary>
        /// Seleciona balança pelo identificador único sem considerar a coluna BAL_MODO_SUPERVISAO.
        /// </summary>
        /// <param name="identificadorUnico">Identificador único da balança</param>
        /// <returns>BalancaTO ou um TO vazio se não encontrada</returns>
        public BalancaTO SelecionaPorIdentificadorUnicoSemModoSupervisao(string identificadorUnico)
        {
            // Same flow as the code-based variant, but the lookup key is the unique identifier
            // string; only the first matching row is used.
            var balancaTO = new BalancaTO();

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_IDENTIFICADOR_UNICO", identificadorUnico);

            try
            {
                using (DataSet tabelaBalanca = new DataSet())
                {
                    AbreConexaoParaMetodo();
                    // An unknown query name yields an empty string, and the method then returns
                    // the empty TO without touching the database again.
                    string query = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarBalancaSemSupervisaoPeloIdentificadorUnico", Tipo);

                    if (query != string.Empty)
                    {
                        using (SqlCommand cmd = new SqlCommand(query, Conexao))
                        {
                            cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                            {
                                cmd.Parameters.AddRange(parametros);
                                adapter.Fill(tabelaBalanca);
                            }
                        }

                        if (tabelaBalanca.Tables[0].Rows.Count > 0)
                        {
                            DataRow row = tabelaBalanca.Tables[0].Rows[0];
                            balancaTO = this.MontaTO(row, true);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, exc, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                ChamaErroEvento();
            }
            finally
            {
                FinalizaConexao();
            }

            return balancaTO;
        }

        /// <summary>
        /// Seleciona todos os identificadores únicos das balanças.
        /// Sem filtro de modo supervisão.
        /// </summary>
        /// <returns>Lista de identificadores únicos</returns>
        public List<string> SelecionaTodosIdentificadoresUnicosSemModoSupervisao()
        {
            List<string> listaIdentificadores = new List<string>();

            try
            {
                // Collects distinct, non-empty unique identifiers in the order they first appear.
                // On failure it returns whatever was gathered before the exception, after logging
                // it.
                using (DataSet tabelaBalanca = new DataSet())
                {
                    AbreConexaoParaMetodo();
                    string query = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarTodosIdentificadoresUnicosSemSupervisao", Tipo);

                    if (query != string.Empty)
                    {
                        using (SqlCommand cmd = new SqlCommand(query, Conexao))
                        {
                            cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                            {
                                adapter.Fill(tabelaBalanca);
                            }
                        }

                        foreach (DataRow row in tabelaBalanca.Tables[0].Rows)
                        {
                            // Rows are skipped when the result has no BAL_IDENTIFICADOR_UNICO
                            // column, so a query with a different shape gives an empty list rather
                            // than an exception.
                            if (row.Table.Columns.Contains("BAL_IDENTIFICADOR_UNICO"))
                            {
                                // The value is written to the instance property
                                // IdentificadorUnico, so after the call that property holds the
                                // last identifier read, even one that was skipped as a duplicate.
                                IdentificadorUnico = row["BAL_IDENTIFICADOR_UNICO"].DBNullAsString();

                                // Null or empty identifiers are dropped. Duplicates are found by a
                                // linear Contains, so "A", "B", "A" gives ["A", "B"].
                                if (!string.IsNullOrEmpty(IdentificadorUnico) && !listaIdentificadores.Contains(IdentificadorUnico))
                                {
                                    listaIdentificadores.Add(IdentificadorUnico);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, exc, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                ChamaErroEvento();
            }
            finally
            {
                FinalizaConexao();
            }

            return listaIdentificadores;
        }

        /// <summary>
        /// Seleciona todos os códigos das balanças sem filtro de modo supervisão.
        /// </summary>
        /// <returns>Lista com os códigos das balanças</returns>
        public List<int> SelecionaTodosCodigosBalancaSemModoSupervisao()
        {
            // Collects distinct scale codes in first-seen order. On error, the logged exception
            // leaves the partial list to be returned.
            List<int> listaCodigos = new List<int>();

            try
            {
                using (DataSet tabelaBalanca = new DataSet())
                {
                    AbreConexaoParaMetodo();
                    string query = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarTodosCodigosBalancaSemSupervisao", Tipo);

                    if (query != string.Empty)
                    {
                        using (SqlCommand cmd = new SqlCommand(query, Conexao))
                        {
                            cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                            {
                                adapter.Fill(tabelaBalanca);
                            }
                        }

                        foreach (DataRow row in tabelaBalanca.Tables[0].Rows)
                        {
                            // The code is read as text and parsed, so null or non-numeric values
                            // are skipped silently instead of failing the loop.
                            if (row.Table.Columns.Contains("BAL_CODIGO") && Int32.TryParse(row["BAL_CODIGO"].DBNullAsString(), out var codigo))
                            {
                                if (!listaCodigos.Contains(codigo))
                                {
                                    listaCodigos.Add(codigo);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, exc, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                ChamaErroEvento();
            }
            finally
            {
                FinalizaConexao();
            }

            return listaCodigos;
        }

        /// <summary>
        /// Atualiza o endereço IP da balança sem verificar o modo supervisão.
        /// </summary>
        /// <param name="codigo">Código da balança</param>
        /// <param name="enderecoIP">Novo endereço IP</param>
        /// <returns>true se atualizado com sucesso</returns>
        public bool UpdateIPBalancaSemModoSupervisao(int codigo, string enderecoIP)
        {
            // Returns true only when ExecuteNonQuery reports at least one affected row. A missing
            // query, an unknown code or a logged exception all give false.
            bool ret = false;
            try
            {
                AbreConexaoParaMetodo();
                string query = LeitorQuery.ObtemInstancia().ObtemQuery("updateEnderecoIPBalancaSemSupervisao", Tipo);

                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("@BAL_CODIGO", codigo);
                parametros[1] = new SqlParameter("@BAL_ENDERECO_IP", enderecoIP);

                int linhas = 0;
                if (query != string.Empty)
                {
                    using (SqlCommand cmd = new SqlCommand(query, Conexao))
                    {
                        cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                        cmd.Parameters.AddRange(parametros);
                        // The row count shows whether a scale with this code exists; an update
                        // that changes no value still counts its matched row.
                        linhas = cmd.ExecuteNonQuery();
                    }
                    ret = linhas > 0;
                }
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, exc, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                ChamaErroEvento();
            }
            finally
            {
                FinalizaConexao();
            }
            return ret;
        }

        /// <summary>
        /// Same flow as the IP update but writes BAL_PORTA_COMUNICACAO; false means no row was
        /// affected, no query was found, or an error was logged.
        /// </summary>
        public bool UpdatePortaBalancaSemModoSupervisao(int codigo, int porta)
        {
            bool ret = false;
            try
            {
                AbreConexaoParaMetodo();
                string query = LeitorQuery.ObtemInstancia().ObtemQuery("updatePortaBalancaSemSupervisao", Tipo);

                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("@BAL_CODIGO", codigo);
                parametros[1] = new SqlParameter("@BAL_PORTA_COMUNICACAO", porta);

                int linhas = 0;
                if (query != string.Empty)
                {
                    using (SqlCommand cmd = new SqlCommand(query, Conexao))
                    {
                        cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                        cmd.Parameters.AddRange(parametros);
                        linhas = cmd.ExecuteNonQuery();
                    }
                    ret = linhas > 0;
                }
            }
            catch (Exception exc)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, exc, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                ChamaErroEvento();
            }
            finally
            {
                FinalizaConexao();
            }
            return ret;
        }

        /// <summary>
        /// Returns -1 when no scale has this IP; when several match, only the first row's code is
        /// returned.
        /// </summary>
        public int SelecionaPorEnderecoIP(string enderecoIP)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_ENDERECO_IP", enderecoIP);
            DataSet tabelaBalanca = Seleciona("selecionarPorEnderecoIP", parametros);
            int codigoBalanca = -1;
            if (tabelaBalanca.Tables[0].Rows.Count > 0)
            {
                codigoBalanca = Convert.ToInt32(tabelaBalanca.Tables[0].Rows[0]["BAL_CODIGO"]);
            }
            return codigoBalanca;
        }

        public int SelecionaPorPortaComunicao(int porta)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            // The parameter name comes from TabelaBase.GetParametro, and the SQL text must use
            // that same name. Unlike the named-query calls, literal SQL is passed to Seleciona
            // along with two extra flags.
            parametros[0] = new SqlParameter(TabelaBase.GetParametro("BAL_PORTA_COMUNICACAO"), porta);
            DataSet tabelaBalanca = Seleciona("SELECT BAL_CODIGO FROM tbBalanca WHERE BAL_PORTA_COMUNICACAO = @BAL_PORTA_COMUNICACAO", parametros, true, false);
            int codigoBalanca = -1;
            if (tabelaBalanca.Tables[0].Rows.Count > 0)
            {
                codigoBalanca = Convert.ToInt32(tabelaBalanca.Tables[0].Rows[0]["BAL_CODIGO"]);
            }
            return codigoBalanca;
        }

        /// <summary>
        /// Inline SQL that only matches active scales. It joins the current Transaction and has no
        /// catch, so a failure is thrown to the caller after FinalizaConexao has run.
        /// </summary>
        public int SelecionaPorEnderecoIPBaseOficial(string enderecoIP)
        {
            int codigoBalanca = -1;
            using (DataSet tabelaBalanca = new DataSet())
            {
                try
                {
                    AbreConexaoParaMetodo();
                    // The column is selected as Bal_codigo but read below as BAL_CODIGO; DataRow
                    // column lookup ignores case, so both names refer to the same column.
                    string query = @"SELECT Bal_codigo FROM tbBalanca WHERE BAL_ENDERECO_IP = @BAL_ENDERECO_IP and BAL_ATIVA = 1 ";
                    SqlParameter[] parametros = new SqlParameter[1];
                    parametros[0] = new SqlParameter("@BAL_ENDERECO_IP", enderecoIP);

                    using (SqlCommand cmd = new SqlCommand(query, Conexao, Transaction))
                    {
                        cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                        cmd.Parameters.AddRange(parametros);
                        using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                        {
                            adapter.Fill(tabelaBalanca);
                        }
                    }
                }
                finally
                {
                    FinalizaConexao();
                }
                // The DataSet keeps its rows in memory, so reading it after FinalizaConexao still
                // works; -1 is returned when no active scale has this IP.
                if (tabelaBalanca.Tables[0].Rows.Count > 0)
                {
                    codigoBalanca = Convert.ToInt32(tabelaBalanca.Tables[0].Rows[0]["BAL_CODIGO"]);
                }
            }
            return codigoBalanca;
        }

        /// <summary>
        /// Never returns -1 in practice. A missing scale throws an Exception whose message names
        /// the scale and the store (NumeroUnidadeNegocio); otherwise BAL_NUMERO_CARGA_PROG is
        /// returned.
        /// </summary>
        public int SelecionaNumeroCargaProgramaPorBalanca(int codigoBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

            using (DataSet tabelaBalanca = Seleciona("selecionaNumeroCargaPrograma", parametros))
            {
                int ret = -1;
                if (tabelaBalanca.Tables[0].Rows.Count > 0)
                {
                    ret = Convert.ToInt32(tabelaBalanca.Tables[0].Rows[0]["BAL_NUMERO_CARGA_PROG"]);
                }
                else
                {
                    throw new Exception($"Balança {codigoBalanca} não localizada na loja {NumeroUnidadeNegocio} ");
                }

                return ret;
            }
        }

        /// <summary>
        /// Reads the programmed and current load numbers from the supervision table as (programmed,
        /// current). For an unknown code it throws, or returns (-1, -1) when lancaException is
        /// false.
        /// </summary>
        public Tuple<int, int> SelecionaNumeroCargaProgramaPorBalancaTabelaSupervisao(int codigoBalanca, bool lancaException = true)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

            string query = $"SELECT BAL_NUMERO_CARGA_PROG, BAL_NUMERO_CARGA_ATUAL FROM tbSupervisaoBalanca WHERE BAL_CODIGO = @BAL_CODIGO";

            using (DataSet tabelaBalanca = Seleciona(query, parametros, true, false))
            {
                Tuple<int, int> ret = new Tuple<int, int>(-1, -1);

                if (tabelaBalanca.Tables[0].Rows.Count > 0)
                {
                    DataRow row = tabelaBalanca.Tables[0].Rows[0];
                    // Both columns are converted with Convert.ToInt32. For example, a row with 7
                    // and 5 gives Tuple(7, 5).
                    ret = new Tuple<int, int>(Convert.ToInt32(row["BAL_NUMERO_CARGA_PROG"]), Convert.ToInt32(row["BAL_NUMERO_CARGA_ATUAL"]));
                }
                else if (lancaException)
                {
                    throw new Exception($"Balança {codigoBalanca} não localizada na loja {NumeroUnidadeNegocio} ");
                }

                return ret;
            }
        }

        /// <summary>
        /// With apenasAtivas false every returned code is included; with true, rows whose BAL_ATIVA
        /// converts to false are skipped. The order follows the query.
        /// </summary>
        public List<int> ConsultaCodigosBalancas(bool apenasAtivas)
        {
            List<int> listaRetorno = new List<int>();
            DataSet codigos = Seleciona("consultaCodigosBalancas");
            if (codigos.Tables.Count > 0)
            {
                foreach (DataRow row in codigos.Tables[0].Rows)
                {
                    bool inserir = true;
                    if (apenasAtivas && Convert.ToBoolean(row["BAL_ATIVA"]) == false)
                    {
                        inserir = false;
                    }

                    if (inserir)
                    {
                        listaRetorno.Add(Convert.ToInt32(row["BAL_CODIGO"]));
                    }
                }
            }
            return listaRetorno;
        }

        /// <summary>
        /// Merges the scales of every department into one distinct list. Certain type codes are
        /// collapsed into the markers -1 and -2 instead of their own scale code.
        /// </summary>
        public List<int> ConsultaCodigosPorDepartamentos(List<int> listaCodigosDepartamentos)
        {
            List<int> listaCodigosBalancas = new List<int>();
            foreach (int codigoDepartamento in listaCodigosDepartamentos)
            {
                foreach (BalancaTO balanca in this.ConsultaBalancaPorCodDepartamento(codigoDepartamento))
                {
                    int codigo;
                    // Types 10 and 11 share the marker -1, and types 12 to 14 share -2. For
                    // example, two departments holding a type-10 scale and a type-13 scale add
                    // only -1 and -2, each once.
                    if ((balanca.CodTipoBalanca == 10) || (balanca.CodTipoBalanca == 11))
                    {
                        codigo = -1;
                    }
                    else if ((balanca.CodTipoBalanca == 12) || (balanca.CodTipoBalanca == 13) || (balanca.CodTipoBalanca == 14))
                    {
                        codigo = -2;
                    }
                    else
                    {
                        codigo = Convert.ToInt32(balanca.Codigo);
                    }
                    // The Contains check deduplicates across departments as well, so a scale
                    // linked to two departments appears once, at its first position.
                    if (!listaCodigosBalancas.Contains(codigo))
                    {
                        listaCodigosBalancas.Add(codigo);
                    }
                }
            }
            return listaCodigosBalancas;
        }

        /// <summary>
        /// Verifica se a balança trabalha com operadores.
        /// </summary>
        /// <param name="codBalanca"></param>
        /// <returns></returns>
        public bool VerificaSeBalancaTrabalhaComOperadores(int codBalanca)
        {
            bool ret = false;
            // Departments are not loaded because only the type code is needed. An empty TO, with
            // an empty Codigo, signals that the code was not found.
            BalancaTO display = SelecionaPorCodigo(codBalanca, false);
            if (display != null &&
                !string.IsNullOrEmpty(display.Codigo))
            {
                // The answer comes from an attribute on the TipoBalancaEnum member for this type
                // code, read by LeitorAtributoMGV, not from a column of the scale row.
                ret = LeitorAtributoMGV.RecuperaOperadorAttribute((TipoBalancaEnum)display.CodTipoBalanca);
            }
            else
            {
                // An unknown scale throws NegocioException with the translated message for tag
                // 117067, formatted with the scale code and the store number.
                throw new NegocioException(string.Format(TraducaoAlnolor.ObtemInstancia().TraduzTag(117067), codBalanca, NumeroUnidadeNegocio));
            }

            return ret;
        }
    }
}
