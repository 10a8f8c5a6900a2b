/*
 * Collects which kinds of store data the user chose to copy and publishes that choice in the
 * static LojaCopiada when the copy button is clicked, or clears it when the close button is
 * clicked. The checkbox handlers keep dependencies consistent. Ticking items, scales, schedules or
 * store configuration ticks and locks the boxes it depends on, and unticking releases them unless
 * another ticked box still needs them. MontaCopiaLoja walks the option panel in control order and
 * maps each ticked box to an entity through SelecionaEntidadeLoja. As a result, e-mail accounts
 * come first, items and scales come last, and the rest follow the panel layout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Formularios.Comuns.Global
{
    public partial class frCopiarLoja : frManutencaoEspecifico
    {
        /// <summary>
        /// Shared by every instance. The caller reads it once the form closes: btnFechar sets it to
        /// null, and btnSalvar sets it to the copy just built.
        /// </summary>
        public static CopiaLojaTO LojaCopiada;

        public frCopiarLoja()
        {
            InitializeComponent();
            AtualizaTituloLojaCentral();
        }

        private void ckbCopiarTodosDadosLoja_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking the all-data box only disables the options group. The boxes inside keep
            // their checked state, and MontaCopiaLoja still reads that state for items and scales.
            if (ckbCopiarTodosDadosLoja.Checked)
            {
                gbOpcoes.Enabled = false;
            }
            else
            {
                gbOpcoes.Enabled = true;
            }
        }

        private void btnSalvar_Click(object sender, EventArgs e)
        {
            // The selection must be stored before Close, so the caller finds LojaCopiada filled
            // when the OK dialog result comes back.
            MontaCopiaLoja();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void MontaCopiaLoja()
        {
            CopiaLojaTO copia = new CopiaLojaTO();
            copia.Loja = InformacoesMGV.LojaLogada;
            copia.CopiaEntidade = new List<EntidadeLojaEnum>();
            // When TodasEntidades is true the per-entity block below is skipped, so the list can
            // hold at most the items and scales entries.
            copia.TodasEntidades = ckbCopiarTodosDadosLoja.Checked;

            //Ordem de prioridade para tratar a cópia das lojas, de acordo com as dependências
            //para suas entidades. 
            if (!ckbCopiarTodosDadosLoja.Checked)
            {
                // E-mail accounts are added first. When the loop below reaches the same box, its
                // Contains check keeps them from being added again.
                if (ckEmails.Checked)
                    copia.CopiaEntidade.Add(SelecionaEntidadeLoja(ckEmails));

                // Only Checked is tested, so hidden or disabled boxes still count. For example,
                // ckSons is never visible but is ticked by ckItens_CheckedChanged, so Sons is
                // listed whenever items are chosen.
                foreach (Control ctrl in pOpcoes.Controls)
                {
                    if (ctrl is CheckBox && ((CheckBox)ctrl).Checked &&
                        (CheckBox)ctrl != ckItens &&
                        (CheckBox)ctrl != ckBalancas)
                    {
                        CheckBox ck = (CheckBox)ctrl;

                        if (!copia.CopiaEntidade.Contains(SelecionaEntidadeLoja(ck)))
                            copia.CopiaEntidade.Add(SelecionaEntidadeLoja(ck));
                    }
                }
            }
            // Items and scales are appended after everything else and outside the all-data test.
            // They are therefore listed even when TodasEntidades is set, if their boxes are still
            // ticked.
            if (ckItens.Checked)
                copia.CopiaEntidade.Add(SelecionaEntidadeLoja(ckItens));

            if (ckBalancas.Checked)
                copia.CopiaEntidade.Add(SelecionaEntidadeLoja(ckBalancas));


            LojaCopiada = copia;
        }

        /// <summary>
        /// Matches the box by reference against each known checkbox. A box outside this chain, such
        /// as the all-data box, yields the zero value of EntidadeLojaEnum.
        /// </summary>
        private EntidadeLojaEnum SelecionaEntidadeLoja(CheckBox ck)
        {
            EntidadeLojaEnum entidade = 0;

            if (ck.Equals(ckConfiguracaoLoja))
                entidade = EntidadeLojaEnum.ConfiguracaoLoja;
            else if (ck.Equals(ckDepartamentos))
                entidade = EntidadeLojaEnum.Departamentos;
            else if (ck.Equals(ckBalancas))
                entidade = EntidadeLojaEnum.Balancas;
            else if (ck.Equals(ckConfiguracaoBalanca))
                entidade = EntidadeLojaEnum.ConfiguracaoBalancas;
            else if (ck.Equals(ckItens))
                entidade = EntidadeLojaEnum.Itens;
            else if (ck.Equals(ckTextoGenerico))
                entidade = EntidadeLojaEnum.TextoGenerico;
            else if (ck.Equals(ckMensagens))
                entidade = EntidadeLojaEnum.Mensagens;
            else if (ck.Equals(ckTeclas))
                entidade = EntidadeLojaEnum.Teclado;
            else if (ck.Equals(ckInformacoesExtras))
                entidade = EntidadeLojaEnum.InformacoesExtras;
            else if (ck.Equals(ckInformacoesNutricionais))
                entidade = EntidadeLojaEnum.InformacoesNutricionais;
            else if (ck.Equals(ckTaras))
                entidade = EntidadeLojaEnum.Tara;
            else if (ck.Equals(ckImagens))
                entidade = EntidadeLojaEnum.Imagens;
            else if (ck.Equals(ckFornecedores))
                entidade = EntidadeLojaEnum.Fornecedores;
            else if (ck.Equals(ckFracionadores))
                entidade = EntidadeLojaEnum.Fracionador;
            else if (ck.Equals(ckConservacoes))
                entidade = EntidadeLojaEnum.Conservacao;
            else if (ck.Equals(ckCamposExtras1))
                entidade = EntidadeLojaEnum.CampoExtra1;
            else if (ck.Equals(ckCamposExtras2))
                entidade = EntidadeLojaEnum.CampoExtra2;
            else if (ck.Equals(ckCamposExtras3))
                entidade = EntidadeLojaEnum.CampoExtra3;
            else if (ck.Equals(ckCamposExtras4))
                entidade = EntidadeLojaEnum.CampoExtra4;
            else if (ck.Equals(ckMidias))
                entidade = EntidadeLojaEnum.Midias;
            else if (ck.Equals(ckSons))
                entidade = EntidadeLojaEnum.Sons;
            else if (ck.Equals(ckEmails))
                entidade = EntidadeLojaEnum.ContasEmail;
            else if (ck.Equals(ckAgendamentos))
                entidade = EntidadeLojaEnum.AgendamentosEAlertas;
            else if (ck.Equals(ckGlaciamento))
                entidade = EntidadeLojaEnum.Glaciamento;

            return entidade;
        }

        /// <summary>
        /// Setting Checked on another box raises its CheckedChanged only when the value actually
        /// changes. None of the boxes set here have handlers of their own, so ticking items causes
        /// no further cascade.
        /// </summary>
        private void ckItens_CheckedChanged(object sender, EventArgs e)
        {
            if (ckItens.Checked)
            {
                ckDepartamentos.Checked = true;
                ckFornecedores.Checked = ckFracionadores.Checked = ckConservacoes.Checked = ckCamposExtras1.Checked = ckCamposExtras2.Checked = ckCamposExtras3.Checked = ckCamposExtras4.Checked = ckMidias.Checked = ckImagens.Checked = ckSons.Checked = ckTaras.Checked = ckInformacoesExtras.Checked = ckInformacoesNutricionais.Checked = ckGlaciamento.Checked = true;

                ckDepartamentos.Enabled = ckFornecedores.Enabled = ckFracionadores.Enabled = ckConservacoes.Enabled = ckCamposExtras1.Enabled = ckCamposExtras2.Enabled = ckCamposExtras3.Enabled = ckCamposExtras4.Enabled = ckMidias.Enabled = ckImagens.Enabled = ckSons.Enabled = ckTaras.Enabled = ckInformacoesExtras.Enabled = ckInformacoesNutricionais.Enabled = ckGlaciamento.Enabled = false;
            }
            else
            {
                ckFornecedores.Enabled = ckFracionadores.Enabled = ckConservacoes.Enabled = ckCamposExtras1.Enabled = ckCamposExtras2.Enabled = ckCamposExtras3.Enabled = ckCamposExtras4.Enabled = ckMidias.Enabled = ckImagens.Enabled = ckSons.Enabled = ckTaras.Enabled = ckInformacoesExtras.Enabled = ckInformacoesNutricionais.Enabled = ckGlaciamento.Enabled = true;

                // Departments stay locked while scales or schedules are ticked, because each of
                // those also requires departments.
                if (!ckBalancas.Checked && !ckAgendamentos.Checked)
                    ckDepartamentos.Enabled = true;
            }
        }

        private void ckBalancas_CheckedChanged(object sender, EventArgs e)
        {
            if (ckBalancas.Checked)
            {
                // Locks the boxes scales depend on. Departments has no handler of its own, so its
                // lock is released only by the items, scales or schedules handlers.
                ckDepartamentos.Checked = ckMensagens.Checked = ckTextoGenerico.Checked = ckTeclas.Checked = ckConfiguracaoBalanca.Checked = true;
                ckDepartamentos.Enabled = ckMensagens.Enabled = ckTextoGenerico.Enabled = ckTeclas.Enabled = ckConfiguracaoBalanca.Enabled = false;
            }
            else
            {
                ckMensagens.Enabled = ckTextoGenerico.Enabled = ckTeclas.Enabled = ckConfiguracaoBalanca.Enabled = true;

                if (!ckItens.Checked && !ckAgendamentos.Checked)
                    ckDepartamentos.Enabled = true;
            }
        }

        private void btnFechar_Click(object sender, EventArgs e)
        {
            LojaCopiada = null;
        }

        private void ckAgendamentos_CheckedChanged(object sender, EventArgs e)
        {
            if (ckAgendamentos.Checked)
            {
                // Worked chain: ticking schedules ticks and locks e-mails, departments and scales.
                // The scale change then runs ckBalancas_CheckedChanged, which also ticks and locks
                // messages, generic text, keyboard and scale configuration.
                ckEmails.Checked = true;
                ckEmails.Enabled = false;

                ckDepartamentos.Checked = true;
                ckDepartamentos.Enabled = false;

                ckBalancas.Checked = true;
                ckBalancas.Enabled = false;
            }
            else
            {
                // Scales stays ticked but becomes editable. The boxes that scales locked stay
                // locked until scales itself is unticked.
                ckBalancas.Enabled = true;

                if (!ckConfiguracaoLoja.Checked && !ckAgendamentos.Checked)
                {
                    ckEmails.Enabled = true;
                }
                else if (!ckItens.Checked && !ckBalancas.Checked)
                {
                    ckDepartamentos.Enabled = true;
                }
            }
        }

        private void ucMarcaDesmarcaTodos1_onMarcar(object sender, EventArgs e)
        {
            foreach (Control ctrl in pOpcoes.Controls)
            {
                if (ctrl is CheckBox)
                {
                    CheckBox ck = (CheckBox)ctrl;
                    // Each assignment that changes a box fires that box's handler. Marking
                    // everything therefore also locks every dependency box of items, scales,
                    // schedules and store configuration.
                    ck.Checked = true;
                }
            }
        }

        private void ucMarcaDesmarcaTodos1_onDesmarcar(object sender, EventArgs e)
        {
            foreach (Control ctrl in pOpcoes.Controls)
            {
                // Only ticked boxes are touched. Unticking each one fires its dependency handler,
                // and Enabled is then forced back to true for that box.
                if (ctrl is CheckBox && ((CheckBox)ctrl).Checked)
                {
                    CheckBox ck = (CheckBox)ctrl;
                    ck.Checked = false;
                    ck.Enabled = true;
                }
            }
        }

        private void ckConfiguracaoLoja_CheckedChanged(object sender, EventArgs e)
        {
            // Store configuration requires e-mail accounts, so ticking it ticks and locks them.
            // Unticking it releases them only if schedules is not also ticked.
            if (ckConfiguracaoLoja.Checked)
            {
                ckEmails.Checked = true;
                ckEmails.Enabled = false;
            }
            else if (!ckConfiguracaoLoja.Checked && !ckAgendamentos.Checked)
            {
                ckEmails.Enabled = true;
            }
        }
    }
}
