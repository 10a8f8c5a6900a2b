/*
 * Builds semicolon-separated text records about scales and the application terminal and passes
 * each one to the inherited RegistraMensagem as ASCII. There are four kinds of record: inventory
 * (INV), opening (ABE), deletion (EXC) and informative (INF). Most public methods first call
 * ExportacaoAtiva, which checks a system feature, and return without output when it is off; the
 * deletion methods do not make that check. Record data comes from scale, scale-type,
 * application-configuration and app lookups, each created per call and linked to this instance
 * before use. A scale is identified as "BT" plus the four-digit store code plus the two-digit
 * scale code, so store 12 and scale 3 give "BT001203". The rest of the class forwards the
 * ICadastro and IAcessoBanco members to the base class.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.Componentes.Atributos;
using System.Reflection;
using System.Data.SqlClient;
using System.Data;
using System.IO.Ports;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Inherits storage and message registration from DadosParaExportarNegocio and adds the record
    /// formats. The same store/scale identifier layout is used by the INV, ABE, EXC and hardware
    /// INF records, so changing it in one method without the others would leave them describing
    /// different identifiers.
    /// </summary>
    public class AutoManagerMessageNegocio : DadosParaExportarNegocio, IAutoManagerMessageNegocio
    {
        public struct CONSTANTES
        {
            /// <summary>
            /// Composite format strings for two-digit and four-digit zero padding:
            /// String.Format(FORMATO_BALANCA, 7) gives "07", and String.Format(FORMATO_NCARGA, 5)
            /// gives "0005".
            /// </summary>
            public const string FORMATO_BALANCA = "{0:00}", FORMATO_NCARGA = "{0:0000}";
            public const int SIM_TRAD = 56, NAO_TRAD = 57;
        }

        public AutoManagerMessageNegocio(int unidadeNegocio) : base(unidadeNegocio) { }

        #region IAutoManagerMessageNegocio Members

        /// <summary>
        /// Returns the ITMManager feature state for this business unit. Any exception while
        /// building or querying the feature service is swallowed and read as "inactive", so a
        /// failing lookup suppresses exports instead of raising an error.
        /// </summary>
        public override bool ExportacaoAtiva()
        {
            try
            {
                // The using block disposes the feature service whether the check returns normally
                // or throws.
                using (FuncionalidadesSistemaNegocio funcionalidadesSistemaNegocio = new FuncionalidadesSistemaNegocio(NumeroUnidadeNegocio))
                {
                    funcionalidadesSistemaNegocio.Link(this);

                    return funcionalidadesSistemaNegocio.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.ITMManager);
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Emits one INV record for every scale returned by SelecionaTOs(true), then one INV record
        /// for the application terminal itself. Nothing is written when export is inactive. The
        /// configuration is loaded once for codigoLoja and shared by all records.
        /// </summary>
        public void RegistraInventario(int codigoLoja)
        {
            if (!this.ExportacaoAtiva())
                return;

            ConfiguracaoAplicacaoNegocio configApl = new ConfiguracaoAplicacaoNegocio(codigoLoja);
            configApl.Link(this);
            ConfiguracaoAplicacaoTO configuracaoAplicacaoTO = configApl.CarregaDadosAutoManager();
            string infoRegistroBalanca;

            string strToExport;
            BalancaNegocio balNeg = new BalancaNegocio(NumeroUnidadeNegocio);
            balNeg.Link(this);
            TipoBalancaTO tipoBalancaTo = null;
            TipoBalancaNegocio tipoBalNeg = new TipoBalancaNegocio(NumeroUnidadeNegocio);
            tipoBalNeg.Link(this);
            // Each scale's payload is a pipe-separated list of label/value pairs. Labels come from
            // translation tags and are cut to 20 characters; values are cut to 40 characters.
            foreach (BalancaTO bal in balNeg.SelecionaTOs(true))
            {
                int auxCodigoBal = Convert.ToInt32(bal.Codigo);
               
                string auxEnderecoIP;
                auxEnderecoIP = string.Empty;
                // The IP address is filled in only when the communication mode is 3 or 4. Any
                // other mode leaves the address value empty.
                if ((bal.MeioComunicacao == 3) || (bal.MeioComunicacao == 4))
                    auxEnderecoIP = bal.EnderecoIP;

                string auxDescricaoEtiq = string.Empty;
                // The label description is looked up only when a label code is present and is not
                // zero. Otherwise the field stays empty.
                if (bal.CodEtiquetLoja.HasValue)
					if (bal.CodEtiquetLoja != 0)
						auxDescricaoEtiq = balNeg.EtiquetaLoja.SelecionaEtiquetaLojaPorCodigo(bal.CodEtiquetLoja.Value).DescricaoEtiqueta;

                tipoBalancaTo = tipoBalNeg.SelecionaPorCodigo(bal.CodTipoBalanca);

                // The record is INV; then the scale identifier; then the four-digit store; then
                // the date and time taken from the local clock; then "01"; then the pipe payload.
                // Load numbers are zero-padded to four digits, so 5 becomes "0005".
                infoRegistroBalanca = "INV;"
                    + "BT" + codigoLoja.ToString("0000") + auxCodigoBal.ToString("00") + ";"
                    + codigoLoja.ToString("0000") + ";"
                    + System.DateTime.Now.ToString("dd/MM/yyyy") + ";"
                    + System.DateTime.Now.ToString("HH:mm:ss") + ";"
                    + "01;"
                    + tipoBalancaTo.CodigoTipoHardwareAutoManager + "|"
                    + tipoBalancaTo.CodigoDoHardwareAutoManager + "|"
                    + configuracaoAplicacaoTO.CodigoEmpresaParaAutoManager + "|"
                    + this.MySubString(TraducaoAlnolor.TraduzTagCache(120011, ""), 20) + "|"
                    + this.MySubString(tipoBalancaTo.Nome, 40) + "|"
                    + this.MySubString(TraducaoAlnolor.TraduzTagCache(120012, ""), 20) + "|"
                    + this.MySubString(bal.VersaoBalanca, 40) + "|"
                    + this.MySubString(TraducaoAlnolor.TraduzTagCache(120013, ""), 20) + "|"
                    + this.MySubString(auxEnderecoIP, 40) + "|"
                    + this.MySubString(TraducaoAlnolor.TraduzTagCache(120100, ""), 20) + "|"
                    + string.Format("{0:0000}", bal.NumeroCargaBalanca) + "|"
                    + this.MySubString(TraducaoAlnolor.TraduzTagCache(120101, ""), 20) + "|"
                    + string.Format("{0:0000}", bal.NumeroCargaPrograma) + "|"
                    + this.MySubString(TraducaoAlnolor.TraduzTagCache(120016, ""), 20) + "|"
                    + this.MySubString(auxDescricaoEtiq, 40) + "|"
                    + this.MySubString(TraducaoAlnolor.TraduzTagCache(120017, ""), 20) + "|"
                    + bal.NumeroEtiquetaImpressa
                    + "|¯|;";

                // The record is assigned to strToExport and passed on in the same expression.
                this.RegistraMensagem(strToExport = infoRegistroBalanca, TipoMsgLogEnum.ASCII);
            }

            String auxDescLoja = Funcoes.DescricaoMGV();

            //Registra terminal
            strToExport = "INV;"
                    + configuracaoAplicacaoTO.CodigoTerminalAutomanager + ";"
                    + codigoLoja.ToString("0000") + ";"
                    + System.DateTime.Now.ToString("dd/MM/yyyy") + ";"
                    + System.DateTime.Now.ToString("HH:mm:ss") + ";"
                    + "01;"
                    + configuracaoAplicacaoTO.CodigoTipoHardwareAutoManager + "|"
                    + configuracaoAplicacaoTO.ModeloTerminalAutomanager + "|"
                    + configuracaoAplicacaoTO.CodigoEmpresaParaAutoManager + "|"
                    + this.MySubString(auxDescLoja, 20) + "|"
                    + this.MySubString("7.5.21", 40) + "|"
                    + "¯|;";

            this.RegistraMensagem(strToExport, TipoMsgLogEnum.ASCII);
        }

        /// <summary>
        /// Pads with spaces to the given size, cuts to that size, then trims both ends. So ("ABC",
        /// 5) gives "ABC  " and then "ABC", and ("ABCDEFG", 5) gives "ABCDE". The value must not be
        /// null, since PadRight is called on it.
        /// </summary>
        private string MySubString(string valor, int tamanho)
        {
            return valor.PadRight(tamanho).Substring(0, tamanho).Trim();
        }

        /// <summary>
        /// Wraps a single scale code in a one-element array so the array overload does the work.
        /// </summary>
        public void RegistraAberturaBalanca(int balanca, int codigoLoja)
        {
            int[] balancas = new int[1] { balanca };
            RegistraAberturaBalanca(balancas, codigoLoja);
        }

        /// <summary>
        /// For each scale code, looks up the scale and its type and emits one ABE;P record. The
        /// record holds the identifier, the store, a readable label built from the scale and store
        /// numbers, the IP address (or empty) and the type's model. The export check runs once per
        /// call, before the loop.
        /// </summary>
        public void RegistraAberturaBalanca(int[] balancas, int codigoLoja)
        {
            if (!this.ExportacaoAtiva())
                return;

            BalancaNegocio balNeg = new BalancaNegocio(NumeroUnidadeNegocio);
            balNeg.Link(this);
            BalancaTO balTo;
            TipoBalancaTO tipoBalancaTo = null;
            TipoBalancaNegocio tipoBalNeg = new TipoBalancaNegocio(NumeroUnidadeNegocio);
            tipoBalNeg.Link(this);
            string auxEnderecoIP;

            foreach (int codBalanca in balancas)
            {
                balTo = balNeg.SelecionaPorCodigo(codBalanca);
                auxEnderecoIP = string.Empty;
                if ((balTo.MeioComunicacao == 3) || (balTo.MeioComunicacao == 4))
                    auxEnderecoIP = balTo.EnderecoIP;

                tipoBalancaTo = tipoBalNeg.SelecionaPorCodigo(balTo.CodTipoBalanca);

                String strToExport = "ABE;P;"
                + "BT" + codigoLoja.ToString("0000") + codBalanca.ToString("00") + ";"
                + codigoLoja.ToString("0000") + ";"
                + "Balança " + codBalanca.ToString("00") + " Alnolor, "
                + "Loja " + codigoLoja.ToString("0000") + ";"
                + auxEnderecoIP + ";"
                + tipoBalancaTo.ModeloTerminalAutoManager + ";";

                this.RegistraMensagem(strToExport, TipoMsgLogEnum.ASCII);
            }
        }

        /// <summary>
        /// Opens every scale from SelecionaTOs(true) whose Ativa flag is set. The business unit
        /// number is passed as the store code, so the identifiers built here use that number. Each
        /// call into the single-scale overload repeats the export check.
        /// </summary>
        public void FazAberturaTodasAsBalancas()
        {


            BalancaNegocio balNeg = new BalancaNegocio(NumeroUnidadeNegocio);
            balNeg.Link(this);

            foreach (BalancaTO bTO in balNeg.SelecionaTOs(true))
            {
                if (bTO.Ativa)
                {
                    this.RegistraAberturaBalanca(Convert.ToInt32(bTO.Codigo), NumeroUnidadeNegocio);
                }
            }
        }

        /// <summary>
        /// Emits one ABE;P record for the application terminal. The address field is left empty by
        /// the bare ";" and the model is taken from the configuration.
        /// </summary>
        public void RegistraAberturaTerminal(int codigoLoja)
        {
            if (!this.ExportacaoAtiva())
                return;

            ConfiguracaoAplicacaoNegocio configApl = new ConfiguracaoAplicacaoNegocio(codigoLoja);
            configApl.Link(this);

            ConfiguracaoAplicacaoTO configuracaoAplicacaoTO = configApl.CarregaDadosAutoManager();

            String strToExport = "ABE;P;"
                    + configuracaoAplicacaoTO.CodigoTerminalAutomanager + ";"
                    + codigoLoja.ToString("0000") + ";"
                    + "Aplicação MGV, " + "Loja " + codigoLoja.ToString("0000") + ";"
                    + ";"
                    + configuracaoAplicacaoTO.ModeloTerminalAutomanager + ";";

            this.RegistraMensagem(strToExport, TipoMsgLogEnum.ASCII);
        }

        /// <summary>
        /// Deletes every scale from SelecionaTOs(true), with no Ativa filter, unlike the opening
        /// counterpart. The business unit number is used as the store code.
        /// </summary>
        public void FazExclusaoTodasAsBalancas()
        {
            BalancaNegocio balNeg = new BalancaNegocio(NumeroUnidadeNegocio);
            balNeg.Link(this);

            foreach (BalancaTO bTO in balNeg.SelecionaTOs(true))
            {
                RegistraExclusaoTerminal(Convert.ToInt32(bTO.Codigo), NumeroUnidadeNegocio);
            }
        }

        /// <summary>
        /// Wraps a single scale code in a one-element array for the array overload.
        /// </summary>
        public void RegistraExclusaoTerminal(int balanca, int codigoLoja)
        {
            int[] balancas = new int[1] { balanca };
            RegistraExclusaoTerminal(balancas, codigoLoja);
        }

        /// <summary>
        /// Emits one EXC;1 record per code, for example "EXC;1;BT001203;0012;". No scale lookup
        /// feeds the text and no export check is made, so a record is produced for every code
        /// passed in.
        /// </summary>
        public void RegistraExclusaoTerminal(int[] balancas, int codigoLoja)
        {
            BalancaNegocio balNeg = new BalancaNegocio(NumeroUnidadeNegocio);
            balNeg.Link(this);

            foreach (int codBalanca in balancas)
            {
                String strToExport = "EXC;1;"
                + "BT" + codigoLoja.ToString("0000") + codBalanca.ToString("00") + ";"
                + codigoLoja.ToString("0000") + ";";
                this.RegistraMensagem(strToExport, TipoMsgLogEnum.ASCII);
            }
        }

        /// <summary>
        /// Emits the EXC;1 record for the application terminal, built from the configured terminal
        /// code and the four-digit store.
        /// </summary>
        public void RegistraExclusaoTerminal(int codigoLoja)
        {

            ConfiguracaoAplicacaoNegocio configApl = new ConfiguracaoAplicacaoNegocio(codigoLoja);
            configApl.Link(this);

            ConfiguracaoAplicacaoTO configuracaoAplicacaoTO = configApl.CarregaDadosAutoManager();
            String strToExport = "EXC;1;"
            + configuracaoAplicacaoTO.CodigoTerminalAutomanager + ";"
            + codigoLoja.ToString("0000") + ";";

            this.RegistraMensagem(strToExport, TipoMsgLogEnum.ASCII);
        }

        /// <summary>
        /// Builds an INF record for a scale. The informative's type, code and translated
        /// description are read from attributes on the enum value. The scale and its type are
        /// looked up using codigoLoja as the business unit. Returns true once the record has been
        /// passed on. Returns false when export is inactive, or when any step throws; in that case
        /// the exception is logged as a non-blocking warning together with the method name and the
        /// enum value.
        /// </summary>
        public bool RegistraInformativaHardware(InformativaEnum informativa, int codBalanca, int codigoLoja, string infoAux)
        {
            if (!ExportacaoAtiva())
                return false;

            try
            {
                TipoInformativaEnum auxTipoInformativa = LeitorAtributoMGV.RecuperaTipoInformativaAttribute(informativa);
                string auxDescricaoInformativa = TraducaoAlnolor.TraduzTagCache(System.Convert.ToInt32(LeitorAtributo.RecuperaTraducaoTagAttribute(informativa)));
                String auxCodigoInformativa = LeitorAtributoMGV.RecuperaCodigoInformaAttribute(informativa);

                BalancaNegocio balNegoc = new BalancaNegocio(codigoLoja);
                balNegoc.Link(this);
                BalancaTO balTO = balNegoc.SelecionaPorCodigo(codBalanca);

                TipoBalancaNegocio auxTipoBalancaNegocio = new TipoBalancaNegocio(codigoLoja);
                auxTipoBalancaNegocio.Link(this);
                TipoBalancaTO auxTipoBalancaTo = auxTipoBalancaNegocio.SelecionaPorCodigo(balTO.CodTipoBalanca);

                ConfiguracaoAplicacaoNegocio configApl = new ConfiguracaoAplicacaoNegocio(codigoLoja);
                configApl.Link(this);

                ConfiguracaoAplicacaoTO configuracaoAplicacaoTO = configApl.CarregaDadosAutoManager();

                // Makes sure extra info is separated from the description by a pipe. "abc" becomes
                // "|abc", "|abc" is kept as it is, and an empty string adds nothing. A null
                // infoAux throws here and ends in the catch, which returns false.
                if ((infoAux.Length > 0) && (infoAux[0] != '|'))
                    infoAux = "|" + infoAux;

                // Field order: code; type number; hardware code; hardware type; company; store;
                // scale identifier; fixed source name; date; time; "01"; then the description
                // followed by the extra info.
                String strToExport = "INF;" + auxCodigoInformativa + ";"
                + (int)auxTipoInformativa + ";"
                + auxTipoBalancaTo.CodigoDoHardwareAutoManager + ";"
                + auxTipoBalancaTo.CodigoTipoHardwareAutoManager + ";"
                + configuracaoAplicacaoTO.CodigoEmpresaParaAutoManager + ";"
                + codigoLoja.ToString("0000") + ";"
                + "BT" + codigoLoja.ToString("0000") + Convert.ToInt32(balTO.Codigo).ToString("00") + ";"
                + "ALNOLOR" + ";"
                + System.DateTime.Now.ToString("dd/MM/yyyy") + ";"
                + System.DateTime.Now.ToString("HH:mm:ss") + ";"
                + "01;"
                + auxDescricaoInformativa
                + infoAux
                + ";";
                this.RegistraMensagem(strToExport, TipoMsgLogEnum.ASCII);

                return true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.AVISO_NAO_BLOQUEANTE, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, informativa.ToString());
                return false;
            }
        }

        /// <summary>
        /// Software counterpart of the hardware informative. The app is looked up by its enum
        /// value, and the software code and type fill the two hardware positions. The configured
        /// terminal code takes the place of the scale identifier. The return values and the error
        /// logging match the hardware method.
        /// </summary>
        public bool RegistraInformativaSoftware(InformativaEnum informativa, AppsMGV7Enum codApp, int codigoLoja, string infoAux = "")
        {
            if (!ExportacaoAtiva())
                return false;

            try
            {
                AppsMGV7Negocio auxAppsMGV7Negocio = new AppsMGV7Negocio(codigoLoja);
                auxAppsMGV7Negocio.Link(this);
                AppsMGV7TO auxAppsMGV7TO = auxAppsMGV7Negocio.SelecionaPorCodigo((int)codApp);

                TipoInformativaEnum auxTipoInformativa = LeitorAtributoMGV.RecuperaTipoInformativaAttribute(informativa);
                String auxDescricaoInformativa = TraducaoAlnolor.TraduzTagCache(System.Convert.ToInt32(LeitorAtributo.RecuperaTraducaoTagAttribute(informativa)));
                String auxCodigoInformativa = LeitorAtributoMGV.RecuperaCodigoInformaAttribute(informativa);

                ConfiguracaoAplicacaoNegocio configApl = new ConfiguracaoAplicacaoNegocio(codigoLoja);
                configApl.Link(this);

                ConfiguracaoAplicacaoTO configuracaoAplicacaoTO = configApl.CarregaDadosAutoManager();

                // Same pipe-prefixing rule as the hardware method. With the default empty infoAux,
                // the description is followed directly by the closing ";".
                if ((infoAux.Length > 0) && (infoAux[0] != '|'))
                    infoAux = "|" + infoAux;

                // Format items {5:0000}, {7:dd/MM/yyyy} and {8:HH:mm:ss} apply the padding and
                // date/time layouts inline. For example, store 12 becomes "0012". Date and time
                // come from two separate DateTime.Now reads.
                String strToExport = String.Format("INF;{0};{1};{2};{3};{4};{5:0000};{6};ALNOLOR;{7:dd/MM/yyyy};{8:HH:mm:ss};01;{9}{10};",
                    auxCodigoInformativa,
                    (int)auxTipoInformativa,
                    auxAppsMGV7TO.CodigoSoftware,
                    auxAppsMGV7TO.Tipo,
                    configuracaoAplicacaoTO.CodigoEmpresaParaAutoManager,
                    codigoLoja,
                    configuracaoAplicacaoTO.CodigoTerminalAutomanager,
                    DateTime.Now,
                    DateTime.Now,
                    auxDescricaoInformativa,
                    infoAux
                );

                this.RegistraMensagem(strToExport, TipoMsgLogEnum.ASCII);

                return true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.AVISO_NAO_BLOQUEANTE, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, informativa.ToString());
                return false;
            }
        }
        #endregion

        #region ICadastro Members

        /// <summary>
        /// Explicit ICadastro properties. Each one reads and writes the matching base property
        /// unchanged, so access through the interface and access on the base class see the same
        /// state.
        /// </summary>
        int ICadastro.ValorCampoSequencial { get => base.ValorCampoSequencial; set => base.ValorCampoSequencial = value; }
        string ICadastro.IndiceAtual { get => base.IndiceAtual; set => base.IndiceAtual = value; }
        bool ICadastro.NovoRegistro { get => base.NovoRegistro; set => base.NovoRegistro = value; }
        string ICadastro.Chave { get => base.Chave; set => base.Chave = value; }
        string ICadastro.MensagemErroCadastro { get => base.MensagemErroCadastro; set => base.MensagemErroCadastro = value; }
        Exception ICadastro.UltimaExcecao { get => base.UltimaExcecao; set => base.UltimaExcecao = value; }
        string ICadastro.Ordem { get => base.Ordem; set => base.Ordem = value; }
        string ICadastro.CamposCadastro { get => base.CamposCadastro; set => base.CamposCadastro = value; }
        string ICadastro.Join { get => base.Join; set => base.Join = value; }
        string ICadastro.GroupBy { get => base.GroupBy; set => base.GroupBy = value; }
        bool ICadastro.UtilizaSP { get => base.UtilizaSP; set => base.UtilizaSP = value; }
        bool ICadastro.RealizaAuditoria { get => base.RealizaAuditoria; set => base.RealizaAuditoria = value; }
        string ICadastro.NomeCampoSequencial { get => base.NomeCampoSequencial; set => base.NomeCampoSequencial = value; }

        /// <summary>
        /// Explicit ICadastro methods. Each one calls the same-named base method with the same
        /// arguments and returns its result unchanged.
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

        #region IAcessoBanco Members

        /// <summary>
        /// Explicit IAcessoBanco properties. Each one forwards get and set to the base property,
        /// including NumeroUnidadeNegocio, which the methods above use as the business unit for
        /// their lookups.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado { get => base.TrabalharDesconectado; set => base.TrabalharDesconectado = value; }
        string IAcessoBanco.StringConexao { get => base.StringConexao; set => base.StringConexao = value; }
        SqlConnection IAcessoBanco.Conexao { get => base.Conexao; set => base.Conexao = value; }
        string IAcessoBanco.CamposListaRegistro { get => base.CamposListaRegistro; set => base.CamposListaRegistro = value; }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction { get => base.ControleTransacionalViaSQLTransaction; set => base.ControleTransacionalViaSQLTransaction = value; }
        bool IAcessoBanco.UtilizaConexaoMatriz { get => base.UtilizaConexaoMatriz; set => base.UtilizaConexaoMatriz = value; }
        int IAcessoBanco.NumeroUnidadeNegocio { get => base.NumeroUnidadeNegocio; set => base.NumeroUnidadeNegocio = value; }

        /// <summary>
        /// Explicit IAcessoBanco methods. Each one delegates directly to the base overload with the
        /// same parameters, adding no behaviour of its own.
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

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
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

        #endregion
    }
}
