#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Data.SqlClient;
using System.IO;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comunicacao;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

#endregion

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Classe de persistência de ConfiguracaoComunicacao(Agendamento de comunicação)
    /// </summary>
    public class ConfiguracaoComunicacaoNegocio : AbstractNegocio, IConfiguracaoComunicacaoNegocio
    {
        /// <summary>
        /// Negocio dedicado à  Tipo de Dado
        /// </summary>
        private TipoDadoNegocio FTipoDado;
        /// <summary>
        /// Negocio dedicado à  Tipo de Dado
        /// </summary>
        private TipoDadoNegocio TipoDado
        {
            get
            {
                if (FTipoDado == null)
                {
                    FTipoDado = new TipoDadoNegocio(NumeroUnidadeNegocio);
                    FTipoDado.Link(this);
                }
                return FTipoDado;
            }
        }

        /// <summary>
        /// Tradutor de tags de mensagens
        /// </summary>
        private TraducaoAlnolor FTraducao;
        /// <summary>
        /// Tradutor de tags de mensagens
        /// </summary>
        private TraducaoAlnolor Tradutor
        {
            get
            {
                if (FTraducao == null)
                {
                    FTraducao = TraducaoAlnolor.ObtemInstancia();
                }
                return FTraducao;
            }
        }

        #region Atributos

        private Hashtable FMensagens = new Hashtable();

        private TipoConfiguracaoComunicacaoEnum FTipo;

        private TipoEnvioEnum FTipoEnvio;

        private string FPrograma = string.Empty;

        private DateTime FData = DateTime.Now;

        private bool FSimultaneidade;

        private int FNumeroTentativas;

        private bool FAgendamento;

        private string FListaDepartamentos = string.Empty;

        private List<string[]> FlistaParCodigoTipoDado = new List<string[]>();

        private FileStream FFileStream;

        private StreamWriter FStreamWriter;

        #endregion

        #region Propriedades

        /// <summary>
        /// Tipo da configuracao de comunicacao.
        /// </summary>
        public TipoConfiguracaoComunicacaoEnum Tipo
        {
            get { return FTipo; }
            set { FTipo = value; }
        }

        /// <summary>
        /// Tipo de envio da configuracao de comunicacao.
        /// </summary>
        public TipoEnvioEnum TipoEnvio
        {
            get { return FTipoEnvio; }
            set { FTipoEnvio = value; }
        }

        /// <summary>
        /// Guarda o programa que solicitou a carga ou a recepção
        /// </summary>
        public string Programa
        {
            get { return FPrograma; }
            set { FPrograma = value; }
        }

        /// <summary>
        /// Data em que a carga ou a recepção foi solicitada
        /// </summary>
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>
        /// Define se haverão várias cargas ao mesmo tempo na balança.
        /// </summary>
        public Boolean Simultaneidade
        {
            get { return FSimultaneidade; }
            set { FSimultaneidade = value; }
        }

        /// <summary>
        /// Número de tentativas de envio/recepção da carga pela balança
        /// </summary>
        public int NumeroTentativas
        {
            get { return FNumeroTentativas; }
            set { FNumeroTentativas = value; }
        }

        /// <summary>
        /// Indica se uma configuração de comunicação foi um agendamento
        /// </summary>
        public Boolean Agendamento
        {
            get { return FAgendamento; }
            set { FAgendamento = value; }
        }

        /// <summary>
        /// Lista de códigos dos departamentos contidos na carga de  departamentos
        /// </summary>
        public string ListaDepartamentos
        {
            get { return FListaDepartamentos; }
            set { FListaDepartamentos = value; }
        }

        /// <summary>
        /// Lista de itens da comunicação contendo pares de código<->tipoDado para poder organizar a carga dos itens
        /// </summary>
        public List<string[]> ListaParCodigoTipoDado
        {
            get { return FlistaParCodigoTipoDado; }
            set { FlistaParCodigoTipoDado = value; }
        }

        /// <summary>
        /// FileStream que contém as informações do arquivo de log, guardando todos os erros  encontrados
        /// para cada entidade sem associação com balança (método ConfiguracaoComunicacao.VerificaDadosAssociados)
        /// </summary>
        public FileStream FileStream
        {
            get { return FFileStream; }
            set { FFileStream = value; }
        }

        /// <summary>
        /// StreamWriter que escreve as mensagens no arquivo de log, guardando todos os erros  encontrados
        /// para cada entidade sem associação com balança (método ConfiguracaoComunicacao.VerificaDadosAssociados)
        /// </summary>
        public StreamWriter StreamWriter
        {
            get { return FStreamWriter; }
            set { FStreamWriter = value; }
        }

        private BalancaNegocio FBalancaNegocio;

        /// <summary>
        /// Negocio dedicado à balança
        /// </summary>
        public IBalancaNegocio Balanca
        {
            get
            {
                if (FBalancaNegocio == null)
                {
                    FBalancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
                    FBalancaNegocio.Link(this);
                }
                return FBalancaNegocio;
            }
            set
            {
                FBalancaNegocio = (BalancaNegocio)value;
            }
        }

        private OpcoesComunicacaoNegocio FOpcoesComunicacaoNegocio;

        /// <summary>
        /// Guarda as opções de comunicação de uma configuração de comunicação
        /// </summary>
        public IOpcoesComunicacaoNegocio OpcoesComunicacao
        {
            get
            {
                if (FOpcoesComunicacaoNegocio == null)
                {
                    FOpcoesComunicacaoNegocio = new OpcoesComunicacaoNegocio(NumeroUnidadeNegocio);
                    FOpcoesComunicacaoNegocio.Link(this);
                }
                return FOpcoesComunicacaoNegocio;
            }
            set
            {
                FOpcoesComunicacaoNegocio = (OpcoesComunicacaoNegocio)value;
            }
        }

        /// <summary>
        /// Identifica quem solicitou a comunicação
        /// </summary>
        public string Solicitante { get; set; }
        public int PortaSerialGerencRede { get; set; }
        public string VersaoGerencRede { get; set; }
        public static string AssinaturaUsuarioSolicitanteUpdtFirmwareCloud {get; set;}
        public static bool UpdateFirmwareMGV7ViaCloud { get; set; }

        #endregion

        private void ConstroiClasse()
        {
            Tabela = "tbCfgComunicacao";
            Chave = "CCO_CODIGO";
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public ConfiguracaoComunicacaoNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public ConfiguracaoComunicacaoNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Método invocado na atualização dos dados através LISTA. Atualiza os dados da classe a partir de um DataSet
        /// </summary>
        /// <param name="dados">DataSet com os valores dos campos da classe</param>
        public override void AtualizaDados(DataSet dados)
        {
            // With no rows, the fields are reset to defaults instead of keeping stale values.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                CarregaValoresDatarow(drAtual);
            }
            else
                LimpaCampos();
            ChamaEventoDadoAtualizado();
        }

        public void CarregaValoresDatarow(DataRow drAtual)
        {
            Codigo = drAtual[tbcfgComunicacao.ccoCodigo].ToString();
            Tipo = (TipoConfiguracaoComunicacaoEnum)Convert.ToInt32(drAtual[tbcfgComunicacao.ccoTipo]);
            TipoEnvio = (TipoEnvioEnum)Convert.ToInt32(drAtual[tbcfgComunicacao.ccoOpcComunicacao]);
            Programa = Convert.ToString(drAtual[tbcfgComunicacao.ccoPrograma]);
            Data = Convert.ToDateTime(drAtual[tbcfgComunicacao.ccoData]);
            Simultaneidade = Convert.ToBoolean(drAtual[tbcfgComunicacao.ccoSimultaneidade]);
            NumeroTentativas = Convert.ToInt32(drAtual[tbcfgComunicacao.ccoNumTentativas]);
            Agendamento = Convert.ToBoolean(drAtual[tbcfgComunicacao.ccoAgendamento]);
            Solicitante = Metodos.NullAsString(drAtual[tbcfgComunicacao.ccoSolicitante]);

            // The serial port and version columns are optional, because not every query returns
            // them.
            if (drAtual.Table.Columns.Contains(tbcfgComunicacao.ccoPortaSerial))
                PortaSerialGerencRede = Metodos.NullAsInt(drAtual[tbcfgComunicacao.ccoPortaSerial], 0);
            if (drAtual.Table.Columns.Contains(tbcfgComunicacao.ccoVersao))
                VersaoGerencRede = Metodos.NullAsString(drAtual[tbcfgComunicacao.ccoVersao]);

        }
        /// <summary>
        /// Atualiza os dados da classe a partir de um ConfiguracaoComunicacaoTO
        /// </summary>
        /// <param name="configuracaoComunicacaoTO">ConfiguracaoComunicacaoTO com os valores a serem atualizados</param>
        public void AtualizaDados(ConfiguracaoComunicacaoTO configuracaoComunicacaoTO)
        {
            // A null TO leaves the fields unchanged, but the update event still fires.
            if (configuracaoComunicacaoTO != null)
            {
                Codigo = configuracaoComunicacaoTO.Codigo;
                Tipo = configuracaoComunicacaoTO.Tipo;
                TipoEnvio = configuracaoComunicacaoTO.TipoEnvio;
                Programa = configuracaoComunicacaoTO.Programa;
                Data = configuracaoComunicacaoTO.Data;
                Simultaneidade = configuracaoComunicacaoTO.Simultaneidade;
                NumeroTentativas = configuracaoComunicacaoTO.NumeroTentativas;
                Agendamento = configuracaoComunicacaoTO.Agendamento;
                Solicitante = configuracaoComunicacaoTO.Solicitante;
                PortaSerialGerencRede = configuracaoComunicacaoTO.PortaSerialGerencRede;
                VersaoGerencRede = configuracaoComunicacaoTO.VersaoGerencRede;
                AssinaturaUsuarioSolicitanteUpdtFirmwareCloud = configuracaoComunicacaoTO.AssinaturaUsuarioSolicitanteUpdtFirmwareCloud;
                UpdateFirmwareMGV7ViaCloud = configuracaoComunicacaoTO.UpdateFirmwareMGV7ViaCloud;

            }
            ChamaEventoDadoAtualizado();
        }
        /// <summary>
        /// Método invocado na LISTA de inclusão de registro para limpar os campos da classe
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Tipo = TipoConfiguracaoComunicacaoEnum.CargaBalanca;
            TipoEnvio = TipoEnvioEnum.TodasBalancas;
            Programa = string.Empty;
            Data = DateTime.Now;
            Simultaneidade = false;
            NumeroTentativas = 0;
            Agendamento = false;
            // A new record defaults its requester to the local machine name.
            Solicitante = System.Environment.MachineName;
            PortaSerialGerencRede = 0;
            VersaoGerencRede = string.Empty;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Insere um registro na tabela de ConfiguracaoComunicacao. A chave primária é auto-incremento.
        /// </summary>
        internal override void Insere()
        {
            InsereComAutoincremento();
        }

        /// <summary>
        /// Obtém os parâmetros SQL a partir dos valores da classe (Atributos).
        /// </summary>
        /// <returns>Parâmetros SQL</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            return new SqlParameter[]  { 
                new SqlParameter("@" + tbcfgComunicacao.ccoCodigo, Codigo),
                new SqlParameter("@" + tbcfgComunicacao.ccoTipo, Tipo),
                new SqlParameter("@" + tbcfgComunicacao.ccoOpcComunicacao, TipoEnvio),
                new SqlParameter("@" + tbcfgComunicacao.ccoPrograma, Programa),
                new SqlParameter("@" + tbcfgComunicacao.ccoData,  Data), 
                new SqlParameter("@" + tbcfgComunicacao.ccoSimultaneidade, Simultaneidade), 
                new SqlParameter("@" + tbcfgComunicacao.ccoNumTentativas, NumeroTentativas), 
                new SqlParameter("@" + tbcfgComunicacao.ccoAgendamento, Agendamento),
                new SqlParameter("@" + tbcfgComunicacao.ccoSolicitante, Solicitante),
                new SqlParameter("@" + tbcfgComunicacao.ccoPortaSerial, PortaSerialGerencRede),
                new SqlParameter("@" + tbcfgComunicacao.ccoVersao, VersaoGerencRede)
            };
        }

        /// <summary>
        /// Carrega a configuracao de comunicacao de carga atual.
        /// </summary>
        /// <returns>ConfiguracaoComunicacaoTO</returns> 
        public ConfiguracaoComunicacaoTO CarregaConfComunicacaoAtual()
        {
            DataSet dsRetorno = Seleciona("carregaConfComunicacaoAtual");

            ConfiguracaoComunicacaoTO confiCom = null;

            if (dsRetorno.Tables.Count > 0)
            {
                DataTable dtTable = dsRetorno.Tables[0];

                if (dtTable.Rows.Count > 0 && dtTable.Rows[0][tbcfgComunicacao.ccoCodigo] != DBNull.Value)
                {
                    // The default TO is replaced right away by MontaConfiguracaoComunicacao, which
                    // builds its own.
                    confiCom = CarregaCargaPadrao();
                    confiCom = MontaConfiguracaoComunicacao(dtTable.Rows[0]);
                }
            }
            return confiCom;
        }

        /// <summary>
        /// Carrega a configuracao de comunicacao de carga atual.
        /// </summary>
        /// <returns>ConfiguracaoComunicacaoTO</returns> 
        public ConfiguracaoComunicacaoTO CarregaConfComunicacaoAtual(TipoEnvioEnum tipo)
        {
            SqlParameter[] parametros =
            {               
                new SqlParameter("@" + tbcfgComunicacao.ccoOpcComunicacao, (int)tipo)
            };
            DataSet dsRetorno = Seleciona("carregaConfComunicacaoAtualPorOpcCom", parametros);

            ConfiguracaoComunicacaoTO confiCom = null;

            if (dsRetorno.Tables.Count > 0)
            {
                DataTable dtTable = dsRetorno.Tables[0];

                if (dtTable.Rows.Count > 0 && dtTable.Rows[0][tbcfgComunicacao.ccoCodigo] != DBNull.Value)
                {
                    confiCom = CarregaCargaPadrao();
                    confiCom = MontaConfiguracaoComunicacao(dtTable.Rows[0]);
                }
            }
            return confiCom;
        }

        /// <summary>
        /// Cria uma configuração de comunicação padrão
        /// </summary>
        /// <returns>ConfiguracaoComunicacaoTO</returns> 
        private ConfiguracaoComunicacaoTO CarregaCargaPadrao()
        {
            ConfiguracaoComunicacaoTO confiCom = new ConfiguracaoComunicacaoTO();
            var transF = TransactionFacade.ObtemInstancia(this);
            return confiCom;
        }

        /// <summary>
        /// Seleciona os dados da tabela ConfiguracaoComunicacao e preenche a classe a partir dos dados da tabela 
        /// </summary>
        /// <param name="codConfComunicacao">Campo de seleção do registro na tabela (validador)</param>
        /// <param name="dsDadosCfg">DataSet com os dados das tabelas necessárias para as configurações de comunicação. Este parâmetro foi criado pois a tabela pode ser muito grande, e desse modo pode-se
        /// carregar os dados apenas uma vez e effetuar as operações necessárias na memória do programa, melhorando a performance da aplicação</param>
        /// <returns></returns>
        public ConfiguracaoComunicacaoTO SelecionaPorCodigo(int codConfComunicacao, DataSet dsDadosCfg = null)
        {
            ConfiguracaoComunicacaoTO retorno = null;
            DataSet dsRetorno = null;
            DataTable dtTable = null;

            if (dsDadosCfg == null)
            {
                SqlParameter[] parametros =
                {               
                    new SqlParameter("@" + tbcfgComunicacao.ccoCodigo, codConfComunicacao)
                };
                dsRetorno = Seleciona("selecionarPorCodigo", parametros);

                if (dsRetorno.Tables.Count > 0)
                {
                    dtTable = dsRetorno.Tables[0];

                    if (dtTable.Rows.Count > 0 && dtTable.Rows[0][tbcfgComunicacao.ccoCodigo] != DBNull.Value)
                        retorno = MontaConfiguracaoComunicacao(dtTable.Rows[0], dsDadosCfg);
                }
            }
            else
            {
                if (dsDadosCfg.Tables.Contains(Tabela))
                {
                    dtTable = dsDadosCfg.Tables[Tabela];
                    // The filter is built from an int, so the Select expression is always a plain
                    // numeric comparison.
                    DataRow[] dr = dtTable.Select(tbcfgComunicacao.ccoCodigo + " = " + codConfComunicacao.ToString());

                    if (dr.Length > 0 && dr[0][tbcfgComunicacao.ccoCodigo] != DBNull.Value)
                    {
                        retorno = MontaConfiguracaoComunicacao(dr[0], dsDadosCfg);
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Consulta os códigos dos departamentos a serem enviados em uma comunicação com as balanças
        /// </summary>
        /// <param name="codigoConfComunicacao">Código da configuração de comunicação, indica a linha na tabela a qual será feita a navegação</param>
        /// <returns>Códigos dos departamentos a serem enviados em uma comunicação com as balanças</returns>
        public List<int> ConsultaCodigosDepartamentos(int codigoConfComunicacao)
        {
            SqlParameter[] parametros =
            {  
                new SqlParameter("@" + tbcfgComunicacao.ccoCodigo, codigoConfComunicacao)  
            };
            DataSet dsRetorno = Seleciona("consultaCodigosDepartamentos", parametros);

            List<int> listaCodigosDeptos = new List<int>();
            if (dsRetorno.Tables.Count > 0 && dsRetorno.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow linha in dsRetorno.Tables[0].Rows)
                {
                    listaCodigosDeptos.Add(Convert.ToInt32(linha[0]));
                }
            }
            return listaCodigosDeptos;
        }

        /// <summary>
        /// Monta a configuração de comunicação correspondente a um registro da tabela do banco de dados
        /// </summary>
        /// <param name="dr">Linha da tabela do banco de dados contendo os dados da configuração de comunicação</param>
        /// <param name="dsTotal">DataSet com o conteúdo da tabela ConfiguraçãoComunicação. 
        /// Este parâmetro foi criado pois a tabela pode ser muito grande, e desse modo pode-se
        /// carregar os dados apenas uma vez e effetuar as operações necessárias na memória do programa, melhorando a performance da aplicação</param>
        /// <returns>ConfiguracaoComunicacaoTO</returns>
        private ConfiguracaoComunicacaoTO MontaConfiguracaoComunicacao(DataRow dr, DataSet dsTotal = null)
        {
            ConfiguracaoComunicacaoTO confiCom = CarregaCargaPadrao();
            var codigoConfincfg = (int)dr[tbcfgComunicacao.ccoCodigo];
            confiCom.Codigo = codigoConfincfg.ToString();
            confiCom.Tipo = (TipoConfiguracaoComunicacaoEnum)Convert.ToInt32(dr[tbcfgComunicacao.ccoTipo]);
            confiCom.TipoEnvio = (TipoEnvioEnum)Convert.ToInt32(dr[tbcfgComunicacao.ccoOpcComunicacao]);
            confiCom.Programa = Convert.ToString(dr[tbcfgComunicacao.ccoPrograma]);
            confiCom.Data = Convert.ToDateTime(dr[tbcfgComunicacao.ccoData]);
            confiCom.Simultaneidade = Convert.ToBoolean(dr[tbcfgComunicacao.ccoSimultaneidade]);
            confiCom.NumeroTentativas = Convert.ToInt32(dr[tbcfgComunicacao.ccoNumTentativas]);
            confiCom.Agendamento = Convert.ToBoolean(dr[tbcfgComunicacao.ccoAgendamento]);
            confiCom.Solicitante = Metodos.NullAsString(dr[tbcfgComunicacao.ccoSolicitante]);
            confiCom.NumeroDaUnicadeDeNegocio = NumeroUnidadeNegocio;
            // The cloud firmware fields are static. They are copied from whatever was last set on
            // any instance, not from this row.
            confiCom.UpdateFirmwareMGV7ViaCloud = UpdateFirmwareMGV7ViaCloud;
            confiCom.AssinaturaUsuarioSolicitanteUpdtFirmwareCloud = AssinaturaUsuarioSolicitanteUpdtFirmwareCloud;

            // When the row comes from a join that has the per-scale attempt column, that value
            // overrides the header's attempt count.
            if (dr.Table.Columns.Contains(tbcfgComunicacaoBal.ccbTentativa))
                confiCom.NumeroTentativas = Convert.ToInt32(dr[tbcfgComunicacaoBal.ccbTentativa]);
            if (dr.Table.Columns.Contains(tbcfgComunicacao.ccoPortaSerial))
                confiCom.PortaSerialGerencRede = Metodos.NullAsInt(dr[tbcfgComunicacao.ccoPortaSerial], 0);
            if (dr.Table.Columns.Contains(tbcfgComunicacao.ccoVersao))
                confiCom.VersaoGerencRede = Metodos.NullAsString(dr[tbcfgComunicacao.ccoVersao]);
            if (dr.Table.Columns.Contains("ECO_DESCRICAO"))
                confiCom.EstadoSolicitacaoTraduzido = Metodos.NullAsString(dr["ECO_DESCRICAO"]);
            if (dr.Table.Columns.Contains("ECB_DESCRICAO"))
                confiCom.EstadoSolicitacaoBalTraduzido = Metodos.NullAsString(dr["ECB_DESCRICAO"]);

            confiCom.SelecionaTOsPorIdHandler = OpcoesComunicacaoNegocio.SelecionaTosPorConfiguracaoDaComunicaco;
            
            //Navegador para a tabela que contém os códigos dos depaartamentos
            var ccBalDptoNegocio = new ConfComunicacaoDeptoNegocio(NumeroUnidadeNegocio);
            ccBalDptoNegocio.Link(this);
            
            var cfgCompleta = new OpcoesComunicacaoNegocio(NumeroUnidadeNegocio);
            cfgCompleta.Link(this);
            
            // With a preloaded DataSet, options are read from its tbOpcoesComunicacao table
            // instead of the database.
            if (dsTotal == null)                            
                confiCom.ListaOpcoesComunicacao = cfgCompleta.CarregaOpcoesComunicacaoAtual(codigoConfincfg, null);
            else            
                confiCom.ListaOpcoesComunicacao = cfgCompleta.CarregaOpcoesComunicacaoAtual(codigoConfincfg, dsTotal.Tables["tbOpcoesComunicacao"]);

            if (dr.Table.Columns.Contains("ECO_CODIGO"))
                confiCom.EstadoSolicitacao = (EstadoComunicacaoEnum)Convert.ToInt32(dr["ECO_CODIGO"]);

            //Cada tipo de comunicação possui uma navegação e uma fonte de dados distinta
            switch (confiCom.TipoEnvio)
            {
                //Carregar Departamentos
                case TipoEnvioEnum.ListaDepartamentos:                   
                    confiCom.ListaCodigosDepartamentos = ccBalDptoNegocio.ConsultaCodigosDepartamentos(codigoConfincfg, dsTotal);
                    using (var cc_negocio = new BalancaNegocio(NumeroUnidadeNegocio))
                    {
                        cc_negocio.Link(this);
                        confiCom.ListaCodigosBalancas = cc_negocio.ConsultaCodigosPorDepartamentos(confiCom.ListaCodigosDepartamentos);
                    }
                    break;

                //Enviar Balanças
                case TipoEnvioEnum.TodasBalancas:
                    using (var cc_negocio = new BalancaNegocio(NumeroUnidadeNegocio))
                    {
                        cc_negocio.Link(this);
                        confiCom.ListaCodigosBalancas = cc_negocio.ConsultaCodigosBalancas(true);
                    }
                    break;

                //Carregar Balanças
                case TipoEnvioEnum.ListaBalancas:
                    using (var cc_negocio = new ConfComunicacaoBalancaNegocio(NumeroUnidadeNegocio))
                    {
                        cc_negocio.Link(this);

                        using (var cfgBalMgvIII = new ConfComunicacaoBalancaMGVIIINegocio(NumeroUnidadeNegocio))
                        {
                            cfgBalMgvIII.Link(this);
                            confiCom.ListaCodigosBalancas = cc_negocio.ConsultaCodBalancasConfComunicacaoBalanca(codigoConfincfg, dsTotal);

                            var lstBalMGVIII = cfgBalMgvIII.ConsultaCodBalancasMGVIIIConfComunicacaoBalanca(codigoConfincfg);
                            // MGVIII scale codes are appended after the normal codes in the same
                            // list.
                            foreach (var cod in lstBalMGVIII)
                            {
                                confiCom.ListaCodigosBalancas.Add((int)cod);
                            }
                        }
                    }
                    break;
            }
            return confiCom;
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            DataSet dsRetorno = Seleciona("selecionarTodos");

            List<AbstractTO> listaConfCom = new List<AbstractTO>();
            if (dsRetorno.Tables.Count > 0 && dsRetorno.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsRetorno.Tables[0].Rows)
                {
                    listaConfCom.Add(MontaConfiguracaoComunicacao(dr));
                }
            }
            return listaConfCom;
        }

        /// <summary>
        /// Seleciona o maior codigo na tabela de configuração de comunicação
        /// </summary>
        /// <returns>Maior codigo na tabela de configuração de comunicação</returns>
        internal int SelecionaMaiorCodigo()
        {
            int maiorCodigo = Convert.ToInt32(ExecutaEscalar("selecionarMaiorCodigo", null));
            return maiorCodigo;
        }

        /// <summary>
        /// Pede que o Mgv7 solicite a lista de balanças para o driver de comunicação
        /// </summary>
        /// <param name="configuracaoComunicacao">Configuração de comunicação que contém os dados correspondentes a carga requisitada</param>
        /// <returns>true se a solicitação for gravada corretamente no banco de dados</returns>
        public Boolean SolicitarCargaBalancas(ConfiguracaoComunicacaoTO configuracaoComunicacao)
        {
            return SolicitarComunicacao(configuracaoComunicacao, true, null, 0);
        }

        /// <summary>
        /// Pede que o Mgv7 solicite a carga ou recepção nas balanças
        /// </summary>
        /// <param name="configuracaoComunicacao">Configuração de comunicação que contém os dados correspondentes a carga requisitada</param>
        /// <param name="incluiFila">Se true será gravada uma solicitação na fila de comunicação</param>
        /// <param name="codigoAgendamento">Código do agendamento que ocasionou a comunicação (pode ser nulo antes o valor é igual ao código da comunicação que foi inserida)</param>
        /// <param name="numeroCargaBalancaParaCargaAutomatica">Parâmetro que indica o número de carga da balança no momento da execução do botão de carga automática. Esse parâmetro é necessário para efetuar a verificação se a balança número 'x' entrou no modo carga automática mais de uma vez sem realizar uma carga completa. Por padrão este parâmetro será 0, e a verificação será ignorada.</param>
        /// <returns>true se a solicitação for gravada corretamente no banco de dados</returns>
        public Boolean SolicitarComunicacao(ConfiguracaoComunicacaoTO configuracaoComunicacao, Boolean incluiFila, Nullable<int> codigoAgendamento, int numeroCargaBalancaParaCargaAutomatica)
        {
            var transactionFacade = TransactionFacade.ObtemInstancia(this);

            using (var cfgCom_negocio = transactionFacade.Fabrica<ConfComunicacaoBalancaNegocio>(this.NumeroUnidadeNegocio))
            using (var ccDpto_negocio = transactionFacade.Fabrica<ConfComunicacaoDeptoNegocio>(this.NumeroUnidadeNegocio))
            using (var cfgComBalMGVIII_negocio = transactionFacade.Fabrica<ConfComunicacaoBalancaMGVIIINegocio>(this.NumeroUnidadeNegocio))
            using (var opcoesComunicacao_bll = transactionFacade.Fabrica<OpcoesComunicacaoNegocio>(this.NumeroUnidadeNegocio))
            using (var fila_bll = transactionFacade.Fabrica<FilaComunicacaoNegocio>(this.NumeroUnidadeNegocio))
            {
                try
                {
                    // Copying the TO into this instance comes before Salva because Salva persists
                    // this object's fields through ObtemParametros, not the TO's.
                    AtualizaDados(configuracaoComunicacao);
                    AbreConexao();
                    // Everything from the header row through the queue entry runs inside one
                    // transaction, so the driver never sees a queue entry whose scale rows or
                    // options are only partly written.
                    transactionFacade.BeginTransaction();

                    if (!Salva())
                    {
                        transactionFacade.RollBackTransaction();
                        return false;
                    }

                    // Codigo is read only after Salva succeeds, because on an insert the
                    // auto-increment key is assigned there. It is copied back into the caller's TO
                    // so callers such as SalvaPedidoCarga can return it.
                    int codigoConfCom = Convert.ToInt32(Codigo);
                    configuracaoComunicacao.Codigo = Codigo;

                    //Removendo os dados das tabelas auxiliares de configuração de comunicação
                    cfgComBalMGVIII_negocio.CodConfComunicacao = codigoConfCom;
                    cfgComBalMGVIII_negocio.ExcluirPorCodigoConfComunicacao(configuracaoComunicacao);

                    cfgCom_negocio.CodConfComunicacao = codigoConfCom;
                    cfgCom_negocio.ExcluirPorCodigoConfComunicacao(configuracaoComunicacao);

                    ccDpto_negocio.CodComunicacao = codigoConfCom;
                    ccDpto_negocio.ExcluirPorCodigoConfComunicacao(configuracaoComunicacao);

                    //Salva os departamentos do pedido (agendamento ou carga pela tela)
                    if ((configuracaoComunicacao.ListaCodigosDepartamentos != null) && (configuracaoComunicacao.TipoEnvio == TipoEnvioEnum.ListaDepartamentos))
                    {
                        foreach (int codDepto in configuracaoComunicacao.ListaCodigosDepartamentos)
                        {
                            ccDpto_negocio.NovoRegistro = true;
                            ccDpto_negocio.CodComunicacao = codigoConfCom;
                            ccDpto_negocio.CodDepartamento = codDepto;

                            if (!ccDpto_negocio.Salva())
                            {
                                transactionFacade.RollBackTransaction();
                                return false;
                            }
                        }
                    }

                    foreach (var codigoBalanca in configuracaoComunicacao.ListaCodigosBalancas)
                    {
                        // A negative scale code sends the row to the MGVIII table instead of the
                        // normal one. -2 marks an entry/exit scale, and any other negative value
                        // is stored as a non entry/exit scale. The code itself is not kept on the
                        // MGVIII row.
                        if (codigoBalanca < 0) //Código para MGVIII
                        {
                        
                            cfgComBalMGVIII_negocio.NovoRegistro = true;
                            cfgComBalMGVIII_negocio.CodConfComunicacao = codigoConfCom;
                            cfgComBalMGVIII_negocio.EstadoBalanca = EstadoComunicacaoBalancaEnum.NaoIniciada;
                            // Each scale row starts as not started, with attempt 1 and 0%
                            // progress, so the communication driver picks it up from the
                            // beginning.
                            cfgComBalMGVIII_negocio.NumeroTentativas = 1;
                            cfgComBalMGVIII_negocio.PercentualProgresso = 0;
                            if (codigoBalanca == -2)
                            {
                                cfgComBalMGVIII_negocio.BalancaEntradaSaida = true;
                            }else
                            {
                                cfgComBalMGVIII_negocio.BalancaEntradaSaida = false;
                            }
                            if (!cfgComBalMGVIII_negocio.Salva())
                            {
                                transactionFacade.RollBackTransaction();
                                return false;
                            }
                        }
                        else
                        {
                            cfgCom_negocio.NovoRegistro = true;
                            cfgCom_negocio.CodConfComunicacao = codigoConfCom;
                            cfgCom_negocio.CodigoBalanca = codigoBalanca;
                            cfgCom_negocio.CodigoEstadoBalanca = EstadoComunicacaoBalancaEnum.NaoIniciada;
                            cfgCom_negocio.NumeroTentativas = 1;
                            cfgCom_negocio.PercentualProgresso = 0;
                            // A nonzero load number is what
                            // VerificaSeUltimaCargaDaBalancaFoiAutomatica later compares against.
                            // Callers outside automatic loading pass 0.
                            cfgCom_negocio.NumeroCargaBalanca = numeroCargaBalancaParaCargaAutomatica;
                            cfgCom_negocio.DataInicial = DateTime.Now;
                            cfgCom_negocio.DataFinal = null;
                            if (!cfgCom_negocio.Salva())
                            {
                                transactionFacade.RollBackTransaction();
                                return false;
                            }
                        }
                    }

                    //Salvando os dados de comunicação por item
                    if (!opcoesComunicacao_bll.SalvaOpcoes(configuracaoComunicacao.ListaOpcoesComunicacao, Convert.ToInt32(configuracaoComunicacao.Codigo)))
                    {
                        transactionFacade.RollBackTransaction();
                        return false;
                    }

                    //Inclui o pedido de comunicação na fila de comunicação. A fila será analisada pelo driver de comunicação e os dados enviados para as balanças
                    if (incluiFila)
                    {
                        fila_bll.NovoRegistro = true;
                        fila_bll.CodigoConfComunicacao = codigoConfCom;
                        fila_bll.EstadoComunicacao = EstadoComunicacaoEnum.NaoIniciada;
                        fila_bll.CodigoAgendamento = codigoAgendamento;

                        if (!fila_bll.Salva())
                        {
                            transactionFacade.RollBackTransaction();
                            return false;
                        }                        
                    }

                    transactionFacade.CommitTransaction();

                }
                catch (SqlException sE)
                {
                    transactionFacade.RollBackTransaction();
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, sE, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                    TrataErro(sE);
                    return false;
                }
                catch (Exception ex)
                {
                    transactionFacade.RollBackTransaction();
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                    MensagemErroCadastro = ex.Message;
                    ChamaErroEvento();
                    return false;
                }
                finally
                {
                    // The connection is closed on every path, including the early returns after a
                    // rollback.
                    FinalizaConexao();
                }
            }
            // Reached only after the commit. Every failure path returns false before this point.
            return true;
        }

        #region Verificar Dados Associados

        /// <summary>
        /// Checa se uma mensagem é de um item ou uma entidade
        /// </summary>
        /// <param name="linha">Linha da tabela que contém mensagem na qual deve-se checar o se ela é referente a um item ou a uma entidade</param>
        /// <returns>true se a mensagem for de um item</returns>
        private static Boolean RetornaTipoEntidade(MensagemLinhaTO linha)
        {
            if (!linha.Codigo.Equals(String.Empty))
                return true;
            return false;
        }

        /// <summary>
        /// Inicia a verificação de dados associados
        /// </summary>
        /// <returns>ResultadoVerificacaoTO</returns>
        public ResultadoVerificacaoTO VerificaDadosAssociados()
        {
            var balanca_negocio = new BalancaNegocio(NumeroUnidadeNegocio);
            balanca_negocio.Link(this);

            var result = new ResultadoVerificacaoTO();

            var tipoDados = new TipoDadoTO();

            StringBuilder msg = new StringBuilder();
            var caminhoLog = string.Empty;

            try
            {
                // The log file is created before any check, so even the no-scale failure path
                // holds an open file.
                caminhoLog = CriaArquivoLog();

                if (balanca_negocio.ContaRegistros() > 0)
                {
                    var errosAss = new ErrosAssociacaoNegocio(NumeroUnidadeNegocio);
                    errosAss.Link(this);                    

                    // Associating scales runs first, so RecuperaErrosAssociacao reads errors this
                    // pass produced.
                    balanca_negocio.AssociaDadosBalancas();

                    var lista = result.EntidadesAAssociar;

                    IList<string> resultado = errosAss.RecuperaErrosAssociacao();
                    foreach (string erro in resultado)
                    {
                        msg.Append(erro + "\r\n");
                        result.EntidadesAAssociar.Add(erro + "\r\n");
                    }

                }
                else
                {                    
                    var lista = result.OutrosErros;
                    string mensagemErro = PegaMensagem(Convert.ToInt32("23002"));
                    result.OutrosErros.Add(mensagemErro);
                    msg = msg.Append(mensagemErro);
                    // The thrown exception is not IOException, so it passes out to the caller. The
                    // finally still flushes the writer, but the empty-file cleanup below is
                    // skipped.
                    throw new NenhumaBalancaCadastradaException(mensagemErro);
                }


                StreamWriter.Write(msg.ToString());
            }
            catch (IOException e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, e, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                // Details of the original exception are only in the log. The new IOException
                // carries no message or inner exception.
                throw new IOException();
            }
            finally
            {
                StreamWriter.Flush();
            }

            // An empty log means nothing was found. The file is closed and deleted, but its path
            // is still returned in the result.
            if (FileStream.Length == 0)
            {
                FileStream.Close();
                FileStream = null;
                File.Delete(caminhoLog);
            }

            result.CaminhoArquivoLog = caminhoLog;

            return result;
        }

        /// <summary>
        /// Gera a mensagem que contém os dados de erros de associação da balança
        /// </summary>
        /// <param name="tipoDadoEnum">Tipo de carga</param>
        /// <param name="resultadoVerificacaoTO">Dados dos erros de carga</param>
        /// <returns>Retorna mensagem  de erros de associação da balança </returns>
        private string GeraMensagemParaEntidadesNaoAssociadasBalanca(TipoDadoEnum tipoDadoEnum, ResultadoVerificacaoTO resultadoVerificacaoTO)
        {
            return GeraMensagemParaEntidadesNaoAssociadasBalanca(tipoDadoEnum, resultadoVerificacaoTO, null);
        }

        /// <summary>
        /// Gera a mensagem que contém os dados de erros de associação da balança
        /// </summary>
        /// <param name="tipoDadoEnum">Tipo de carga</param>
        /// <param name="resultadoVerificacaoTO">Dados dos erros de carga</param>
        /// <returns>Retorna mensagem  de erros de associação da balança </returns>
        private string GeraMensagemParaEntidadesNaoAssociadasBalanca(TipoDadoEnum tipoDadoEnum, ResultadoVerificacaoTO resultadoVerificacaoTO, List<string> listaAssociacaoEntidade)
        {
                    var item_negocio = new ItemNegocio(NumeroUnidadeNegocio);
                    item_negocio.Link(this);

                    var infoNut_dao = new InformacaoNutricionalNegocio(NumeroUnidadeNegocio);
                    infoNut_dao.Link(this);

                    var infoEtra_dao = new InformacaoExtraNegocio(NumeroUnidadeNegocio);
                    infoEtra_dao.Link(this);

                    var forn_dao = new FornecedorNegocio(NumeroUnidadeNegocio);
                    forn_dao.Link(this);

                    var tara_dao = new TaraNegocio(NumeroUnidadeNegocio);
                    tara_dao.Link(this);

                    var img_dao = new ImagemNegocio(NumeroUnidadeNegocio);
                    img_dao.Link(this);

                    var som_dao = new SomNegocio(NumeroUnidadeNegocio);
                    som_dao.Link(this);

                    var fracionador_dao = new FracionadorNegocio(NumeroUnidadeNegocio);
                    fracionador_dao.Link(this);

   
                    var cfg_ex_negocio = new CampoExtra1Negocio(NumeroUnidadeNegocio);
                    cfg_ex_negocio.Link(this);

                    var cfg_ex_negocio2 = new CampoExtra2Negocio(NumeroUnidadeNegocio);
                    cfg_ex_negocio2.Link(this);

                    var cfg_ex_negocio3 = new CampoExtra3Negocio(NumeroUnidadeNegocio);
                    cfg_ex_negocio3.Link(this);

                    var cfg_ex_negocio4 = new CampoExtra4Negocio(NumeroUnidadeNegocio);
                    cfg_ex_negocio4.Link(this);

                    var cfg_midia_negocio = new MidiaNegocio(NumeroUnidadeNegocio);
                    cfg_midia_negocio.Link(this);

                    var cfg_midiabalmgv3_negocio = new ItemBalancaMGVIIINegocio(NumeroUnidadeNegocio);
                    cfg_midiabalmgv3_negocio.Link(this);

                    var cfg_balinfextmgv3_negocio = new BalancaInfExtMGVIIINegocio(NumeroUnidadeNegocio);
                    cfg_balinfextmgv3_negocio.Link(this);

                    var cfg_conservacao_negocio = new ConservacaoNegocio(NumeroUnidadeNegocio);
                    cfg_conservacao_negocio.Link(this);

                    string mensagem = string.Empty;

                    switch (tipoDadoEnum)
                    {
                        case TipoDadoEnum.Item:
                            {
                                var listaEntidades = item_negocio.ConsultaItensNaoAssociadosBalanca();
                                BarraProgresso.CalculaIncremento(listaEntidades.Count);
                                var descricaoTipoDado = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.Item);
                                string descricaoTraduzidaTipoDado = PegaMensagem(Convert.ToInt32(descricaoTipoDado));
                                BarraProgresso.AtualizaTextoProgreso("23007", descricaoTipoDado.ToString(), true);
                                foreach (ItemTO item in listaEntidades)
                                {
                                    BarraProgresso.IncrementaProgresso();
                                    mensagem += CriaMensagemErro(item, descricaoTraduzidaTipoDado);
                                }
                            }
                            break;
                        case TipoDadoEnum.InformacaoExtra:
                            {
                                var descricaoTipoDado = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.InformacaoExtra);
                                string descricaoTraduzidaTipoDado = PegaMensagem(Convert.ToInt32(descricaoTipoDado));
                                var listTOAux = infoEtra_dao.Seleciona("selecionarInfoExtraNaoAssociadas");
                                BarraProgresso.CalculaIncremento(listTOAux.Tables[0].Rows.Count);
                                BarraProgresso.AtualizaTextoProgreso("23007", descricaoTipoDado.ToString(), true);

                                IList<InformacaoExtraTO> listInform = infoEtra_dao.ConsultaInformacoesExtraNaoAssociadasBalanca(listaAssociacaoEntidade);

                                foreach (InformacaoExtraTO id in listInform)
                                {
                                    BarraProgresso.IncrementaProgresso();
                                    mensagem += CriaMensagemErro(id, descricaoTraduzidaTipoDado);
                                }
                            }
                            break;
                        case TipoDadoEnum.InformacaoNutricional:
                            {
                                var descricaoTipoDado = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.InformacaoNutricional);
                                string descricaoTraduzidaTipoDado = PegaMensagem(Convert.ToInt32(descricaoTipoDado));
                                var listTOAux = infoNut_dao.Seleciona("selecionarInfoNutriNaoAssociadas");
                                BarraProgresso.CalculaIncremento(listTOAux.Tables[0].Rows.Count);
                                BarraProgresso.AtualizaTextoProgreso("23007", descricaoTipoDado.ToString(), true);

                                IList<InformacaoNutricionalTO> listInform = infoNut_dao.ConsultaInfNutricionaisNaoAssociadasBalanca(listaAssociacaoEntidade);

                                foreach (InformacaoNutricionalTO id in listInform)
                                {
                                    BarraProgresso.IncrementaProgresso();
                                    mensagem += CriaMensagemErro(id, descricaoTraduzidaTipoDado);
                                }
                            }
                            break;
                        case TipoDadoEnum.Fornecedor:
                            {
                                var descricaoTipoDado = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.Fornecedor);
                                string descricaoTraduzidaTipoDado = PegaMensagem(Convert.ToInt32(descricaoTipoDado));
                                var listTOAux = forn_dao.Seleciona("selecionarFornecedoresNaoAssociados");
                                BarraProgresso.CalculaIncremento(listTOAux.Tables[0].Rows.Count);
                                BarraProgresso.AtualizaTextoProgreso("23007", descricaoTipoDado.ToString(), true);

                                IList<FornecedorTO> listInform = forn_dao.SelecionaFornecedoresNaoAssociados(listaAssociacaoEntidade);

                                foreach (FornecedorTO id in listInform)
                                {
                                    BarraProgresso.IncrementaProgresso();
                                    mensagem += CriaMensagemErro(id, descricaoTraduzidaTipoDado);
                                }
                            }
                            break;
                        case TipoDadoEnum.Tara:
                            {
                                var descricaoTipoDado = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.Tara);
                                string descricaoTraduzidaTipoDado = PegaMensagem(Convert.ToInt32(descricaoTipoDado));
                                var listTOAux = tara_dao.Seleciona("SELECT * FROM TBTARA TAR WHERE TAR.TAR_CODIGO not IN ( SELECT TAR.TAR_CODIGO           FROM TBTARA TAR, TBBALTARA BALTAR           WHERE TAR.TAR_CODIGO = BALTAR.TAR_CODIGO) ", null, true);
                                BarraProgresso.CalculaIncremento(listTOAux.Tables[0].Rows.Count);
                                BarraProgresso.AtualizaTextoProgreso("23007", descricaoTipoDado.ToString(), true);

                                IList<TaraTO> listInform = tara_dao.ConsultaTarasNaoAssociadasBalanca(listaAssociacaoEntidade);

                                foreach (TaraTO id in listInform)
                                {
                                    BarraProgresso.IncrementaProgresso();
                                    mensagem += CriaMensagemErro(id, descricaoTraduzidaTipoDado);
                                }
                            }
                            break;
                        case TipoDadoEnum.Fracionador:
                            {
                                var descricaoTipoDado = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.Fracionador);
                                string descricaoTraduzidaTipoDado = PegaMensagem(Convert.ToInt32(descricaoTipoDado));
                                var listTOAux = fracionador_dao.Seleciona("selecionarFracionadoresNaoAssociados");
                                BarraProgresso.CalculaIncremento(listTOAux.Tables[0].Rows.Count);
                                BarraProgresso.AtualizaTextoProgreso("23007", descricaoTipoDado.ToString(), true);

                                IList<FracionadorTO> listInform = fracionador_dao.ConsultaFracionadoresNaoAssociadosBalanca(listaAssociacaoEntidade);

                                foreach (FracionadorTO id in listInform)
                                {
                                    BarraProgresso.IncrementaProgresso();
                                    mensagem += CriaMensagemErro(id, descricaoTraduzidaTipoDado);
                                }
                            }
                            break;
                        case TipoDadoEnum.Conservacao:
                            {
                                var descricaoTipoDado = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.Conservacao);
                                string descricaoTraduzidaTipoDado = PegaMensagem(Convert.ToInt32(descricaoTipoDado));
                                var listTOAux = cfg_conservacao_negocio.Seleciona("selecionarConservacaoNaoAssociadas");
                                BarraProgresso.CalculaIncremento(listTOAux.Tables[0].Rows.Count);
                                BarraProgresso.AtualizaTextoProgreso("23007", descricaoTipoDado.ToString(), true);

                                IList<ConservacaoTO> listInform = cfg_conservacao_negocio.ConsultaConservacoesNaoAssociadasBalanca(listaAssociacaoEntidade);

                                foreach (ConservacaoTO id in listInform)
                                {
                                    BarraProgresso.IncrementaProgresso();
                                    mensagem += CriaMensagemErro(id, descricaoTraduzidaTipoDado);
                                }
                            }
                            break;
                        case TipoDadoEnum.CampoExtra1:
                            {
                                var descricaoTipoDado = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.CampoExtra1);
                                string descricaoTraduzidaTipoDado = PegaMensagem(Convert.ToInt32(descricaoTipoDado));
                                var listTOAux = cfg_ex_negocio.Seleciona("selecionarCamposExtra1NaoAssociados");
                                BarraProgresso.CalculaIncremento(listTOAux.Tables[0].Rows.Count);
                                BarraProgresso.AtualizaTextoProgreso("23007", descricaoTipoDado.ToString(), true);
                                IList<CampoExtra1TO> listInform = cfg_ex_negocio.ConsultaCamposExtra1NaoAssociadosBalanca(listaAssociacaoEntidade);

                                foreach (CampoExtra1TO id in listInform)
                                {
                                    BarraProgresso.IncrementaProgresso();
                                    mensagem += CriaMensagemErro(id, descricaoTraduzidaTipoDado);
                                }
                            }
                            break;
                        case TipoDadoEnum.CampoExtra2:
                            {
                                var descricaoTipoDado = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.CampoExtra2);
                                string descricaoTraduzidaTipoDado = PegaMensagem(Convert.ToInt32(descricaoTipoDado));
                                var listTOAux = cfg_ex_negocio2.Seleciona("selecionarCamposExtra2NaoAssociados");
                                BarraProgresso.CalculaIncremento(listTOAux.Tables[0].Rows.Count);
                                BarraProgresso.AtualizaTextoProgreso("23007", descricaoTipoDado.ToString(), true);

                                IList<CampoExtra2TO> listInform = cfg_ex_negocio2.ConsultaCamposExtra2NaoAssociadosBalanca(listaAssociacaoEntidade);

                                foreach (CampoExtra2TO id in listInform)
                                {
                                    BarraProgresso.IncrementaProgresso();
                                    mensagem += CriaMensagemErro(id, descricaoTraduzidaTipoDado);
                                }
                            }
                            break;

                        case TipoDadoEnum.CampoExtra3:
                            {
                                var descricaoTipoDado = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.CampoExtra3);
                                string descricaoTraduzidaTipoDado = PegaMensagem(Convert.ToInt32(descricaoTipoDado));
                                var listTOAux = cfg_ex_negocio3.Seleciona("SELECT * FROM TBCE3 CE3 WHERE CE3.CE3_CODIGO not IN ( SELECT CE3.CE3_CODIGO           FROM TBCE3 CE3, TBBALCE3 BALCE3           WHERE CE3.CE3_CODIGO = BALCE3.CE3_CODIGO) ");
                                BarraProgresso.CalculaIncremento(listTOAux.Tables[0].Rows.Count);
                                BarraProgresso.AtualizaTextoProgreso("23007", descricaoTipoDado.ToString(), true);

                                IList<CampoExtra3TO> listInform = cfg_ex_negocio3.ConsultaCamposExtra3NaoAssociadosBalanca(listaAssociacaoEntidade);

                                foreach (CampoExtra3TO id in listInform)
                                {
                                    BarraProgresso.IncrementaProgresso();
                                    mensagem += CriaMensagemErro(id, descricaoTraduzidaTipoDado);
                                }
                            }
                            break;

                        case TipoDadoEnum.CampoExtra4:
                            {
                                var descricaoTipoDado = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.CampoExtra4);
                                string descricaoTraduzidaTipoDado = PegaMensagem(Convert.ToInt32(descricaoTipoDado));
                                var listTOAux = cfg_ex_negocio4.Seleciona("SELECT * FROM TBCE4 CE4 WHERE CE4.CE4_CODIGO not IN ( SELECT CE4.CE4_CODIGO           FROM TBCE4 CE4, TBBALCE4 BALCE4           WHERE CE4.CE4_CODIGO = BALCE4.CE4_CODIGO) ");
                                BarraProgresso.CalculaIncremento(listTOAux.Tables[0].Rows.Count);
                                BarraProgresso.AtualizaTextoProgreso("23007", descricaoTipoDado.ToString(), true);

                                IList<CampoExtra4TO> listInform = cfg_ex_negocio4.ConsultaCamposExtra4NaoAssociadosBalanca(listaAssociacaoEntidade);

                                foreach (CampoExtra4TO id in listInform)
                                {
                                    BarraProgresso.IncrementaProgresso();
                                    mensagem += CriaMensagemErro(id, descricaoTraduzidaTipoDado);
                                }
                            }
                            break;
                        case TipoDadoEnum.Midia:
                            {
                                var descricaoTipoDado = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.Midia);
                                string descricaoTraduzidaTipoDado = PegaMensagem(Convert.ToInt32(descricaoTipoDado));
                                var listTOAux = cfg_midia_negocio.Seleciona(new tbMidias().selecionarMidiasNaoAssociadas);
                                BarraProgresso.CalculaIncremento(listTOAux.Tables[0].Rows.Count);
                                BarraProgresso.AtualizaTextoProgreso("23007", descricaoTipoDado.ToString(), true);

                                
                               IList<MidiaTO> listInform = cfg_midia_negocio.ConsultaMidiasNaoAssociadasBalanca(listaAssociacaoEntidade);

                                foreach (MidiaTO id in listInform)
                                {
                                    BarraProgresso.IncrementaProgresso();
                                    mensagem += CriaMensagemErro(id, descricaoTraduzidaTipoDado);
                                }
                            }
                            break;
                        case TipoDadoEnum.Foto:
                            {
                                var descricaoTipoDado = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.Foto);
                                string descricaoTraduzidaTipoDado = PegaMensagem(Convert.ToInt32(descricaoTipoDado));
                                var listTOAux = img_dao.Seleciona("selecionarImagensNaoAssociadas");
                                BarraProgresso.CalculaIncremento(listTOAux.Tables[0].Rows.Count);
                                BarraProgresso.AtualizaTextoProgreso("23007", descricaoTipoDado.ToString(), true);

                                IList<ImagemTO> listInform = img_dao.ConsultaImagensNaoAssociadasBalanca(listaAssociacaoEntidade);

                                foreach (ImagemTO id in listInform)
                                {
                                    BarraProgresso.IncrementaProgresso();
                                    mensagem += CriaMensagemErro(id, descricaoTraduzidaTipoDado);
                                }
                            }
                            break;
                        case TipoDadoEnum.Som:
                            {
                                var descricaoTipoDado = Enumerador.RecuperaTraducaoTagAttribute(TipoDadoEnum.Som);
                                string descricaoTraduzidaTipoDado = PegaMensagem(Convert.ToInt32(descricaoTipoDado));
                                var listTOAux = som_dao.Seleciona("selecionarSonsNaoAssociados");
                                BarraProgresso.CalculaIncremento(listTOAux.Tables[0].Rows.Count);
                                BarraProgresso.AtualizaTextoProgreso("23007", descricaoTipoDado.ToString(), true);
                                IList<SomTO> listInform = som_dao.ConsultaSonsNaoAssociadosBalanca(listaAssociacaoEntidade);

                                foreach (SomTO id in listInform)
                                {
                                    BarraProgresso.IncrementaProgresso();
                                    mensagem += CriaMensagemErro(id, descricaoTraduzidaTipoDado);
                                }
                            }
                            break;
                    }

                    // Only a non-empty message is added to the result. The same text is returned
                    // either way.
                    if (mensagem.Length > 0)
                        resultadoVerificacaoTO.EntidadesNenhumaBalancaAssociada.Add(mensagem);
                    return mensagem;
        }

        /// <summary>
        /// método que cria mensagem de erro para uma entidade
        /// </summary>
        /// <param name="associacaoBalancaEntidadeTO">AssociacaoBalancaEntidadeTO</param>
        /// <param name="descricaoBalanca">descrição da balança</param>
        /// <param name="dicionarioTipoDados">Dicionario de tipos de dados</param>
        /// <returns>Mensagem do erro</returns>
        private string CriaMensagemErro(AssociacaoBalancaEntidadeTO associacaoBalancaEntidadeTO, string descricaoBalanca, Dictionary<TipoDadoEnum, string> dicionarioTipoDados)
        {
            // Descriptions are looked up once per data type and cached in the dictionary the
            // caller passes in.
            if (!dicionarioTipoDados.ContainsKey(associacaoBalancaEntidadeTO.TipoDado))
                dicionarioTipoDados.Add(associacaoBalancaEntidadeTO.TipoDado, TipoDado.SelecionaPorCodigo(Convert.ToInt32(associacaoBalancaEntidadeTO.TipoDado)).Descricao);
            // CodBalanca 0 marks scales without a normal code. BalancaEntradaSaida picks which
            // label text is used.
            if (associacaoBalancaEntidadeTO.CodBalanca == 0)
            {
                if (associacaoBalancaEntidadeTO.BalancaEntradaSaida == true)
                {
                    return descricaoBalanca + ": 2090/2124/2180 - " + dicionarioTipoDados[associacaoBalancaEntidadeTO.TipoDado] +
                                        ": " + associacaoBalancaEntidadeTO.CodEntidade + "\r\n";
                }
                return descricaoBalanca + ": PrixII/PrixIII - " + dicionarioTipoDados[associacaoBalancaEntidadeTO.TipoDado] +
                    ": " + associacaoBalancaEntidadeTO.CodEntidade + "\r\n";
            }
            return dicionarioTipoDados[associacaoBalancaEntidadeTO.TipoDado] != null ? descricaoBalanca + ":" + associacaoBalancaEntidadeTO.CodBalanca+ " - " + dicionarioTipoDados[associacaoBalancaEntidadeTO.TipoDado] +
                ": " + associacaoBalancaEntidadeTO.CodEntidade + "\r\n" : null;
        }

        /// <summary>
        /// método que cria mensagem de erro para um item
        /// </summary>
        /// <param name="abstractTO">AbstractTO</param>
        /// <param name="descricaoTipoDado">Descricao do tipo de dado</param>
        /// <returns>Mensagem de erro</returns>
        private string CriaMensagemErro(AbstractTO abstractTO, string descricaoTipoDado)
        {
            return descricaoTipoDado + ":" + abstractTO.Codigo + "\r\n";
        }

        /// <summary>
        /// método que retorna mensagem traduzida especificando o código
        /// </summary>
        /// <param name="referencia">Código da mensagem</param>
        /// <returns>Mensagem traduzida</returns>
        private string PegaMensagem(int referencia)
        {
            // Translations are cached per reference. A tag that translates to null is looked up
            // again on every call.
            if (FMensagens[referencia] == null)
            {
                FMensagens[referencia] = Tradutor.TraduzTag(referencia);
            }
            return (string)FMensagens[referencia];
        }

        /// <summary>
        /// Cria arquivo de log para vericação de dados associados falha
        /// </summary>
        /// <returns>Nome do arquivo de log</returns>
        private string CriaArquivoLog()
        {
            var concatenador = ConstantesComuns.MASCARA_CONCATENACAO_DIRETORIO;
            var caminhoMGV7ProgramDataPath = ProgramDataHelper.GetMGV7ProgramDataPath();
            const string nomePastaArquivosLog = "Log";

            var path = string.Format(concatenador, caminhoMGV7ProgramDataPath, nomePastaArquivosLog + Path.DirectorySeparatorChar);

            var nome = string.Empty;
            var diretoriLog = new DirectoryInfo(path);

            if (!diretoriLog.Exists)
                diretoriLog.Create();

            // Including the time down to the millisecond gives each run its own file name, so
            // OpenOrCreate rarely reopens an older log.
            nome = path + "Verif_Dados_Assoc_" + DateTime.Now.Day.ToString(CultureInfo.InvariantCulture) + "_" + DateTime.Now.Month.ToString(CultureInfo.InvariantCulture) + "_"
                        + DateTime.Now.Year.ToString(CultureInfo.InvariantCulture) + "_" + DateTime.Now.Hour.ToString(CultureInfo.InvariantCulture) +
                        "_" + DateTime.Now.Minute.ToString(CultureInfo.InvariantCulture) + "_" + DateTime.Now.Second.ToString(CultureInfo.InvariantCulture)
                        + "_" + DateTime.Now.Millisecond.ToString(CultureInfo.InvariantCulture) + ".log";

            FileStream = new FileStream(nome, FileMode.OpenOrCreate, FileAccess.ReadWrite);
            StreamWriter = new StreamWriter(FileStream);

            return nome;
        }

        #endregion

        /// <summary>
        /// Consulta o status das balanças em uma configuração de comunicação de balanças selecionadas
        /// </summary>
        /// <param name="codConfiguracaoComunicacao">Código da configuração de comunicação</param>
        /// <returns>ConfComBalancaTO</returns>
        public IDictionary<string, ConfComBalancaTO> ConsultaStatusBalancas(int codConfiguracaoComunicacao)
        {
            //Resgata os atuais status na tabela de comunicacao por balança. Esses dados serão utilizados pelo WIP para mostrar as balanças que estão sendo comunicadas e seu status
            using (var cfgCBal_negocio = new ConfComunicacaoBalancaNegocio(NumeroUnidadeNegocio))
            {
                cfgCBal_negocio.Link(this);

                using (var cfgCBalMGVIII_negocio = new ConfComunicacaoBalancaMGVIIINegocio(NumeroUnidadeNegocio))
                {
                    cfgCBalMGVIII_negocio.Link(this);

                    IDictionary<string, ConfComBalancaTO> dicionarioConfiguracaoNormal = cfgCBal_negocio.ConsultaStatusBalancas(codConfiguracaoComunicacao);

                    IDictionary<string, ConfComBalancaTO> dicionarioConfiguracaoMGVIII = cfgCBalMGVIII_negocio.ConsultaStatusBalancas(codConfiguracaoComunicacao);

                    // Add throws if an MGVIII key is already present in the normal dictionary.
                    foreach (string codBalanca in dicionarioConfiguracaoMGVIII.Keys)
                    {
                        dicionarioConfiguracaoNormal.Add(codBalanca, dicionarioConfiguracaoMGVIII[codBalanca]);
                    }
                    return dicionarioConfiguracaoNormal;
                }
            }
        }

        /// <summary>
        /// O método SalvaPedidoCarga cria um registro na tabela de configuração de comunicação para forçar uma carga ou recepção de dados 
        /// das balanças e completar a carga parcialmente já efetuada. Utilizado pelo MGV7 e pelo WIP.
        /// </summary>
        /// <param name="programa">Aplicação que soliciou a carga, normalmente MGV7 ou WIP</param>
        /// <returns>O codigo da configuracao de comunicacao salva pelo metodo.</returns>
        public int SalvaPedidoCarga(String programa, bool apenasCargaConfiguracao = false)
        {
            ConfiguracaoComunicacaoTO cfgComunic = CarregaCargaPadrao();

            // The new request is always a full-load request to all active scales.
            cfgComunic.Programa = programa;
            cfgComunic.Tipo = TipoConfiguracaoComunicacaoEnum.CargaBalanca;
            cfgComunic.TipoEnvio = TipoEnvioEnum.TodasBalancas;
            cfgComunic.ListaCodigosBalancas = Balanca.ConsultaCodigosBalancas(true);
            cfgComunic.ListaOpcoesComunicacao = OpcoesComunicacao.CarregaOpcoesComunicacaoConfiguracao();

            using (ConfiguracaoComunicacaoNegocio cfgCom_negocio = new ConfiguracaoComunicacaoNegocio(NumeroUnidadeNegocio))
            {
                ConfiguracaoComunicacaoTO ultimaCfgCom = cfgCom_negocio.CarregaConfComunicacaoAtual();
                if (ultimaCfgCom != null)
                {
                    // The previous attempt count is carried over only when it lies between 1 and
                    // 10. Otherwise the default count of the new TO is kept.
                    if ((ultimaCfgCom.NumeroTentativas >= 1) && (ultimaCfgCom.NumeroTentativas <= 10))
                    {
                        cfgComunic.NumeroTentativas = ultimaCfgCom.NumeroTentativas;
                    }
                }
            }

            // A configuration-only load keeps every data type present but sets it to NaoEnviar,
            // then sets ArquivoConfiguracao to Enviar. The indexer adds that key if it was
            // missing.
            if (apenasCargaConfiguracao)
            {
                var opcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();

                foreach (KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum> item in cfgComunic.ListaOpcoesComunicacao)
                {
                    opcoesComunicacao.Add(item.Key, OpcoesComunicacaoEnum.NaoEnviar);
                }
                opcoesComunicacao[TipoDadoEnum.ArquivoConfiguracao] = OpcoesComunicacaoEnum.Enviar;
                cfgComunic.ListaOpcoesComunicacao = opcoesComunicacao;
            }

            // Only requests from programs other than "MGV7" take simultaneity from the application
            // settings and the time windows below.
            if (!programa.Equals("MGV7"))
            {
                using (var confAplicacao_negocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
                {
                    confAplicacao_negocio.Link(this);
                    cfgComunic.Simultaneidade = confAplicacao_negocio.RetornaSeEnviaCargaSimultanea();
                }

                try
                {
                    // The windows are "|"-separated "start-end" ranges, and ":59" is appended to
                    // each end. For example "08:00-09:30" is active from 08:00:00 through 09:30:59
                    // today. The first matching window stops the loop.
                    if (MgvIni.CR_Horarios_Para_Carga_Simultanea.Trim().Length > 0)
                    {
                        var array_horarios = MgvIni.CR_Horarios_Para_Carga_Simultanea.Split('|');
                        cfgComunic.Simultaneidade = false;
                        for (int i = 0; i < array_horarios.Length && cfgComunic.Simultaneidade == false; i++)
                        {
                            var intervalo_hora = array_horarios[i].Split('-');
                            var hora_inicio = Convert.ToDateTime(intervalo_hora[0]);
                            var hora_termino = Convert.ToDateTime(intervalo_hora[1] + ":59");
                            if ((DateTime.Now >= hora_inicio) && (DateTime.Now <= hora_termino))
                            {
                                cfgComunic.Simultaneidade = true;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    LoggerApp.GeraLog(CategoriaLogAplicacao.Aplicacao, e, GetType().Name, MethodInfo.GetCurrentMethod().Name, true, true);
                }
            }

            ProcessaPedidoComunicacao(cfgComunic, true, null, 0);
            // Codigo on this instance is the key assigned by the save inside
            // ProcessaPedidoComunicacao.
            return Convert.ToInt32(Codigo);
        }
        
        /// <summary>
        /// O método SalvaPedidoCargaAutomatica cria um registro na tabela de configuração de comunicação para forçar uma carga.
        /// Utilizado pelo MGV7 para CARGA AUTOMÁTICA.
        /// </summary>
        /// <param name="codigoBalanca">Código da Balança</param>
        /// <param name="balancaNumeroCarga">No caso de Balança PRIX IV, Número de carga atual da Balança, para PRIX II retorna 0</param>
        /// <param name="forcarCargaCompleta">True para forçar ser uma carga completa</param>
        /// <returns>O codigo da configuracao de comunicacao salva pelo metodo.</returns>
        public int SalvaPedidoCargaAutomatica(int codigoBalanca, int balancaNumeroCarga, bool forcarCargaCompleta)
        {
            var balancas = new List<int>();
            balancas.Add(codigoBalanca);
            return SalvaPedidoCargaAutomatica(balancas, balancaNumeroCarga, forcarCargaCompleta);
        }

        /// <summary>
        /// O método SalvaPedidoCargaAutomatica cria um registro na tabela de configuração de comunicação para forçar uma carga
        /// automática nas balanças informadas.
        /// </summary>
        /// <param name="listaDeBalancas">Códigos das balanças que receberão a carga</param>
        /// <param name="balancaNumeroCarga">No caso de Balança PRIX IV, Número de carga atual da Balança, para PRIX II retorna 0</param>
        /// <param name="forcarCargaCompleta">True para forçar ser uma carga completa</param>
        /// <returns>O codigo da configuracao de comunicacao salva pelo metodo.</returns>
        public int SalvaPedidoCargaAutomatica(List<int> listaDeBalancas, int balancaNumeroCarga, bool forcarCargaCompleta = false)
        {
            using (var func_Negocio = new FuncionalidadesSistemaNegocio(NumeroUnidadeNegocio))
                if (func_Negocio.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.AutomationProtocol))
                {
                    List<int> balancasComCargaSendoExecutada = new List<int>();
                    foreach (int codBalanca in listaDeBalancas)
                    {
                        // Scales that already have a load or automatic load in the queue are
                        // dropped, so one scale never gets two concurrent automatic requests.
                        if (VerificaSeBalancaJaEstaNaFila(codBalanca, TipoConfiguracaoComunicacaoEnum.CargaBalanca, TipoConfiguracaoComunicacaoEnum.CargaAutomaticaBalanca))
                        {
                            balancasComCargaSendoExecutada.Add(codBalanca);
                        }
                    }
                    // Removal happens in a second loop because changing listaDeBalancas while the
                    // first loop enumerates it would throw.
                    foreach (int codBalanca in balancasComCargaSendoExecutada)
                    {
                        // This changes the caller's list in place. The single-scale overload
                        // passes a new list, so only direct callers of this overload see the
                        // change.
                        listaDeBalancas.Remove(codBalanca);
                    }
                    if(listaDeBalancas.Count > 0)
                    {
                    bool tipoCargaAutomatica = false;

                        // The repeated-load check only runs for a single scale that is not forcing
                        // a full load. When it finds the same load number already used by an
                        // automatic load, the options chosen below reflect that.
                        if ((listaDeBalancas.Count == 1) && (forcarCargaCompleta == false) && (MgvIni.Controle_TipoCargaAutomaticaRepetida != TipoCargaAutomaticaRepetida.sempre))
                        {
                            //A verificação é feita apenas para um item na carga automática ou seja na tela de configuração
                            tipoCargaAutomatica = VerificaSeUltimaCargaDaBalancaFoiAutomatica(listaDeBalancas[0], balancaNumeroCarga);
                            if (tipoCargaAutomatica)
                            {
                                LoggerApp.GeraLog("Havia uma Carga automática anterior acionada com o mesmo número de carga. " +
                                    string.Format("Loja: {0} - Balança: {1} - N.Carga da balança: {2}", NumeroUnidadeNegocio, listaDeBalancas[0], balancaNumeroCarga),
                                    CategoriaLogAplicacao.ProtocoloMgv7NaoUsado, true, true);
                            }
                        }
                        using (var configAPlicacao_negocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
                        {
                            configAPlicacao_negocio.Link(this);

                            if (configAPlicacao_negocio.RetornaSeAgrupaBalancasNaCargaAutomaticaPendente())
                            {
                                // When grouping is on and a pending automatic load exists, the
                                // scales join that load and no new request is queued. The pending
                                // code is returned in place of a new one.
                                var codigoCargaAutomaticaPendente = RetornaCargaAutomaticaPendente();

                                if (codigoCargaAutomaticaPendente > 0)
                                {
                                    foreach (var itemBalanca in listaDeBalancas)
                                    {
                                        InsereBalancaNaCargaAutomaticaPendente(codigoCargaAutomaticaPendente, itemBalanca);

                                        LoggerApp.GeraLog(string.Format("Foi realizado o agrupamento de Carga automática: {0} para Balança: {1}", 
                                            codigoCargaAutomaticaPendente, itemBalanca), CategoriaLogAplicacao.ProtocoloMgv7NaoUsado, true, true);
                                    }
                                    return codigoCargaAutomaticaPendente;
                                }
                            }
                        }

                        ConfiguracaoComunicacaoTO cfgComunic = CarregaCargaPadrao();

                        cfgComunic.Programa = "CARGA AUTOMATICA";
                        cfgComunic.Tipo = TipoConfiguracaoComunicacaoEnum.CargaAutomaticaBalanca;
                        cfgComunic.TipoEnvio = TipoEnvioEnum.ListaBalancas;
                        cfgComunic.ListaCodigosBalancas = listaDeBalancas;
                        cfgComunic.ListaOpcoesComunicacao = OpcoesComunicacao.CarregaOpcoesComunicacaoCargaAutomatica(forcarCargaCompleta, tipoCargaAutomatica);

                        using (var confAplicacao_negocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
                        {
                            confAplicacao_negocio.Link(this);
                            cfgComunic.Simultaneidade = confAplicacao_negocio.RetornaSeEnviaCargaAutomaticaSimultanea();
                        }

                        ProcessaPedidoComunicacao(cfgComunic, true, null, balancaNumeroCarga);

                        // Codigo was set by SolicitarComunicacao during ProcessaPedidoComunicacao.
                        // If that save failed, this returns 0.
                        return Convert.ToInt32(Codigo);
                    }else
                    {
                        // Returns 0 when every requested scale was already queued. It also returns
                        // 0 when the AutomationProtocol feature is off, so 0 means nothing was
                        // queued.
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }            
        }

        /// <summary>
        /// Retorna o Código da Configuração de comunicação com a carga automática que ainda está pendente. Quando a carga dela for
        /// executada com sucesso ela será desativada no processo de envio dela, para a balança receber uma nova carga automática.
        /// </summary>
        /// <returns>Código da Configuração de comunicação</returns>
        public int RetornaCargaAutomaticaPendente()
        {
            var queryVerificaSeHaCargaAutomaticaPendente = tbcfgComunicacaoBal.SqlVerificaSeHaCargaAutomaticaPendente();

            // Returns the first pending code found, or 0 when none is pending.
            DataSet dsBalancasPendentes = Seleciona(queryVerificaSeHaCargaAutomaticaPendente, null, true);
            if (dsBalancasPendentes.Tables.Count > 0 && dsBalancasPendentes.Tables[0].Rows.Count > 0)
            {
                return Metodos.DBNullAsInt(dsBalancasPendentes.Tables[0].Rows[0][tbcfgComunicacao.ccoCodigo]);
            }
            return 0;
        }

        /// <summary>
        /// Insere uma nova balança para execução da carga automática pendente.
        /// </summary>
        /// <param name="ccoCodigo">Código da configuração de Comunicação com a carga automática pendente</param>
        /// <param name="codBalanca">Código da balança para entrar na execução da carga automática pendente</param>
        public void InsereBalancaNaCargaAutomaticaPendente(int ccoCodigo, int codBalanca)
        {
            var parametros = new List<SqlParameter>() 
                {                 
                    new SqlParameter("@" + tbcfgComunicacao.ccoCodigo, SqlDbType.Int){ Value = ccoCodigo }, 
                    new SqlParameter("@" + tbBalanca.balCodigo, SqlDbType.Int){ Value = codBalanca }
                };
            this.Executa(tbcfgComunicacaoBal.QueryInsereBalancaNaCargaAutomaticaPendente, parametros.ToArray(), true);
        }

        /// <summary>
        /// Verifica se a balança está em cargas/envios de balanças.
        /// </summary>
        /// <param name="codigoBalanca">Código de balança</param>
        /// <param name="tiposComunicacao">Tipos de comunicação que irão ser verificados</param>
        /// <returns>Se balança estiver em carga/envio de balanças retorna true, caso contrário retorna false</returns>
        public bool VerificaSeBalancaJaEstaNaFila(int codigoBalanca, params TipoConfiguracaoComunicacaoEnum[] tiposComunicacao)
        {
            var queryVerificaSeHaComunicacaoParaBalanca = tbcfgComunicacaoBal.SqlVerificaSeHaComunicaoParaBalanca(tiposComunicacao);
            // The scale code is formatted into the SQL text. Only an int can be passed in here.
            queryVerificaSeHaComunicacaoParaBalanca = string.Format(queryVerificaSeHaComunicacaoParaBalanca, codigoBalanca);
            DataSet dsBalanca = Seleciona(queryVerificaSeHaComunicacaoParaBalanca, null, true);
            if (dsBalanca.Tables.Count > 0 && dsBalanca.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Verifica se a última comunicação da balança foi uma carga automática com o mesmo número de carga.
        /// </summary>
        /// <param name="codigoBalanca">Código de balança</param>
        /// <param name="numeroCarga">Número de carga atual da balança</param>
        /// <returns>true se a última comunicação da balança foi uma carga automática com o mesmo número de carga</returns>
        public bool VerificaSeUltimaCargaDaBalancaFoiAutomatica(int codigoBalanca, int numeroCarga)
        {
            var queryRetornaUltimaComunicacaoBalanca = tbcfgComunicacaoBal.SqlRetornaUltimaComunicacaoBalanca(codigoBalanca);
            DataSet dsBalanca = Seleciona(queryRetornaUltimaComunicacaoBalanca, null, true);
            // True only when a last communication exists, it was an automatic load, and its stored
            // load number equals numeroCarga. A null stored number is read through DBNullAsInt.
            return ((dsBalanca.Tables.Count > 0) &&
                    (dsBalanca.Tables[0].Rows.Count > 0) &&
                    //tenha sido executada anteriormente uma carga automatica && 
                    (Convert.ToInt32(dsBalanca.Tables[0].Rows[0][tbcfgComunicacao.ccoTipo]) == ((Int32)TipoConfiguracaoComunicacaoEnum.CargaAutomaticaBalanca)) &&
                    //na mesma carga (numero de carga da balança igual a anterior)
                    (Metodos.DBNullAsInt(dsBalanca.Tables[0].Rows[0][tbcfgComunicacaoBal.ccbNumeroCargaBal]) == numeroCarga)
                    );
        }

        /// <summary>
        /// O método SalvaPedidoRecepcao cria um registro na tabela de configuração de comunicação para receber as transações, itens e cdigo de controle
        /// das balanças. Utilizado pelo MGV7.
        /// </summary>
        /// <param name="programa">Aplicação que soliciou a recepção, apenas o MGV7 deve solicitar está operação</param>
        /// <returns>O codigo da configuracao de comunicacao salva pelo metodo.</returns>
        public int SalvaPedidoRecepcao(String programa = "MGV7")
        {
            var balanca_negocio = new BalancaNegocio(NumeroUnidadeNegocio);
            balanca_negocio.Link(this);
            balanca_negocio.StringConexao = StringConexao;

            ConfiguracaoComunicacaoTO cfgComunic = CarregaCargaPadrao();

            cfgComunic.Programa = programa;
            cfgComunic.Tipo = TipoConfiguracaoComunicacaoEnum.RecepcaoBalanca;
            cfgComunic.TipoEnvio = TipoEnvioEnum.TodasBalancas;
            cfgComunic.ListaCodigosBalancas = balanca_negocio.ConsultaCodigosBalancas(true);
            cfgComunic.Simultaneidade = true;

            var cfgOpcoesTotal = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            // Accumulated data is requested separately only when accumulators are not derived from
            // received transactions. Transactions are always requested.
            if (!MgvIni.GW_AcumuladosViaRecepcaoTransacao)
            {
                /*As transações da balança estão zeradas, necessita calcular o SQLCFG e salvar os dados limpos nas tabelas Envio para Acumulados 
                 seta a Operacao como 1 (Enviar Comandos para Balança ) */
                cfgOpcoesTotal.Add(TipoDadoEnum.ReceberAcumulados, OpcoesComunicacaoEnum.Enviar);
            }

            cfgOpcoesTotal.Add(TipoDadoEnum.ReceberTransacao, OpcoesComunicacaoEnum.Enviar);
            cfgComunic.ListaOpcoesComunicacao = cfgOpcoesTotal;

            /*As requisições de dados da balança só são recebidas se uma requisição para a fila de comunicação for gerada*/
            ProcessaPedidoComunicacao(cfgComunic, true, null, 0);

            return Convert.ToInt32(Codigo);
        }

        /// <summary>
        /// Salva a configuracao de comunicacao selecionada e, se solicitado, inclui o pedido na fila de comunicação.
        /// </summary>
        /// <param name="configuracaoComunicacaoTO">Configuracao de comunicacao selecionada</param>
        /// <returns>A configuracao de comunicacao salva</returns>
        public ConfiguracaoComunicacaoTO ProcessaPedidoComunicacao(ConfiguracaoComunicacaoTO configuracaoComunicacaoTO, Boolean incluiFila = true, Nullable<int> codigoAgendamento = null, int numeroCargaBalancaParaCargaAutomatica = 0)
        {
            // An empty Codigo makes Salva insert a new row; any other value makes it update the
            // existing one. Callers that build a fresh TO through CarregaCargaPadrao leave Codigo
            // empty, so each call here creates a new communication record.
            if (string.IsNullOrEmpty(configuracaoComunicacaoTO.Codigo))
                NovoRegistro = true;
            else
                NovoRegistro = false;
            
            // When the save fails, the TO gets its original code back and Codigo is set to "0",
            // so callers reading Codigo get 0, meaning no request was created.
            string codigoOriginal = configuracaoComunicacaoTO.Codigo;
            if (!SolicitarComunicacao(configuracaoComunicacaoTO, incluiFila, codigoAgendamento, numeroCargaBalancaParaCargaAutomatica))
            {
                configuracaoComunicacaoTO.Codigo = codigoOriginal;
                Codigo = "0";
            }
            return configuracaoComunicacaoTO;
        }

        /// <summary>
        /// O método ExcluiPorBalanca exclui os registros de configuração de comunicação por balança e/ou por período. Sem filtros, exclui todos.
        /// </summary>
        /// <returns>True para deletado com sucesso False para nao deletando</returns>
        public Boolean ExcluiPorBalanca(int? codBalanca, DateTime? dt_ini = null, DateTime? dt_fim = null)
        {
            try
            {
                // With no filter, every record is deleted. Dates alone delete by period and a
                // scale alone deletes by scale. Any other combination, including a scale with only
                // one date, reaches the last branch.
                if ((codBalanca == null) && (dt_fim == null) && (dt_ini == null))
                {
                    Executa("excluiTodos", null, false);
                }
                else if ((codBalanca == null) && (dt_fim != null) && (dt_ini != null))
                {
                    SqlParameter[] parametros =
                    {  
                        Funcoes.CriaParametro("@DATA_INICIO", DbType.DateTime, dt_ini.Value.Date),
                        Funcoes.CriaParametro("@DATA_FIM", DbType.DateTime, dt_fim.Value.Date+new TimeSpan(23,59,59))
                    };
                    Executa("exclui_por_Data", parametros, false);
                }
                else if ((codBalanca != null) && (dt_fim == null) && (dt_ini == null))
                {
                    SqlParameter[] parametros =
                    {  
                        new SqlParameter()
                        {
                            ParameterName = "@" + tbBalanca.balCodigo,
                            Value = codBalanca
                        }
                    };
                    Executa("excluiPorBalanca", parametros, false);
                }

                else
                {
                    SqlParameter[] parametros =
                    {       
                        Funcoes.CriaParametro("@DATA_INICIO", DbType.DateTime, dt_ini.Value.Date),
                        Funcoes.CriaParametro("@DATA_FIM", DbType.DateTime, dt_fim.Value.Date+new TimeSpan(23,59,59)),
                        Funcoes.CriaParametro("@BAL_CODIGO_INI", DbType.Int32, codBalanca == null  ?   0 : codBalanca),
                        Funcoes.CriaParametro("@BAL_CODIGO_FIM", DbType.Int32, codBalanca == null  ?   999 : codBalanca)
                    };
                    Executa("excluiPorBalanca_E_Data", parametros, false);

                }

                return true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Aplicacao, ex, GetType().Name, MethodInfo.GetCurrentMethod().Name, true, true);
                return false;
            }
        }

        /// <summary>
        /// Limpa todos os registros com mais de 30 dias para evitar que a tabela cresça demasiadamente.
        /// </summary>
        public void LimpaRegistros()
        {
            // The scalar result is ignored. Only the deletion matters.
            ExecutaEscalar("excluiTodosMaiores30Dias", null);
        }

        /// <summary>
        /// Efetua a carga de produto e recepção automática devido as condições estabelecidas pelos dados de entrada.
        /// </summary>
        /// <param name="importouReqAcumulados">Flag de importou acumulados</param>
        /// <param name="CfgAtual">Dados da aplicação atual</param>
        public void EfetuaCarga(bool importouReqAcumulados, ConfiguracaoAplicacaoTO CfgAtual)
        {
            // A non-short-circuit OR. Either flag alone queues a reception.
            if (CfgAtual.CargaRemotaReceberDados | importouReqAcumulados)
            {
                SalvaPedidoRecepcao();
            }
            // A remote load is queued only when remote loading is handled outside MGV7 and is not
            // inhibited.
            if ((CfgAtual.CargaRemotaBalanca != TipoCargaRemotaEnum.MGV7) && (!CfgAtual.CargaRemotaInibida))
            {
                SalvaPedidoCarga("CARGA REMOTA");
            }
        }

        public void ExportaCfgAgendamento(DataSet ds)
        {

            var ds_com = Seleciona("consultaDadosParaExportarNoWizard", null);

            //Adicionando uma tabela no dataset
            ds.Tables.Add(Tabela).Merge(ds_com.Tables[0]);
        }

        /// <summary>
        /// Obtém o histórico de comunicação de uma balança.
        /// </summary>
        /// <param name="codigoDaBalanca">Código da balança a ser pesquisado.</param>
        /// <returns>Retorna as configurações de comunicação da balança.</returns>
        public IEnumerable<ConfiguracaoComunicacaoTO> ObtemHistoricoDaComunicacao(int codigoDaBalanca)
        {
            SqlParameter[] parametros =
                    {
                    new SqlParameter("@" + tbBalanca.balCodigo, codigoDaBalanca)
                };
            DataSet dsRetorno = Seleciona("consultaHistoricoDeComunicacao", parametros);

            var lista = new List<ConfiguracaoComunicacaoTO>();
            if (dsRetorno.Tables.Count > 0 && dsRetorno.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsRetorno.Tables[0].Rows)
                {
                    lista.Add(MontaConfiguracaoComunicacao(dr));
                }
            }
            return lista;
        }
    }
}
