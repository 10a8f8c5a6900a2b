/*
 * Builds AutoManager text messages about the scales and the MGV terminal of a store and hands each
 * one to RegistraMensagem, inherited from DadosParaExportarNegocio, with the AUTOMANAGER log type.
 * Most public entry points first call ExportacaoAtiva and return early when it is false;
 * RegistraExclusaoTerminal and FazExclusaoTodasAsBalancas do not check it. Each method builds its
 * own BalancaNegocio, TipoBalancaNegocio, ConfiguracaoAplicacaoNegocio or AppsMGV6Negocio, links
 * it to this instance, loads the records it needs and concatenates them into a semicolon-separated
 * header plus a pipe-separated body. A scale is identified as "BT" plus the four-digit store code
 * and the two-digit scale number.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Atributos;
using Alnolor.Componentes.Atributos;
using System.Reflection;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// The business unit passed to the constructor becomes NumeroUnidadeNegocio, which most lookups
    /// here use; RegistraInformativaHardware builds its lookups from the codigoLoja argument
    /// instead.
    /// </summary>
    public class AutoManagerMessageNegocio : DadosParaExportarNegocio
    {
        public struct CONSTANTES
        {
            public const string FORMATO_BALANCA = "{0:00}";
            /// <summary>
            /// Used with String.Format for the load counters in the inventory message: 7 is written
            /// as "0007", while 12345 keeps all five digits.
            /// </summary>
            public const string FORMATO_NCARGA = "{0:0000}";
            public const int SIM_TRAD = 56;
            public const int NAO_TRAD = 57;
        }

        public AutoManagerMessageNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
        }

        /// <summary>
        /// Returns whether the ExportarParaAutoManager feature is on for this business unit; any
        /// exception during the lookup is swallowed and treated as off, so callers then send
        /// nothing.
        /// </summary>
        public override bool ExportacaoAtiva()
        {
            try
            {
                // The using block disposes the feature lookup object even when the check throws.
                using (FuncionalidadesSistemaNegocio funcNegocio = new FuncionalidadesSistemaNegocio(this.NumeroUnidadeNegocio))
                {
                    funcNegocio.Link(this);

                    return funcNegocio.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.ExportarParaAutoManager);
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sends one INV message for each scale returned by SelecionaTOs(true), then one INV
        /// message describing the MGV terminal itself, all using the AutoManager settings of
        /// codigoLoja.
        /// </summary>
        public void RegistraInventario(int codigoLoja)
        {
            if (!ExportacaoAtiva())
                return;

            ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(codigoLoja);
            configuracaoAplicacaoNegocio.Link(this);

            ConfiguracaoAplicacaoTO configuracaoAplicacaoTO = configuracaoAplicacaoNegocio.CarregaDadosAutoManager(null);

            BalancaNegocio balancaNegocio = new BalancaNegocio(this.NumeroUnidadeNegocio);
            balancaNegocio.Link(this);

            TipoBalancaTO tipoBalancaTO;

            TipoBalancaNegocio tipoBalancaNegocio = new TipoBalancaNegocio(this.NumeroUnidadeNegocio);
            tipoBalancaNegocio.Link(this);

            string enderecoIP;

            foreach (BalancaTO balanca in balancaNegocio.SelecionaTOs(true))
            {
                int numBalanca = Convert.ToInt32(balanca.Codigo);

                // Reset on every pass so a serial scale never inherits the address of an Ethernet
                // scale listed before it; only the two Ethernet communication modes report an IP.
                enderecoIP = String.Empty;
                if ((balanca.MeioComunicacao == (int)MeiosComunicacaoEnum.BALANCA_ETHERNET) || (balanca.MeioComunicacao == (int)MeiosComunicacaoEnum.BALANCA_ETHERNET_SUPERVISOR))
                    enderecoIP = balanca.EnderecoIP;

                string descricaoEtiqueta = String.Empty;
                // The label description is looked up only when the scale has a nonzero store label
                // code; null or 0 leaves the field empty.
                if (balanca.CodEtiquetLoja != null && balanca.CodEtiquetLoja != 0)
                {
                    EtiquetaLojaTO etiquetaTO = balancaNegocio.EtiquetaLoja.SelecionaEtiquetaLojaPorCodigo(balanca.CodEtiquetLoja.Value);
                    descricaoEtiqueta = etiquetaTO.DescricaoEtiqueta;
                }

                tipoBalancaTO = tipoBalancaNegocio.SelecionaPorCodigo(balanca.CodTipoBalanca, false, false);

                // The terminal id joins the store and scale numbers: store 12 and scale 3 give
                // "BT001203". After the fixed header fields, the body alternates a translated
                // caption cut to 20 characters and a value cut to 40, separated by pipes; the load
                // numbers go through FORMATO_NCARGA and the next label number is written as is.
                string msg = "INV;BT" + codigoLoja.ToString("0000") + numBalanca.ToString("00") + ";" + codigoLoja.ToString("0000") + ";" +
                    DateTime.Now.ToString("dd/MM/yyyy") + ";" +
                    DateTime.Now.ToString("HH:mm:ss") +
                    ";01;" + tipoBalancaTO.CodigoTipoHardwareAutoManager + "|" + tipoBalancaTO.CodigoDoHardwareAutoManager +
                    "|" + configuracaoAplicacaoTO.CodigoEmpresaParaAutoManager + "|" +
                    MySubString(TraducaoAlnolor.TraduzTagCache(120011), 20) + "|" + //codigom Loja
                    MySubString(tipoBalancaTO.Nome, 40) + "|" +
                    MySubString(TraducaoAlnolor.TraduzTagCache(120012), 20) + "|" + //Nro da Balança
                    MySubString(balanca.VersaoBalanca, 40) + "|" +
                    MySubString(TraducaoAlnolor.TraduzTagCache(120013), 20) + "|" + //Endereço IP
                    MySubString(enderecoIP, 40) + "|" +
                    MySubString(TraducaoAlnolor.TraduzTagCache(120100), 20) + "|" + //Carga de Balança
                    String.Format(CONSTANTES.FORMATO_NCARGA, balanca.NumeroCargaBalanca) + "|" +
                    MySubString(TraducaoAlnolor.TraduzTagCache(120101), 20) + "|" + //Carga de Programa
                    String.Format(CONSTANTES.FORMATO_NCARGA, balanca.NumeroCargaPrograma) + "|" +
                    MySubString(TraducaoAlnolor.TraduzTagCache(120016), 20) + "|" + //Etiqueta Loja
                    MySubString(descricaoEtiqueta, 40) + "|" +
                    MySubString(TraducaoAlnolor.TraduzTagCache(120017), 20) + "|" + //Próxima Etiqueta
                    balanca.NumeroEtiquetaImpressa.ToString() +
                    "|¯|;";

                RegistraMensagem(msg, TipoMsgLogEnum.AUTOMANAGER);
            }

            // The terminal message reuses the INV header but takes its id, hardware type and model
            // from the application configuration rather than from a scale.
            string msg2 = "INV;" + configuracaoAplicacaoTO.CodigoTerminalAutomanager + ";" + codigoLoja.ToString("0000") + ";" +
                DateTime.Now.ToString("dd/MM/yyyy") + ";" +
                DateTime.Now.ToString("HH:mm:ss") +
                ";01;" + configuracaoAplicacaoTO.CodigoTipoHardwareAutoManager + "|" + configuracaoAplicacaoTO.ModeloTerminalAutomanager +
                "|" + configuracaoAplicacaoTO.CodigoEmpresaParaAutoManager + "|" +
                 MySubString(Funcoes.DescricaoMGV(), 20) + "|" +
                 MySubString("1.6.222", 40) +
                "|¯|;";

            RegistraMensagem(msg2, TipoMsgLogEnum.AUTOMANAGER);

        }

        /// <summary>
        /// Cuts valor to at most tamanho characters and trims the result: padding first keeps
        /// Substring from failing on short input, so "Loja" with 20 gives "Loja" and "ABCDEFGH"
        /// with 5 gives "ABCDE"; leading spaces are trimmed as well, so the result can be shorter
        /// than tamanho.
        /// </summary>
        private string MySubString(string valor, int tamanho)
        {
            return valor.PadRight(tamanho).Substring(0, tamanho).Trim();
        }

        /// <summary>
        /// Single-scale shortcut that wraps the number in an array so both overloads share the same
        /// message logic.
        /// </summary>
        public void RegistraAberturaBalanca(int balanca, int codigoLoja)
        {
            RegistraAberturaBalanca(new int[] { balanca }, codigoLoja);
        }

        /// <summary>
        /// Sends one ABE message per scale number; the scale's Ativa flag is not consulted here,
        /// that filter lives in FazAberturaTodasAsBalancas.
        /// </summary>
        public void RegistraAberturaBalanca(int[] balancas, int codigoLoja)
        {
            if (!ExportacaoAtiva())
                return;

            BalancaNegocio balancaNegocio = new BalancaNegocio(this.NumeroUnidadeNegocio);
            balancaNegocio.Link(this);

            BalancaTO balancaTO;
            TipoBalancaTO tipoBalancaTO;

            TipoBalancaNegocio tipoBalancaNegocio = new TipoBalancaNegocio(this.NumeroUnidadeNegocio);
            tipoBalancaNegocio.Link(this);

            string enderecoIP;

            foreach (int numBalanca in balancas)
            {
                balancaTO = balancaNegocio.SelecionaPorCodigo(numBalanca, false);

                enderecoIP = String.Empty;
                if ((balancaTO.MeioComunicacao == (int)MeiosComunicacaoEnum.BALANCA_ETHERNET) || (balancaTO.MeioComunicacao == (int)MeiosComunicacaoEnum.BALANCA_ETHERNET_SUPERVISOR))
                    enderecoIP = balancaTO.EnderecoIP;

                tipoBalancaTO = tipoBalancaNegocio.SelecionaPorCodigo(balancaTO.CodTipoBalanca, false, false);

                // Fields: the scale id, the store code, a readable name such as "Balança 03
                // Alnolor, Loja 0012", the IP (empty unless Ethernet) and the AutoManager terminal
                // model of the scale type.
                string msg =
                    "ABE;P;BT" + codigoLoja.ToString("0000") + numBalanca.ToString("00") + ";" +
                    codigoLoja.ToString("0000") + ";Balança " + numBalanca.ToString("00") +
                    " Alnolor, Loja " + codigoLoja.ToString("0000") + ";" +
                    enderecoIP + ";" +
                    tipoBalancaTO.ModeloTerminalAutoManager + ";";

                RegistraMensagem(msg, TipoMsgLogEnum.AUTOMANAGER);
            }
        }

        /// <summary>
        /// Opens only scales marked Ativa, passing NumeroUnidadeNegocio as the store code;
        /// ExportacaoAtiva is checked again inside RegistraAberturaBalanca for every scale.
        /// </summary>
        public void FazAberturaTodasAsBalancas()
        {
            BalancaNegocio balancaNegocio = new BalancaNegocio(this.NumeroUnidadeNegocio);
            balancaNegocio.Link(this);

            List<AbstractTO> balancas = balancaNegocio.SelecionaTOs(true);

            foreach (BalancaTO balanca in balancas)
            {
                if (balanca.Ativa)
                    RegistraAberturaBalanca(Convert.ToInt32(balanca.Codigo), this.NumeroUnidadeNegocio);
            }
        }

        /// <summary>
        /// Registers the MGV application itself as a terminal; the IP field is left empty, which is
        /// why two semicolons follow the description.
        /// </summary>
        public void RegistraAberturaTerminal(int codigoLoja)
        {
            if (!ExportacaoAtiva())
                return;

            ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(codigoLoja);
            configuracaoAplicacaoNegocio.Link(this);

            ConfiguracaoAplicacaoTO configuracaoAplicacaoTO = configuracaoAplicacaoNegocio.CarregaDadosAutoManager(null);

            string msg =
                    "ABE;P;" + configuracaoAplicacaoTO.CodigoTerminalAutomanager + ";" +
                    codigoLoja.ToString("0000") + ";Aplicação MGV, Loja " + codigoLoja.ToString("0000") + ";" +
                    ";" +
                    configuracaoAplicacaoTO.ModeloTerminalAutomanager + ";";

            RegistraMensagem(msg, TipoMsgLogEnum.AUTOMANAGER);

        }

        /// <summary>
        /// Sends an exclusion for every scale returned by SelecionaTOs(true), active or not, with
        /// NumeroUnidadeNegocio as the store code.
        /// </summary>
        public void FazExclusaoTodasAsBalancas()
        {
            BalancaNegocio balancaNegocio = new BalancaNegocio(this.NumeroUnidadeNegocio);
            balancaNegocio.Link(this);

            List<AbstractTO> balancas = balancaNegocio.SelecionaTOs(true);

            foreach (BalancaTO balanca in balancas)
            {
                RegistraExclusaoTerminal(Convert.ToInt32(balanca.Codigo), this.NumeroUnidadeNegocio);
            }
        }

        public void RegistraExclusaoTerminal(int balanca, int codigoLoja)
        {
            RegistraExclusaoTerminal(new int[] { balanca }, codigoLoja);
        }

        /// <summary>
        /// Only the scale id and store code are needed, so no record is read per scale; for store
        /// 12 and scale 3 the message is "EXC;1;BT001203;0012;". No ExportacaoAtiva check is made
        /// in the exclusion methods.
        /// </summary>
        public void RegistraExclusaoTerminal(int[] balancas, int codigoLoja)
        {
            BalancaNegocio balancaNegocio = new BalancaNegocio(this.NumeroUnidadeNegocio);
            balancaNegocio.Link(this);

            foreach (int numBalanca in balancas)
            {
                string msg =
                    "EXC;1;BT" + codigoLoja.ToString("0000") + numBalanca.ToString("00") +
                    ";" + codigoLoja.ToString("0000") + ";";

                RegistraMensagem(msg, TipoMsgLogEnum.AUTOMANAGER);
            }
        }

        /// <summary>
        /// Overload that excludes the MGV terminal rather than a scale, using
        /// CodigoTerminalAutomanager from the store's AutoManager configuration.
        /// </summary>
        public void RegistraExclusaoTerminal(int codigoLoja)
        {
            ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(codigoLoja);
            configuracaoAplicacaoNegocio.Link(this);

            ConfiguracaoAplicacaoTO configuracaoAplicacaoTO = configuracaoAplicacaoNegocio.CarregaDadosAutoManager(null);

            string msg =
                    "EXC;1;" + configuracaoAplicacaoTO.CodigoTerminalAutomanager + ";" +
                    codigoLoja.ToString("0000") + ";";

            RegistraMensagem(msg, TipoMsgLogEnum.AUTOMANAGER);
        }

        /// <summary>
        /// Sends an INF message for one scale event. The code, type and translated description come
        /// from attributes on the InformativaEnum value; returns false when export is off or when
        /// any step throws, in which case the exception is logged with the enum name.
        /// </summary>
        public bool RegistraInformativaHardware(InformativaEnum informativa, int codBalanca, int codigoLoja, string infoAux)
        {
            if (!ExportacaoAtiva())
                return false;

            try
            {
                TipoInformativaEnum tipoInformativa = LeitorAtributoMGV.RecuperaTipoInformativaAttribute(informativa);
                string descricaoInformativa = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(LeitorAtributo.RecuperaTraducaoTagAttribute(informativa)));
                string codigoInformativa = LeitorAtributoMGV.RecuperaCodigoInformaAttribute(informativa);

                BalancaNegocio balancaNegocio = new BalancaNegocio(codigoLoja);
                balancaNegocio.Link(this);

                BalancaTO balancaTO = balancaNegocio.SelecionaPorCodigo(codBalanca, false);

                TipoBalancaNegocio tipoBalancaNegocio = new TipoBalancaNegocio(codigoLoja);

                tipoBalancaNegocio.Link(this);

                TipoBalancaTO tipoBalancaTO = tipoBalancaNegocio.SelecionaPorCodigo(balancaTO.CodTipoBalanca, false, false);

                ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(codigoLoja);
                configuracaoAplicacaoNegocio.Link(this);

                ConfiguracaoAplicacaoTO configuracaoAplicacaoTO = configuracaoAplicacaoNegocio.CarregaDadosAutoManager(null);

                // A nonempty infoAux is joined to the description with a pipe: "falha" becomes
                // "|falha", while "|falha" and an empty string are kept as given.
                if (infoAux.Length > 0 && infoAux[0] != '|')
                    infoAux = "|" + infoAux;

                // The scale id is rebuilt from the record's Codigo, so store 12 and scale 3 again
                // give "BT001203"; the description and infoAux end up together in the last field.
                string msg = "INF;" + codigoInformativa + ";" + ((int)tipoInformativa).ToString() + ";" + tipoBalancaTO.CodigoDoHardwareAutoManager +
                    ";" + tipoBalancaTO.CodigoTipoHardwareAutoManager + ";" + configuracaoAplicacaoTO.CodigoEmpresaParaAutoManager +
                    ";" + codigoLoja.ToString("0000") +
                    ";BT" + codigoLoja.ToString("0000") + Convert.ToInt32(balancaTO.Codigo).ToString("00") + ";" + "ALNOLOR;" +
                    DateTime.Now.ToString("dd/MM/yyyy") + ";" +
                    DateTime.Now.ToString("HH:mm:ss") +
                    ";01;" + descricaoInformativa + infoAux + ";";

                RegistraMensagem(msg, TipoMsgLogEnum.AUTOMANAGER);

                return true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.AUTOMANAGER, ex, this.GetType().ToString(),
                   MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, informativa.ToString());
                return false;
            }
        }

        /// <summary>
        /// Software counterpart of RegistraInformativaHardware: the hardware fields come from the
        /// AppsMGV6 record of codApp, and the terminal id comes from the application configuration
        /// instead of a scale id.
        /// </summary>
        public bool RegistraInformativaSoftware(InformativaEnum informativa, AppsMGV6Enum codApp, int codigoLoja, string infoAux = "")
        {
            if (!ExportacaoAtiva())
                return false;

            try
            {
                AppsMGV6Negocio appsMGVNegocio = new AppsMGV6Negocio(codigoLoja);
                appsMGVNegocio.Link(this);

                AppsMGV6TO appsMGVTO = (AppsMGV6TO)appsMGVNegocio.SelecionaPorCodigo((int)codApp);

                TipoInformativaEnum tipoInformativa = LeitorAtributoMGV.RecuperaTipoInformativaAttribute(informativa);
                string descricaoInformativa = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(LeitorAtributo.RecuperaTraducaoTagAttribute(informativa)));
                string codigoInformativa = LeitorAtributoMGV.RecuperaCodigoInformaAttribute(informativa);

                ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(codigoLoja);
                configuracaoAplicacaoNegocio.Link(this);

                ConfiguracaoAplicacaoTO configuracaoAplicacaoTO = configuracaoAplicacaoNegocio.CarregaDadosAutoManager(null);

                if (infoAux.Length > 0 && infoAux[0] != '|')
                    infoAux = "|" + infoAux;

                // The format items do the padding: {5:0000} turns store 12 into "0012", and {7}
                // and {8} write the date and time parts in the same layout as the other messages.
                string msg = string.Format("INF;{0};{1};{2};{3};{4};{5:0000};{6};ALNOLOR;{7:dd/MM/yyyy};{8:HH:mm:ss};01;{9}{10};",
                    codigoInformativa, (int)tipoInformativa, appsMGVTO.CodigoSoftware, appsMGVTO.Tipo,
                    configuracaoAplicacaoTO.CodigoEmpresaParaAutoManager, codigoLoja, configuracaoAplicacaoTO.CodigoTerminalAutomanager,
                    DateTime.Now, DateTime.Now, descricaoInformativa, infoAux);

                RegistraMensagem(msg, TipoMsgLogEnum.AUTOMANAGER);

                return true;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.AUTOMANAGER, ex, this.GetType().ToString(),
                   MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, informativa.ToString());
                return false;
            }
        }

    }
}
