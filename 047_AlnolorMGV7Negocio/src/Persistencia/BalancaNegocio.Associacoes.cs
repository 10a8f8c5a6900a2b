/*
 * Handles the scale-side associations of registered data: per-result caches of associations and
 * entities, numeric translation of message codes, and the program load counter that changes when a
 * scale is reconfigured or loses items. It also reads and writes the scale's last gateway contact
 * time and lists scales by department. Association and disassociation requests are turned into
 * comma-separated code lists and passed to stored procedures through
 * RealizaProcedimentoAssincrono, with a progress bar opened before and closed in a finally block.
 * The automatic disassociation path instead runs each data type's own DesassociacaoAutomatica
 * inside one TransactionFacade transaction and rolls it back on any failure. Every public
 * operation logs exceptions through LoggerApp before rethrowing, except the store scan, which logs
 * and returns what it gathered.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public partial class BalancaNegocio : AbstractNegocio, IBalancaNegocio
    {
        /// <summary>
        /// Fills resultadoOperacaoTO.CacheAssociacoes[tipoDado] from every TO the given business
        /// object returns, once per data type per result object. The matching
        /// StatusCacheAssociacoes flag is set only after the loop ends, so a failure midway leaves
        /// the flag false and the next call reloads. Both dictionaries must already hold an entry
        /// for tipoDado.
        /// </summary>
        private void CarregaCacheAssociacoes(TipoDadoEnum tipoDado, ResultadoOperacaoTO resultadoOperacaoTO, INegocio balancaEntidadeNegocio)
        {
            TipoDadoEnum tipoDadoItemBalanca = TipoDadoEnum.ItemBalanca;
            // Item-scale rows carry their own scale and item code fields, so they take a separate
            // branch from every other associable entity.
            if (tipoDadoItemBalanca.Equals(tipoDado))
            {                
                // Carrega cache das associações, se não estiver carregado
                if (!resultadoOperacaoTO.StatusCacheAssociacoes[tipoDado])
                {
                    // Ao selecionar todos para item de balança, não existe associação de familia e por isso, todos são associados ao item de balança                
                    foreach (ItemBalancaTO itemBalancaTO in balancaEntidadeNegocio.SelecionaTOs())
                    {                        
                        // Key is scale code and item code joined by '#': scale 3 with item 125
                        // gives "3#125".
                        String chaveAssociacao = String.Format("{0}#{1}", itemBalancaTO.CodigoBalanca, itemBalancaTO.CodigoItem);
                        resultadoOperacaoTO.CacheAssociacoes[tipoDado].Add(chaveAssociacao, itemBalancaTO);
                    }
                    // Associa que as associações já foram carregadas
                    resultadoOperacaoTO.StatusCacheAssociacoes[tipoDado] = true;
                }
            }
            else
            {
                // Carrega cache das associações, se não estiver carregado
                if (!resultadoOperacaoTO.StatusCacheAssociacoes[tipoDado])
                {                    
                    // Every other data type is read through EntidadeAssociavelTO, so each returned
                    // TO must be of that type or the cast throws InvalidCastException.
                    foreach (AbstractTO entidadeAssociadaTO in balancaEntidadeNegocio.SelecionaTOs())
                    {                        
                        // Same "scale#entity" key layout as the item branch, built from CodBalanca
                        // and CodEntidade, so lookups can use one format for every type.
                        String chaveAssociacao = String.Format("{0}#{1}", ((EntidadeAssociavelTO)entidadeAssociadaTO).CodBalanca, ((EntidadeAssociavelTO)entidadeAssociadaTO).CodEntidade);
                        resultadoOperacaoTO.CacheAssociacoes[tipoDado].Add(chaveAssociacao, entidadeAssociadaTO);
                    }
                    // Associa que as associações já foram carregadas
                    resultadoOperacaoTO.StatusCacheAssociacoes[tipoDado] = true;
                }
            }
        }

        /// <summary>
        /// Fills CacheEntidades[tipoDado] with the entities themselves, keyed by Codigo, from
        /// SelecionaEntidadeTOs. It is loaded at most once per data type per result object, guarded
        /// by StatusCacheEntidades in the same way as the association cache.
        /// </summary>
        private void CarregaCacheEntidades(TipoDadoEnum tipoDado, ResultadoOperacaoTO resultadoOperacaoTO, IAssociavelABalanca balancaEntidadeNegocio)
        {
            // Carrega cache de entidades, se não estiver carregado
            if (!resultadoOperacaoTO.StatusCacheEntidades[tipoDado])
            {                
                foreach (AbstractTO entidadeTO in balancaEntidadeNegocio.SelecionaEntidadeTOs())
                {                    
                    resultadoOperacaoTO.CacheEntidades[tipoDado].Add(entidadeTO.Codigo, entidadeTO);
                }
                // Associa que as associações já foram carregadas
                resultadoOperacaoTO.StatusCacheEntidades[tipoDado] = true;
            }
        }

        /// <summary>
        /// Turns a numeric message code into translated text and, when parameters are given, fills
        /// the text's {0}, {1}… placeholders with them in order. CodMensagem must hold digits only,
        /// or Convert.ToInt32 throws FormatException.
        /// </summary>
        private string RecuperaMensagem(string CodMensagem, string[] parametros)
        {
            TraducaoAlnolor traducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
            // Without parameters the translated text is returned untouched, so any braces in it
            // are never read as format placeholders.
            if (parametros == null)
                return traducaoAlnolor.TraduzTag(Convert.ToInt32(CodMensagem));
            else
            {
                string mensagem = traducaoAlnolor.TraduzTag(Convert.ToInt32(CodMensagem));
                // The string[] binds to String.Format's params object[], so element 0 fills {0},
                // element 1 fills {1}, and so on.
                return String.Format(mensagem, parametros);
            }
        }
        /// <summary>
        /// Shortcut for messages without placeholders; the null takes the no-format path above.
        /// </summary>
        private string RecuperaMensagem(string CodMensagem)
        {
            return RecuperaMensagem(CodMensagem, null);
        }

        #region VerificaSeDeveAlterarNumeroCargaPrograma
        /// <summary>
        /// Métod que retorna True se o departamento, etiqueta ou tipo de balança foi alterado
        /// </summary>
        /// <param name="original"></param>
        /// <param name="alterado"></param>
        public static bool VerificaSeDeveAlterarNumeroCargaPrograma(BalancaTO original, BalancaTO alterado)
        {
            // Checks run in order and stop at the first difference; if only the tare or name
            // changed, all three pass and false is returned. A null argument throws
            // NullReferenceException.
            if (original.CodDepartamento != alterado.CodDepartamento)
                return true;

            if (original.CodEtiqueta != alterado.CodEtiqueta)
                return true;

            if (original.CodTipoBalanca != alterado.CodTipoBalanca)
                return true;
            return false;
        }
        #endregion

        /// <summary>
        /// Retorna os ids únicos de todas as balanças, agrupados por loja.
        /// No caso de não receber uma lista de lojas procuradas, carrega todas.
        /// </summary>
        /// <returns>
        /// Dictionary com 
        /// chave ==Codigo da Loja; 
        /// e um list<string> com os Ids Unicos das balanças da loja
        /// </returns>
        public static Dictionary<int, List<string>> SelecionarTodosIndentificadorUnicosPorLojas(List<LojaTO> lojasProcuradas = null)
        {
            // Created before the try, so whatever was gathered before an exception is still
            // returned.
            var dicIdsLojas = new Dictionary<int, List<string>>();
            try
            {
                // Itera sobre todas as lojas dessa máquina, mesmo que não estejam ativas
                BalancaNegocio _balancaNegocioConsulta = null;

                // Both null and an empty list mean "every store ever registered on this machine",
                // including inactive ones, as fetched with the true flag.
                if (lojasProcuradas == null || lojasProcuradas.Count == 0)
                {
                    // Busca todas as lojas que ja existiram nessa máquina.
                    lojasProcuradas = Alnolor.MGV7.Negocio.Persistencia.LojaNegocio.RetornaListaSomenteLojas(true);
                }

                foreach (LojaTO lojaAtiva in lojasProcuradas)
                {
                    // Store code is converted from the TO's Codigo to int; a non-numeric code
                    // throws and ends the scan, caught by the outer handler.
                    int codLojaAtiva = Convert.ToInt32(lojaAtiva.Codigo);
                    // The entry is created before querying, so a store with no scales still
                    // appears with an empty list, and a store listed twice shares one list.
                    if (!dicIdsLojas.ContainsKey(codLojaAtiva))
                    {
                        dicIdsLojas.Add(codLojaAtiva, new List<string>());
                    }

                    // A separate BalancaNegocio bound to each store is created and disposed per
                    // iteration, so every query runs in that store's context.
                    using (_balancaNegocioConsulta = new BalancaNegocio(codLojaAtiva))
                    {
                        List<string> lstIdDispositivos = _balancaNegocioConsulta.SelecionaTodosIdentificadoresUnicosSemModoSupervisao();

                        // A null or empty result leaves the store's empty list as is.
                        if (lstIdDispositivos != null && lstIdDispositivos.Count > 0)
                        {
                            dicIdsLojas[codLojaAtiva].AddRange(lstIdDispositivos);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed; callers get a partial dictionary holding only
                // the stores reached before the failure.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, e, "BalancaNegocio", MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
            }

            return dicIdsLojas;
        }

        #region AtualizaNumeroCargaPrograma
        /// <summary>
        /// Incrementa o número de carga Programada para balanças da MGV3
        /// </summary>
        public void AtualizaNumeroCargaPrograma(int codigoBalanca)
        {                        
            // Loads the current counters for the scale (false is passed through to
            // SelecionaPorCodigo) and applies the same rule as the TO overload below.
            BalancaTO bTO = SelecionaPorCodigo(codigoBalanca, false);
            // The program number moves only when the scale has caught up with it. With both at 41
            // the program number becomes 42; a second call before the scale reports 42 sees 42 vs
            // 41 and does nothing, so repeated edits do not pile up increments.
            if (bTO.NumeroCargaBalanca == bTO.NumeroCargaPrograma) //verifica se o programa está atualizado com a memória
            {
                int numeroCargaPrograma = bTO.NumeroCargaPrograma + 1; //incrementa                                
                // Values stay in 1..9998: 9998 + 1 = 9999 triggers the reset to 1.
                if (numeroCargaPrograma >= 9999) //a partir deste número o equipamento passa a usar os 4 dígitos completos
                    numeroCargaPrograma = 1;
                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
                parametros[1] = new SqlParameter("@BAL_NUMERO_CARGA_PROG", numeroCargaPrograma);
                // The new value is written by the "atualizaNumeroCargaPrograma" procedure with the
                // scale code and new counter as its only inputs.
                Executa("atualizaNumeroCargaPrograma", parametros, false);                
            }
        }

        /// <summary>
        /// Incrementa o número de carga Programada para balanças da MGV3
        /// </summary>
        public void AtualizaNumeroCargaPrograma(BalancaTO balancaTO)
        {
            // Same catch-up rule as the overload above, but it trusts the counters already in the
            // given TO instead of rereading them, so a stale TO may skip or allow an increment.
            if (balancaTO.NumeroCargaBalanca == balancaTO.NumeroCargaPrograma) //verifica se o programa está atualizado com a memória
            {
                int numeroCargaPrograma = balancaTO.NumeroCargaPrograma + 1; //incrementa                                
                if (numeroCargaPrograma >= 9999) //a partir deste número o equipamento passa a usar os 4 dígitos completos
                    numeroCargaPrograma = 1;
                SqlParameter[] parametros = new SqlParameter[2];
                // Codigo is a string on the TO and must be numeric for the int parameter.
                parametros[0] = new SqlParameter("@BAL_CODIGO", Convert.ToInt32(balancaTO.Codigo));
                parametros[1] = new SqlParameter("@BAL_NUMERO_CARGA_PROG", numeroCargaPrograma);
                Executa("atualizaNumeroCargaPrograma", parametros, false);
            }
        }

        /// <summary>
        /// Sends a list of scale codes in one string to the procedure that updates their program
        /// load numbers after an automatic disassociation. DesassociacaoAutomatica passes codes
        /// separated by ", ", e.g. "3, 5".
        /// </summary>
        public void AtualizaNumeroCargaProgramaDesassociacao(String srtBalancas)
        {
            SqlParameter[] parametros = new SqlParameter[1];                        
            parametros[0] = new SqlParameter("@LISTA_COD_BALANCA", srtBalancas);                        
            Executa("atualizaNumCargaProgDesassociacaoAutomatica", parametros, false);
        }
        #endregion

        #region AtualizaDataUltimaComunicaoGW
        /// <summary>
        /// Stamps the scale's last gateway contact with the database server's clock (getDate()),
        /// not the client's.
        /// </summary>
        public void AtualizaDataUltimaComunicacaoGW(int codigoBalanca)
        {

            string sql = @"update tbBalanca set BAL_ULTIMA_CX_GW = getDate()  where bal_codigo = @bal_codigo";
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

            try
            {
                // Altera o banco localmente
                AbreConexaoParaMetodo();
                // Runs on the instance's current connection and transaction opened by
                // AbreConexaoParaMetodo; FinalizaConexao in the finally block runs even when the
                // update fails.
                using (SqlCommand comando = new SqlCommand(sql, Conexao, Transaction))
                {
                    comando.Parameters.AddRange(parametros);
                    comando.ExecuteNonQuery();
                }
            }
            finally
            {
                FinalizaConexao();
            }
        }
        /// <summary>
        /// Returns the last gateway contact time, or null when the scale row does not exist or the
        /// column is empty.
        /// </summary>
        public DateTime? ConsultaDataUltimaComunicacaoGW(int codigoBalanca)
        {
            
            string sql = @"SELECT BAL_ULTIMA_CX_GW FROM tbBalanca where bal_codigo = @bal_codigo";
            SqlParameter[] parametros = new SqlParameter[1] { new SqlParameter("@BAL_CODIGO", codigoBalanca) };
            DateTime? retorno = null;
            try
            {
                AbreConexaoParaMetodo();
                using (SqlCommand comando = new SqlCommand(sql, Conexao, Transaction))
                {
                    // Filtra os resultados da consulta
                    comando.Parameters.AddRange(parametros);
                    // ExecuteScalar gives null when no row matches and DBNull when the column is
                    // NULL; the "as DateTime?" cast turns both into null.
                    retorno = comando.ExecuteScalar() as DateTime?;
                }
            }
            finally
            {
                FinalizaConexao();
            }
            return retorno;
        }
        #endregion
        /// <summary>
        /// Asks the database to associate the given data with the given scales, and with scale
        /// families through balancasMGV3. Each list is sent as a comma-separated code string, and a
        /// null list is sent as an empty string. The association parameters are refreshed before
        /// the progress bar opens, and that call sits outside the try.
        /// </summary>
        public void AssociaDadosBalancas(List<AbstractTO> dados = null, TipoDadoEnum? tipoDado = null, List<BalancaTO> balancas = null, List<FamiliaBalancaMGV3Enum> balancasMGV3 = null, AssociacaoAutomaticaEnum tipoAssociacaoAutomatica = AssociacaoAutomaticaEnum.MGV)
        {
            MetodosBD.AtualizaParametrosAssociacao(NumeroUnidadeNegocio);
            // Only the message code of the indeterminate progress bar depends on the association
            // mode.
            if (tipoAssociacaoAutomatica == AssociacaoAutomaticaEnum.BALANCAMGV3)            
                BarraProgresso.ExibeProgressoIndeterminado("23009", null, false);            
            else           
                BarraProgresso.ExibeProgressoIndeterminado("106514", null, false);            
            
            String strDados = String.Empty;
            String strBalancas = String.Empty;
            String strBalancasMGV3 = String.Empty;
            try
            {                
                // Data codes are joined in list order: TOs with Codigo "10" and "11" give "10,11".
                if (dados != null)
                {
                    string[] resultCodigos = new String[dados.Count];
                    for (int i = 0; i < dados.Count; i++)
                    {
                        resultCodigos[i] = dados[i].Codigo;
                    }
                    strDados = string.Join(",", resultCodigos);
                }

                if (balancas != null)
                {
                    string[] resultCodigos = new String[balancas.Count];
                    for (int i = 0; i < balancas.Count; i++)
                    {
                        resultCodigos[i] = balancas[i].Codigo;
                    }
                    strBalancas = string.Join(",", resultCodigos);
                }

                if (balancasMGV3 != null)
                {
                    string[] resultCodigos = new String[balancasMGV3.Count];
                    for (int i = 0; i < balancasMGV3.Count; i++)
                    {
                        // Each family enum is sent by its numeric value, converted through Int16,
                        // not by its name.
                        resultCodigos[i] = Convert.ToInt16(balancasMGV3[i]).ToString();
                    }
                    strBalancasMGV3 = string.Join(",", resultCodigos);
                }

                // A null tipoDado reaches the procedure as 0, since Convert.ToInt16 of a null
                // object returns zero.
                SqlParameter[] parametros = new SqlParameter[]
                {
                    new SqlParameter("@tipoAssociacaoAutomatica", Convert.ToInt16(tipoAssociacaoAutomatica)),
                    new SqlParameter("@tipoDado", Convert.ToInt16(tipoDado)),
                    new SqlParameter("@dados", strDados),
                    new SqlParameter("@balancas", strBalancas),
                    new SqlParameter("@balancasMGV3", strBalancasMGV3)
                };
                // The procedure call is delegated to RealizaProcedimentoAssincrono with the
                // parameters and the true flag.
                RealizaProcedimentoAssincrono(parametros, "spAssociaDadosBalancas", true);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                // The message is kept in MensagemErroCadastro for the caller to show before the
                // exception is rethrown.
                MensagemErroCadastro = ex.Message;
                throw ex;
            }
            finally
            {
                // Closes the progress bar on both success and failure.
                BarraProgresso.FinalizaProgresso(null);
            }
        }

        /// <summary>
        /// Removes item-scale associations for the given item and scale codes through
        /// "spDesassociaItensBalancas". manterAssociacaoManual is passed through to the procedure
        /// unchanged, and null lists are sent as empty strings.
        /// </summary>
        public void DesassociaItensBalancas(bool manterAssociacaoManual, List<int> dados, List<int> balancas)
        {
            BarraProgresso.ExibeProgressoIndeterminado("106017", null, false);
            
            String strDados = String.Empty;
            String strBalancas = String.Empty;

            try
            {
                if (dados != null)
                {
                    string[] resultCodigos = new String[dados.Count];
                    for (int i = 0; i < dados.Count; i++)
                    {
                        // Integer codes are joined with plain commas: items 7 and 9 give "7,9".
                        resultCodigos[i] = dados[i].ToString();
                    }
                    strDados = string.Join(",", resultCodigos);
                }

                if (balancas != null)
                {
                    string[] resultCodigos = new String[balancas.Count];
                    for (int i = 0; i < balancas.Count; i++)
                    {
                        resultCodigos[i] = balancas[i].ToString();
                    }
                    strBalancas = string.Join(",", resultCodigos);
                }

                SqlParameter[] parametros = new SqlParameter[] { new SqlParameter("@manterAssociacaoManual", manterAssociacaoManual), 
                                                                 new SqlParameter("@itens", strDados), 
                                                                 new SqlParameter("@balancas", strBalancas) };
                RealizaProcedimentoAssincrono(parametros, "spDesassociaItensBalancas", true);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                throw ex;
            }
            finally
            {
                BarraProgresso.FinalizaProgresso(null);
            }
        }

        /// <summary>
        /// Entry point for disassociation: validates the parameter combination and then sends MGV
        /// mode to the transactional automatic routine. Any other accepted mode goes to the item or
        /// entity procedure, depending on tipoDado. The ResultadoOperacaoTO built here, with empty
        /// association and error lists, is used only by the automatic path.
        /// </summary>
        public void DesassociaDadosBalancas(bool manterAssociacaoManual, AssociacaoAutomaticaEnum desassociacaoAutomatica, List<int> dados = null, TipoDadoEnum? tipoDado = null, List<int> balancas = null, List<FamiliaBalancaMGV3Enum> balancasMGV3 = null)
        {
            List<AbstractTO> associadasTO = new List<AbstractTO>();
            List<Object> erros = new List<Object>();

            ResultadoOperacaoTO resultadoOperacaoTO = new ResultadoOperacaoTO()
            {
                ListaAssociacao = associadasTO,
                ListaErros = erros
            };

            // Validation runs before the try, so a rejected combination throws
            // CampoObrigatorioException("20000") without being logged here.
            if (CombinacaoParametrosInvalida(manterAssociacaoManual, desassociacaoAutomatica, dados, tipoDado, balancas, balancasMGV3))            
                throw new CampoObrigatorioException("20000");
                        
            try
            {
                if (desassociacaoAutomatica == AssociacaoAutomaticaEnum.MGV)                
                    DesassociacaoAutomatica(resultadoOperacaoTO, manterAssociacaoManual);                
                else                
                {
                    // Item-scale data has its own procedure, with no data-type code; every other
                    // type goes to the generic entity procedure. There, tipoDado.Value requires a
                    // non-null tipoDado.
                    if (tipoDado == TipoDadoEnum.ItemBalanca)                    
                        DesassociaItensBalancas(manterAssociacaoManual, dados, balancas);                    
                    else                    
                        DesassociaEntidades(manterAssociacaoManual, dados, tipoDado.Value, balancas);                    
                }
            }
            catch (Exception ex)
            {
                // Errors from the chosen routine are logged here as well as inside it, then
                // rethrown.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw ex;
            }
        }

        /// <summary>
        /// Returns true when the mode and lists cannot go together. BALANCAMGV3 is always rejected.
        /// MGV is rejected if any scale or data code is given, because automatic mode picks its own
        /// targets. TIPOENTIDADES needs a non-empty data list, and both scale lists non-null with
        /// at least one of them non-empty. Other modes pass unchecked.
        /// </summary>
        private bool CombinacaoParametrosInvalida(bool manterAssociacaoManual, AssociacaoAutomaticaEnum desassociacaoAutomatica, List<int> dados, TipoDadoEnum? tipoDado, List<int> balancas, List<FamiliaBalancaMGV3Enum> balancasMGV3)
        {
            if (desassociacaoAutomatica == AssociacaoAutomaticaEnum.BALANCAMGV3)
                return true;

            if (desassociacaoAutomatica == AssociacaoAutomaticaEnum.MGV)
            {
                if (((balancas != null && balancas.Count > 0) || (dados != null  && dados.Count > 0)))
                    return true;
            }
                
            if (desassociacaoAutomatica == AssociacaoAutomaticaEnum.TIPOENTIDADES)
            {
                // Example: TIPOENTIDADES with dados [4], balancas [2] and an empty but non-null
                // balancasMGV3 passes; the same call with balancasMGV3 null is rejected.
                if (balancas == null || balancasMGV3 == null || (balancas.Count == 0 && balancasMGV3.Count == 0) ||
                    dados == null || dados.Count == 0)
                    return true;
            }            

            return false;
        }

        /// <summary>
        /// Removes associations of one non-item data type for the given data and scale codes
        /// through "spDesassociaEntidades". The type is sent by its numeric enum value. The join,
        /// logging and progress handling follow the same pattern as DesassociaItensBalancas.
        /// </summary>
        private void DesassociaEntidades(bool manterAssociacaoManual, List<int> dados, TipoDadoEnum tipoDado, List<int> balancas)
        {
            BarraProgresso.ExibeProgressoIndeterminado("108501", null, false);

            String strDados = String.Empty;
            String strBalancas = String.Empty;

            try
            {
                if (dados != null)
                {
                    string[] resultCodigos = new String[dados.Count];
                    for (int i = 0; i < dados.Count; i++)
                    {
                        resultCodigos[i] = dados[i].ToString();
                    }
                    strDados = string.Join(",", resultCodigos);
                }

                if (balancas != null)
                {
                    string[] resultCodigos = new String[balancas.Count];
                    for (int i = 0; i < balancas.Count; i++)
                    {
                        resultCodigos[i] = balancas[i].ToString();
                    }
                    strBalancas = string.Join(",", resultCodigos);
                }

                SqlParameter[] parametros = new SqlParameter[] { new SqlParameter("@manterAssociacaoManual", manterAssociacaoManual), 
                                                                 new SqlParameter("@dados", strDados), 
                                                                 new SqlParameter("@balancas", strBalancas),
                                                                 new SqlParameter("@codTipoDado", Convert.ToInt16(tipoDado)) };
                RealizaProcedimentoAssincrono(parametros, "spDesassociaEntidades", true);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                throw ex;
            }
            finally
            {
                BarraProgresso.FinalizaProgresso(null);
            }
        }

        /// <summary>
        /// Runs every data type's automatic disassociation in a fixed order inside one transaction
        /// opened by the facade obtained for this instance. Item-scale removal comes first, because
        /// its result decides which scales need a new program load number. Any exception rolls back
        /// the whole sequence, logs and rethrows; the finally block closes the progress bar and the
        /// connection in every case.
        /// </summary>
        private void DesassociacaoAutomatica(ResultadoOperacaoTO resultadoOperacaoTO, bool manterAssociacaoManual)
        {
            TransactionFacade fabrica = TransactionFacade.ObtemInstancia(this);
            ItemBalancaNegocio itemBalancaNegocio = fabrica.Fabrica<ItemBalancaNegocio>(NumeroUnidadeNegocio);
            ItemNegocio itemBalancaItemNegocio = fabrica.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
            BalancaNegocio balancaNegocio = fabrica.Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);
            DepartamentoNegocio departamentoBalancaNegocio = fabrica.Fabrica<DepartamentoNegocio>(NumeroUnidadeNegocio);
            ItemBalancaMGVIIINegocio itemBalancaMGVIIINegocio = fabrica.Fabrica<ItemBalancaMGVIIINegocio>(NumeroUnidadeNegocio);
            BalancaInfExtMGVIIINegocio balancaInfExtMGVIIINegocio = fabrica.Fabrica<BalancaInfExtMGVIIINegocio>(NumeroUnidadeNegocio);
            BalancaInformacaoExtraNegocio balancaInformacaoExtraNegocio = fabrica.Fabrica<BalancaInformacaoExtraNegocio>(NumeroUnidadeNegocio);
            BalancaInformacaoNutricionalNegocio balancaInformacaoNutricionalNegocio = fabrica.Fabrica<BalancaInformacaoNutricionalNegocio>(NumeroUnidadeNegocio);
            BalancaCampoExtra1Negocio balancaCampoExtra1Negocio = fabrica.Fabrica<BalancaCampoExtra1Negocio>(NumeroUnidadeNegocio);
            BalancaCampoExtra2Negocio balancaCampoExtra2Negocio = fabrica.Fabrica<BalancaCampoExtra2Negocio>(NumeroUnidadeNegocio);
            BalancaCampoExtra3Negocio balancaCampoExtra3Negocio = fabrica.Fabrica<BalancaCampoExtra3Negocio>(NumeroUnidadeNegocio);
            BalancaCampoExtra4Negocio balancaCampoExtra4Negocio = fabrica.Fabrica<BalancaCampoExtra4Negocio>(NumeroUnidadeNegocio);
            BalancaMidiaNegocio balancaMidiaNegocio = fabrica.Fabrica<BalancaMidiaNegocio>(NumeroUnidadeNegocio);
            BalancaConservacaoNegocio balancaConservacaoNegocio = fabrica.Fabrica<BalancaConservacaoNegocio>(NumeroUnidadeNegocio);
            BalancaFornecedorNegocio balancaFornecedorNegocio = fabrica.Fabrica<BalancaFornecedorNegocio>(NumeroUnidadeNegocio);
            BalancaFracionadorNegocio balancaFracionadorNegocio = fabrica.Fabrica<BalancaFracionadorNegocio>(NumeroUnidadeNegocio);
            BalancaImagemNegocio balancaImagemNegocio = fabrica.Fabrica<BalancaImagemNegocio>(NumeroUnidadeNegocio);
            BalancaSomNegocio balancaSomNegocio = fabrica.Fabrica<BalancaSomNegocio>(NumeroUnidadeNegocio);
            BalancaTaraNegocio balancaTaraNegocio = fabrica.Fabrica<BalancaTaraNegocio>(NumeroUnidadeNegocio);

            try
            {
                // The connection is opened before BeginTransaction so the transaction has a
                // connection to run on.
                AbreConexao();
                fabrica.BeginTransaction();

                BarraProgresso.ExibeProgresso("108501", null, false);
                // Eighteen matches the number of IncrementaProgresso calls below, so adding or
                // removing a step means changing this count too.
                BarraProgresso.CalculaIncremento(18);
                BarraProgresso.AtualizaTextoProgreso("108502", "106503", true);
                // Returns the item-scale rows removed, or to be removed, and their scale codes
                // drive the counter update below.
                List<AbstractTO> listaItemBalanca = itemBalancaNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                string strBalancas = "";
                List<int> jaProcessadas = new List<int>();
                // Skipped when nothing was removed, so no counter update runs and Remove never
                // sees an empty string.
                if (listaItemBalanca.Count > 0)
                {
                    foreach (ItemBalancaTO itemTO in listaItemBalanca)
                    {
                        // Each scale is added once even if many of its items went: items on scales
                        // 3, 3 and 5 build "3, 5, ".
                        if (!jaProcessadas.Contains(itemTO.CodigoBalanca))
                        {
                            strBalancas += itemTO.CodigoBalanca.ToString() + ", ";
                            jaProcessadas.Add(itemTO.CodigoBalanca);
                        }
                    }
                    // Drops the trailing ", ", so "3, 5, " becomes "3, 5".
                    strBalancas = strBalancas.Remove(strBalancas.Length - 2);
                    AtualizaNumeroCargaProgramaDesassociacao(strBalancas);
                }
                BarraProgresso.IncrementaProgresso();

                // The MGVIII item disassociation runs twice, once with true and once with false as
                // the second argument, each counted as its own progress step.
                itemBalancaMGVIIINegocio.DesassociacaoAutomatica(manterAssociacaoManual, true);
                BarraProgresso.IncrementaProgresso();
                itemBalancaMGVIIINegocio.DesassociacaoAutomatica(manterAssociacaoManual, false);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106502", true);
                balancaInformacaoExtraNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();
                balancaInfExtMGVIIINegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106516", true);
                balancaInformacaoNutricionalNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106518", true);
                balancaFornecedorNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106517", true);
                balancaFracionadorNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106519", true);
                balancaTaraNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106520", true);
                balancaCampoExtra1Negocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106521", true);
                balancaCampoExtra2Negocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106523", true);
                balancaCampoExtra3Negocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106524", true);
                balancaCampoExtra4Negocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106525", true);
                balancaMidiaNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106522", true);
                balancaConservacaoNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106511", true);
                balancaImagemNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                BarraProgresso.AtualizaTextoProgreso("108502", "106505", true);
                balancaSomNegocio.DesassociacaoAutomatica(manterAssociacaoManual);
                BarraProgresso.IncrementaProgresso();

                // Committed only after all eighteen steps succeed; no partial disassociation is
                // kept.
                fabrica.CommitTransaction();
            }
            catch (Exception ex)
            {
                // Rolls back before logging, so the log call cannot delay or block the rollback.
                fabrica.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro ,ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                throw ex;
            }
            finally
            {
                BarraProgresso.FinalizaProgresso(null);
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Lists all scales of a department through "consultaBalancaPorCodDepartamento", building
        /// each TO with MontaTO(linha, true, null). It returns an empty list when the department
        /// has no scales, and never null.
        /// </summary>
        public List<BalancaTO> ConsultaBalancaPorCodDepartamento(int CodDepartamento)
        {
            List<BalancaTO> balancaTOs = new List<BalancaTO>();
            BalancaTO balancaTO; //TO de retorno 

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@DPT_CODIGO", CodDepartamento); //DPT_CODIGO = departamento

            DataTable tabela = Seleciona("consultaBalancaPorCodDepartamento", parametros).Tables[0];

            if (tabela.Rows.Count > 0)
            {
                foreach (DataRow linha in tabela.Rows)
                {
                    balancaTO = MontaTO(linha, true, null);
                    balancaTOs.Add(balancaTO);
                }
                return balancaTOs;
            }
            return balancaTOs;
        }

        /// <summary>
        /// Same as the method above, but queries "consultaBalancaNaoMGVIIIPorCodDepartamento", so
        /// only the rows that procedure returns for the department are listed. It also returns an
        /// empty list, not null, when there are no matches.
        /// </summary>
        public List<BalancaTO> ConsultaBalancasNaoMGVIIIPorCodDepartamento(int CodDepartamento)
        {
            List<BalancaTO> balancaTOs = new List<BalancaTO>();
            BalancaTO balancaTO; //TO de retorno 

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@DPT_CODIGO", CodDepartamento); 

            DataTable tabela = Seleciona("consultaBalancaNaoMGVIIIPorCodDepartamento", parametros).Tables[0]; 

            if (tabela.Rows.Count > 0)
            {
                foreach (DataRow linha in tabela.Rows)
                {
                    balancaTO = MontaTO(linha, true, null);
                    balancaTOs.Add(balancaTO);
                }
                return balancaTOs;
            }
            return balancaTOs;
        }
    }
}
