// Plain stand-ins for the screen framework that the main file of frCadConfigurarAplicacao was written against (its main window state, screen mode and message helpers); MGV7 holds none of them.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Formularios.Comuns.PreConfiguracao;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Screen modes; the MGV7 settings screen is always open for editing.
    /// </summary>
    public enum ModoTelaEnum
    {
        Consulta,
        Manutencao
    }

    public class ModoTelaEventArgs : EventArgs
    {
        public ModoTelaEnum Current { get; set; }
        public ModoTelaEnum Previous { get; set; }
    }

    public enum IndiceGeralConfiguracaoMGV
    {
        NENHUM,
        LOJA_GERAL
    }

    public enum TipoCarga
    {
        GERAL
    }

    /// <summary>
    /// What the settings screen reads of the application: the remote load simultaneity and the
    /// communication options by data type.
    /// </summary>
    public interface IConfiguracoes
    {
        bool Simultaneidade { get; }
        bool ConfigTransmissaoZeraCarga { get; }
        Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> GetDicOpcoesComunicacao { get; }
    }

    /// <summary>
    /// The application settings of the logged store, as the screen's IConfiguracoes.
    /// </summary>
    public class ConfiguracaoAplicacaoMGV : IConfiguracoes
    {
        private ConfiguracaoAplicacaoNegocio FNegocio;

        public ConfiguracaoAplicacaoMGV(ConfiguracaoAplicacaoNegocio negocio)
        {
            FNegocio = negocio;
        }

        public bool Simultaneidade => FNegocio.FConfiguracaoAplicacaoTO.EnviaCargaSimultanea;

        // A complete automatic load clears the scale before sending.
        public bool ConfigTransmissaoZeraCarga => FNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.Completo;

        public Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> GetDicOpcoesComunicacao => FNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual;

        public void CarregaConfiguracoes()
        {
            FNegocio = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.CodigoLojaLogada);
            FNegocio.CarregaConfiguracaoAtual();
        }

        /// <summary>
        /// The remote load address is empty or four dot-separated numbers from 0 to 255, each
        /// typed digit accepted by the given provider.
        /// </summary>
        public bool ValidaIpCargaRemota(InteirosProvedorValidacao provedor)
        {
            string ip = FNegocio.FConfiguracaoAplicacaoTO.EndIpCargaRemota ?? string.Empty;
            if (ip.Trim().Length == 0)
                return true;
            string[] partes = ip.Split('.');
            if (partes.Length != 4)
                return false;
            foreach (string parte in partes)
            {
                string aceito = string.Empty;
                foreach (char c in parte)
                    aceito = provedor.ValidaEntrada(aceito, c, aceito.Length);
                if (aceito.Length == 0 || aceito != parte || int.Parse(aceito) > 255)
                    return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Shared state of the main window that the settings screen reads and resets.
    /// </summary>
    public static class frmPrincipal
    {
        /// <summary>
        /// Set when the settings are managed centrally for the store; then the client data is not
        /// edited on this screen. MGV7 has no such manager, so it stays null.
        /// </summary>
        public static object FGerenciamentoConfiguracaoAplicacao;
        public static IndiceGeralConfiguracaoMGV IndiceGeralSelecionado;
        public static ConfiguracaoAplicacaoMGV FConfiguracaoAplicacaoMGV = new ConfiguracaoAplicacaoMGV(new ConfiguracaoAplicacaoNegocio());
        public static bool TransCargaEstaZeradora;
        public static object EmailEnvioTentativas;
    }

    public class ControleSimultaneidade
    {
        public bool Ativa { get; private set; }

        public void Atualizar(bool ativa)
        {
            Ativa = ativa;
        }
    }

    public static class UtilTraducao
    {
        /// <summary>
        /// MGV7 translates by tag, not by text, so the text is only filled with its arguments.
        /// </summary>
        public static string TraduzirTexto(Alnolor.MGV7.Comuns.Utils.TraducaoAlnolor traducao, string texto, params object[] argumentos)
        {
            return argumentos.Length == 0 ? texto : string.Format(texto, argumentos);
        }
    }

    public static class UtilString
    {
        /// <summary>
        /// True when the text is empty or only blanks.
        /// </summary>
        public static bool PreencheBranco(string texto)
        {
            return string.IsNullOrWhiteSpace(texto);
        }
    }

    public static class OkMessageBox
    {
        public static void Informar(string mensagem)
        {
            MessageBox.Show(mensagem, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    public static class ExcecaoMessageBox
    {
        public static void Exibir(Exception ex)
        {
            LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, typeof(ExcecaoMessageBox).ToString(), "Exibir", InformacoesMGV.CodigoUsuarioCorrente);
            MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    public static class ExtensoesConfiguracao
    {
        /// <summary>
        /// The value stored for the key, or the given default, paired with whether it was found.
        /// </summary>
        public static KeyValuePair<TValor, bool> TryGet<TChave, TValor>(this IDictionary<TChave, TValor> dicionario, TChave chave, TValor padrao)
        {
            TValor valor = padrao;
            bool achou = dicionario != null && dicionario.TryGetValue(chave, out valor);
            return new KeyValuePair<TValor, bool>(achou ? valor : padrao, achou);
        }

        public static string AsString(this Enum valor)
        {
            return valor.ToString();
        }

        /// <summary>
        /// Runs the control's validation, as leaving it would.
        /// </summary>
        public static void Validate(this Control controle)
        {
            controle.Focus();
            if (controle.FindForm() != null)
                controle.FindForm().Validate();
        }
    }

    /// <summary>
    /// View-only restriction of the controls of a page.
    /// </summary>
    public static class ControleChainBarras
    {
        public static List<Control> TodoControleDe(Control pai)
        {
            List<Control> controles = new List<Control>();
            foreach (Control filho in pai.Controls)
            {
                controles.Add(filho);
                controles.AddRange(TodoControleDe(filho));
            }
            return controles;
        }

        /// <summary>
        /// Input controls are locked; containers and labels stay as they are.
        /// </summary>
        public static void IRestrit_Visualizar(List<Control> controles)
        {
            if (FuncoesAcesso.TemPermisao(TipoAcessoEnum.TelaPainelControle))
                return;
            foreach (Control controle in controles)
            {
                if (controle is TextBoxBase || controle is ComboBox || controle is ButtonBase || controle is ListControl)
                    controle.Enabled = false;
            }
        }
    }

    /// <summary>
    /// The RDC 429 "high in" reference values apply only to the Anvisa standards of RDC 429.
    /// </summary>
    public static class ControleReferenciasInformacaoNutricionalRDC429
    {
        public static void CarregarGroupBoxInformacaoNutricional(Control txtGorduraSaturada, Control txtAcucar, Control txtSodio, GroupBox grupo, string padrao)
        {
            bool rdc429 = padrao.Contains("429");
            txtGorduraSaturada.Enabled = rdc429;
            txtAcucar.Enabled = rdc429;
            txtSodio.Enabled = rdc429;
        }
    }

    public static class DevExpressExtensoes
    {
        public class GerenciadorDivergenciaTelaForm<T> where T : IConfiguracoes
        {
            public static readonly GerenciadorDivergenciaTelaForm<T> Default = new GerenciadorDivergenciaTelaForm<T>();

            /// <summary>
            /// Lists the addresses of this machine and returns the one chosen, or an empty text.
            /// </summary>
            public string ExibirIPs(T configuracoes, TipoCarga tipoCarga)
            {
                using (frConsultaIps frIps = new frConsultaIps())
                {
                    frIps.ShowDialog();
                    return frIps.SelectedIp;
                }
            }
        }
    }
}
