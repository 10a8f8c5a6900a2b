using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.Componentes.Eventos;

namespace Alnolor.Componentes
{
    /// <summary>
    /// A tela de configuração do banco com os nomes que CheckBanco usa, sobre frConfiguracaoBanco:
    /// cada controle e texto aponta para o equivalente da tela; as opções que ela não tem ficam
    /// guardadas aqui.
    /// </summary>
    internal class FrmConfiguracaoBanco : frConfiguracaoBanco
    {
        public FrmConfiguracaoBanco()
        {
        }

        public FrmConfiguracaoBanco(CheckBanco.OpcoesConfiguracaoArquivoDoBanco opcaoConfiguracaoArquivoDoBanco)
        {
            OpcaoConfiguracaoArquivoDoBanco = opcaoConfiguracaoArquivoDoBanco;
        }

        public CheckBanco.OpcoesConfiguracaoArquivoDoBanco OpcaoConfiguracaoArquivoDoBanco { get; private set; }

        public new void LocalArquivosConfiguracao(string local)
        {
            base.LocalArquivosConfiguracao = local;
        }

        public Label label1 { get { return lbServidorBancoSQL; } }
        public Button btnAtualiza { get { return btnAtualizarLista; } }
        public Label label4 { get { return lbLogin; } }
        public Label label6 { get { return lbSenha; } }
        public Label Label2 { get { return lbBase; } }
        public GroupBox textBox1 { get { return gbModoAutenticacao; } }
        public Button btnOk { get { return btnOK; } }
        public TextBox LabelSugestaoBanco { get { return txtNomeBaseSugestao; } }
        public Label Label3 { get { return lbSugestaoBase; } }
        public Label Label4 { get { return lbPastaArqMDF; } }
        public Label Label5 { get { return lbPastaArqLDF; } }
        public CheckBox chkDeterminaLocalArquivosAutomaticamente { get; } = new CheckBox();

        public string LabelNomeBase
        {
            get { return InstrucaoNovaBase; }
            set { InstrucaoNovaBase = value; }
        }

        public bool UtilizaSegundoBanco
        {
            get { return TemSegundoBanco; }
            set { TemSegundoBanco = value; }
        }

        public string SugestaoBanco
        {
            get { return SugestaoBancoDeDados; }
            set { SugestaoBancoDeDados = value; }
        }

        public string ScriptCriacao { get { return ArquivoNovoBanco; } set { ArquivoNovoBanco = value; } }
        public string MensagemCaractereEspecial { get; set; }
        public string MensagemBancoEmUsoProibidoSobrescrever { get; set; }
        public string MensagemPastaNaoExiste { get; set; }
        public bool TrocaEnderecoLocalPorEnderecoServidorBD { get; set; }
        public string EnderecoServidorBDLocal { get; set; }
        public string MensagemTrocaEnderecoLocalPorEnderecoServidorBD { get; set; }
        public string MensagemConfiguracaoInvalida { get; set; }
        public string MensagemTooltipDeterminaLocalArquivosAutomaticamente { get; set; }
        public CheckBanco.TipoConexaoEnum TipoDeConexao { get; set; }
        public ConfigurarNovoBancoCustom ConfigurarNovoBancoCustom { get; set; }

        public event EventHandler<ArquivoScriptEvento> onAtualizaScript;

        public List<string> BasesProibidas { get; private set; }

        public void ListaDataBasesProibidos(List<string> bases)
        {
            BasesProibidas = bases;
        }

        /// <summary>Abre a tela para obter uma string de conexão; vazia se cancelada.</summary>
        public string ShowDialog(string stringConexao, bool criptografaSenha, bool permiteCriarNovaBaseDeDados, bool senhaVemCriptografada, CheckBanco.TipoConexaoEnum tipoConexao)
        {
            TipoDeConexao = tipoConexao;
            return PegaStringConexao(stringConexao ?? string.Empty, criptografaSenha, permiteCriarNovaBaseDeDados, senhaVemCriptografada);
        }
    }
}
