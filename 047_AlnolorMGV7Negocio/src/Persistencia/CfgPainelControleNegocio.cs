/*
 * Maps the single configuration row of tbCfgPainelControle to the shared
 * cfgPainelControleNegocioTO object and back again. To load, the result of
 * Seleciona("selecionarTodos") goes to AtualizaDados. That method copies the first row into the TO
 * and clears NovoRegistro. If there is no row, it falls back to ValorPadrao and sets NovoRegistro.
 * Either way it then raises the data-updated event. To save, ObtemParametros turns Codigo and the
 * TO into SQL parameters for the inherited save logic, and Insere uses an auto-increment insert.
 * SalvaOpcoesComunicacao reloads the stored row before replacing the communication options and
 * saving, so every other field is written back with its database value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// this class is responsible for saving for you in MGV application parameters
    /// </summary>
    public class CfgPainelControleNegocio : AbstractNegocio, ICfgPainelControleNegocio
    {
        /// <summary>
        /// object that contains all the information of the table tbcfgPainelControle of MGV database
        /// </summary>
        public CfgPainelControleNegocioTO cfgPainelControleNegocioTO { get; set; }

        /// <summary>
        /// variables constructor
        /// </summary>
        private void ConstroiClasse()
        {
            // Both constructors call this, so the TO exists before any load, default or save
            // touches it. Tabela and Chave are inherited fields naming the table and key column
            // that the base class works against.
            this.cfgPainelControleNegocioTO = new CfgPainelControleNegocioTO();
            this.Tabela = "tbCfgPainelControle";
            // The key column name matches the CPC_CODIGO value read in AtualizaDados and the
            // @CPC_CODIGO parameter in ObtemParametros.
            this.Chave = "CPC_CODIGO";
        }

        /// <summary>
        /// Default Constructor CfgPainelControleNegocio initialize the variables of class
        /// </summary>
        public CfgPainelControleNegocio()
        {
            this.ConstroiClasse();
        }

        /// <summary>
        /// Constructor CfgPainelControleNegocio initialize the variables of class
        /// </summary>
        public CfgPainelControleNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            // The business unit goes only to the base constructor; the rest of this class does not
            // read it.
            this.ConstroiClasse();
        }

        /// <summary>
        /// Refresh the data
        /// </summary>
        /// <param name="dados">Table with data</param>
        public void AtualizaDados(DataTable dados)
        {
            // The DataSet overload below reads dados.Tables[0], so the caller's table is merged
            // into the first table of a fresh DataSet. Merge brings the columns and rows across,
            // and the caller's table is not itself added to the new set.
            DataSet dataSet = new DataSet();
            DataTable table = dataSet.Tables.Add();
            table.Merge(dados);

            this.AtualizaDados(dataSet);
        }

        /// <summary>
        /// Refresh the data
        /// </summary>
        /// <param name="dados">Table with data</param>
        public override void AtualizaDados(System.Data.DataSet dados)
        {
            // Only the first row of the first table is read, and any extra rows are ignored. A
            // missing table or an empty one takes the else branch instead.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                DataRow dtRowResultado = dados.Tables[0].Rows[0];

                this.Codigo = dtRowResultado["CPC_CODIGO"].ToString();
                // Convert.ToBoolean, Convert.ToInt32 and Convert.ToDateTime throw
                // InvalidCastException on DBNull. The columns converted this way must therefore
                // hold a value in the row, unlike the ones passed through Metodos helpers.
                this.cfgPainelControleNegocioTO.UtilizaBalEntSaid = Convert.ToBoolean(dtRowResultado["CPC_UTILIZA_BAL_ENT_SAID"]);
                this.cfgPainelControleNegocioTO.TimeoutComBal = Convert.ToInt32(dtRowResultado["CPC_TIMEOUT_COM_BAL"]);
                this.cfgPainelControleNegocioTO.IntervaloAtualizacao = Convert.ToInt32(dtRowResultado["CPC_INTERVALO_ATUALIZACAO"]);
                this.cfgPainelControleNegocioTO.UtilizaGerencRede = Convert.ToBoolean(dtRowResultado["CPC_UTILIZA_GERENC_REDE"]);

                // When the column is DBNull, no assignment happens and the TO keeps the value it
                // already held. Only a TO holding no value at all is then set to 0 below. For
                // example, after a load that set 5, a later row with NULL leaves 5 in place.
                if (dtRowResultado["CPC_PORTA_SERIAL_GERENC_REDE"] != DBNull.Value)
                {
                    this.cfgPainelControleNegocioTO.PortaSerialGerencRede = Convert.ToInt32(dtRowResultado["CPC_PORTA_SERIAL_GERENC_REDE"]);
                }
                if (!this.cfgPainelControleNegocioTO.PortaSerialGerencRede.HasValue)
                {
                    this.cfgPainelControleNegocioTO.PortaSerialGerencRede = 0;
                }
                this.cfgPainelControleNegocioTO.TodasBalTemComNova = Convert.ToBoolean(dtRowResultado["CPC_TODAS_BAL_TEM_COM_NOVA"]);
                this.cfgPainelControleNegocioTO.IntervaloComunicacao = Convert.ToInt32(dtRowResultado["CPC_INTERVALO_COMUNICACAO"]);
                this.cfgPainelControleNegocioTO.UtilizaBalRFPro = Convert.ToBoolean(dtRowResultado["CPC_UTILIZA_BAL_RF_PROP"]);
                this.cfgPainelControleNegocioTO.NumTransceptoresInst = Convert.ToInt32(dtRowResultado["CPC_NUM_TRANSCEPTORES_INST"]);
                this.cfgPainelControleNegocioTO.PortaComBalEth = Convert.ToInt32(dtRowResultado["CPC_PORTA_COM_BAL_ETH"]);
                this.cfgPainelControleNegocioTO.ChaveObrigBalEth = Metodos.DBNullAsString(dtRowResultado["CPC_CHAVE_OBRIG_BAL_ETH"]);
                this.cfgPainelControleNegocioTO.EndIpComGerencWeb = Metodos.DBNullAsString(dtRowResultado["CPC_END_IP_COM_GERENC_WEB"]);
                this.cfgPainelControleNegocioTO.TimeoutEstadoTransceptor = Convert.ToInt32(dtRowResultado["CPC_TIMEOUT_ESTADO_TRANSCEPTOR"]);
                this.cfgPainelControleNegocioTO.TimeoutNumCargaTerm = Convert.ToInt32(dtRowResultado["CPC_TIMEOUT_NUM_CARGA_TERM"]);
                this.cfgPainelControleNegocioTO.TimeoutNumCargaTermRedFast = Convert.ToInt32(dtRowResultado["CPC_TIMEOUT_NUM_CARGA_TERM_RED_FAST"]);
                this.cfgPainelControleNegocioTO.TimeoutNumCargaTermRedEth = Convert.ToInt32(dtRowResultado["CPC_TIMEOUT_NUM_CARGA_TERM_RED_ETH"]);
                this.cfgPainelControleNegocioTO.TimeoutComBalTransceptor = Convert.ToInt32(dtRowResultado["CPC_TIMEOUT_COM_BAL_TRANSCEPTOR"]);
                this.cfgPainelControleNegocioTO.TimeoutAbertFechComBalEth = Convert.ToInt32(dtRowResultado["CPC_TIMEOUT_ABERT_FECH_COM_BAL_ETH"]);
                this.cfgPainelControleNegocioTO.TimeoutAbertFechComBalEth = Convert.ToInt32(dtRowResultado["CPC_TIMEOUT_ABERT_FECH_COM_BAL_ETH"]);
                this.cfgPainelControleNegocioTO.TimeoutAbertFechComBalEth = Convert.ToInt32(dtRowResultado["CPC_TIMEOUT_ABERT_FECH_COM_BAL_ETH"]);
                this.cfgPainelControleNegocioTO.EndIpControle = Metodos.DBNullAsString(dtRowResultado["CPC_END_IP_CONTROLE"]);
                // DBNullAsNull turns a database null into a null int?. A stored number is unboxed
                // into the nullable port, so null can round-trip back through NullAsDBNull on
                // save.
                this.cfgPainelControleNegocioTO.PortaCom9091 = (int?)Metodos.DBNullAsNull(dtRowResultado["CPC_PORTA_COM_9091"]);
                this.cfgPainelControleNegocioTO.TempoVerifFilaComunicacao = Convert.ToInt32(dtRowResultado["CPC_TEMPO_VERIF_FILA_COM"]);
                // CPC_DATA is read here, but ObtemParametros sends no @CPC_DATA parameter.
                this.cfgPainelControleNegocioTO.Data = Convert.ToDateTime(dtRowResultado["CPC_DATA"]);
                this.cfgPainelControleNegocioTO.VersaoGerenciadorRede = Metodos.DBNullAsString(dtRowResultado["CPC_VERSAO_GER_REDE"]);

                // Each of these columns is read only if the result set contains it. When a column
                // is absent, the matching TO property keeps whatever ValorPadrao or an earlier
                // load left there.
                if (dtRowResultado.Table.Columns.Contains("CPC_ATUALIZA_CFG_MIT_MANAGER"))
                {
                    this.cfgPainelControleNegocioTO.AtualizaCfgMitManager = Convert.ToBoolean(dtRowResultado["CPC_ATUALIZA_CFG_MIT_MANAGER"]);
                }
                if (dtRowResultado.Table.Columns.Contains("CPC_ENDERECO_IP_MIT_MANAGER"))
                {
                    this.cfgPainelControleNegocioTO.EnderecoIpMitManager = Metodos.DBNullAsString(dtRowResultado["CPC_ENDERECO_IP_MIT_MANAGER"]);
                }
                if (dtRowResultado.Table.Columns.Contains("CPC_PORTA_MIT_MANAGER"))
                {
                    this.cfgPainelControleNegocioTO.PortaMitManager = Metodos.DBNullAsString(dtRowResultado["CPC_PORTA_MIT_MANAGER"]);
                }
                if (dtRowResultado.Table.Columns.Contains("CPC_ATUALIZA_CFG_IG_PORTA_AUTOMATICAMENTE_BALANCAS"))
                {
                    this.cfgPainelControleNegocioTO.AtualizaIgPorta = Convert.ToBoolean(dtRowResultado["CPC_ATUALIZA_CFG_IG_PORTA_AUTOMATICAMENTE_BALANCAS"]);
                }
                if (dtRowResultado.Table.Columns.Contains("CPC_ENDERECO_IP_GW_BALANCAS"))
                {
                    this.cfgPainelControleNegocioTO.EnderecoIpGw_Balancas = Metodos.DBNullAsString(dtRowResultado["CPC_ENDERECO_IP_GW_BALANCAS"]);
                }
                if (dtRowResultado.Table.Columns.Contains("CPC_ATUALIZA_AUTOMATIC_PORTA_TCP_BAL"))
                {
                    this.cfgPainelControleNegocioTO.AtualizaPortaTCPServer = Convert.ToBoolean(dtRowResultado["CPC_ATUALIZA_AUTOMATIC_PORTA_TCP_BAL"]);
                }
                if (dtRowResultado.Table.Columns.Contains("CPC_PORTA_TCP_SERVER_BAL"))
                {
                    this.cfgPainelControleNegocioTO.PortaTCPServerBalanca = Metodos.DBNullAsString(dtRowResultado["CPC_PORTA_TCP_SERVER_BAL"]);
                }
                if (dtRowResultado.Table.Columns.Contains("CPC_OPCAO_COMUNICACAO"))
                {
                    // The options are stored as XML text in a single column and rebuilt into a
                    // list by Funcoes. ObtemParametros uses ConverteOpcoesComunicacaoParaXml for
                    // the reverse step.
                    this.cfgPainelControleNegocioTO.OpcoesDeComunicacaoDefault = Funcoes.ConverteXmlParaOpcoesComunicacao(Metodos.DBNullAsString(dtRowResultado["CPC_OPCAO_COMUNICACAO"]));
                }

                // A row was found, so this object now represents an existing record identified by
                // Codigo.
                this.NovoRegistro = false;
            }
            else
            {
                // With no stored row, the defaults fill the TO, and the object is marked as a new
                // record. Codigo is left as it was.
                this.ValorPadrao();
                this.NovoRegistro = true;
            }

            // Raised in both branches, only after the TO has been filled, so listeners see the
            // loaded or default values.
            this.ChamaEventoDadoAtualizado();

        }

        /// <summary>
        /// Get the last setting saved for MGV
        /// </summary>
        public CfgPainelControleNegocioTO CarregaConfiguracaoAtual()
        {
            // Returns the same TO instance this object holds, not a copy. Later loads or calls to
            // ValorPadrao change the object the caller received.
            AtualizaDados(this.Seleciona("selecionarTodos", null));
            return this.cfgPainelControleNegocioTO;
        }

        /// <summary>
        /// Sets default values in the configuration object.
        /// Obs: Method not performed in the db
        /// The method returns the configuration object
        /// </summary>
        public CfgPainelControleNegocioTO ValorPadrao()
        {
            // Overwrites the existing TO in place and does not touch Codigo or NovoRegistro.
            // OpcoesDeComunicacaoDefault is not reset here. EnderecoIpMitManager and
            // EnderecoIpGw_Balancas are assigned only in the address block below.
            this.cfgPainelControleNegocioTO.UtilizaBalEntSaid = false;
            this.cfgPainelControleNegocioTO.TimeoutComBal = 10000;
            this.cfgPainelControleNegocioTO.IntervaloAtualizacao = 1000;
            this.cfgPainelControleNegocioTO.UtilizaGerencRede = false;
            this.cfgPainelControleNegocioTO.PortaSerialGerencRede = 0;
            this.cfgPainelControleNegocioTO.TodasBalTemComNova = true;
            this.cfgPainelControleNegocioTO.IntervaloComunicacao = 40;
            this.cfgPainelControleNegocioTO.UtilizaBalRFPro = false;
            this.cfgPainelControleNegocioTO.NumTransceptoresInst = 0;
            this.cfgPainelControleNegocioTO.PortaComBalEth = 9000;
            this.cfgPainelControleNegocioTO.ChaveObrigBalEth = "0000";
            this.cfgPainelControleNegocioTO.EndIpComGerencWeb = String.Empty;
            this.cfgPainelControleNegocioTO.TimeoutEstadoTransceptor = 3;
            this.cfgPainelControleNegocioTO.TimeoutNumCargaTerm = 3;
            this.cfgPainelControleNegocioTO.TimeoutNumCargaTermRedFast = 3;
            this.cfgPainelControleNegocioTO.TimeoutNumCargaTermRedEth = 3;
            this.cfgPainelControleNegocioTO.TimeoutComBalTransceptor = 3;
            this.cfgPainelControleNegocioTO.TimeoutAbertFechComBalEth = 3;
            this.cfgPainelControleNegocioTO.PortaCom9091 = 9000;
            this.cfgPainelControleNegocioTO.EndIpControle = String.Empty;
            this.cfgPainelControleNegocioTO.TempoVerifFilaComunicacao = 10;
            // The default date is the local machine's current time at the moment the defaults are
            // applied.
            this.cfgPainelControleNegocioTO.Data = DateTime.Now;
            this.cfgPainelControleNegocioTO.VersaoGerenciadorRede = String.Empty;
            this.cfgPainelControleNegocioTO.AtualizaCfgMitManager = false;
            this.cfgPainelControleNegocioTO.PortaMitManager = "9050";
            this.cfgPainelControleNegocioTO.AtualizaIgPorta = false;
            this.cfgPainelControleNegocioTO.AtualizaPortaTCPServer = false;
            this.cfgPainelControleNegocioTO.PortaTCPServerBalanca = "9100";

            // The first entry of the returned address list becomes the default for all four IP
            // fields. If the list is empty, EndIpComGerencWeb and EndIpControle stay String.Empty,
            // while the MIT manager and gateway addresses keep their previous values.
            List<String> EnderecosIP = Funcoes.RetornaEnderecosComputador(false, true);

            if (EnderecosIP.Count > 0)
            {
                this.cfgPainelControleNegocioTO.EndIpComGerencWeb = EnderecosIP[0];
                this.cfgPainelControleNegocioTO.EndIpControle = EnderecosIP[0];
                this.cfgPainelControleNegocioTO.EnderecoIpMitManager = EnderecosIP[0];
                this.cfgPainelControleNegocioTO.EnderecoIpGw_Balancas = EnderecosIP[0];
            }

            return this.cfgPainelControleNegocioTO;
        }

        /// <summary>
        /// Clear MGV parameters, restoring the default values
        /// </summary>
        public override void LimpaCampos()
        {
            // The code is cleared before the defaults are applied. The cadastro-vazio event fires
            // after the TO holds the defaults. NovoRegistro is not changed here.
            this.Codigo = String.Empty;
            this.ValorPadrao();
            this.ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Method that inserts the MGV setting in the database
        /// </summary>
        internal override void Insere()
        {
            // Insertion is handed to the inherited auto-increment routine, so the code value is
            // not supplied by this class.
            this.InsereComAutoincremento();
        }

        /// <summary>
        /// Main parameters of MGV setting
        /// </summary>
        /// <returns>Object SqlParameter with paramiters for MGV setting</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // Each parameter name is the column name prefixed with @. Values that may be null pass
            // through NullAsDBNull so that null is sent as DBNull. The options list is serialized
            // to XML, the inverse of the conversion used when loading.
            SqlParameter[] retorno = new SqlParameter[]
                                         {new SqlParameter("@CPC_CODIGO", this.Codigo), 
                                          new SqlParameter("@CPC_UTILIZA_BAL_ENT_SAID", this.cfgPainelControleNegocioTO.UtilizaBalEntSaid), 
                                          new SqlParameter("@CPC_TIMEOUT_COM_BAL", this.cfgPainelControleNegocioTO.TimeoutComBal),
                                          new SqlParameter("@CPC_INTERVALO_ATUALIZACAO", this.cfgPainelControleNegocioTO.IntervaloAtualizacao),
                                          new SqlParameter("@CPC_UTILIZA_GERENC_REDE", this.cfgPainelControleNegocioTO.UtilizaGerencRede),
                                          new SqlParameter("@CPC_PORTA_SERIAL_GERENC_REDE", this.cfgPainelControleNegocioTO.PortaSerialGerencRede.NullAsDBNull()),
                                          new SqlParameter("@CPC_TODAS_BAL_TEM_COM_NOVA", this.cfgPainelControleNegocioTO.TodasBalTemComNova),
                                          new SqlParameter("@CPC_INTERVALO_COMUNICACAO", this.cfgPainelControleNegocioTO.IntervaloComunicacao),
                                          new SqlParameter("@CPC_UTILIZA_BAL_RF_PROP", this.cfgPainelControleNegocioTO.UtilizaBalRFPro),
                                          new SqlParameter("@CPC_NUM_TRANSCEPTORES_INST", this.cfgPainelControleNegocioTO.NumTransceptoresInst),
                                          new SqlParameter("@CPC_PORTA_COM_BAL_ETH", this.cfgPainelControleNegocioTO.PortaComBalEth),
                                          new SqlParameter("@CPC_CHAVE_OBRIG_BAL_ETH", this.cfgPainelControleNegocioTO.ChaveObrigBalEth),
                                          new SqlParameter("@CPC_END_IP_COM_GERENC_WEB", this.cfgPainelControleNegocioTO.EndIpComGerencWeb),
                                          new SqlParameter("@CPC_TIMEOUT_ESTADO_TRANSCEPTOR", this.cfgPainelControleNegocioTO.TimeoutEstadoTransceptor),
                                          new SqlParameter("@CPC_TIMEOUT_NUM_CARGA_TERM", this.cfgPainelControleNegocioTO.TimeoutNumCargaTerm),
                                          new SqlParameter("@CPC_TIMEOUT_NUM_CARGA_TERM_RED_FAST", this.cfgPainelControleNegocioTO.TimeoutNumCargaTermRedFast),
                                          new SqlParameter("@CPC_TIMEOUT_NUM_CARGA_TERM_RED_ETH", this.cfgPainelControleNegocioTO.TimeoutNumCargaTermRedEth),
                                          new SqlParameter("@CPC_TIMEOUT_COM_BAL_TRANSCEPTOR", this.cfgPainelControleNegocioTO.TimeoutComBalTransceptor),
                                          new SqlParameter("@CPC_TIMEOUT_ABERT_FECH_COM_BAL_ETH", this.cfgPainelControleNegocioTO.TimeoutAbertFechComBalEth),
                                          new SqlParameter("@CPC_END_IP_CONTROLE", this.cfgPainelControleNegocioTO.EndIpControle),
                                          new SqlParameter("@CPC_PORTA_COM_9091", this.cfgPainelControleNegocioTO.PortaCom9091.NullAsDBNull()),
                                          new SqlParameter("@CPC_TEMPO_VERIF_FILA_COM", this.cfgPainelControleNegocioTO.TempoVerifFilaComunicacao), 
                                          new SqlParameter("@CPC_VERSAO_GER_REDE", this.cfgPainelControleNegocioTO.VersaoGerenciadorRede),
                                          new SqlParameter("@CPC_ATUALIZA_CFG_MIT_MANAGER", this.cfgPainelControleNegocioTO.AtualizaCfgMitManager),
                                          new SqlParameter("@CPC_ENDERECO_IP_MIT_MANAGER", this.cfgPainelControleNegocioTO.EnderecoIpMitManager.NullAsDBNull()),
                                          new SqlParameter("@CPC_PORTA_MIT_MANAGER", this.cfgPainelControleNegocioTO.PortaMitManager.NullAsDBNull()),
                                          new SqlParameter("@CPC_ATUALIZA_CFG_IG_PORTA_AUTOMATICAMENTE_BALANCAS", this.cfgPainelControleNegocioTO.AtualizaIgPorta.NullAsDBNull()),
                                          new SqlParameter("@CPC_ENDERECO_IP_GW_BALANCAS", this.cfgPainelControleNegocioTO.EnderecoIpGw_Balancas.NullAsDBNull()),
                                          new SqlParameter("@CPC_ATUALIZA_AUTOMATIC_PORTA_TCP_BAL", this.cfgPainelControleNegocioTO.AtualizaPortaTCPServer.NullAsDBNull()),
                                          new SqlParameter("@CPC_PORTA_TCP_SERVER_BAL", this.cfgPainelControleNegocioTO.PortaTCPServerBalanca.NullAsDBNull()),
                                          new SqlParameter("@CPC_OPCAO_COMUNICACAO", Funcoes.ConverteOpcoesComunicacaoParaXml(this.cfgPainelControleNegocioTO.OpcoesDeComunicacaoDefault))
                                         };
            return retorno;
        }

        /// <summary>
        /// validates MGV settings before insert into table
        /// </summary>
        public override void ValidaSalvar()
        {
            // No checks of its own are added; validation is left entirely to the base class.
            base.ValidaSalvar();
        }

        /// <summary>
        /// Method that tries to get data from database for MGV settings
        /// </summary>
        public void CarregaPainelControle()
        {
            // Performs the same load as CarregaConfiguracaoAtual but returns nothing. Callers read
            // the result through the cfgPainelControleNegocioTO property or the data-updated
            // event.
            this.AtualizaDados(this.Seleciona("selecionarTodos", null));
        }

        /// <summary>
        /// Saves the communication options of each data type in the database
        /// </summary>
        public void SalvaOpcoesComunicacao(Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaDeOpcoes)
        {
            // A null or empty dictionary makes the method do nothing: no reload and no save.
            if (listaDeOpcoes != null && listaDeOpcoes.Any())
            {
                // Reloading first sets Codigo, NovoRegistro and every other field from the
                // database, so the save below writes stored values with only the options replaced.
                // Any unsaved edits in the TO are overwritten by this reload.
                CarregaConfiguracaoAtual();

                List<OpcoesComunicacaoTO> listaDeOpcoesComunicacao = new List<OpcoesComunicacaoTO>();
                // One OpcoesComunicacaoTO is built per dictionary entry, and dictionary keys are
                // unique, so each data type appears at most once. For example, two entries produce
                // a list of two objects.
                foreach (KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum> item in listaDeOpcoes)
                {
                    OpcoesComunicacaoTO opcoesComunicacaoTO = new OpcoesComunicacaoTO();
                    opcoesComunicacaoTO.TipoDado = item.Key;
                    opcoesComunicacaoTO.Valor = item.Value;
                    listaDeOpcoesComunicacao.Add(opcoesComunicacaoTO);
                }

                // The whole list is replaced. Data types missing from the dictionary no longer
                // appear in the options that get saved.
                this.cfgPainelControleNegocioTO.OpcoesDeComunicacaoDefault = listaDeOpcoesComunicacao;

                // Salva is inherited. It runs with the NovoRegistro state set by the reload above.
                this.Salva();
            }
        }
    }
}
