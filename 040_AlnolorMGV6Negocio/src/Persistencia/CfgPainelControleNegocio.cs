/*
 * Loads and saves one panel-control configuration record from table tbCfgPainelControle, keyed by
 * CPC_CODIGO, and keeps its values in the public cfgPainelControleNegocioTO field. AtualizaDados
 * copies the first row of a query result into that object; if there is no row, it applies
 * ValorPadrao and marks the record as new. ObtemParametros maps the same object back to SQL
 * parameters when saving. CarregaConfiguracaoAtual and CarregaPainelControle fill the object
 * through the "selecionarTodos" query. SalvaOpcoesComunicacao reloads the record before it
 * replaces the communication options and saves, so the other stored fields go back out unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class CfgPainelControleNegocio : AbstractNegocio
    {
        #region Public

        #region Propriedades

        #endregion

        #region Vars

        /// <summary>
        /// One instance is created per business object and reused by every load, reset and save. A
        /// column that AtualizaDados skips therefore keeps whatever value the object held before.
        /// CarregaConfiguracaoAtual also returns this same instance, so callers who change it
        /// change what the next save writes.
        /// </summary>
        public CfgPainelControleNegocioTO cfgPainelControleNegocioTO;

        #endregion

        #region Construtor

        /// <summary>
        /// Shared by both constructors: creates the transfer object and gives the base class the
        /// table name and key column this record uses.
        /// </summary>
        private void ConstroiClasse()
        {
            cfgPainelControleNegocioTO = new CfgPainelControleNegocioTO();

            Tabela = "tbCfgPainelControle";
            Chave = "CPC_CODIGO";

        }

        public CfgPainelControleNegocio()
        {
            ConstroiClasse();
        }
        #endregion

        #region Metodos
       
        /// <summary>
        /// Same setup as the parameterless constructor, but passes the business-unit number to the
        /// base constructor first.
        /// </summary>
        public CfgPainelControleNegocio(int unidadeNegocio): base (unidadeNegocio)
        {
            ConstroiClasse();
        }
        /// <summary>
        /// Lets a bare DataTable reuse the DataSet overload. Merge copies the rows and schema into
        /// a new table inside a fresh DataSet, so the override finds the data at Tables[0].
        /// </summary>
        public void AtualizaDados(DataTable dados)
        {
            DataSet novoDataSet = new DataSet();
            novoDataSet.Tables.Add().Merge(dados);
            AtualizaDados(novoDataSet);
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is read and any extra rows are ignored. A
            // DataSet with no tables, or an empty first table, takes the default branch instead.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
                {
                    DataRow linha = dados.Tables[0].Rows[0];
                
                    // A DBNull in any column read through Convert.ToBoolean, ToInt32 or ToDateTime
                    // makes that call throw. Only the columns handled through DBNullAsString,
                    // DBNullAsNull or an explicit DBNull check accept nulls.
                    Codigo                                     = linha["CPC_CODIGO"].ToString();
                    cfgPainelControleNegocioTO.UtilizaBalEntSaid                = Convert.ToBoolean(linha["CPC_UTILIZA_BAL_ENT_SAID"]);
                    cfgPainelControleNegocioTO.TimeoutComBal                    = Convert.ToInt32(linha["CPC_TIMEOUT_COM_BAL"]);
                    cfgPainelControleNegocioTO.IntervaloAtualizacao             = Convert.ToInt32(linha["CPC_INTERVALO_ATUALIZACAO"]);
                    cfgPainelControleNegocioTO.UtilizaGerencRede                = Convert.ToBoolean(linha["CPC_UTILIZA_GERENC_REDE"]);

                    // A DBNull here leaves the property as it was. The fallback below fills 0 only
                    // when the property is still null. For example, a fresh object with a null
                    // column ends with 0, while an object that earlier loaded 3 keeps 3.
                    if (linha["CPC_PORTA_SERIAL_GERENC_REDE"] != DBNull.Value)
                        cfgPainelControleNegocioTO.PortaSerialGerencRede            = Convert.ToInt32(linha["CPC_PORTA_SERIAL_GERENC_REDE"]);

                    if (!cfgPainelControleNegocioTO.PortaSerialGerencRede.HasValue)
                        cfgPainelControleNegocioTO.PortaSerialGerencRede            = 0;

                    cfgPainelControleNegocioTO.TodasBalTemComNova               = Convert.ToBoolean(linha["CPC_TODAS_BAL_TEM_COM_NOVA"]);
                    cfgPainelControleNegocioTO.IntervaloComunicacao             = Convert.ToInt32(linha["CPC_INTERVALO_COMUNICACAO"]);
                    cfgPainelControleNegocioTO.UtilizaBalRFPro                  = Convert.ToBoolean(linha["CPC_UTILIZA_BAL_RF_PROP"]);
                    cfgPainelControleNegocioTO.NumTransceptoresInst             = Convert.ToInt32(linha["CPC_NUM_TRANSCEPTORES_INST"]);
                    cfgPainelControleNegocioTO.PortaComBalEth                   = Convert.ToInt32(linha["CPC_PORTA_COM_BAL_ETH"]);
                    cfgPainelControleNegocioTO.ChaveObrigBalEth                 = Metodos.DBNullAsString(linha["CPC_CHAVE_OBRIG_BAL_ETH"]);
                    cfgPainelControleNegocioTO.EndIpComGerencWeb                = Metodos.DBNullAsString(linha["CPC_END_IP_COM_GERENC_WEB"]);
                    cfgPainelControleNegocioTO.TimeoutEstadoTransceptor         = Convert.ToInt32(linha["CPC_TIMEOUT_ESTADO_TRANSCEPTOR"]);
                    cfgPainelControleNegocioTO.TimeoutNumCargaTerm              = Convert.ToInt32(linha["CPC_TIMEOUT_NUM_CARGA_TERM"]);
                    cfgPainelControleNegocioTO.TimeoutNumCargaTermRedFast       = Convert.ToInt32(linha["CPC_TIMEOUT_NUM_CARGA_TERM_RED_FAST"]);
                    cfgPainelControleNegocioTO.TimeoutNumCargaTermRedEth        = Convert.ToInt32(linha["CPC_TIMEOUT_NUM_CARGA_TERM_RED_ETH"]);
                    cfgPainelControleNegocioTO.TimeoutComBalTransceptor         = Convert.ToInt32(linha["CPC_TIMEOUT_COM_BAL_TRANSCEPTOR"]);
                    cfgPainelControleNegocioTO.TimeoutAbertFechComBalEth        = Convert.ToInt32(linha["CPC_TIMEOUT_ABERT_FECH_COM_BAL_ETH"]);
                    cfgPainelControleNegocioTO.TimeoutAbertFechComBalEth        = Convert.ToInt32(linha["CPC_TIMEOUT_ABERT_FECH_COM_BAL_ETH"]);
                    cfgPainelControleNegocioTO.TimeoutAbertFechComBalEth        = Convert.ToInt32(linha["CPC_TIMEOUT_ABERT_FECH_COM_BAL_ETH"]);
                    cfgPainelControleNegocioTO.EndIpControle                    = Metodos.DBNullAsString(linha["CPC_END_IP_CONTROLE"]);
                    // The cast unboxes the result directly, so the column must come back as a
                    // boxed int or as null for this line to succeed.
                    cfgPainelControleNegocioTO.PortaCom9091                     = (int?)Metodos.DBNullAsNull(linha["CPC_PORTA_COM_9091"]);
                    cfgPainelControleNegocioTO.TempoVerifFilaComunicacao        = Convert.ToInt32(linha["CPC_TEMPO_VERIF_FILA_COM"]);
                    cfgPainelControleNegocioTO.Data                             = Convert.ToDateTime(linha["CPC_DATA"]);
                    cfgPainelControleNegocioTO.VersaoGerenciadorRede            = Metodos.DBNullAsString(linha["CPC_VERSAO_GER_REDE"]);

                    
                    // Each of the following columns is read only if the result set contains it.
                    // When a column is absent, the matching property keeps its earlier value
                    // instead of being reset.
                    if (linha.Table.Columns.Contains("CPC_ATUALIZA_CFG_MIT_MANAGER"))
                        cfgPainelControleNegocioTO.AtualizaCfgMitManager = Convert.ToBoolean(linha["CPC_ATUALIZA_CFG_MIT_MANAGER"]);

                    if (linha.Table.Columns.Contains("CPC_ENDERECO_IP_MIT_MANAGER"))
                        cfgPainelControleNegocioTO.EnderecoIpMitManager = Metodos.DBNullAsString(linha["CPC_ENDERECO_IP_MIT_MANAGER"]);

                    if (linha.Table.Columns.Contains("CPC_PORTA_MIT_MANAGER"))
                        cfgPainelControleNegocioTO.PortaMitManager = Metodos.DBNullAsString(linha["CPC_PORTA_MIT_MANAGER"]);

                    if (linha.Table.Columns.Contains("CPC_ATUALIZA_CFG_IG_PORTA_AUTOMATICAMENTE_BALANCAS"))
                        cfgPainelControleNegocioTO.AtualizaIgPorta = Convert.ToBoolean(linha["CPC_ATUALIZA_CFG_IG_PORTA_AUTOMATICAMENTE_BALANCAS"]);

                    if (linha.Table.Columns.Contains("CPC_ENDERECO_IP_GW_BALANCAS"))
                        cfgPainelControleNegocioTO.EnderecoIpGw_Balancas = Metodos.DBNullAsString(linha["CPC_ENDERECO_IP_GW_BALANCAS"]);

                    if (linha.Table.Columns.Contains("CPC_ATUALIZA_AUTOMATIC_PORTA_TCP_BAL"))
                        cfgPainelControleNegocioTO.AtualizaPortaTCPServer = Convert.ToBoolean(linha["CPC_ATUALIZA_AUTOMATIC_PORTA_TCP_BAL"]);

                    if (linha.Table.Columns.Contains("CPC_PORTA_TCP_SERVER_BAL"))
                        cfgPainelControleNegocioTO.PortaTCPServerBalanca = Metodos.DBNullAsString(linha["CPC_PORTA_TCP_SERVER_BAL"]);

                    // The column holds XML, which Funcoes turns into the list of default
                    // communication options. ObtemParametros applies the reverse conversion when
                    // saving.
                    if (linha.Table.Columns.Contains("CPC_OPCAO_COMUNICACAO"))
                        cfgPainelControleNegocioTO.OpcoesDeComunicacaoDefault = Funcoes.ConverteXmlParaOpcoesComunicacao(Metodos.DBNullAsString(linha["CPC_OPCAO_COMUNICACAO"]));
                    
                    // Marks that the loaded data came from an existing row. The default branch
                    // sets the opposite, so the next save is handled as a new record.
                    NovoRegistro = false;
                }
            else
                {
                    ValorPadrao();
                    NovoRegistro = true;
                }

            // Raised in both branches, so listeners are notified whether real data or defaults
            // were loaded.
            ChamaEventoDadoAtualizado();
        }


        /// <summary>
        /// Runs the "selecionarTodos" query, loads the result through AtualizaDados and returns the
        /// shared transfer object itself, not a copy.
        /// </summary>
        public CfgPainelControleNegocioTO CarregaConfiguracaoAtual()
        {
            AtualizaDados(Seleciona("selecionarTodos"));
            return cfgPainelControleNegocioTO;

        }

        /// <summary>
        /// Resets the transfer object to fixed defaults, for example a 10000 communication timeout,
        /// port 9000 and key "0000". Data is set to the current time. OpcoesDeComunicacaoDefault is
        /// not touched here and keeps its current list.
        /// </summary>
        public CfgPainelControleNegocioTO ValorPadrao()
        {
            cfgPainelControleNegocioTO.UtilizaBalEntSaid    = false;
            cfgPainelControleNegocioTO.TimeoutComBal        = 10000;
            cfgPainelControleNegocioTO.IntervaloAtualizacao = 1000;
            cfgPainelControleNegocioTO.UtilizaGerencRede    = false;
            cfgPainelControleNegocioTO.PortaSerialGerencRede = 0;
            cfgPainelControleNegocioTO.TodasBalTemComNova   = true;
            cfgPainelControleNegocioTO.IntervaloComunicacao = 40;
            cfgPainelControleNegocioTO.UtilizaBalRFPro      = false;
            cfgPainelControleNegocioTO.NumTransceptoresInst = 0;
            cfgPainelControleNegocioTO.PortaComBalEth       = 9000;
            cfgPainelControleNegocioTO.ChaveObrigBalEth     = "0000";
            cfgPainelControleNegocioTO.EndIpComGerencWeb    = string.Empty;
            cfgPainelControleNegocioTO.TimeoutEstadoTransceptor = 3;
            cfgPainelControleNegocioTO.TimeoutNumCargaTerm  = 3;
            cfgPainelControleNegocioTO.TimeoutNumCargaTermRedFast = 3;
            cfgPainelControleNegocioTO.TimeoutNumCargaTermRedEth = 3;
            cfgPainelControleNegocioTO.TimeoutComBalTransceptor = 3;
            cfgPainelControleNegocioTO.TimeoutAbertFechComBalEth = 3;
            cfgPainelControleNegocioTO.PortaCom9091         = 9000;
            cfgPainelControleNegocioTO.EndIpControle        = string.Empty;
            cfgPainelControleNegocioTO.TempoVerifFilaComunicacao = 10;
            cfgPainelControleNegocioTO.Data                 = DateTime.Now;
            cfgPainelControleNegocioTO.VersaoGerenciadorRede = string.Empty;
            cfgPainelControleNegocioTO.AtualizaCfgMitManager = false;
            cfgPainelControleNegocioTO.PortaMitManager = "9050";
            cfgPainelControleNegocioTO.AtualizaIgPorta = false;
            cfgPainelControleNegocioTO.AtualizaPortaTCPServer = false;
            cfgPainelControleNegocioTO.PortaTCPServerBalanca = "9100";

            // The first address in the returned list becomes the default for all four IP fields.
            // If the list is empty, EndIpComGerencWeb and EndIpControle stay empty strings.
            // EnderecoIpMitManager and EnderecoIpGw_Balancas are not assigned anywhere in this
            // method, so they keep their previous values.
            List<string> retorno = Funcoes.RetornaEnderecosComputador(false);

            if (retorno.Count > 0)
            {
                cfgPainelControleNegocioTO.EndIpComGerencWeb = retorno[0];
                cfgPainelControleNegocioTO.EndIpControle = retorno[0];
                cfgPainelControleNegocioTO.EnderecoIpMitManager = retorno[0];
                cfgPainelControleNegocioTO.EnderecoIpGw_Balancas = retorno[0];
            }

            return cfgPainelControleNegocioTO;
        }

        /// <summary>
        /// Clears the key before loading defaults, so the object no longer points at a stored row,
        /// then raises the empty-record event.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = String.Empty;
            ValorPadrao();
            ChamaEventoCadastroVazio();

        }

        /// <summary>
        /// New rows are inserted through the base auto-increment path, so the database assigns the
        /// key value.
        /// </summary>
        internal override void Insere()
        {
            InsereComAutoincremento();
        }

        protected override SqlParameter[] ObtemParametros()
        {

            // The array size must equal the number of filled slots, 0 through 30. A new column
            // needs a larger array, a new slot here and a matching read in AtualizaDados.
            SqlParameter[] parametros = new SqlParameter[31];

            
            parametros[0]  = new SqlParameter("@CPC_CODIGO"                            ,  Codigo);
            parametros[1]  = new SqlParameter("@CPC_UTILIZA_BAL_ENT_SAID"              ,  cfgPainelControleNegocioTO.UtilizaBalEntSaid);
            parametros[2]  = new SqlParameter("@CPC_TIMEOUT_COM_BAL"                   ,  cfgPainelControleNegocioTO.TimeoutComBal);
            parametros[3]  = new SqlParameter("@CPC_INTERVALO_ATUALIZACAO"             ,  cfgPainelControleNegocioTO.IntervaloAtualizacao);
            parametros[4]  = new SqlParameter("@CPC_UTILIZA_GERENC_REDE"               ,  cfgPainelControleNegocioTO.UtilizaGerencRede);
            // Nullable values go through NullAsDBNull so that a null is sent as a database null
            // and not as a missing parameter value.
            parametros[5]  = new SqlParameter("@CPC_PORTA_SERIAL_GERENC_REDE"          ,  Metodos.NullAsDBNull(cfgPainelControleNegocioTO.PortaSerialGerencRede));
            parametros[6]  = new SqlParameter("@CPC_TODAS_BAL_TEM_COM_NOVA"            ,  cfgPainelControleNegocioTO.TodasBalTemComNova);
            parametros[7]  = new SqlParameter("@CPC_INTERVALO_COMUNICACAO"             ,  cfgPainelControleNegocioTO.IntervaloComunicacao);
            parametros[8]  = new SqlParameter("@CPC_UTILIZA_BAL_RF_PROP"               ,  cfgPainelControleNegocioTO.UtilizaBalRFPro);
            parametros[9]  = new SqlParameter("@CPC_NUM_TRANSCEPTORES_INST"            ,  cfgPainelControleNegocioTO.NumTransceptoresInst);
            parametros[10] = new SqlParameter("@CPC_PORTA_COM_BAL_ETH"                 ,  cfgPainelControleNegocioTO.PortaComBalEth);
            parametros[11] = new SqlParameter("@CPC_CHAVE_OBRIG_BAL_ETH"               ,  cfgPainelControleNegocioTO.ChaveObrigBalEth);
            parametros[12] = new SqlParameter("@CPC_END_IP_COM_GERENC_WEB"             ,  cfgPainelControleNegocioTO.EndIpComGerencWeb);
            parametros[13] = new SqlParameter("@CPC_TIMEOUT_ESTADO_TRANSCEPTOR"        ,  cfgPainelControleNegocioTO.TimeoutEstadoTransceptor);
            parametros[14] = new SqlParameter("@CPC_TIMEOUT_NUM_CARGA_TERM"            ,  cfgPainelControleNegocioTO.TimeoutNumCargaTerm);
            parametros[15] = new SqlParameter("@CPC_TIMEOUT_NUM_CARGA_TERM_RED_FAST"   ,  cfgPainelControleNegocioTO.TimeoutNumCargaTermRedFast);
            parametros[16] = new SqlParameter("@CPC_TIMEOUT_NUM_CARGA_TERM_RED_ETH"    ,  cfgPainelControleNegocioTO.TimeoutNumCargaTermRedEth);
            parametros[17] = new SqlParameter("@CPC_TIMEOUT_COM_BAL_TRANSCEPTOR"       ,  cfgPainelControleNegocioTO.TimeoutComBalTransceptor);
            parametros[18] = new SqlParameter("@CPC_TIMEOUT_ABERT_FECH_COM_BAL_ETH"    ,  cfgPainelControleNegocioTO.TimeoutAbertFechComBalEth);
            parametros[19] = new SqlParameter("@CPC_END_IP_CONTROLE"                   ,  cfgPainelControleNegocioTO.EndIpControle);
            parametros[20] = new SqlParameter("@CPC_PORTA_COM_9091"                    ,  Metodos.NullAsDBNull(cfgPainelControleNegocioTO.PortaCom9091));
            parametros[21] = new SqlParameter("@CPC_TEMPO_VERIF_FILA_COM"              ,  cfgPainelControleNegocioTO.TempoVerifFilaComunicacao);
            parametros[22] = new SqlParameter("@CPC_VERSAO_GER_REDE"                   ,  cfgPainelControleNegocioTO.VersaoGerenciadorRede);
            parametros[23] = new SqlParameter("@CPC_ATUALIZA_CFG_MIT_MANAGER"          , cfgPainelControleNegocioTO.AtualizaCfgMitManager);
            // The ternary casts the string to object so both branches share one type. A null
            // string is sent as DBNull.Value, while an empty string is sent as an empty value.
            parametros[24] = new SqlParameter("@CPC_ENDERECO_IP_MIT_MANAGER"           , ((cfgPainelControleNegocioTO.EnderecoIpMitManager == null) ? DBNull.Value : (object)cfgPainelControleNegocioTO.EnderecoIpMitManager));
            parametros[25] = new SqlParameter("@CPC_PORTA_MIT_MANAGER"                 , ((cfgPainelControleNegocioTO.PortaMitManager == null) ? DBNull.Value : (object)cfgPainelControleNegocioTO.PortaMitManager));
            parametros[26] = new SqlParameter("@CPC_ATUALIZA_CFG_IG_PORTA_AUTOMATICAMENTE_BALANCAS"   , Metodos.NullAsDBNull(cfgPainelControleNegocioTO.AtualizaIgPorta));
            parametros[27] = new SqlParameter("@CPC_ENDERECO_IP_GW_BALANCAS"           , ((cfgPainelControleNegocioTO.EnderecoIpGw_Balancas == null) ? DBNull.Value : (object)cfgPainelControleNegocioTO.EnderecoIpGw_Balancas));
            parametros[28] = new SqlParameter("@CPC_ATUALIZA_AUTOMATIC_PORTA_TCP_BAL"  , Metodos.NullAsDBNull(cfgPainelControleNegocioTO.AtualizaPortaTCPServer));
            parametros[29] = new SqlParameter("@CPC_PORTA_TCP_SERVER_BAL"              , ((cfgPainelControleNegocioTO.PortaTCPServerBalanca == null) ? DBNull.Value : (object)cfgPainelControleNegocioTO.PortaTCPServerBalanca));
            // The option list is serialized back to XML, the reverse of the conversion done when
            // the row is read.
            parametros[30] = new SqlParameter("@CPC_OPCAO_COMUNICACAO"                 , Funcoes.ConverteOpcoesComunicacaoParaXml(cfgPainelControleNegocioTO.OpcoesDeComunicacaoDefault));

            return parametros;
        }


        /// <summary>
        /// Adds no checks of its own and runs only the base validation.
        /// </summary>
        public override void ValidaSalvar()
        {
            base.ValidaSalvar();
        }

        #endregion
        /// <summary>
        /// Carrega o registro das configurações de uso do aplicativo
        /// </summary>
        public void CarregaPainelControle()
        {
            // Same load as CarregaConfiguracaoAtual without returning the object, for callers that
            // read cfgPainelControleNegocioTO or listen to the update event.
            AtualizaDados(Seleciona("selecionarTodos"));
        }

        /// <summary>
        /// Replaces the stored default communication options with the given type-to-value pairs and
        /// saves the whole record.
        /// </summary>
        public void SalvaOpcoesComunicacao(Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaDeOpcoes)
        {
            // A null or empty dictionary does nothing. Nothing is reloaded or saved, and the
            // stored options stay unchanged.
            if (listaDeOpcoes != null && listaDeOpcoes.Any())
            {
                // Reloading first makes the save write the values currently stored for every other
                // field, not whatever is in memory. It also refreshes Codigo and NovoRegistro. If
                // the table has no row, the defaults are loaded and the record is treated as new.
                CarregaConfiguracaoAtual();
                
                // Each dictionary entry becomes one OpcoesComunicacaoTO. Dictionary keys are
                // unique, so the list holds at most one option per data type.
                var opcoesParaTransformarXml = new List<OpcoesComunicacaoTO>();
                foreach (var opcaoComunicacao in listaDeOpcoes)
                {
                    var opcao = new OpcoesComunicacaoTO();
                    opcao.TipoDado = opcaoComunicacao.Key;
                    opcao.Valor = opcaoComunicacao.Value;
                    opcoesParaTransformarXml.Add(opcao);
                }

                // The whole list is replaced, not merged. If the stored options covered three data
                // types and the dictionary has one, the saved list holds only that one.
                cfgPainelControleNegocioTO.OpcoesDeComunicacaoDefault = opcoesParaTransformarXml;
                
                // Persists the reloaded record with the new options through the base save, which
                // reads its values from ObtemParametros.
                Salva();
            }
        }
        #endregion
    }
}
