using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Comuns;
using Alnolor.MGV6.Formularios.Comuns.Configuracao;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Formularios.Controles.Argumentos;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Formularios.Base {
    public partial class frBase : Form {

        #region Propriedades

        /// <summary>
        /// Atributo estático. Esse tipo de atributo é único em todas as instancias de objeto sendo criadas
        /// </summary>
        /// <remarks>Lista de formulários abertos</remarks>
        private static IList<Form> FFormularios = new List<Form>();

        private bool FFormularioValido;

        public bool IgnoraAlteracaoSituacaoCadastro {
            get;
            set;
        }

        /// <summary>
        /// Usado para controlar o fechamento do programa. Envia um evento Application.exit() quando for fechado.
        /// <para>Esse controle foi criado para o desenvolvimento do MGV6</para>
        /// </summary>
        public bool FormularioPrincipal {
            get;
            set;
        }

        public BorderStyles EstiloBorda {
            get {
                // Recomputed on every read: Style3D when XP styles are enabled, otherwise
                // UltraFlat.
                estiloBorda = BorderStyles.UltraFlat;
                if (Metodos.XPStyleHabilitado())
                    estiloBorda = BorderStyles.Style3D;
                return estiloBorda;
            }
        }

        #endregion

        #region Variaveis
        private BorderStyles estiloBorda = BorderStyles.Default;
        private object FSincronismo = new object();

        /// <summary>
        /// Contém a coleção de controles ValidaControl que estão sendo exibidos como inválidos = true
        /// </summary>
        private IList<Control> FControlesInvalidos = null;
        #endregion

        #region Eventos

        public delegate void OnInvalidaDelegate(object sender, EventArgs e);

        public event OnInvalidaDelegate OnInvalida;

        public delegate void OnFormularioInvalidoDelegate(object sender, ListaControlesEventArgs e);

        public event OnFormularioInvalidoDelegate OnFormularioInvalido;
        #endregion

        /// <summary>
        /// Every instance goes into the shared static list and leaves it in OnClosed. The own
        /// handler makes any Invalida call clear the validity flag.
        /// </summary>
        public frBase() {
            FFormularios.Add(this);
            OnInvalida += new OnInvalidaDelegate(frBase_OnInvalidate);
        }

        protected void AtualizaTituloLojaCentral() {
            // Only in central mode, when the logged store has a description. Each call appends the
            // suffix again.
            if (InformacoesMGV.ModoCentral && InformacoesMGV.LojaLogada != null && !string.IsNullOrEmpty(InformacoesMGV.LojaLogada.DescricaoTO)) {
                //Acrescenta o nome da loja no caption do form para diferenciar qual loja está alterando
                this.Text += " - " + TraducaoAlnolor.ObtemInstancia().TraduzTag(1003) + " " + InformacoesMGV.LojaLogada.DescricaoTO;
            }
        }

        #region Tratamento de Validação

        /// <summary>
        /// Evento disparado quando um dado campo for inválido
        /// </summary>
        private void frBase_OnInvalidate(object sender, EventArgs e) {
            FFormularioValido = false;
        }
        /// <summary>
        /// Valida se o fomulário possui todos os campos em sua forma válida.
        /// </summary>
        public Boolean FormularioValido {
            get { return FFormularioValido; }
        }

        /// <summary>
        /// Valida todos os campos do formulário
        /// </summary>
        public Boolean ValidaDados() {
            //Dentro da Lock, garante que nenhuma outra thread ira exibir os controles como inválidos enquanto fazemos essa validação da tela
            lock (FSincronismo) {
                //Ler esse valor para descobrir se todos os controles ValidaControl estão validados <= Validate(true)
                FFormularioValido = true;
                // A fresh list is made for each validation. Until the first call it is null, and
                // Invalida then only clears the flag without recording the control.
                FControlesInvalidos = new List<Control>();
                // Controls that fail while this runs report back through Invalida, which clears
                // the flag read below.
                this.ValidateChildren();//Valida todos os campos e exibe os controles inválidos

                if (!FFormularioValido)
                    FormularioInvalido();
            }

            return FFormularioValido;
        }

        private void FormularioInvalido() {
            if (OnFormularioInvalido != null)
                OnFormularioInvalido(this, new ListaControlesEventArgs(FControlesInvalidos));
        }

        /// <summary>
        /// Invalida o formulario caso o conteudo de algum campo não seja inválido
        /// </summary>
        public void Invalida(Control control) {
            // Null before the first ValidaDados call, so the control is not recorded then.
            if (FControlesInvalidos != null)
                FControlesInvalidos.Add(control);

            if (OnInvalida != null)
                OnInvalida(this, EventArgs.Empty);
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Exibe uma mensagem de acordo com o tipo de tag passada.
        /// </summary>
        /// <param name="tag">Id da tag a ser traduzida e exibida</param>
        public void MostraMensagem(int tag) {
            CustomMessageBox.Erro(this, tag);
        }

        /// <summary>
        /// Exibe uma mensagem de acordo com o tipo de tag passada.
        /// </summary>
        /// <param name="tag">Id da tag a ser traduzida e exibida</param>
        public void MostraMensagem(string tag) {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            string msg = tag;

            int codigoMsg;
            // A numeric text is taken as a tag id and translated; anything else is shown
            // literally. For example "1003" is translated, while "Banco de dados inacessível." is
            // shown as is.
            if (Int32.TryParse(tag, out codigoMsg))
                msg = traducao.TraduzTag(codigoMsg);
            
            CustomMessageBox.Erro(this, msg);
        }

        /// <summary>
        /// Exibe uma mensagem de acordo com o tipo de tag passada.
        /// </summary>
        /// <param name="tag">Id da tag a ser traduzida e exibida</param>
        public void MostraMensagem(string tag, string infoAuxiliar) {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            string msg = tag;

            int codigoMsg;
            // infoAuxiliar is appended only when the tag is numeric. Literal text is shown without
            // it.
            if (Int32.TryParse(tag, out codigoMsg))
                msg = traducao.TraduzTag(codigoMsg) + infoAuxiliar;

            CustomMessageBox.Erro(this, msg);
        }

        /// <summary>
        /// Exibe uma mensagem de erro formatada de acordo com o parametro.
        /// </summary>
        /// <param name="tag">Id da tag a ser traduzida e exibida</param>
        /// <param name="parametro">parâmetro a ser associado a tag</param>
        public void MostraMensagem(int tag, string parametro) {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            string msg = tag.ToString();
            msg = traducao.TraduzTag(tag);
            // The translated text is a format string, and the parameter fills "{0}".
            msg = string.Format(msg, parametro);
            CustomMessageBox.Erro(this, msg);
        }
        
        /// <summary>
        /// Exibe a mensagem juntamente com o icone padrão de alerta. 
        /// </summary>
        /// <param name="tag">Tag da mensagem a ser exibida</param>
        protected void MostraMensagemAlerta(string tag) {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            string msg = tag;

            int codigoMsg;
            if (Int32.TryParse(tag, out codigoMsg))
                msg = traducao.TraduzTag(codigoMsg);

            CustomMessageBox.Alerta(this, msg);
        }

        /// <summary>
        /// Exibe a mensagem juntamente com o icone padrão de exclamação. 
        /// </summary>
        /// <param name="tag">Tag da mensagem a ser exibida</param>
        protected void MostraMensagemExclamacao(string tag) {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();

            string msg = tag;

            int codigoMsg;
            if (Int32.TryParse(tag, out codigoMsg))
                msg = traducao.TraduzTag(codigoMsg);

            CustomMessageBox.Exclamacao(this, msg);
        }

        /// <summary>
        /// Para ser usado caso haja problemas de conexão, ela fecha todo o forms abertos exceto o principal se houver fomrmularios abertos, 
        /// Caso o formulario seja o formulario inicial exibe uma mensagem de erro.
        /// </summary>
        internal protected virtual void ErroConexao() {
            //Limpa o pool de conexões caso o MGV esteja com problema e volte a funcionar o tráfego de rede
            Validador.ClearPoolCx();

            // The list is swapped before closing. OnClosed then removes forms from the new empty
            // list, so the loop over the copy is never modified while it runs.
            IList<Form> copiaFormularios = FFormularios;
            FFormularios = new List<Form>();// os eventos OnClosed vão chamar o remover dessa lista después para evitar o erro de Collection was modified

            //Para evitar a mensagem "Coleción was modified" a lógica foi usar uma lista auxiliar com a cópia e fechar todos os forms da cópia.
            if (copiaFormularios.Count > 0 || FormularioPrincipal)
                MostraMensagem("Banco de dados inacessível.");

            // The message is shown before any form closes. Forms marked FormularioPrincipal stay
            // open.
            foreach (Form form in copiaFormularios)
                if (form is frBase)
                    if (!((frBase)form).FormularioPrincipal)
                        TryFecharFormulario(form);
        }

        /// <summary>
        /// Faz o tradado de qualquer exceção tratando casos espeíficos e caso necessario abre uma tela de erro generica.
        /// </summary>
        /// <param name="erro"></param>
        protected internal virtual void TrataException(Exception erro) {
            // Connection failures, raised directly or wrapped one level deep, close the screens.
            // Any other error is turned into text by Funcoes.TrataErro and shown.
            if (erro is ImpossivelAcessarBancoDeDadosException ||
                    erro.InnerException is ImpossivelAcessarBancoDeDadosException)
                ErroConexao();
            else
                MostraMensagem(Funcoes.TrataErro(erro));
        }

        /// <summary>
        /// Tenta forçadamente fechar um form sendo ele MDI ou não
        /// </summary>
        /// <param name="form">Formulario a ser fechado.</param>
        /// <returns>Retorna se o formulario foi fechado ou não</returns>

        private bool TryFecharFormulario(Form form) {
            // Any exception from Close is swallowed, so one failing form does not stop the others
            // from closing.
            try {
                form.Close();
                return true;
            } catch {
                return false;
            }
        }

        /// <summary>
        /// Método sobrescrito para remover o formulario da coleção quando o formulario for fechado
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e) {
            if (FFormularios.Contains(this))
                FFormularios.Remove(this);

            base.OnClosed(e);
        }


        #endregion


        #region Métodos de LimpaErroForm

        public virtual void LimpaErrosForm() {
            LimpaErrosFormRecursivo(this);
        }

        private void LimpaErrosFormRecursivo(Control controle) {
            // Only leaf controls are cleared. A container that has children is never checked
            // itself.
            if (controle.Controls.Count > 0) {
                for (int i = 0; i < controle.Controls.Count; i++)
                    LimpaErrosFormRecursivo(controle.Controls[i]);
            } else {
                //Limpa apenas provedor de erros
                if (controle is ValidacaoTextBox && ((ValidacaoTextBox)controle).ProvedorErros != null)
                    ((ValidacaoTextBox)controle).ProvedorErros.Clear();
                else
                    if (controle is ValidacaoMaskedTextBox && ((ValidacaoMaskedTextBox)controle).ProvedorErros != null)
                    ((ValidacaoMaskedTextBox)controle).ProvedorErros.Clear();
            }
        }

        #endregion

        #region Define a Unidade de Negócio

        protected override void OnLoad(EventArgs e) {
            // In the designer neither the store pointing nor base.OnLoad runs, so Load handlers do
            // not fire there.
            if (!DesignMode) {
                // Runs before base.OnLoad raises Load, so data read in Load handlers already uses
                // the chosen store.
                ApontaLojaSelecionada();
                base.OnLoad(e);
            }
        }

        /// <summary>
        /// Usado para alterar o numero da unidade de negócio para que os selects sejam feitos apartir da loja desejada
        /// </summary>
        protected void ApontaLojaSelecionada() {
            //Busca todos os campos que sejam filhos de AcessoBanco e que nao são privates.
            foreach (System.Reflection.FieldInfo campoAcessoBanco in this.GetType().GetFields(System.Reflection.BindingFlags.Public
                | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetField)) {

                // IsSubclassOf leaves out fields declared exactly as AcessoBanco. GetFields on the
                // runtime type does not return private fields declared in base classes.
                if (campoAcessoBanco.FieldType.IsSubclassOf(typeof(AcessoBanco))) {
                    AcessoBanco acessoBanco = (AcessoBanco)campoAcessoBanco.GetValue(this);//Busca o valor da instancia do campo que esta dentro do form atual
                    // Fields not yet created are skipped.
                    if (acessoBanco != null) {
                        // In central mode, access objects that use the head office connection
                        // point to the central store. All others use the logged store, or
                        // CodigoLojaOuMatriz when none is logged.
                        if (InformacoesMGV.ModoCentral && acessoBanco.UtilizaConexaoMatriz && InformacoesMGV.LojaCentral != null)
                            acessoBanco.NumeroUnidadeNegocio = Convert.ToInt32(InformacoesMGV.LojaCentral.Codigo);
                        else {
                            //Muda o numero da unidade de negócio da instnacia
                            if (InformacoesMGV.LojaLogada != null)
                                acessoBanco.NumeroUnidadeNegocio = InformacoesMGV.LojaLogada.CodigoInt;
                            else
                                acessoBanco.NumeroUnidadeNegocio = InformacoesMGV.CodigoLojaOuMatriz();
                        }
                    }
                }
            }
        }

        #endregion

        #region Mensagens na grid
        /// <summary>
        /// Modal: blocks until the timed dialog closes.
        /// </summary>
        public DialogResult ExibeMensagemPersonalizada(int segundos, string mensagem, string titulo, bool erro) {
            using (frMensagemComTempo frMens = new frMensagemComTempo(segundos, mensagem, titulo, erro))
                return frMens.ShowDialog();
        }

        public DialogResult ExibeMensagemPersonalizada(int segundos, int tagMensagem, int tagTitulo, bool erro) {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            string tituloTraduzido = traducao.TraduzTag(tagTitulo);
            string mensagemTraduzida = traducao.TraduzTag(tagMensagem);
            using (frMensagemComTempo frMens = new frMensagemComTempo(segundos, mensagemTraduzida, tituloTraduzido, erro))
                return frMens.ShowDialog();
        }

        public DialogResult ExibeMensagemPersonalizada(int segundos, int tagMensagem, int tagTitulo, bool erro, bool exibeBotaoAlternativo, string textoBotaoAlternativo, out bool botaoAlternativoPressionado) {
            // The message goes through the cached translation, and the title is translated in the
            // overload below.
            return ExibeMensagemPersonalizada(segundos, TraducaoAlnolor.TraduzTagCache(tagMensagem, ""), tagTitulo, erro, exibeBotaoAlternativo, textoBotaoAlternativo, out botaoAlternativoPressionado);
        }

        public DialogResult ExibeMensagemPersonalizada(int segundos, string mensagem, int tagTitulo, bool erro, bool exibeBotaoAlternativo, string textoBotaoAlternativo, out bool botaoAlternativoPressionado) {
            TraducaoAlnolor traducao = TraducaoAlnolor.ObtemInstancia();
            string tituloTraduzido = traducao.TraduzTag(tagTitulo);
            using (frMensagemComTempo frMens = new frMensagemComTempo(segundos, mensagem, tituloTraduzido, erro, exibeBotaoAlternativo, textoBotaoAlternativo)) {
                DialogResult resultado = frMens.ShowDialog();
                // Read after ShowDialog returns, once the user's choice is known.
                botaoAlternativoPressionado = frMens.BotaoAlternativoPressionado;
                return resultado;
            }
        }

        private void frBase_Load(object sender, EventArgs e) {

        }

        #endregion

        /// <summary>
        /// Returns true only when both steps finish. Returns false when the check finds no scale in
        /// the store, or when an error occurs. LojaLogada must not be null.
        /// </summary>
        public bool AssociacaoManual(bool testaExistenciaBalanca) {
            if (testaExistenciaBalanca) {
                using (BalancaNegocio balancaNegocio = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt)) {
                    bool existeBalancaCadastradaNaLoja = balancaNegocio.ContaRegistros() > 0;

                    if (!existeBalancaCadastradaNaLoja)
                        return false;
                }
            }

            using (BalancaNegocio bn = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt)) {
                try {
                    using (ConfiguracaoAplicacaoNegocio cfgNeg = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt)) {
                        cfgNeg.CarregaConfiguracaoAtual();

                        // Existing links are removed before new ones are made, so the association
                        // starts from a cleared state.
                        bn.DesassociaDadosBalancas(
                            cfgNeg.FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente,
                            Enums.AssociacaoAutomaticaEnum.Nenhum, null, null, null, null);

                        bn.AssociaDadosBalancas(null, null, null, null, Enums.AssociacaoAutomaticaEnum.Nenhum);
                    }

                    return true;
                }
                catch (Exception ex) {
                    // The error is logged first, then handled, so a database failure also closes
                    // the open screens.
                    LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                    TrataException(ex);
                }
            }
            
            return false;
        }

    }

}
