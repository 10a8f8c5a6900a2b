/*
 * Maintains family registration records for the logged-in store: code, product family,
 * registration number, a print-label flag and an optional second line. The constructor sets up a
 * FamiliaRegistroNegocio and hands it to navGeral, which then raises the insert, save and exit
 * events handled here. Before an insert a blank entity is created. Before a save the connection
 * and required fields are checked and the control values are copied into the entity. When a record
 * is shown and after a save, the entity's values are copied back into the controls and the
 * navigator is returned to navigation state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;
using DevExpress.XtraEditors;
using Alnolor.MGV7.Formularios.Controles;
using System.Data.SqlClient;
using Logger = Alnolor.Componentes.Logger;

namespace Alnolor.MGV7.Formularios.Comuns.OrgaoInspecaoEstadual
{
    /// <summary>
    /// Maintenance form for family registration records of the logged-in store, driven by the
    /// navGeral navigator.
    /// </summary>
    public class frCadNumRegistroFamiliaProduto : frManutencaoCad
    {
        /// <summary>
        /// Shared by every handler: its Entidade is the record that controls are filled from and
        /// saved into, so replacing Entidade changes what the whole form shows and stores.
        /// </summary>
        private FamiliaRegistroNegocio FamiliaRegNegocio;
        private CheckBox ckImprimeRotulo;
        private Label lblDescInfo;
        private ValidacaoTextBox txtNumRegistro;
        private ValidacaoTextBox txtFamiliaProduto;
        private Label label2;
        private ValidacaoTextBox txtCodigo;
        private Label lbCodigo;
        private Label lbDescricao;
        private ValidacaoTextBox txtLinha2;
        private IContainer components = null;

        public frCadNumRegistroFamiliaProduto()
        {
            InitializeComponent();

            // Every time the handler runs, it copies the business object's current entity into the
            // controls.
            OnPreencheDadosFormulario += new EventHandler(frCadNumRegistroFamiliaProduto_OnPreencheDadosFormulario);

            // The business object is scoped to the logged-in store's numeric code. The properties
            // below are all set explicitly, with CamposCadastro and CamposListaRegistro set to
            // "*", disconnected work enabled and SQL-transaction control enabled.
            this.FamiliaRegNegocio = new FamiliaRegistroNegocio(InformacoesMGV.LojaLogada.CodigoInt);
            this.FamiliaRegNegocio.CamposCadastro = "*";
            this.FamiliaRegNegocio.CamposListaRegistro = "*";
            this.FamiliaRegNegocio.Codigo = "";
            this.FamiliaRegNegocio.Conexao = null;
            this.FamiliaRegNegocio.ControleTransacionalViaSQLTransaction = true;
            this.FamiliaRegNegocio.Filtro = null;
            this.FamiliaRegNegocio.IndiceAtual = "";
            this.FamiliaRegNegocio.MensagemErroCadastro = null;
            this.FamiliaRegNegocio.NomeCampoSequencial = null;
            this.FamiliaRegNegocio.NovoRegistro = false;
            this.FamiliaRegNegocio.NumeroUnidadeNegocio = 0;
            this.FamiliaRegNegocio.RealizaAuditoria = false;
            this.FamiliaRegNegocio.SalvarEmLote = false;
            this.FamiliaRegNegocio.StringConexao = null;
            this.FamiliaRegNegocio.TabelaModoSupervisao = "";
            this.FamiliaRegNegocio.TabelaRegistrosEmLote = null;
            this.FamiliaRegNegocio.TrabalharDesconectado = true;
            this.FamiliaRegNegocio.Transaction = null;
            this.FamiliaRegNegocio.UltimaExcecao = null;
            this.FamiliaRegNegocio.UtilizaConexaoMatriz = false;
            this.FamiliaRegNegocio.UtilizaSP = false;
            this.FamiliaRegNegocio.ValorCampoSequencial = 0;

            // From here the navigator loads, inserts and saves through this business object.
            this.navGeral.Cadastro = this.FamiliaRegNegocio;
        }

        private void frCadNumRegistroFamiliaProduto_Load(object sender, EventArgs e)
        {
            // The using block disposes this second business object once the flag has been read.
            // Only the first inspection-body record is consulted.
            using (OrgaoInspecaoEstadualNegocio OieNegocio = new OrgaoInspecaoEstadualNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                OieNegocio.Primeiro(null);
                // ComposicaoFamProd is compared as an int. For example, 0 hides txtLinha2 and any
                // other value shows it; the field stays optional either way.
                txtLinha2.Visible = (int)OieNegocio.Entidade.ComposicaoFamProd != 0;
            }
        }

        private void navGeral_AntesDeInserir(object sender, EventArgs e)
        {
            // Replacing the entity means the insert starts empty instead of editing the record on
            // screen. NovoRegistro tells the business object that the next save is a new record.
            this.FamiliaRegNegocio.Entidade = new FamiliaRegistroTO();
            this.FamiliaRegNegocio.NovoRegistro = true;          
        }


        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            // Clears markers from an earlier attempt, so only errors from this validation remain.
            ErrorProviderCad.Clear();

            try
            {
                // The connection is checked before the data, so while offline no field errors are
                // shown and the save is cancelled.
                if (!((AbstractNegocio)this.navGeral.Cadastro).ValidaConexao(true))
                {
                    this.navGeral.CancelaProximaAcao = true;
                    this.ErroConexao();
                    return;
                }

                // ValidaDados comes from the base form. When it fails, message 998 is shown and
                // the save is cancelled without touching the entity.
                if (!this.ValidaDados())
                {
                    MostraMensagem(998);
                    this.navGeral.CancelaProximaAcao = true;
                }
                else
                {                    
                    // The code is kept both as the business object's key and on the entity.
                    // txtCodigo allows up to 4 digits.
                    this.FamiliaRegNegocio.Codigo = txtCodigo.Text;
                    this.FamiliaRegNegocio.Entidade.Codigo = txtCodigo.Text;
                    // The description is always saved empty.
                    this.FamiliaRegNegocio.Entidade.Descricao = string.Empty;
                    // The update timestamp is the local machine time at the moment of each save.
                    this.FamiliaRegNegocio.Entidade.DataAtualizacao = DateTime.Now;
                    this.FamiliaRegNegocio.Entidade.FamiliaProduto = txtFamiliaProduto.Text;
                    this.FamiliaRegNegocio.Entidade.NumeroRegistro = txtNumRegistro.Text;
                    this.FamiliaRegNegocio.Entidade.ImprimeRotulo = ckImprimeRotulo.Checked;
                    // The text is copied even while txtLinha2 is hidden, so a hidden box saves
                    // whatever it holds, normally the value loaded with the record.
                    FamiliaRegNegocio.Entidade.Linha2 = txtLinha2.Text;
                }

            }
            catch (Exception ex)
            {
                // Any failure cancels the save, then it is logged and shown to the user.
                this.navGeral.CancelaProximaAcao = true;
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                TrataException(ex);
            } 
        }

        /// <summary>
        /// The navigator's exit button closes the form; no save is attempted here.
        /// </summary>
        private void navGeral_OnBotaoSairPressionado(object sender, Alnolor.Componentes.Eventos.EventoPadrao e)
        {
            Close();
        }

        private void frCadNumRegistroFamiliaProduto_OnPreencheDadosFormulario(object sender, EventArgs e)
        {
            txtCodigo.Text = this.FamiliaRegNegocio.Entidade.Codigo;           
            txtFamiliaProduto.Text = this.FamiliaRegNegocio.Entidade.FamiliaProduto;
            txtNumRegistro.Text = this.FamiliaRegNegocio.Entidade.NumeroRegistro;
            ckImprimeRotulo.Checked = this.FamiliaRegNegocio.Entidade.ImprimeRotulo;
            // Only Linha2 goes through Metodos.NullAsString; the other fields are assigned as
            // stored.
            txtLinha2.Text = Metodos.NullAsString(FamiliaRegNegocio.Entidade.Linha2);
            // Must stay after the fields are filled: setting ckImprimeRotulo.Checked raises
            // CheckedChanged when the value changes, which switches the navigator to edit mode,
            // and this call puts it back to navigation state.
            this.navGeral.EstadoNavegacao();
        }

        private void navGeral_AposSalvar(object sender, EventArgs e)
        {
            // Refills the form from the saved entity so the screen matches what was stored.
            frCadNumRegistroFamiliaProduto_OnPreencheDadosFormulario(sender, e);
        }

        private void ckImprimeRotulo_CheckedChanged(object sender, EventArgs e)
        {
            // The text boxes reach the navigator through ControleNavegacao, but the check box has
            // no such link, so toggling it has to put the navigator into edit mode here.
            this.navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// Standard designer disposal: the components container is released only on explicit
        /// disposal, then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. txtCodigo is the navigator's controlled edit and takes up to 4 integer
        /// digits. The product family and registration number allow 56 and 9 characters. These
        /// three boxes are required, while txtLinha2 (56 characters) is not. Every text box reports
        /// edits to navGeral through ControleNavegacao. The check box instead relies on its
        /// CheckedChanged handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.lbDescricao = new System.Windows.Forms.Label();
            this.txtFamiliaProduto = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.txtNumRegistro = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lblDescInfo = new System.Windows.Forms.Label();
            this.ckImprimeRotulo = new System.Windows.Forms.CheckBox();
            this.txtLinha2 = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Formulario = this;
            this.navGeral.Size = new System.Drawing.Size(90, 223);
            this.navGeral.OnBotaoSairPressionado += new System.EventHandler<Alnolor.Componentes.Eventos.EventoPadrao>(this.navGeral_OnBotaoSairPressionado);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AntesDeInserir += new System.EventHandler(this.navGeral_AntesDeInserir);
            this.navGeral.AposSalvar += new System.EventHandler(this.navGeral_AposSalvar);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.txtLinha2);
            this.pTraducao.Controls.Add(this.ckImprimeRotulo);
            this.pTraducao.Controls.Add(this.lblDescInfo);
            this.pTraducao.Controls.Add(this.txtNumRegistro);
            this.pTraducao.Controls.Add(this.txtFamiliaProduto);
            this.pTraducao.Controls.Add(this.label2);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Controls.Add(this.lbDescricao);
            this.pTraducao.Size = new System.Drawing.Size(508, 223);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(598, 253);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 223);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 13);
            this.label2.TabIndex = 8;
            this.label2.Tag = "117083";
            this.label2.Text = "Família do ProdutoXX:";
            // 
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.ExpressaoRegular = "";
            this.txtCodigo.Location = new System.Drawing.Point(15, 32);
            this.txtCodigo.MaxLength = 4;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtCodigo.ProvedorValidacao = null;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(94, 20);
            this.txtCodigo.TabIndex = 7;
            this.txtCodigo.TagErro = 0;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(15, 14);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 6;
            this.lbCodigo.Tag = "117082";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // lbDescricao
            // 
            this.lbDescricao.AutoSize = true;
            this.lbDescricao.Location = new System.Drawing.Point(128, 14);
            this.lbDescricao.Name = "lbDescricao";
            this.lbDescricao.Size = new System.Drawing.Size(115, 13);
            this.lbDescricao.TabIndex = 10;
            this.lbDescricao.Tag = "117084";
            this.lbDescricao.Text = "Número de RegistroXX";
            // 
            // txtFamiliaProduto
            // 
            this.txtFamiliaProduto.ControleNavegacao = this.navGeral;
            this.txtFamiliaProduto.ExpressaoRegular = "";
            this.txtFamiliaProduto.Location = new System.Drawing.Point(15, 74);
            this.txtFamiliaProduto.MaxLength = 56;
            this.txtFamiliaProduto.Name = "txtFamiliaProduto";
            this.txtFamiliaProduto.Obrigatorio = true;
            this.txtFamiliaProduto.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtFamiliaProduto.ProvedorValidacao = null;
            this.txtFamiliaProduto.Size = new System.Drawing.Size(475, 20);
            this.txtFamiliaProduto.TabIndex = 12;
            this.txtFamiliaProduto.TagErro = 0;
            this.txtFamiliaProduto.ValidaEmTempoDeDigitacao = true;
            // 
            // txtNumRegistro
            // 
            this.txtNumRegistro.ControleNavegacao = this.navGeral;
            this.txtNumRegistro.ExpressaoRegular = "";
            this.txtNumRegistro.Location = new System.Drawing.Point(131, 32);
            this.txtNumRegistro.MaxLength = 9;
            this.txtNumRegistro.Name = "txtNumRegistro";
            this.txtNumRegistro.Obrigatorio = true;
            this.txtNumRegistro.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtNumRegistro.ProvedorValidacao = null;
            this.txtNumRegistro.ShortcutsEnabled = false;
            this.txtNumRegistro.Size = new System.Drawing.Size(134, 20);
            this.txtNumRegistro.TabIndex = 13;
            this.txtNumRegistro.TagErro = 0;
            this.txtNumRegistro.ValidaEmTempoDeDigitacao = true;
            // 
            // lblDescInfo
            // 
            this.lblDescInfo.AutoSize = true;
            this.lblDescInfo.Location = new System.Drawing.Point(15, 143);
            this.lblDescInfo.Name = "lblDescInfo";
            this.lblDescInfo.Size = new System.Drawing.Size(322, 13);
            this.lblDescInfo.TabIndex = 14;
            this.lblDescInfo.Tag = "117085";
            this.lblDescInfo.Text = "Se a Família de Prdutos for Linguiça, selecione a opção abaixo:XX";
            // 
            // ckImprimeRotulo
            // 
            this.ckImprimeRotulo.AutoSize = true;
            this.ckImprimeRotulo.Location = new System.Drawing.Point(15, 170);
            this.ckImprimeRotulo.Name = "ckImprimeRotulo";
            this.ckImprimeRotulo.Size = new System.Drawing.Size(401, 17);
            this.ckImprimeRotulo.TabIndex = 15;
            this.ckImprimeRotulo.Tag = "117086";
            this.ckImprimeRotulo.Text = "Imprimir o Rótudo do Entreposto de Carnes cm a palavra \"REINSPECIONADO\"";
            this.ckImprimeRotulo.UseVisualStyleBackColor = true;
            this.ckImprimeRotulo.CheckedChanged += new System.EventHandler(this.ckImprimeRotulo_CheckedChanged);
            // 
            // txtLinha2
            // 
            this.txtLinha2.ControleNavegacao = this.navGeral;
            this.txtLinha2.ExpressaoRegular = "";
            this.txtLinha2.Location = new System.Drawing.Point(17, 101);
            this.txtLinha2.MaxLength = 56;
            this.txtLinha2.Name = "txtLinha2";
            this.txtLinha2.Obrigatorio = false;
            this.txtLinha2.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtLinha2.ProvedorValidacao = null;
            this.txtLinha2.Size = new System.Drawing.Size(475, 20);
            this.txtLinha2.TabIndex = 16;
            this.txtLinha2.TagErro = 0;
            this.txtLinha2.ValidaEmTempoDeDigitacao = true;
            // 
            // frCadNumRegistroFamiliaProduto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 302);
            this.ContaRegistros = true;
            this.Name = "frCadNumRegistroFamiliaProduto";
            this.Tag = "117079";
            this.Text = "Cadastro dos Números de Registro e suas Famílias de Produtos XX";
            this.Load += new System.EventHandler(this.frCadNumRegistroFamiliaProduto_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
