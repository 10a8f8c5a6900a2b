/*
 * Loads the system configuration row of tbConfiguracaoSistema into memory and writes it back.
 * CarregaConfiguracaoAtual selects the table and AtualizaDados copies the first row's columns into
 * properties, decrypting the two web service keys. ObtemParametros turns the properties back into
 * 53 SQL parameters and encrypts those keys again. Salva chooses between insert and update, then
 * pushes the mass and currency units to the translation singleton. Static helpers open a
 * short-lived instance to answer single questions: central control, global synchronization, file
 * location or the nutrition labelling standard. The label synchronization fields are also changed
 * in place by RealizaSolicitacaoSincronizacaoBancoEtiquetas and
 * AlteraQuantidadeEtiquetasAtualizadasSincronia.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Criptografia;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Business object for the configuration table. The explicit ICadastro and IAcessoBanco members
    /// at the end only forward to AbstractNegocio, so real behaviour comes from the base class plus
    /// the overrides AtualizaDados, LimpaCampos, ObtemParametros and Salva declared here.
    /// </summary>
    public class ConfiguracaoSistemaNegocio : AbstractNegocio, IConfiguracaoSistemaNegocio
    {

        #region Sincronização de etiquetas
        /// <summary>
        /// Estado atual do processo em modo de atualização de banco de etiquetas.
        /// Este campo determina quem é o gerenciador do processo de atualizaçãodo banco de produtos caso a loja esteja em modo central, pois onde tem base de produtos é onde o controle é realizado.
        /// </summary>
        public EnumPedidoAtualizarBcoEtq EstadoSincronizacaoBancoEtiqueta
        {
            get { return FEstadoSincronizacaoBancoEtiqueta; }
            set { FEstadoSincronizacaoBancoEtiqueta = value; }
        }
        /// <summary>
        /// Backing field for the label database synchronization state. AtualizaDados fills it only
        /// when CSI_ATUALIZA_BANCO_ETIQUETA is in the result set.
        /// RealizaSolicitacaoSincronizacaoBancoEtiquetas treats the PedidoRealizado value as the
        /// sign that a request is already open and refuses to start another.
        /// </summary>
        private EnumPedidoAtualizarBcoEtq FEstadoSincronizacaoBancoEtiqueta;

        /// <summary>
        /// Data que foi realizado o ultimo pedido de atualiza etiquetas.
        /// </summary>
        public DateTime? DataHoraPedidoSincronizacaoEtiqueta
        {
            get { return this.FDataHoraPedidoSincronizacaoEtiqueta; }
            set { FDataHoraPedidoSincronizacaoEtiqueta = value; }
        }
        /// <summary>
        /// Null when no request has been recorded. RealizaSolicitacaoSincronizacaoBancoEtiquetas
        /// stamps it with DateTime.Now when it opens a request, and ObtemParametros hands it to
        /// NullAsDBNull on every save.
        /// </summary>
        DateTime? FDataHoraPedidoSincronizacaoEtiqueta;


        /// <summary>
        /// Loja que deu inicio de sincronia de etiquetas, apenas utilizado caso sistema em modo central e se faz necessario por criterios de autenticação.
        /// </summary>
        public int? LojaSolicitanteSincroniaEtiquetas
        {
            get { return FLojaSolicitanteSincroniaEtiquetas; }
            set { FLojaSolicitanteSincroniaEtiquetas = value; }
        }
        /// <summary>
        /// Holds the business unit number of the requesting instance. The exception is unit -1,
        /// which RealizaSolicitacaoSincronizacaoBancoEtiquetas replaces with the code of the first
        /// active store before saving.
        /// </summary>
        private int? FLojaSolicitanteSincroniaEtiquetas;

        /// <summary>
        /// Data e hora que a ultima vez que foi verificado na cloud se há nova atualização de etiqeutas.
        /// </summary>
        public DateTime? DataUltimoPedidoVerificacaoEtiquetasCloud
        {
            get { return FDataUltimoPedidoVerificacaoEtiquetasCloud; }
            set { FDataUltimoPedidoVerificacaoEtiquetasCloud = value; }
        }
        /// <summary>
        /// Read from CSI_DATAHORA_ULTIMA_VERIFICACAO_ETIQUETA_CLOUD only when that column exists,
        /// and written back through NullAsDBNull on every save.
        /// </summary>
        private DateTime? FDataUltimoPedidoVerificacaoEtiquetasCloud;

        /// <summary>
        /// Ultima vez que foi solicitado o feedback sobre o update de firmware, para controlar os intervalos de tempo para o gerenciador de pedido de feedback de firmware na cloud.
        /// </summary>
        public DateTime? DataUltimoPedidoFeedbackUpdateFirmwareCloud
        {
            get { return FDataUltimoPedidoFeedbackUpdateFirmwareCloud; }
            set { FDataUltimoPedidoFeedbackUpdateFirmwareCloud = value; }
        }
        /// <summary>
        /// Written on every save to CSI_DATAHORA_ULTIMO_FEEDBACK_UPDATE_FIRMWARE, but AtualizaDados
        /// does not read that column. After a load, this field therefore keeps whatever value the
        /// instance already held.
        /// </summary>
        private DateTime? FDataUltimoPedidoFeedbackUpdateFirmwareCloud;


        /// <summary>
        /// Data e hora que modificacao foi alterado na cloud.
        /// </summary>
        public DateTime? DataUltimaModificacaoEtiquetasCloud
        {
            get { return FDataUltimaModificacaoEtiquetasCloud; }
            set { FDataUltimaModificacaoEtiquetasCloud = value; }
        }
        /// <summary>
        /// Loaded only when CSI_DATAHORA_ULTIMA_MODIFICACAO_ETIQUETA_CLOUD exists; a DBNull value
        /// becomes null through DBNullAsDateTimeNullable.
        /// </summary>
        private DateTime? FDataUltimaModificacaoEtiquetasCloud;

        /// <summary>
        /// Quantidade de etiquetas para atualizar, utilizado para controle interno da cloud.
        /// </summary>
        public int QntdeEtiquetasParaAtualizar
        {
            get { return FQntdeEtiquetasParaAtualizar; }
            set { FQntdeEtiquetasParaAtualizar = value; }
        }
        /// <summary>
        /// Loaded with Convert.ToInt32, so a DBNull in CSI_QTDE_ETIQUETAS_PARA_ATUALIZAR makes
        /// AtualizaDados throw InvalidCastException rather than yield zero.
        /// </summary>
        private int FQntdeEtiquetasParaAtualizar;

        /// <summary>
        /// Quantidade de susbstituições de etiquetas já realizadas com sucesso.
        /// </summary>
        public int QntdeEtiquetasAtualizadas
        {
            get { return FQntdeEtiquetasAtualizadas; }
            set { FQntdeEtiquetasAtualizadas = value; }
        }
        /// <summary>
        /// This is only the in-memory copy. AlteraQuantidadeEtiquetasAtualizadasSincronia
        /// increments the column directly in SQL and leaves this field unchanged until the next
        /// CarregaConfiguracaoAtual.
        /// </summary>
        private int FQntdeEtiquetasAtualizadas;

        /// <summary>
        /// Histórico da sincronia de etiquetas em andamento para controle da cloud.
        /// </summary>
        public string HistoricoSincroniaEtiquetas
        {
            get { return FHistoricoSincroniaEtiquetas; }
            set { FHistoricoSincroniaEtiquetas = value; }
        }
        /// <summary>
        /// Starts as an empty string. A load copies the column with ToString, and DBNull.ToString
        /// returns an empty string, so a null history also ends up empty here.
        /// </summary>
        private string FHistoricoSincroniaEtiquetas = string.Empty;


        /// <summary>
        /// Tipo de autenticação utilizada para conectar com a API REST/bancos globais.
        /// O tipo de autenticação é escolhido nas configurações de sistema na parte de web service.
        /// Obs: Echange bruto foi removido na versão do MGV7 (5.7.18 emitida em 04/04/19) e por isso a alterarnativa deve ser migrada para OAuth.
        /// </summary>
        public TipoAutenticacaoEnum TipoAutenticacaoWS { get; set; }

        /// <summary>
        /// Certificado com a chave pública do banco estático String Base64 + salt, utilizado para encriptografar os dados que são transmitidos do MGV para o banco.
        /// </summary>
        public string CertificadoDigitalWS { get; set; }
        #endregion

        #region Atributos da Classe

        /// <summary>
        /// Price update mode, stored as its integer value in CSI_MODO_ATUALIZA_PRECO. The field
        /// initializer and LimpaCampos both fall back to AtualizaArquivoUnico.
        /// </summary>
        public ModoAtualizacaoPrecoEnum ModoAtualizacaoPreco
        {
            get { return this.FModoAtualizacaoPrecoEnum; }
            set { this.FModoAtualizacaoPrecoEnum = value; }
        }
        private ModoAtualizacaoPrecoEnum FModoAtualizacaoPrecoEnum = ModoAtualizacaoPrecoEnum.AtualizaArquivoUnico;

        /// <summary>
        /// Loaded from CSI_MODO_ATUALIZACAO_ESTADO_OPERACAO with Convert.ToInt32. LimpaCampos does
        /// not reset it, so on an empty table it keeps its earlier value, initially Nao.
        /// </summary>
        public SimNaoEnum ModoAtualizacaoEstadoOperacaoConstante
        {
            get { return this.FModoAtualizacaoEstadoOperacaoConstanteEnum; }
            set { this.FModoAtualizacaoEstadoOperacaoConstanteEnum = value; }
        }
        private SimNaoEnum FModoAtualizacaoEstadoOperacaoConstanteEnum = SimNaoEnum.Nao;

        public double TempoAtualizacaoConstante
        {
            get { return FTempoAtualizacaoConstante; }
            set { FTempoAtualizacaoConstante = value; }
        }
        private Double FTempoAtualizacaoConstante;


        /// <summary>
        /// Same load and save path as TempoAtualizacaoConstante, using CSI_TEMPO_TENTA_RECONECTAR.
        /// </summary>
        public double TempoTentarReconectar
        {
            get { return FTempoTentarReconectar; }
            set { FTempoTentarReconectar = value; }
        }
        private Double FTempoTentarReconectar;


        /// <summary>
        /// Date of the store files, DateTime.MinValue until loaded. Outside central mode,
        /// ObtemParametros overwrites it with DateTime.Now each time parameters are built, so a
        /// value set here only reaches the database in central mode.
        /// </summary>
        public DateTime DataAquivoLojas
        {
            get { return this.FDataArquivoLojas; }
            set { this.FDataArquivoLojas = value; }
        }
        private DateTime FDataArquivoLojas = DateTime.MinValue;

        /// <summary>
        /// Mass unit, "kg" until loaded. Once Salva succeeds, this value is copied into the
        /// TraducaoAlnolor singleton.
        /// </summary>
        public string UnidadeMassa
        {
            get { return this.FUnidadeMassa; }
            set { this.FUnidadeMassa = value; }
        }
        private string FUnidadeMassa = "kg";

        /// <summary>
        /// Currency unit, handled the same way as UnidadeMassa, including the copy into
        /// TraducaoAlnolor after a successful save.
        /// </summary>
        public string UnidadeMonetaria
        {
            get { return this.FUnidadeMonetaria; }
            set { this.FUnidadeMonetaria = value; }
        }
        private string FUnidadeMonetaria = "R$";

        /// <summary>
        /// When true in a central mode, VerificaControleCentralizado reports centralized control.
        /// In ModoCentral it also makes ObtemChaveCriptografia return ChaveCriptoControle.
        /// </summary>
        public bool UtilizaCfgServidoresCentralizada { get; set; }

        public string IPCargaRemota { get; set; }

        public string IPControle { get; set; }

        public string IPGerenciadorWeb { get; set; }

        /// <summary>
        /// Read from and written to the CSI_PORTA_COM_BAL_ETH column. 9000 is used both when the
        /// column is DBNull and after LimpaCampos.
        /// </summary>
        public int PortaGerenciadorWeb { get; set; }

        /// <summary>
        /// ObtemChaveCriptografia returns this key instead of the caller's default when the head
        /// office runs with centralized server settings.
        /// </summary>
        public string ChaveCriptoControle { get; set; }

        /// <summary>
        /// Kept in memory as a list but stored as XML in CSI_OPCAO_COMUNICACAO, converted by
        /// Funcoes in each direction. SalvaOpcoesComunicacao replaces the whole list at once.
        /// </summary>
        public List<OpcoesComunicacaoTO> OpcoesDeComunicacaoDefault { get; set; }

        public string IdiomaWindows { get; set; }

        /// <summary>
        /// Clear text in memory. AtualizaDados decrypts the stored column and ObtemParametros
        /// encrypts a copy again; both steps are skipped for an empty value.
        /// </summary>
        public string PalavraChaveWS { get; set; }

        public int PortaWS { get; set; }

        public string EnderecoWS { get; set; }

        /// <summary>
        /// Changed on load only when the stored integer is a defined EnumProtocolo member.
        /// LimpaCampos sets it to TCP.
        /// </summary>
        public EnumProtocolo TipoProtocoloWS { get; set; }

        /// <summary>
        /// Loaded from CFG_TIME_OUT without an explicit default; LimpaCampos sets it to 10.
        /// </summary>
        public int TimeOutWS { get; set; }

        /// <summary>
        /// Contingency key, decrypted on load and encrypted on save with the same pattern as
        /// PalavraChaveWS.
        /// </summary>
        public string PalavraChaveContingencia { get; set; }

        public int PortaContingencia { get; set; }

        public EnumProtocolo TipoProtocoloContingencia { get; set; }

        public string EnderecoWSGlobal { get; set; }

        /// <summary>
        /// Mapped to CSI_HABILITA_CONTINGENCIA_REDE, the same column that SincronizacaoGlobalAtiva
        /// reads and DesabilitaContingenciaDeRede clears.
        /// </summary>
        public bool SincronizacaoGlobalHabilitada { get; set; }

        /// <summary>
        /// Null when never checked. ObtemDataUltimaVerificaoWSGlobal reads the same column
        /// directly, without a full load.
        /// </summary>
        public DateTime? DataUltimaVerificaoWSGlobal { get; set; }

        public bool UtilizaLegendaPersonalisadaPesoLiquido { get; set; }

        public string TextoLegendaPersonalizadaPesoLiquido { get; set; }

        /// <summary>
        /// Read only when CSI_CONTIGENCIA_ATIVADA is in the result set, and reset to false by
        /// LimpaCampos.
        /// </summary>
        public bool ContigenciaAtivada { get; set; }

        // Valores: 1 - Automatico | 0 - Manual
        public int ContigenciaModo { get; set; }

        // Valores: 1 - True | 0 - False
        public int ContingenciaAssinaturaMGVCloud { get; set; }

        /// <summary>
        /// Determina se o banco automaticamente gerencia a base de arquivos (lojas e etiquetas) durante a instalação da atualização.
        /// Ao final da atualização do banco na loja do central nesta configuração é true, antes de ser true é false.
        /// </summary>
        public bool BancoDeterminouLocalizacaoDosArquivos { get; set; }

        /// <summary>
        /// Initialized to Default. AtualizaDados reads CSI_PADRAO_INF_NUTRI with Convert.ToInt16,
        /// and the static nutrition helpers below read that column with their own query rather than
        /// through this property.
        /// </summary>
        public EnumPadraoInfoNutricional PadraoDeInformacaoNutricional { get; set; } = EnumPadraoInfoNutricional.Default;


        /// <summary>
        /// Loaded only when CSI_UTILIZA_CONTROLE_ACESSO_PERFIL exists, and saved to it on every
        /// save.
        /// </summary>
        public bool UtilizaPerfilControleAcesso { get; set; }

        public bool AtualizaIgPorta
        {
            get { return this.FAtualizaIgPorta; }
            set { this.FAtualizaIgPorta = value; }
        }
        /// <summary>
        /// Backing field loaded from CSI_ATUALIZA_CFG_IG_PORTA_AUTOMATICAMENTE_BALANCAS and saved
        /// to the same column.
        /// </summary>
        private Boolean FAtualizaIgPorta;


        public string EnderecoIpGw_Balancas
        {
            get { return this.FEnderecoIpGW_Balancas; }
            set { this.FEnderecoIpGW_Balancas = value; }
        }
        /// <summary>
        /// Gateway address read with DBNullAsString and saved through NullAsDBNull; LimpaCampos
        /// does not reset it.
        /// </summary>
        private string FEnderecoIpGW_Balancas;

        public bool AtualizaCfgMitManager
        {
            get { return this.FAtualizaCfgMitManager; }
            set { this.FAtualizaCfgMitManager = value; }
        }
        /// <summary>
        /// Loaded from and saved to CSI_ATUALIZA_CFG_MIT_MANAGER; LimpaCampos does not reset it.
        /// </summary>
        private Boolean FAtualizaCfgMitManager;

        public string EnderecoIpMitManager
        {
            get { return this.FEnderecoIpMitManager; }
            set { this.FEnderecoIpMitManager = value; }
        }
        private string FEnderecoIpMitManager;

        public string PortaMitManager
        {
            get { return this.FPortaMitManager; }
            set { this.FPortaMitManager = value; }
        }
        /// <summary>
        /// The port is kept as text both when read with DBNullAsString and when saved, so no
        /// numeric range is enforced here.
        /// </summary>
        private string FPortaMitManager;

        public bool AtualizaPortaTCPServer { get; set; }
        /// <summary>
        /// Port kept as text like PortaMitManager, and reset to an empty string by LimpaCampos.
        /// </summary>
        public string PortaTCPServerBalanca { get; set; }

        #endregion

        #region Construtores
        /// <summary>
        /// Shared setup for both constructors. It points the base class at tbConfiguracaoSistema
        /// with CSI_CODIGO as the key, which the base select-all, count and save operations rely
        /// on.
        /// </summary>
        private void ConstroiClasse()
        {
            // Evaluated once at construction, so a change of central mode afterwards does not
            // affect an existing instance.
            this.UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
            this.SQLObj = new tbConfiguracaoSistema();
            this.Tabela = SQLObj.Nome;
            this.Chave = "CSI_CODIGO";
        }

        /// <summary>
        /// Passes the business unit to the base class. The static helpers here use -1 or a unit
        /// code taken from InformacoesMGV, and RealizaSolicitacaoSincronizacaoBancoEtiquetas gives
        /// -1 special treatment.
        /// </summary>
        public ConfiguracaoSistemaNegocio(int numeroUnidade) : base(numeroUnidade) { ConstroiClasse(); }

        /// <summary>
        /// Leaves the business unit to the base class's parameterless constructor.
        /// </summary>
        public ConfiguracaoSistemaNegocio() { ConstroiClasse(); }
        #endregion

        #region Métodos Públicos

        /// <summary>
        /// Copies the first row of the first table into the properties; an empty DataSet or a table
        /// without rows clears them through LimpaCampos instead. Columns guarded by
        /// Columns.Contains may be absent and then leave their property as it was. Every other
        /// column must be present, since the DataRow indexer throws ArgumentException for an
        /// unknown column name.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];
                // Round-trips through int so the key is kept as its decimal text; a stored 1
                // becomes "1".
                Codigo = Convert.ToInt32(row["CSI_CODIGO"]).ToString();
                FModoAtualizacaoPrecoEnum = (ModoAtualizacaoPrecoEnum)Convert.ToInt32(row["CSI_MODO_ATUALIZA_PRECO"]);
                FModoAtualizacaoEstadoOperacaoConstanteEnum = (SimNaoEnum)Convert.ToInt32(row["CSI_MODO_ATUALIZACAO_ESTADO_OPERACAO"]);
                FTempoAtualizacaoConstante = Convert.ToDouble(row["CSI_TEMPO_ATUALIZACAO_CONSTANTE"]);
                FTempoTentarReconectar = Convert.ToDouble(row["CSI_TEMPO_TENTA_RECONECTAR"]);
                FDataArquivoLojas = Convert.ToDateTime(row["CSI_DATA_ARQ_LOJA"]);
                FUnidadeMassa = Metodos.DBNullAsString(row["CSI_UNIDADE_MASSA"]);
                FUnidadeMonetaria = Metodos.DBNullAsString(row["CSI_UNIDADE_MONETARIA"]);
                UtilizaCfgServidoresCentralizada = Metodos.DBNullAsBoolean(row["CSI_UTILIZA_CFG_SRV_CENTRALIZADA"]);
                IPGerenciadorWeb = Metodos.DBNullAsString(row["CSI_END_IP_COM_GERENC_WEB"]);
                IPCargaRemota = Metodos.DBNullAsString(row["CSI_ENDERECO_IP_CARGA_REMOTA"]);
                IPControle = Metodos.DBNullAsString(row["CSI_END_IP_CONTROLE"]);
                ChaveCriptoControle = Metodos.DBNullAsString(row["CSI_CHAVE_OBRIG_BAL_ETH"]);
                // The default 9000 matches the value LimpaCampos sets.
                PortaGerenciadorWeb = Metodos.DBNullAsInt(row["CSI_PORTA_COM_BAL_ETH"], 9000);

                if (row.Table.Columns.Contains("CSI_CONTIGENCIA_ATIVADA"))
                {
                    ContigenciaAtivada = Metodos.DBNullAsBoolean(row["CSI_CONTIGENCIA_ATIVADA"]);
                }

                if (row.Table.Columns.Contains("CSI_CONTIGENCIA_MODO"))
                {
                    ContigenciaModo = Metodos.DBNullAsInt(row["CSI_CONTIGENCIA_MODO"]);
                }

                if (row.Table.Columns.Contains("CSI_CONTINGENCIA_ASSINATURA_CLOUD"))
                {
                    ContingenciaAssinaturaMGVCloud = Metodos.DBNullAsInt(row["CSI_CONTINGENCIA_ASSINATURA_CLOUD"]);
                }

                if (row.Table.Columns.Contains("CSI_ATUALIZA_BANCO_ETIQUETA"))
                {
                    // Cast straight from the boxed column value, not through Convert or a Metodos
                    // helper as the neighbouring optional columns are.
                    this.EstadoSincronizacaoBancoEtiqueta = (EnumPedidoAtualizarBcoEtq)row["CSI_ATUALIZA_BANCO_ETIQUETA"];
                }

                if (row.Table.Columns.Contains("CSI_DATAHORA_PEDIDO_SINCRONIZACAO_ETIQUETA"))
                {
                    this.DataHoraPedidoSincronizacaoEtiqueta = Metodos.DBNullAsDateTimeNullable(row["CSI_DATAHORA_PEDIDO_SINCRONIZACAO_ETIQUETA"]);
                }

                if (row.Table.Columns.Contains("CSI_LOJA_SOLICITANTE_SINCRONIZACAO_ETIQUETA"))
                {
                    this.LojaSolicitanteSincroniaEtiquetas = Metodos.DBNullAsIntNullable(row["CSI_LOJA_SOLICITANTE_SINCRONIZACAO_ETIQUETA"]);
                }

                if (row.Table.Columns.Contains("CSI_DATAHORA_ULTIMA_MODIFICACAO_ETIQUETA_CLOUD"))
                {
                    this.DataUltimaModificacaoEtiquetasCloud = Metodos.DBNullAsDateTimeNullable(row["CSI_DATAHORA_ULTIMA_MODIFICACAO_ETIQUETA_CLOUD"]);
                }

                if (row.Table.Columns.Contains("CSI_DATAHORA_ULTIMA_VERIFICACAO_ETIQUETA_CLOUD"))
                {
                    this.DataUltimoPedidoVerificacaoEtiquetasCloud = Metodos.DBNullAsDateTimeNullable(row["CSI_DATAHORA_ULTIMA_VERIFICACAO_ETIQUETA_CLOUD"]);
                }

                if (row.Table.Columns.Contains("CSI_QTDE_ETIQUETAS_PARA_ATUALIZAR"))
                {
                    this.QntdeEtiquetasParaAtualizar = Convert.ToInt32(row["CSI_QTDE_ETIQUETAS_PARA_ATUALIZAR"]);
                }

                if (row.Table.Columns.Contains("CSI_QTDE_ETIQUETAS_ATUALIZADAS"))
                {
                    this.QntdeEtiquetasAtualizadas = Convert.ToInt32(row["CSI_QTDE_ETIQUETAS_ATUALIZADAS"]);
                }

                if (row.Table.Columns.Contains("CSI_HISTORICO_SINCRONIA_ETIQUETAS"))
                {
                    // ToString turns a DBNull history into an empty string.
                    this.HistoricoSincroniaEtiquetas = row["CSI_HISTORICO_SINCRONIA_ETIQUETAS"].ToString();
                }

                // The default here is 0, while LimpaCampos sets 9300 for the same property. A
                // DBNull column and an empty table therefore give different ports.
                PortaWS = Metodos.DBNullAsInt(row["CFG_PORTA"], 0);

                // If Descriptografa throws, the catch keeps the stored text as it is, so an
                // unencrypted key still loads. A DBNull or empty column skips decryption entirely
                // and leaves PalavraChaveWS with its previous value.
                try
                {
                    if (row["CFG_PALAVRA_CHAVE"] != DBNull.Value && row["CFG_PALAVRA_CHAVE"].ToString() != string.Empty)
                    {
                        PalavraChaveWS = CriptografiaMGV7.Descriptografa(row["CFG_PALAVRA_CHAVE"].ToString());
                    }
                }
                catch
                {
                    PalavraChaveWS = Metodos.DBNullAsString(row["CFG_PALAVRA_CHAVE"]);
                }

                // An integer that is not a defined EnumProtocolo member leaves the previous
                // protocol in place. This includes the 0 substituted for DBNull, when 0 is not
                // defined.
                int protocolo = Metodos.DBNullAsInt(row["CFG_PROTOCOLO"], 0);

                if (Enum.IsDefined(typeof(EnumProtocolo), protocolo))
                    TipoProtocoloWS = (EnumProtocolo)protocolo;

                TimeOutWS = Metodos.DBNullAsInt(row["CFG_TIME_OUT"]);

                // Parses the XML text into the option list, the reverse of the conversion in
                // ObtemParametros.
                OpcoesDeComunicacaoDefault = Funcoes.ConverteXmlParaOpcoesComunicacao(Metodos.DBNullAsString(row["CSI_OPCAO_COMUNICACAO"]));

                IdiomaWindows = Metodos.DBNullAsString(row["CFG_IDIOMA_WINDOWS"]);

                PortaContingencia = Metodos.DBNullAsInt(row["CSI_PORTA_CONTINGENCIA"], 0);

                // Same decrypt-or-keep-raw pattern as the web service key, applied to the
                // contingency key.
                try
                {
                    if (row["CSI_PALAVRA_CHAVE_CONTINGENCIA"] != DBNull.Value &&
                        row["CSI_PALAVRA_CHAVE_CONTINGENCIA"].ToString() != string.Empty)
                    {
                        PalavraChaveContingencia = CriptografiaMGV7.Descriptografa(row["CSI_PALAVRA_CHAVE_CONTINGENCIA"].ToString());
                    }
                }
                catch
                {
                    PalavraChaveContingencia = Metodos.DBNullAsString(row["CSI_PALAVRA_CHAVE_CONTINGENCIA"]);
                }


                // Same defined-member check as CFG_PROTOCOLO, so an unknown value keeps the
                // earlier contingency protocol.
                int protocoloContingencia = Metodos.DBNullAsInt(row["CSI_PROTOCOLO_CONTINGENCIA"], 0);
                if (Enum.IsDefined(typeof(EnumProtocolo), protocoloContingencia))
                    TipoProtocoloContingencia = (EnumProtocolo)protocoloContingencia;

                EnderecoWSGlobal = Metodos.DBNullAsString(row["CSI_ENDERECO_WEB_SERVICE"]);
                // CSI_HABILITA_CONTINGENCIA_REDE feeds SincronizacaoGlobalHabilitada, not
                // ContigenciaAtivada.
                SincronizacaoGlobalHabilitada = Metodos.DBNullAsBoolean(row["CSI_HABILITA_CONTINGENCIA_REDE"]);
                AtualizaIgPorta = Metodos.DBNullAsBoolean(row["CSI_ATUALIZA_CFG_IG_PORTA_AUTOMATICAMENTE_BALANCAS"]);
                EnderecoIpGw_Balancas = Metodos.DBNullAsString(row["CSI_ENDERECO_IP_GW_BALANCAS"]);
                AtualizaCfgMitManager = Metodos.DBNullAsBoolean(row["CSI_ATUALIZA_CFG_MIT_MANAGER"]);
                EnderecoIpMitManager = Metodos.DBNullAsString(row["CSI_ENDERECO_IP_MIT_MANAGER"]);
                PortaMitManager = Metodos.DBNullAsString(row["CSI_PORTA_MIT_MANAGER"]);
                EnderecoWS = Metodos.DBNullAsString(row["CSI_ENDERECO_IP_WEB_SERVICE"]);
                DataUltimaVerificaoWSGlobal = Metodos.DBNullAsDateTimeNullable(row["CSI_WSGLOBAL_DT_ULTIMA_VERIFICACAO"]);
                AtualizaPortaTCPServer = Metodos.DBNullAsBoolean(row["CSI_ATUALIZA_AUTOMATIC_PORTA_TCP_BAL"]);
                PortaTCPServerBalanca = Metodos.DBNullAsString(row["CSI_PORTA_TCP_SERVER_BAL"]);
                // Convert.ToInt16 throws on DBNull, so this column must hold a value for the load
                // to finish.
                PadraoDeInformacaoNutricional = (EnumPadraoInfoNutricional)Convert.ToInt16(row["CSI_PADRAO_INF_NUTRI"]);
                UtilizaLegendaPersonalisadaPesoLiquido = Metodos.DBNullAsBoolean(row["CSI_IMP_LEG_PERSONALIZADA_NO_PESO"]);
                TextoLegendaPersonalizadaPesoLiquido = Metodos.DBNullAsString(row["CSI_LEGENDA_PESO_LIQUIDO"]);

                if (row.Table.Columns.Contains("CSI_TIPO_AUTENTICACAO_WEB_SERVICE"))
                {
                    // Cast from the integer without the Enum.IsDefined check used for the protocol
                    // columns.
                    TipoAutenticacaoWS = (TipoAutenticacaoEnum)Metodos.DBNullAsInt(row["CSI_TIPO_AUTENTICACAO_WEB_SERVICE"]);
                }

                if (row.Table.Columns.Contains("CSI_CERTIFICADO_WEB_SERVICE"))
                {
                    CertificadoDigitalWS = Metodos.DBNullAsString(row["CSI_CERTIFICADO_WEB_SERVICE"]);
                }
                if (row.Table.Columns.Contains("CSI_BANCO_DETERMINA_LOCAL_ARQUIVOS_AUTOMATICAMENTE"))
                {
                    BancoDeterminouLocalizacaoDosArquivos = Metodos.DBNullAsBoolean(row["CSI_BANCO_DETERMINA_LOCAL_ARQUIVOS_AUTOMATICAMENTE"]);
                }

                if (row.Table.Columns.Contains("CSI_UTILIZA_CONTROLE_ACESSO_PERFIL"))
                {
                    UtilizaPerfilControleAcesso = Metodos.DBNullAsBoolean(row["CSI_UTILIZA_CONTROLE_ACESSO_PERFIL"]);
                }
            }
            else
            {
                // Resets only the fields LimpaCampos lists. Units, update intervals, MIT manager
                // and gateway settings, authentication, certificate and all label synchronization
                // state keep their values.
                LimpaCampos();
            }

            // Raised in both branches, so listeners are notified even when the fields were only
            // cleared.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Restores the connection, contingency and labelling fields to their defaults: code "0",
        /// ports 9000 and 9300, TCP protocols, timeout 10 and legend "(N)". The fields that
        /// AtualizaDados clears through this method are the only ones affected.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = "0";
            FModoAtualizacaoPrecoEnum = ModoAtualizacaoPrecoEnum.AtualizaArquivoUnico;
            FDataArquivoLojas = DateTime.MinValue;
            // The chained assignment sets all three addresses to an empty string.
            IPControle = IPGerenciadorWeb = IPCargaRemota = string.Empty;
            PortaGerenciadorWeb = 9000;
            ChaveCriptoControle = "0000";

            PortaWS = 9300;
            TipoProtocoloWS = EnumProtocolo.TCP;
            UtilizaCfgServidoresCentralizada = false;
            PalavraChaveWS = string.Empty;
            TimeOutWS = 10;
            IdiomaWindows = string.Empty;

            PortaContingencia = 9300;
            TipoProtocoloContingencia = EnumProtocolo.TCP;
            PalavraChaveContingencia = string.Empty;
            EnderecoWSGlobal = string.Empty;
            SincronizacaoGlobalHabilitada = false;

            EnderecoWS = string.Empty;
            DataUltimaVerificaoWSGlobal = null;
            AtualizaPortaTCPServer = false;
            PortaTCPServerBalanca = string.Empty;
            PadraoDeInformacaoNutricional = EnumPadraoInfoNutricional.Default;
            UtilizaLegendaPersonalisadaPesoLiquido = false;
            TextoLegendaPersonalizadaPesoLiquido = "(N)";

            ContigenciaAtivada = false;
            ContigenciaModo = 0;

            UtilizaPerfilControleAcesso = false;
        }

        /// <summary>
        /// Carrega a configuração atual do sistema a partir do banco de dados.
        /// </summary>
        public void CarregaConfiguracaoAtual()
        {
            // Runs the base class's select-all query for this table and hands the result to
            // AtualizaDados. An empty table leaves the object in its LimpaCampos state and still
            // fires the update event.
            AtualizaDados(this.Seleciona(this.SQLObj.QuerySelecionaTodos));
        }


        /// <summary>
        /// Desativa a contingência de rede
        /// </summary>
        public void DesabilitaContingenciaDeRede()
        {

            // Updates every row without a filter. It does not change SincronizacaoGlobalHabilitada
            // in memory, so call CarregaConfiguracaoAtual to see the new value.
            Executa("update tbConfiguracaoSistema set CSI_HABILITA_CONTINGENCIA_REDE = 0");
        }

        #region métodos de banco
        /// <summary>
        /// Builds one SqlParameter per column, each named after its column, into a fixed-size array
        /// of 53. Every slot is filled by the assignments below, so adding a column means raising
        /// the size too. Otherwise i runs past the end and throws IndexOutOfRangeException.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[53];
            int i = 0;

            // Side effect: outside central mode, each call stamps the store file date with the
            // current time before it is written, which changes DataAquivoLojas in memory as well.
            if (!InformacoesMGV.ModoCentral)
            {
                FDataArquivoLojas = DateTime.Now;
            }

            parametros[i++] = new SqlParameter("CSI_CODIGO", Codigo);
            parametros[i++] = new SqlParameter("CSI_MODO_ATUALIZA_PRECO", (int)FModoAtualizacaoPrecoEnum);
            parametros[i++] = new SqlParameter("CSI_MODO_ATUALIZACAO_ESTADO_OPERACAO", (int)FModoAtualizacaoEstadoOperacaoConstanteEnum);
            parametros[i++] = new SqlParameter("CSI_TEMPO_ATUALIZACAO_CONSTANTE", FTempoAtualizacaoConstante);
            parametros[i++] = new SqlParameter("CSI_TEMPO_TENTA_RECONECTAR", FTempoTentarReconectar);
            parametros[i++] = new SqlParameter("CSI_DATA_ARQ_LOJA", FDataArquivoLojas);
            parametros[i++] = new SqlParameter("CSI_UNIDADE_MASSA", FUnidadeMassa);
            parametros[i++] = new SqlParameter("CSI_UNIDADE_MONETARIA", FUnidadeMonetaria);
            parametros[i++] = new SqlParameter("CSI_UTILIZA_CFG_SRV_CENTRALIZADA", UtilizaCfgServidoresCentralizada);
            parametros[i++] = new SqlParameter("CSI_PORTA_COM_BAL_ETH", PortaGerenciadorWeb);
            parametros[i++] = new SqlParameter("CSI_CHAVE_OBRIG_BAL_ETH", ChaveCriptoControle);
            parametros[i++] = new SqlParameter("CSI_END_IP_COM_GERENC_WEB", IPGerenciadorWeb);
            parametros[i++] = new SqlParameter("CSI_END_IP_CONTROLE", IPControle);
            parametros[i++] = new SqlParameter("CSI_ENDERECO_IP_CARGA_REMOTA", IPCargaRemota);
            // Serialized to XML here, the reverse of ConverteXmlParaOpcoesComunicacao in
            // AtualizaDados.
            parametros[i++] = new SqlParameter("CSI_OPCAO_COMUNICACAO", Funcoes.ConverteOpcoesComunicacaoParaXml(OpcoesDeComunicacaoDefault));

            parametros[i++] = new SqlParameter("CFG_PORTA", PortaWS);

            // Encrypts a local copy, leaving PalavraChaveWS itself in clear text. A null or empty
            // key skips Criptografa and goes to NullAsDBNull unchanged.
            string palavraChave = PalavraChaveWS;
            if (!string.IsNullOrEmpty(palavraChave))
            {
                palavraChave = CriptografiaMGV7.Criptografa(PalavraChaveWS);
            }

            parametros[i++] = new SqlParameter("CFG_PALAVRA_CHAVE", palavraChave.NullAsDBNull());
            // Passed as the enum value itself, while the price, operation-state and nutrition
            // enums are cast to int first.
            parametros[i++] = new SqlParameter("CFG_PROTOCOLO", TipoProtocoloWS);
            parametros[i++] = new SqlParameter("CFG_TIME_OUT", TimeOutWS);
            parametros[i++] = new SqlParameter("CFG_IDIOMA_WINDOWS", IdiomaWindows);
            parametros[i++] = new SqlParameter("CSI_PORTA_CONTINGENCIA", PortaContingencia);

            // Same copy-then-encrypt step as for PalavraChaveWS, so the contingency key also stays
            // in clear text in memory.
            string palavraChaveContingencia = PalavraChaveContingencia;
            if (!string.IsNullOrEmpty(palavraChaveContingencia))
            {
                palavraChaveContingencia = CriptografiaMGV7.Criptografa(PalavraChaveContingencia);
            }

            parametros[i++] = new SqlParameter("CSI_PALAVRA_CHAVE_CONTINGENCIA", palavraChaveContingencia.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_PROTOCOLO_CONTINGENCIA", TipoProtocoloContingencia);
            parametros[i++] = new SqlParameter("CSI_ENDERECO_WEB_SERVICE", EnderecoWSGlobal);
            parametros[i++] = new SqlParameter("CSI_HABILITA_CONTINGENCIA_REDE", SincronizacaoGlobalHabilitada);
            parametros[i++] = new SqlParameter("CSI_ATUALIZA_CFG_MIT_MANAGER", AtualizaCfgMitManager);
            parametros[i++] = new SqlParameter("CSI_ENDERECO_IP_MIT_MANAGER", EnderecoIpMitManager.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_PORTA_MIT_MANAGER", PortaMitManager.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_ATUALIZA_CFG_IG_PORTA_AUTOMATICAMENTE_BALANCAS", AtualizaIgPorta);
            parametros[i++] = new SqlParameter("CSI_ENDERECO_IP_GW_BALANCAS", EnderecoIpGw_Balancas.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_ENDERECO_IP_WEB_SERVICE", EnderecoWS.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_WSGLOBAL_DT_ULTIMA_VERIFICACAO", DataUltimaVerificaoWSGlobal.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_ATUALIZA_AUTOMATIC_PORTA_TCP_BAL", AtualizaPortaTCPServer.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_PORTA_TCP_SERVER_BAL", PortaTCPServerBalanca.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_PADRAO_INF_NUTRI", (int)PadraoDeInformacaoNutricional);

            parametros[i++] = new SqlParameter("CSI_IMP_LEG_PERSONALIZADA_NO_PESO", UtilizaLegendaPersonalisadaPesoLiquido);
            parametros[i++] = new SqlParameter("CSI_LEGENDA_PESO_LIQUIDO", TextoLegendaPersonalizadaPesoLiquido);
            // The label synchronization block below is always written, even though AtualizaDados
            // reads most of these columns only when they exist.
            parametros[i++] = new SqlParameter("CSI_ATUALIZA_BANCO_ETIQUETA", EstadoSincronizacaoBancoEtiqueta);
            parametros[i++] = new SqlParameter("CSI_DATAHORA_PEDIDO_SINCRONIZACAO_ETIQUETA", DataHoraPedidoSincronizacaoEtiqueta.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_LOJA_SOLICITANTE_SINCRONIZACAO_ETIQUETA", LojaSolicitanteSincroniaEtiquetas.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_DATAHORA_ULTIMA_MODIFICACAO_ETIQUETA_CLOUD", DataUltimaModificacaoEtiquetasCloud.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_DATAHORA_ULTIMA_VERIFICACAO_ETIQUETA_CLOUD", DataUltimoPedidoVerificacaoEtiquetasCloud.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_DATAHORA_ULTIMO_FEEDBACK_UPDATE_FIRMWARE", DataUltimoPedidoFeedbackUpdateFirmwareCloud.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_QTDE_ETIQUETAS_PARA_ATUALIZAR", QntdeEtiquetasParaAtualizar);
            parametros[i++] = new SqlParameter("CSI_QTDE_ETIQUETAS_ATUALIZADAS", QntdeEtiquetasAtualizadas);
            parametros[i++] = new SqlParameter("CSI_HISTORICO_SINCRONIA_ETIQUETAS", HistoricoSincroniaEtiquetas.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_TIPO_AUTENTICACAO_WEB_SERVICE", TipoAutenticacaoWS.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_CERTIFICADO_WEB_SERVICE", CertificadoDigitalWS.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_CONTIGENCIA_ATIVADA", ContigenciaAtivada.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_CONTIGENCIA_MODO", ContigenciaModo.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_CONTINGENCIA_ASSINATURA_CLOUD", ContingenciaAssinaturaMGVCloud.NullAsDBNull());
            parametros[i++] = new SqlParameter("CSI_BANCO_DETERMINA_LOCAL_ARQUIVOS_AUTOMATICAMENTE", BancoDeterminouLocalizacaoDosArquivos);
            parametros[i++] = new SqlParameter("CSI_UTILIZA_CONTROLE_ACESSO_PERFIL", UtilizaPerfilControleAcesso);

            return parametros;
        }

        /// <summary>
        /// Altera o registro em uso ou Insere um novo caso ele não exista
        /// </summary>
        public override bool Salva()
        {
            // A table with no rows means the base save inserts; otherwise it updates the existing
            // record. The count is taken with the current Transaction.
            if (this.QuantidadeRegistros(this.Transaction) == 0)
                this.NovoRegistro = true;
            else
                this.NovoRegistro = false;

            // Only a successful save updates the translation singleton. On failure,
            // TraducaoAlnolor keeps its previous units.
            bool salvou = base.Salva();

            if (salvou)
            {
                TraducaoAlnolor.ObtemInstancia().UnidadeMassa = UnidadeMassa;
                TraducaoAlnolor.ObtemInstancia().UnidadeMonetaria = UnidadeMonetaria;
                // Called after both units are assigned, so the reload runs with the new values in
                // place.
                TraducaoAlnolor.ObtemInstancia().RecarregaIdiomaDefault();
            }

            return salvou;
        }

        #endregion

        /// <summary>
        /// Verifica se a máquina esta configurada no modo de comunicação centralizada
        /// </summary>
        /// <returns>Retorna True caso Configurado em modo centralizado</returns>
        public static bool VerificaControleCentralizado(out ConfiguracaoSistemaNegocio cfg)
        {
            // With neither central mode, returns false and sets cfg to null, so callers must test
            // the result before using cfg. Otherwise cfg is a loaded instance for unit -1 that
            // this method does not dispose; the caller owns it.
            if (!InformacoesMGV.ModoCentral && !InformacoesMGV.ModoCentralLoja)
            {
                cfg = null;
                return false;
            }
            else
            {
                bool retorno;
                cfg = new ConfiguracaoSistemaNegocio(-1);
                cfg.CarregaConfiguracaoAtual();

                retorno = cfg.UtilizaCfgServidoresCentralizada;

                return retorno;
            }
        }

        /// <summary>
        /// Verifica se a máquina esta configurada no modo de comunicação centralizada nas configurações da matriz.
        /// </summary>
        /// <returns>Retorna True caso Configurado em modo centralizado</returns>
        public static bool VerificaControleCentralizado()
        {
            // Same test as the out overload, but the instance is disposed on return; use this
            // overload when only the flag is needed.
            if (!(InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja))
                return false;
            using (ConfiguracaoSistemaNegocio csn = new ConfiguracaoSistemaNegocio(-1))
            {
                csn.CarregaConfiguracaoAtual();

                return csn.UtilizaCfgServidoresCentralizada;
            }
        }


        /// <summary>
        /// Retorna a String que deveria ser utilziada para realizar as criptografias.
        /// Em Modo Centro e aberto pelo transporte de agendas a criptografia utiliza a agenda para criptografar, porem no MGV o transporte não possui agendas e faz necessario criptografar com a a chave definida nas configurações do sistema.
        /// </summary>
        /// <param name="chaveDefault">Chave utilizada para lógica normal de criptografia.</param>
        /// <returns>(se necessário) A chave que agora é a chave definida na configuração do sistema no banco.</returns>
        public static string ObtemChaveCriptografia(string chaveDefault)
        {
            string retorno = chaveDefault;
            // Only ModoCentral switches the key, not ModoCentralLoja as in
            // VerificaControleCentralizado. For example, in central mode with
            // UtilizaCfgServidoresCentralizada true the stored ChaveCriptoControle is returned;
            // with it false, chaveDefault comes back unchanged.
            if (InformacoesMGV.ModoCentral)
            {
                using (ConfiguracaoSistemaNegocio csn = new ConfiguracaoSistemaNegocio(-1))
                {
                    csn.CarregaConfiguracaoAtual();
                    if (csn.UtilizaCfgServidoresCentralizada)
                    {
                        retorno = csn.ChaveCriptoControle;
                    }
                }
            }
            return retorno;
        }

        /// <summary>
        /// Salva opções de comunicação para controle de servidor estático.
        /// </summary>
        public void SalvaOpcoesComunicacao(Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaDeOpcoes)
        {
            // Null or empty input does nothing and does not touch the database.
            if (listaDeOpcoes != null && listaDeOpcoes.Any())
            {
                // Reloads first, so all other properties hold the stored values before Salva runs.
                this.CarregaConfiguracaoAtual();
                List<OpcoesComunicacaoTO> lista = new List<OpcoesComunicacaoTO>();
                // Dictionary keys are unique, so the list gets exactly one entry per TipoDadoEnum
                // present in the input.
                foreach (var opcao in listaDeOpcoes)
                {
                    OpcoesComunicacaoTO adicionar = new OpcoesComunicacaoTO();
                    adicionar.TipoDado = opcao.Key;
                    adicionar.Valor = opcao.Value;

                    lista.Add(adicionar);
                }

                this.OpcoesDeComunicacaoDefault = lista;
                // The result of Salva is not returned, so callers cannot tell from this method
                // whether the options were stored.
                this.Salva();
            }
        }

        /// <summary>
        /// Metodo para consultar e verficar se a loja ou o central estão em sincronização "Global".
        /// </summary>
        /// <returns>True se estiver em sincronização global</returns>
        public static bool SincronizacaoGlobalAtiva()
        {
            // Uses the store or head-office code from InformacoesMGV and a fixed query instead of
            // a full load. Only the first row's CSI_HABILITA_CONTINGENCIA_REDE is read, and an
            // empty table gives false.
            bool sincronizacaoAtiva = false;
            using (ConfiguracaoSistemaNegocio configNegocio = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                DataSet ds = configNegocio.Seleciona("select CSI_HABILITA_CONTINGENCIA_REDE, CSI_ENDERECO_WEB_SERVICE, CSI_PORTA_CONTINGENCIA, CSI_PROTOCOLO_CONTINGENCIA, CSI_WSGLOBAL_DT_ULTIMA_VERIFICACAO from tbConfiguracaoSistema");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    sincronizacaoAtiva = Metodos.DBNullAsBoolean(ds.Tables[0].Rows[0]["CSI_HABILITA_CONTINGENCIA_REDE"]);
                }
            }
            return sincronizacaoAtiva;
        }

        /// <summary>
        /// Metodo para consultar a data da última verificação da sincronização "Global".
        /// </summary>
        /// <returns>A data da última verificação ou nulo se não houver</returns>
        public static DateTime? ObtemDataUltimaVerificaoWSGlobal()
        {
            // Stays null both when the table is empty and when the column is DBNull.
            DateTime? retorno = null;

            using (ConfiguracaoSistemaNegocio configNegocio = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                DataSet ds = configNegocio.Seleciona("select CSI_HABILITA_CONTINGENCIA_REDE, CSI_ENDERECO_WEB_SERVICE, CSI_PORTA_CONTINGENCIA, CSI_PROTOCOLO_CONTINGENCIA, CSI_WSGLOBAL_DT_ULTIMA_VERIFICACAO from tbConfiguracaoSistema");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    retorno = Metodos.DBNullAsDateTimeNullable(ds.Tables[0].Rows[0]["CSI_WSGLOBAL_DT_ULTIMA_VERIFICACAO"]);
                }
            }

            return retorno;
        }



        /// <summary>
        /// Método utilizado no processo de imprimir relatório de infomrações nutricionais.
        /// Verifica o Padrão ANVISA reforçado.
        /// </summary>
        public static EnumPadraoInfoNutricional ObtemPadraoInfNutricional(int loja)
        {
            // Starts from the system standard and, unless that is Undefined, replaces it with the
            // store's own standard. When IMPRESSAO_INFORMACOES_NUTRICIONAIS is inactive, Anvisa
            // then falls back to Utilizada and AnvisaReforcada to Default. For example, a store on
            // AnvisaReforcada with the feature off returns Default, and with it on stays
            // AnvisaReforcada.
            EnumPadraoInfoNutricional padraoIN = ObtemPadraoInfNutricionalSistema();
            // An Undefined system standard is returned as it is, without asking the store.
            if (padraoIN != EnumPadraoInfoNutricional.Undefined)//Validação das configurações em secção.
            {
                using (ConfiguracaoAplicacaoNegocio configNeg = new ConfiguracaoAplicacaoNegocio(loja))//Loja: Para saber qual o setor estamos procurando a informação.
                {
                    padraoIN = configNeg.ConsultaPadraoNutricionalDaLoja();
                }
            }
            if (padraoIN == EnumPadraoInfoNutricional.Anvisa || padraoIN == EnumPadraoInfoNutricional.AnvisaReforcada)
            {
                //Se a função não está ativa retorna para o padrão anterior
                if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.IMPRESSAO_INFORMACOES_NUTRICIONAIS))
                {
                    if (padraoIN == EnumPadraoInfoNutricional.Anvisa)
                    {
                        padraoIN = EnumPadraoInfoNutricional.Utilizada;
                    }
                    else
                    {
                        padraoIN = EnumPadraoInfoNutricional.Default;
                    }
                }
            }
            return padraoIN;
        }

        /// <summary>
        /// Método utilizado no processo de imprimir relatório de infomrações nutricionais.
        /// Verifica o padrão que está habilitado para o sistema (sem padrão de loja).
        /// </summary>
        public static EnumPadraoInfoNutricional ObtemPadraoInfNutricionalSistema()
        {
            // The starting value depends on the feature flag: AnvisaReforcada when
            // IMPRESSAO_INFORMACOES_NUTRICIONAIS is active, otherwise Default. Any row in the
            // table overrides it with the stored CSI_PADRAO_INF_NUTRI, so the flag only decides
            // the result when the table is empty.
            EnumPadraoInfoNutricional padraoIN;
            if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.IMPRESSAO_INFORMACOES_NUTRICIONAIS))
            {
                padraoIN = EnumPadraoInfoNutricional.AnvisaReforcada;
            }
            else
            {
                padraoIN = EnumPadraoInfoNutricional.Default;
            }

            using (ConfiguracaoSistemaNegocio configSistem = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento())) //numero de loja da matriz
            {
                DataSet ds = configSistem.Seleciona("select top 1 CSI_PADRAO_INF_NUTRI from tbConfiguracaoSistema");
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)//temos resultado 
                {
                    // Convert.ToInt16 throws on DBNull, and the resulting number is cast to the
                    // enum as it is.
                    padraoIN = (EnumPadraoInfoNutricional)Convert.ToInt16(ds.Tables[0].Rows[0]["CSI_PADRAO_INF_NUTRI"]);
                }
            }
            return padraoIN;
        }

        /// <summary>
        /// Debita da quantidade de etiquetas para atualizar e adiciona na quantidade de etiquetas atualizadas.
        /// </summary>
        public void AlteraQuantidadeEtiquetasAtualizadasSincronia()
        {
            // Adds one in SQL through a subquery on the same table, which SQL Server rejects if it
            // returns more than one row. CSI_QTDE_ETIQUETAS_PARA_ATUALIZAR and both in-memory
            // counters are left unchanged by this statement.
            this.Executa("update tbConfiguracaoSistema set CSI_QTDE_ETIQUETAS_ATUALIZADAS = (select CSI_QTDE_ETIQUETAS_ATUALIZADAS from tbConfiguracaoSistema ) + 1 ");
        }

        /// <summary>
        /// Método utilizado na configuração das lojas para impressão de Informações nutricionais.
        /// Verifica o padrão geral e o padrão atual da loja e retorna o padrão da loja quando ele é compatível com o padrão do sistema.
        /// Caso contrário retorna o padrão do sistema.
        /// </summary>
        public static EnumPadraoInfoNutricional AjustaPadraoINLojaAConfigSistema(EnumPadraoInfoNutricional padraoINLoja)
        {
            // Keeps the store standard only when it is in the same family as the system standard:
            // both Brazilian (Default, Utilizada, Anvisa, AnvisaReforcada), both Uruguayan, or
            // both Undefined. Otherwise the system standard is returned. For example, system
            // Uruguai with store Anvisa gives Uruguai, and system Default with store
            // AnvisaReforcada gives AnvisaReforcada. A Chile system always returns Chile.
            EnumPadraoInfoNutricional padraoINSistema = ObtemPadraoInfNutricionalSistema();
            bool padraoLojaEhBrasil;
            switch (padraoINSistema)
            {
                case EnumPadraoInfoNutricional.Default:
                case EnumPadraoInfoNutricional.Utilizada:
                case EnumPadraoInfoNutricional.Anvisa:
                case EnumPadraoInfoNutricional.AnvisaReforcada:
                    //Se for nosso ambiente brasileiro tratamos os padrões brasileiros da loja.
                    padraoLojaEhBrasil = padraoINLoja == EnumPadraoInfoNutricional.Default ||
                                         padraoINLoja == EnumPadraoInfoNutricional.Utilizada ||
                                         padraoINLoja == EnumPadraoInfoNutricional.Anvisa ||
                                         padraoINLoja == EnumPadraoInfoNutricional.AnvisaReforcada;
                    break;
                default:
                    padraoLojaEhBrasil = false;
                    break;
            }

            // True only when both the system and the store use one of the two Uruguayan standards,
            // in any combination.
            bool phLojaEhUy = (padraoINSistema == EnumPadraoInfoNutricional.Uruguai || padraoINSistema == EnumPadraoInfoNutricional.UruguaiInfoBasico) &&
                              (padraoINLoja == EnumPadraoInfoNutricional.Uruguai || padraoINLoja == EnumPadraoInfoNutricional.UruguaiInfoBasico);
            bool ambosIndefinidos = padraoINSistema == EnumPadraoInfoNutricional.Undefined && padraoINLoja == EnumPadraoInfoNutricional.Undefined;

            if (!(padraoLojaEhBrasil || phLojaEhUy || ambosIndefinidos))
            {
                return padraoINSistema;
            }
            return padraoINLoja;
        }

        /// <summary>
        /// Replica o padrão de informação nutricional para todas as lojas.
        /// </summary>
        public static void ReplicaConfigPadraoINParaTodasAsLojas(EnumPadraoInfoNutricional padraoIN)
        {
            // Applies the standard to each store from RetornaListaSomenteLojas(true), opening one
            // ConfiguracaoAplicacaoNegocio per store and loading its configuration before the
            // update. An exception on one store ends the loop, leaving later stores unchanged.
            foreach (int loja in LojaNegocio.RetornaListaSomenteLojas(true).Select(l => l.CodigoInt).ToList())
            {
                using (ConfiguracaoAplicacaoNegocio configAplicacao = new ConfiguracaoAplicacaoNegocio(loja))
                {
                    configAplicacao.CarregaConfiguracaoAtual();
                    configAplicacao.AtualizaPadraoNutricionalDaLoja(padraoIN);
                }
            }
        }

        /// <summary>
        /// Verifica as configurações do MGV matriz(configSisetma) se é padrão Anvisa.
        /// </summary>
        public static bool VerificaSePadraoINAnvisa()
        {
            bool retorno = false;
            // Uses the logged store, so the answer can differ per store and follows the
            // feature-flag fallback of ObtemPadraoInfNutricional.
            EnumPadraoInfoNutricional padraoINLoja = ObtemPadraoInfNutricional(InformacoesMGV.CodigoLojaLogada);
            // Default and Utilizada also count as Brazilian here; Undefined and any non-Brazilian
            // standard leave the result false.
            switch (padraoINLoja)
            {
                case EnumPadraoInfoNutricional.Default:
                case EnumPadraoInfoNutricional.Utilizada:
                case EnumPadraoInfoNutricional.Anvisa:
                case EnumPadraoInfoNutricional.AnvisaReforcada:
                    retorno = true;
                    break;
            }
            return retorno;
        }

        /// <summary>
        /// Verifica as configurações do MGV filial os 2 padrões uruguaios.
        /// </summary>
        public static bool VerificaSePadraoINUruguai()
        {
            bool retorno = false;
            // True for either Uruguayan standard of the logged store, after the same feature-flag
            // fallback.
            EnumPadraoInfoNutricional padraoINLoja = ObtemPadraoInfNutricional(InformacoesMGV.CodigoLojaLogada);
            if (padraoINLoja == EnumPadraoInfoNutricional.Uruguai || padraoINLoja == EnumPadraoInfoNutricional.UruguaiInfoBasico)
            {
                retorno = true;
            }
            return retorno;
        }

        /// <summary>
        /// Verifica as configurações do MGV filial o padrão chileno.
        /// </summary>
        public static bool VerificaSePadraoINChile()
        {
            bool retorno = false;
            // Compares the logged store's effective standard against Chile only.
            EnumPadraoInfoNutricional padraoINLoja = ObtemPadraoInfNutricional(InformacoesMGV.CodigoLojaLogada);
            if (padraoINLoja == EnumPadraoInfoNutricional.Chile)
            {
                retorno = true;
            }
            return retorno;
        }



        /// <summary>
        /// Utilizado pelo wsGlobal para atualizar a data a qual foi realizado a ultima verificação de atualizações de arquivos de lojas.
        /// </summary>
        /// <param name="data">A data utilizada para atualização.</param>
        public void AtualizaDataArquivoLojas(DateTime data)
        {
            // Updates every row with a parameterized date and leaves DataAquivoLojas in memory
            // unchanged.
            SqlParameter paramData = new SqlParameter("CSI_DATA_ARQ_LOJA", data);
            List<SqlParameter> parametros = new List<SqlParameter>();
            parametros.Add(paramData);

            string query = "update tbConfiguracaoSistema set CSI_DATA_ARQ_LOJA = @CSI_DATA_ARQ_LOJA";
            Executa(query, parametros.ToArray(), true);
        }

        /// <summary>
        /// Retorna a data que foi realizada a ultima atualização de arquivos na matriz para controle das lojas.
        /// </summary>
        /// <returns></returns>
        public DateTime ConsultaDataArquivoLojas()
        {
            string query = "select CSI_DATA_ARQ_LOJA " +
                            " from tbConfiguracaoSistema (nolock)";

            // Reads with nolock, so the result may include uncommitted data.
            object retorno = ExecutaEscalar(query, null, false, true);

            // Null or DBNull maps to DateTime.MinValue, the same value the field starts with.
            if (retorno == null || retorno == DBNull.Value)
                return DateTime.MinValue;

            return Convert.ToDateTime(retorno);
        }

        /// <summary>
        /// Serve para atualizar o status do banco de etiquetas, e determinar a loja solicitante aonde seria a origem dos arquivos.
        /// Solicita inicio de uma sincronia de etiquetas.
        /// </summary>
        /// <returns>O valor "true" caso tenha sido possivel executar.</returns>
        public bool RealizaSolicitacaoSincronizacaoBancoEtiquetas()
        {
            // Reloads first, so the guard tests the stored state rather than a stale copy. A
            // request already marked PedidoRealizado returns false without saving. Otherwise the
            // state, the time and the requester are set, and the result of Salva is returned.
            CarregaConfiguracaoAtual();
            if (this.EstadoSincronizacaoBancoEtiqueta != EnumPedidoAtualizarBcoEtq.PedidoRealizado)
            {
                this.EstadoSincronizacaoBancoEtiqueta = EnumPedidoAtualizarBcoEtq.PedidoRealizado;
                this.DataHoraPedidoSincronizacaoEtiqueta = DateTime.Now;
                this.LojaSolicitanteSincroniaEtiquetas = this.NumeroUnidadeNegocio;

                // Unit -1 has no store number of its own, so the first active store from
                // SelecionaLojasNoBD becomes the requester. For example, unit 5 records 5, while
                // unit -1 with active stores 3 and 7 listed in that order records 3.
                if (this.NumeroUnidadeNegocio == -1)
                {
                    //número de loja passa a ser a primeira loja ativa
                    using (LojaNegocio ln = new LojaNegocio())
                    {
                        LojaTO primeiraLojaAtiva = ln.SelecionaLojasNoBD(false, false, true).Where(l => l.Ativo == true).FirstOrDefault();
                        this.LojaSolicitanteSincroniaEtiquetas = primeiraLojaAtiva.CodigoInt;
                    }
                }

                return this.Salva();
            }

            return false;
        }


        /// <summary>
        /// Utilizado para verificar se a loja deve criar em seu banco de dados um linkedServer para localizar os arquivos OU se o próprio banco faz isto de forma automática.
        /// </summary>
        /// <returns>True se deve utilizar o Linked Server e Falso se o próprio banco faz a localização de forma automática.</returns>
        public static bool VerificaSeDeveFazerLinkedServer()
        {
            // Outside central mode always false. In central mode, true exactly when the database
            // has not taken over the file location.
            if (!InformacoesMGV.ModoCentral)
            {
                return false;
            }
            else
            {
                return !VerificaSeBancoDeterminouLocalizacaoDosArquivos();
            }
        }

        /// <summary>
        /// Identifica se o banco está determinando a localização dos arquivos de forma automática.
        /// Se Falso significa que o banco não faz isso e precisa realizar um procedimento complementar para configurar o local dos arquivos.
        /// </summary>
        /// <returns></returns>
        public static bool VerificaSeBancoDeterminouLocalizacaoDosArquivos()
        {
            // Loads the full configuration for the management-tables unit only to read one flag;
            // the instance is disposed on return.
            using (ConfiguracaoSistemaNegocio csn = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
            {
                csn.CarregaConfiguracaoAtual();
                return csn.BancoDeterminouLocalizacaoDosArquivos;
            }
        }

        #endregion
        #region Interface ICadastro

        /// <summary>
        /// Explicit ICadastro members: each getter, setter and method passes straight to the
        /// matching AbstractNegocio member and adds no behaviour of its own.
        /// </summary>
        int ICadastro.ValorCampoSequencial
        {
            get { return base.ValorCampoSequencial; }
            set { base.ValorCampoSequencial = value; }
        }

        string ICadastro.IndiceAtual
        {
            get { return base.IndiceAtual; }
            set { base.IndiceAtual = value; }
        }

        bool ICadastro.NovoRegistro
        {
            get { return base.NovoRegistro; }
            set { base.NovoRegistro = value; }
        }

        string ICadastro.Chave
        {
            get { return base.Chave; }
            set { base.Chave = value; }
        }

        string ICadastro.MensagemErroCadastro
        {
            get { return base.MensagemErroCadastro; }
            set { base.MensagemErroCadastro = value; }
        }

        Exception ICadastro.UltimaExcecao
        {
            get { return base.UltimaExcecao; }
            set { base.UltimaExcecao = value; }
        }

        string ICadastro.Ordem
        {
            get { return base.Ordem; }
            set { base.Ordem = value; }
        }

        string ICadastro.CamposCadastro
        {
            get { return base.CamposCadastro; }
            set { base.CamposCadastro = value; }
        }

        string ICadastro.Join
        {
            get { return base.Join; }
            set { base.Join = value; }
        }

        string ICadastro.GroupBy
        {
            get { return base.GroupBy; }
            set { base.GroupBy = value; }
        }

        bool ICadastro.UtilizaSP
        {
            get { return base.UtilizaSP; }
            set { base.UtilizaSP = value; }
        }

        bool ICadastro.RealizaAuditoria
        {
            get { return base.RealizaAuditoria; }
            set { base.RealizaAuditoria = value; }
        }

        string ICadastro.NomeCampoSequencial
        {
            get { return base.NomeCampoSequencial; }
            set { base.NomeCampoSequencial = value; }
        }

        void ICadastro.Anterior(SqlTransaction transacao)
        {
            base.Anterior(transacao);
        }

        /// <summary>
        /// On an explicit interface implementation the default argument values have no effect,
        /// because calls through ICadastro use the interface's own defaults.
        /// </summary>
        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento = false)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento = false)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }

        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento = false)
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

        #endregion

        #region Interface IAcessoBanco

        /// <summary>
        /// Explicit IAcessoBanco members, likewise forwarding each call to the base class.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get { return base.TrabalharDesconectado; }
            set { base.TrabalharDesconectado = value; }
        }

        string IAcessoBanco.StringConexao
        {
            get { return base.StringConexao; }
            set { base.StringConexao = value; }
        }

        SqlConnection IAcessoBanco.Conexao
        {
            get { return base.Conexao; }
            set { base.Conexao = value; }
        }

        string IAcessoBanco.CamposListaRegistro
        {
            get { return base.CamposListaRegistro; }
            set { base.CamposListaRegistro = value; }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get { return base.ControleTransacionalViaSQLTransaction; }
            set { base.ControleTransacionalViaSQLTransaction = value; }
        }

        /// <summary>
        /// Exposes the flag that ConstroiClasse sets from the two central modes.
        /// </summary>
        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get { return base.UtilizaConexaoMatriz; }
            set { base.UtilizaConexaoMatriz = value; }
        }

        /// <summary>
        /// Exposes the unit passed to the constructor, which
        /// RealizaSolicitacaoSincronizacaoBancoEtiquetas records as the requester.
        /// </summary>
        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get { return base.NumeroUnidadeNegocio; }
            set { base.NumeroUnidadeNegocio = value; }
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

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento = false)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros = "", bool baixarNivelIsolamento = false)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento = false)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento = false)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento = false)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento = false)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }

        #endregion

        /// <summary>
        /// Address templates with composite-format placeholders: {0} takes the host and {1} the
        /// port.
        /// </summary>
        public struct CONSTANTES
        {
            public const string TCP_ADDRESS = "net.tcp://{0}:{1}/tcp";
            /// <summary>
            /// The HTTP form adds the MGV7_WCF path with a trailing slash, while the TCP form ends
            /// in /tcp.
            /// </summary>
            public const string HTTP_ADDRESS = "http://{0}:{1}/MGV7_WCF/";
        }
    }
}
