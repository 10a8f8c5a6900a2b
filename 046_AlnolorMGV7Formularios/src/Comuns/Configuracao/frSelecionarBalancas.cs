/*
 * Lets the user pick scales numbered 01 to 64, plus two group boxes keyed -1 and -2. The caller
 * sets ListaSelecao, and optionally SelecaoLimitaSemHardkey, before showing the form. Load then
 * fetches the logged-in store's scales, and MontaCheckBox creates 64 disabled boxes, ticks the
 * preselected ones, and enables and bolds each scale that passes the checks. The mark and unmark
 * controls change only enabled boxes. After the dialog closes, BalancasSelecionadas turns the
 * checked boxes into a number-to-label map.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Classe para marcar/desmarcar as balanças que usarão a mensagem
    /// </summary>
    public class frSelecionarBalancas : frManutencaoEspecifico
    {
        /// <summary>
        /// Translated prefix put before the two-digit number in each BalancasSelecionadas value.
        /// </summary>
        private string FDescricaoBalanca;

        /// <summary>
        /// Maps each scale number 1 to 64 to its box. MontaCheckBox rebuilds it, and the mark,
        /// unmark and group handlers read it.
        /// </summary>
        private Dictionary<int, CheckBox> FListaCheckBox;

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox gbCheckBoxes;
        private System.Windows.Forms.FlowLayoutPanel pCheckBoxes;
        private System.Windows.Forms.GroupBox gbRedeMGVIII;
        private System.Windows.Forms.CheckBox ckSerie2000;
        private System.Windows.Forms.CheckBox ckSeriePRIX;
        private Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos ucMarcaDesmarcaTodos1;

        /// <summary>
        /// Tipo de uma balança se MGVIII for calculado para Prix ou Série 2000, esse
        /// campo sera preenchido, senão ficara em branco.
        /// </summary>        
        public TipoBalancaEnum? TipoDeBalanca { get; set; }

        /// <summary>
        /// Holds scale numbers 1 to 64 plus -1 and -2 for the two group boxes, the same numbering
        /// as the BalancasSelecionadas keys. It must not be null when Load runs, because
        /// MontaCheckBox calls Contains on it.
        /// </summary>
        private List<Int32> FListaSelecao;

        /// <summary>
        /// Lista que indica quais balanças deverão iniciar marcadas ao abrir a tela,
        /// essa lista deverá ser preenchida antes do comando mdlFormularios.ExibeModal()
        /// </summary>
        public List<Int32> ListaSelecao
        {
            get { return FListaSelecao; }
            set { FListaSelecao = value; }
        }
        /// <summary>
        /// Retorna um dicionario com as indicações das balanças selecionadas
        /// </summary>
        public Dictionary<int, string> BalancasSelecionadas
        {
            // A new dictionary is built on every read from the boxes' state at that moment, so
            // reading it after ShowDialog returns gives the final choice.
            get
            {
                // Keys are -1 and -2 for the two group boxes and the scale number for the others.
                // For example, a box labelled "07" gives key 7 with the value FDescricaoBalanca +
                // " 07". Group keys are negative, so they never clash with 1 to 64.
                Dictionary<int, string> balSelecionadas = new Dictionary<int, string>();

                if (ckSeriePRIX.Checked)
                {
                    balSelecionadas.Add(-1, ckSeriePRIX.Tag.ToString());
                }
                if (ckSerie2000.Checked)
                {
                    balSelecionadas.Add(-2, ckSerie2000.Tag.ToString());
                }

                // Controls are visited in the order MontaCheckBox added them, 01 to 64. A disabled
                // box is still included if checked, which happens when a number was preselected
                // but no scale with that code was returned.
                foreach (Control ctrCheck in pCheckBoxes.Controls)
                {
                    // Skips any control in the panel that is not a CheckBox.
                    if (typeof(CheckBox).IsInstanceOfType(ctrCheck))
                    {
                        CheckBox check = (CheckBox)ctrCheck;
                        // A numbered box with a Tag is added only if no group box with the same
                        // tag text was already added. This keeps a group from appearing twice.
                        if (check.Checked &&
                            (check.Tag == null || !balSelecionadas.ContainsValue(check.Tag.ToString())))
                        {
                            balSelecionadas.Add(Convert.ToInt32(check.Text), FDescricaoBalanca + " " + check.Text.PadLeft(2, '0'));
                        }
                    }
                }
                return balSelecionadas;
            }
        }
        /// <summary>
        /// Se True define que deverão aparecer no formulário somente balanças não ativadas em Hardkey
        /// </summary>
        public Boolean SelecaoLimitaSemHardkey { get; internal set; }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs before a caller can set ListaSelecao or SelecaoLimitaSemHardkey, so it only
        /// prepares the group boxes and the label prefix. The scale boxes are built later, in Load.
        /// </summary>
        public frSelecionarBalancas()
        {
            try
            {
                InitializeComponent();

                // The group row is hidden, but its two boxes can still be checked from
                // ListaSelecao and then appear in BalancasSelecionadas.
                gbRedeMGVIII.Visible = false;

                ckSeriePRIX.Text = "PrixII/PrixIII";
                ckSerie2000.Text = "2090/2124/2180";

                // The Tags hold translated text instead of the designer's tag ids. The group
                // values in BalancasSelecionadas and the comparison in checkBox_CheckedChanged
                // therefore both use this text.
                ckSeriePRIX.Tag = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("22005"));
                ckSerie2000.Tag = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("22006"));

                FDescricaoBalanca = TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("22048"));

            }
            catch (Exception ex)
            {
                Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro,
                    ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }
        private void frSelecionarBalancas_Load(object sender, EventArgs e)
        {
            try
            {
                List<AbstractTO> balancasAtivas;
                // The using block disposes this business object before MontaCheckBox runs;
                // MontaCheckBox opens its own when the hardkey limit is on.
                using (BalancaNegocio balcNeg = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    // Only active scales of the logged-in store are loaded. Their codes must lie in 1
                    // to 64, because MontaCheckBox indexes FListaCheckBox by code.
                    balancasAtivas = balcNeg.SelecionaTOs(true);
                }

                MontaCheckBox(balancasAtivas);
            }
            catch (Exception ex)
            {
                Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro,
                    ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        /// <summary>
        /// Builds boxes 01 to 64 in pCheckBoxes and applies the preselection from FListaSelecao. It
        /// then walks the query result to enable and bold each scale that passes the active check
        /// and, when limited, the hardkey check.
        /// </summary>
        private void MontaCheckBox(List<AbstractTO> balancas)
        {
            FListaCheckBox = new Dictionary<int, CheckBox>();
            CheckBox check;
            bool PRIXativo = false;
            bool serie2000ativo = false;

            List<BalancaTO> balancasHardkeyPermitidas = new List<BalancaTO>();

            // When limited, a second query reads the unfiltered store list and keeps only the
            // scales allowed by the rule below.
            if (SelecaoLimitaSemHardkey)
            {
                using (BalancaNegocio balNeg = new BalancaNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    string defaultDescription = TraducaoAlnolor.TraduzTagCache("22048");
                    // Only active scales with type code 25 from the full store list qualify when
                    // the selection is limited.
                    balancasHardkeyPermitidas = balNeg.SelecionaTOs(false).ConvertAll<BalancaTO>(obj => obj as BalancaTO).FindAll(obj => obj.Ativa && obj.CodTipoBalanca == 25);
                    
                }
            }

            // All 64 boxes are created disabled. Only scales returned by the query are enabled
            // later, so the rest stay visible but cannot be changed.
            for (int i = 1; i <= 64; i++)
            {
                check = new CheckBox();
                check.Width = 50;
                check.Enabled = false;
                // Text is the zero-padded number, so 7 gives "07"; BalancasSelecionadas converts
                // it back with Convert.ToInt32.
                check.Text = i.ToString().PadLeft(2, '0');
                if (FListaSelecao.Contains(i))
                {
                    check.Checked = true;
                }
                if (FListaSelecao.Contains(-1))
                {
                    // Checking a group box raises checkBox_CheckedChanged, which affects only
                    // numbered boxes whose Tag matches; the boxes made here get no Tag.
                    ckSeriePRIX.Checked = true;
                }
                if (FListaSelecao.Contains(-2))
                {
                    ckSerie2000.Checked = true;
                }

                pCheckBoxes.Controls.Add(check);
                FListaCheckBox.Add(i, check);
            }

            // Each item must be a BalancaTO, because the foreach casts every AbstractTO to that
            // type.
            foreach (BalancaTO balanca in balancas)
            {
                bool canEnable = balanca.Ativa;
                int codBal = Convert.ToInt32(balanca.Codigo);

                if (canEnable && SelecaoLimitaSemHardkey)
                {
                    // The hardkey limit applies only to scales that are already active. Both
                    // conditions must hold to enable a box.
                    canEnable = balancasHardkeyPermitidas.Find(obj => Convert.ToInt16(obj.Codigo) == codBal) != null;
                }

                FListaCheckBox[codBal].Enabled = canEnable;
                // A scale that cannot be enabled loses any preselection. Enabled scales are shown
                // in bold.
                if (!canEnable)
                    FListaCheckBox[codBal].Checked = false;
                else FListaCheckBox[codBal].Font = new System.Drawing.Font(FListaCheckBox[codBal].Font, FontStyle.Bold);
            }

            if (!PRIXativo)
                ckSeriePRIX.Enabled = false;
            if (!serie2000ativo)
                ckSerie2000.Enabled = false;

        }

        /// <summary>
        /// True when either helper below matches, that is, CodTipoBalanca 10 to 14.
        /// </summary>
        private Boolean BalancaMGVIII(BalancaTO balanca)
        {
            if (BalancaMGVIIIPrix(balanca) ||
                BalancaMGVIII2000(balanca))
                return true;
            else
                return false;
        }
        /// <summary>
        /// True for CodTipoBalanca 10 or 11.
        /// </summary>
        private Boolean BalancaMGVIIIPrix(BalancaTO balanca)
        {
            if ((balanca.CodTipoBalanca == 10) ||
                (balanca.CodTipoBalanca == 11))
            {
                return true;
            }
            else
                return false;

        }
        /// <summary>
        /// True for CodTipoBalanca 12, 13 or 14.
        /// </summary>
        private Boolean BalancaMGVIII2000(BalancaTO balanca)
        {
            if ((balanca.CodTipoBalanca == 12) ||
                (balanca.CodTipoBalanca == 13) ||
                (balanca.CodTipoBalanca == 14))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Wired to both group boxes' CheckedChanged, so it also fires when MontaCheckBox checks
        /// them from ListaSelecao. The sender's Tag is the translated text set in the constructor.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cbSender = (CheckBox)sender;
            // Copies a group box's state to every numbered box whose Tag matches, ignoring case.
            // Boxes without a Tag are never affected.
            foreach (CheckBox cb in FListaCheckBox.Values)
            {
                if (cb.Tag != null && cb.Tag.ToString().ToUpper().Equals(cbSender.Tag.ToString().ToUpper()))
                {
                    cb.Checked = cbSender.Checked;
                }
            }
        }
        private void ucMarcaDesmarcaTodos1_onMarcar(object sender, EventArgs e)
        {
            // Only enabled numbered boxes are changed. Disabled scales and the two group boxes
            // keep their state.
            foreach (CheckBox cb in FListaCheckBox.Values)
            {
                if (cb.Enabled)
                {
                    cb.Checked = true;
                }
            }
        }

        /// <summary>
        /// Mirrors the mark-all handler: clears only enabled numbered boxes.
        /// </summary>
        private void ucMarcaDesmarcaTodos1_onDesmarcar(object sender, EventArgs e)
        {
            foreach (CheckBox cb in FListaCheckBox.Values)
            {
                if (cb.Enabled)
                {
                    cb.Checked = false;
                }
            }

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// btnOk carries DialogResult.OK, so clicking it ends ShowDialog with OK without any Click
        /// handler. btnSalvar and btnCancelar from the base form are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.gbRedeMGVIII = new System.Windows.Forms.GroupBox();
            this.ckSerie2000 = new System.Windows.Forms.CheckBox();
            this.ckSeriePRIX = new System.Windows.Forms.CheckBox();
            this.gbCheckBoxes = new System.Windows.Forms.GroupBox();
            this.pCheckBoxes = new System.Windows.Forms.FlowLayoutPanel();
            this.ucMarcaDesmarcaTodos1 = new Alnolor.MGV7.Formularios.Controles.ucMarcaDesmarcaTodos();
            this.pPrincipal.SuspendLayout();
            this.pBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pSair.SuspendLayout();
            this.gbRedeMGVIII.SuspendLayout();
            this.gbCheckBoxes.SuspendLayout();
            this.SuspendLayout();
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(571, 370);
            // 
            // pBotoes
            // 
            this.pBotoes.Controls.Add(this.btnOk);
            this.pBotoes.Location = new System.Drawing.Point(485, 0);
            this.pBotoes.Size = new System.Drawing.Size(86, 370);
            this.pBotoes.Controls.SetChildIndex(this.btnSalvar, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnOk, 0);
            this.pBotoes.Controls.SetChildIndex(this.pSair, 0);
            this.pBotoes.Controls.SetChildIndex(this.btnCancelar, 0);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Visible = false;
            // 
            // btnCancelar
            // 
            this.btnCancelar.Visible = false;
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.ucMarcaDesmarcaTodos1);
            this.pTraducao.Controls.Add(this.gbCheckBoxes);
            this.pTraducao.Controls.Add(this.gbRedeMGVIII);
            this.pTraducao.Size = new System.Drawing.Size(479, 370);
            // 
            // pSair
            // 
            this.pSair.Location = new System.Drawing.Point(0, 329);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.ok_16_hot;
            this.btnOk.Location = new System.Drawing.Point(7, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 10;
            this.btnOk.Tag = "20";
            this.btnOk.Text = "OkXX";
            this.btnOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // gbRedeMGVIII
            // 
            this.gbRedeMGVIII.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbRedeMGVIII.Controls.Add(this.ckSerie2000);
            this.gbRedeMGVIII.Controls.Add(this.ckSeriePRIX);
            this.gbRedeMGVIII.Location = new System.Drawing.Point(12, 5);
            this.gbRedeMGVIII.Name = "gbRedeMGVIII";
            this.gbRedeMGVIII.Size = new System.Drawing.Size(461, 44);
            this.gbRedeMGVIII.TabIndex = 11;
            this.gbRedeMGVIII.TabStop = false;
            this.gbRedeMGVIII.Tag = "22050";
            this.gbRedeMGVIII.Text = "Rede MGVIIIXX";
            // 
            // ckSerie2000
            // 
            this.ckSerie2000.AutoSize = true;
            this.ckSerie2000.Location = new System.Drawing.Point(233, 19);
            this.ckSerie2000.Name = "ckSerie2000";
            this.ckSerie2000.Size = new System.Drawing.Size(134, 17);
            this.ckSerie2000.TabIndex = 1;
            this.ckSerie2000.Tag = "22006";
            this.ckSerie2000.Text = "2090 / 2124 / 2180XX";
            this.ckSerie2000.UseVisualStyleBackColor = true;
            this.ckSerie2000.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // ckSeriePRIX
            // 
            this.ckSeriePRIX.AutoSize = true;
            this.ckSeriePRIX.Location = new System.Drawing.Point(7, 19);
            this.ckSeriePRIX.Name = "ckSeriePRIX";
            this.ckSeriePRIX.Size = new System.Drawing.Size(116, 17);
            this.ckSeriePRIX.TabIndex = 0;
            this.ckSeriePRIX.Tag = "22005";
            this.ckSeriePRIX.Text = "PRIXII / PRIXIIIXX";
            this.ckSeriePRIX.UseVisualStyleBackColor = true;
            this.ckSeriePRIX.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            // 
            // gbCheckBoxes
            // 
            this.gbCheckBoxes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCheckBoxes.Controls.Add(this.pCheckBoxes);
            this.gbCheckBoxes.Location = new System.Drawing.Point(12, 50);
            this.gbCheckBoxes.Name = "gbCheckBoxes";
            this.gbCheckBoxes.Size = new System.Drawing.Size(461, 283);
            this.gbCheckBoxes.TabIndex = 12;
            this.gbCheckBoxes.TabStop = false;
            // 
            // pCheckBoxes
            // 
            this.pCheckBoxes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pCheckBoxes.Location = new System.Drawing.Point(6, 19);
            this.pCheckBoxes.Name = "pCheckBoxes";
            this.pCheckBoxes.Size = new System.Drawing.Size(449, 258);
            this.pCheckBoxes.TabIndex = 0;
            // 
            // ucMarcaDesmarcaTodos1
            // 
            this.ucMarcaDesmarcaTodos1.CheckedListBoxControl_Dev = null;
            this.ucMarcaDesmarcaTodos1.CheckedListBoxParam = null;
            this.ucMarcaDesmarcaTodos1.ListViewParam = null;
            this.ucMarcaDesmarcaTodos1.Location = new System.Drawing.Point(197, 339);
            this.ucMarcaDesmarcaTodos1.Name = "ucMarcaDesmarcaTodos1";
            this.ucMarcaDesmarcaTodos1.Size = new System.Drawing.Size(270, 22);
            this.ucMarcaDesmarcaTodos1.TabIndex = 13;
            this.ucMarcaDesmarcaTodos1.onMarcar += new System.EventHandler(this.ucMarcaDesmarcaTodos1_onMarcar);
            this.ucMarcaDesmarcaTodos1.onDesmarcar += new System.EventHandler(this.ucMarcaDesmarcaTodos1_onDesmarcar);
            // 
            // frSelecionarBalancas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 370);
            this.Name = "frSelecionarBalancas";
            this.Tag = "22007";
            this.Text = "Selecionar BalancasXX";
            this.Load += new System.EventHandler(this.frSelecionarBalancas_Load);
            this.pPrincipal.ResumeLayout(false);
            this.pBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pSair.ResumeLayout(false);
            this.gbRedeMGVIII.ResumeLayout(false);
            this.gbRedeMGVIII.PerformLayout();
            this.gbCheckBoxes.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }

}
