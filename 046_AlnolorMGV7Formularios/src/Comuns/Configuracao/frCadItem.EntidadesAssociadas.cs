using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Negocio.Persistencia;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadItem : frManutencao
    {
        #region Metodos
        /// <summary>
        /// Fills a combo with the records of business type T for the logged store, bound by Codigo.
        /// T is created by reflection from its own assembly, so it needs a public parameterless
        /// constructor; the store number is set only after creation.
        /// </summary>
        private void AtualizaLista<T>(ComboBox comboBox) where T : AbstractNegocio
        {
            try
            {
                Type typeT = typeof(T);
                List<AbstractTO> abstractos = new List<AbstractTO>();

                string nomeClasseT = typeT.FullName;
                // CreateInstance returns null if the type cannot be built, and the next line would
                // then throw into the catch below.
                T t = (T)typeT.Assembly.CreateInstance(nomeClasseT);
                t.NumeroUnidadeNegocio = InformacoesMGV.LojaLogada.CodigoInt;

                // In the 333/2011 nutrition format the records come from a separate business
                // class, not from the instance created above.
                if (typeT == typeof(InformacaoNutricionalNegocio) && padraoInfNutricional == EnumPadraoInfoNutricional.FORMATO_333_2011)
                {
                    InformacaoNutricional_333_2011Negocio informacaoNutricional_333_2011Negocio = new InformacaoNutricional_333_2011Negocio(InformacoesMGV.LojaLogada.CodigoInt);
                    abstractos = informacaoNutricional_333_2011Negocio.SelecionaTOs();
                }
                else if (t is MidiaNegocio)
                {
                    // Only media records of the image type are listed here.
                    abstractos = (t as MidiaNegocio).SelecionaTOs(TipoMidiaEnum.imagemItemColorida);
                }
                else if (t is SomNegocio)
                {
                    SomNegocio somNegocio = new SomNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                    abstractos = somNegocio.SelecionaTOsTipoA();
                }
                else
                {
                    abstractos = t.SelecionaTOs();
                }

                // Every list except departments gets a leading blank entry, so index 0 means
                // "none". The text-box lookups and the Leave handlers rely on that entry being at
                // index 0.
                if (!(t is DepartamentoNegocio))
                {
                    string blankText = TraducaoAlnolor.ObtemInstancia().TraduzTag(47);
                    VazioTO vazio = new VazioTO(blankText);
                    abstractos.Insert(0, vazio);
                }

                // The enabled state is read before rebinding so that a combo disabled elsewhere
                // stays disabled.
                var enable = comboBox.Enabled;

                // DataSource is cleared first so the new ValueMember and DisplayMember apply to a
                // fresh binding rather than the old list.
                comboBox.DataSource = null;
                comboBox.ValueMember = "Codigo";
                comboBox.DisplayMember = "Codigo";
                comboBox.DataSource = abstractos;

                // A list holding only the blank entry has Count 1 and leaves the combo disabled.
                // For departments there is no blank entry, so a single department also disables
                // it.
                comboBox.Enabled = (abstractos != null && abstractos.Count > 1) && enable;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        /// <summary>
        /// Image list variant: it shows DescricaoTO instead of the code, always adds a blank entry
        /// and does not touch the Enabled state.
        /// </summary>
        private void AtualizaListaImagem()
        {
            try
            {
                ImagemNegocio fp = new ImagemNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                List<AbstractTO> abstractos = fp.SelecionaTOsItem();
                VazioTO vazio = new VazioTO(string.Empty);
                abstractos.Insert(0, vazio);
                cbImagem.DataSource = null;
                cbImagem.DisplayMember = "DescricaoTO";
                cbImagem.ValueMember = "Codigo";
                cbImagem.DataSource = abstractos;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        /// <summary>
        /// Close may fail while closing handlers run, so it is wrapped to log the error the same
        /// way as the other handlers.
        /// </summary>
        private void btnSair_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        /// <summary>
        /// Shows the EAN panel for the PLU and packaging (EMBALAGEM) sale types. Price fields are
        /// shown when the type is neither of those, or when it is packaging and the configuration
        /// allows a price in the EAN-13. PESADO shows prices and hides EAN; PLU hides prices;
        /// EMBALAGEM hides prices unless the setting is on.
        /// </summary>
        private void AlteraSelecaoEAN()
        {
            // SelectedValue is unboxed straight to TipoVendaEnum, so this throws when nothing is
            // selected.
            TipoVendaEnum selecionado = (TipoVendaEnum)cbTipoVenda.SelectedValue;

            bool itemVendaEmbalagem = selecionado == TipoVendaEnum.EMBALAGEM;
            bool permitePreco = itemVendaEmbalagem && configuracaoPermitePrecoNoEAN13;

            bool selecionouEAN = itemVendaEmbalagem || selecionado == TipoVendaEnum.PLU;
            bool ocultaPreco = !selecionouEAN || permitePreco;

            pnlEAN.Visible = selecionouEAN;
            txtPreco.Visible = ocultaPreco;
            lbPreco.Visible = ocultaPreco;
            txtPrecoPromocional.Visible = ocultaPreco;
            lbPrecoPromocional.Visible = ocultaPreco;
            // The usage indicator is hidden first and re-enabled only for non-EAN types when the
            // application uses it, so every sale type change goes through one place.
            txtIndicadorUso.Visible = false; // Centraliza o componente txtIndicadorUso em um unico ponto de troca de visualizacao
            txtIndicadorUso.Enabled = false; // Centraliza o componente txtIndicadorUso em um unico ponto de troca de visualizacao
            lbIndicadorUso.Visible = false; // Centraliza o componente txtIndicadorUso em um unico ponto de troca de visualizacao
            if (!selecionouEAN)
            {
                if (FConfiguracao.FConfiguracaoAplicacaoTO.UtilizaIndicadorUso)
                {
                    txtIndicadorUso.Visible = true; // Centraliza o componente txtIndicadorUso em um unico ponto de troca de visualizacao
                    txtIndicadorUso.Enabled = true; // Centraliza o componente txtIndicadorUso em um unico ponto de troca de visualizacao
                    lbIndicadorUso.Visible = true; // Centraliza o componente txtIndicadorUso em um unico ponto de troca de visualizacao
                }
                // An EAN typed under a previous sale type is discarded so it cannot be saved with
                // a type that has no EAN.
                txtEAN.Text = string.Empty;
            }
        }

        private void SelecionaTipoVenda()
        {
            cbTipoVenda.SelectedValue = FItemNegocio.TipoVenda;
        }

        /// <summary>
        /// Writes the combo's sale type back to the business object; the counterpart to
        /// SelectionaTipoVenda above.
        /// </summary>
        private void PreencheTipoVenda()
        {
            FItemNegocio.TipoVenda = (TipoVendaEnum)cbTipoVenda.SelectedValue;
        }

        /// <summary>
        /// Resets the form for a new record. Combo lookups are cleared by value, which selects
        /// nothing unless a blank entry matches.
        /// </summary>
        private void LimpaCampos()
        {
            txtCmpPesquisa.Text = string.Empty;
            txtCodigoItem.Text = string.Empty;
            // PadLeft(7,'0') turns "0,00" into "0000,00", which gives the masked price field its
            // full width.
            txtPreco.Text = "0,00".PadLeft(7, '0');
            txtPrecoPromocional.Text = "0,00".PadLeft(7, '0');
            txtLinhaDescritivo1.Text = string.Empty;
            txtLinhaDescritivo2.Text = string.Empty;
            txtLinhaDescritivo3.Clear();
            txtLinhaDescritivo4.Clear();
            txtDiasValidade.Text = "0";
            cbTipoVenda.SelectedValue = TipoVendaEnum.PESADO;
            ckApresentacaoValidadeBalanca.Checked = false;
            ckApresentacaoValidadeFornecedor.Checked = false;
            ckEmbalagem.Checked = true;
            ckValidade.Checked = true;
            txtCodigoEspecial.Text = string.Empty;
            txtEAN.Text = string.Empty;
            txtLote.Text = string.Empty;
            txtIndicadorUso.Text = "1";
            // Departments have no blank entry, so the selection is cleared with null instead of an
            // empty value.
            cbDepartamento.SelectedItem = null;
            cbInfExtra.SelectedValue = String.Empty;
            cbInfNutricional.SelectedValue = String.Empty;
            cbFornecedor.SelectedValue = String.Empty;
            cbTara.SelectedValue = String.Empty;
            cbImagem.SelectedValue = String.Empty;
            cbSom.SelectedValue = String.Empty;
            cbFracionador.SelectedValue = String.Empty;
            cbConservacao.SelectedValue = String.Empty;
            cbCampoExtra1.SelectedValue = String.Empty;
            cbCampoExtra2.SelectedValue = String.Empty;
            cbCampoExtra3.SelectedValue = String.Empty;
            cbCampoExtra4.SelectedValue = String.Empty;
            cbGlaciamento.SelectedValue = String.Empty;
            cbMidia.SelectedValue = String.Empty;
            // Stamps the current moment as, for example, "05/03/2024 - 14:30".
            txtData.Text = DateTime.Now.ToString("dd/MM/yyyy - HH:mm");

            // The associated department and supplier lists are replaced with new empty lists, so
            // nothing from the previous record carries over.
            FListaDeptosAssociados = new List<int>();
            FListaFornecedoressAssociados = new List<int>();

            // Alignment buttons start disabled for a new record.
            btnAlinhaCentro.Enabled = false;
            btnAlinhaEsquerda.Enabled = false;

            cbAtivo.Checked = true;
            ckSolicitaTaraNaOperacao.Checked = false;
            LimpaFiltros();
        }

        private void LimpaFiltros()
        {
            txtTaraPreDeterminada.Text = string.Empty;
            txtInfoExtra.Text = string.Empty;
            txtInfoNutricional.Text = string.Empty;
            txtFornecedor.Text = string.Empty;
            txtFracionador.Text = string.Empty;
            txtConservacao.Text = string.Empty;
            txtCampoExtra1.Text = string.Empty;
            txtCampoExtra2.Text = string.Empty;
            txtCampoExtra3.Text = string.Empty;
            txtCampoExtra4.Text = string.Empty;
            txtImagemItem.Text = string.Empty;
            txtSomItem.Text = string.Empty;
            txtGlaciamento.Text = string.Empty;
            txtMidia.Clear();
        }

        /// <summary>
        /// Trailing spaces are trimmed before each line is aligned, so padding from an earlier
        /// alignment is not counted as text. The width is the number of characters per line of the
        /// label provider.
        /// </summary>
        private void AlinhaTexto()
        {
            txtLinhaDescritivo1.Text = Formatacao.AlinharTexto(txtLinhaDescritivo1.Text.TrimEnd(), FEtiquetaProvedorValidacaoDescritivo1e2.QuantidadeCaracteresPorLinha, FAlinhamentoTexto);
            txtLinhaDescritivo2.Text = Formatacao.AlinharTexto(txtLinhaDescritivo2.Text.TrimEnd(), FEtiquetaProvedorValidacaoDescritivo1e2.QuantidadeCaracteresPorLinha, FAlinhamentoTexto);
            txtLinhaDescritivo3.Text = Formatacao.AlinharTexto(txtLinhaDescritivo3.Text.TrimEnd(), FEtiquetaProvedorValidacaoDescritivo3e4.QuantidadeCaracteresPorLinha, FAlinhamentoTexto);
            txtLinhaDescritivo4.Text = Formatacao.AlinharTexto(txtLinhaDescritivo4.Text.TrimEnd(), FEtiquetaProvedorValidacaoDescritivo3e4.QuantidadeCaracteresPorLinha, FAlinhamentoTexto);
        }
        #endregion

        #region Eventos
        private void btnDepartamento_Click(object sender, EventArgs e)
        {
            try
            {
                var departamentoNegocio = new DepartamentoNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                var apl = new DepartamentoTO();

                // SelectedValue may be null, and concatenating it with an empty string passes ""
                // instead.
                ExibirFormulario<frCadDepartamento>(cbDepartamento.SelectedValue + string.Empty);

                _Alteracao = true;
                int codigo;

                // The department combo holds string codes, so the value is parsed before the
                // lookup. A non-numeric or missing value leaves the combo with no selection after
                // the reload.
                if (cbDepartamento.SelectedValue != null && Int32.TryParse((string)cbDepartamento.SelectedValue, out codigo))
                {
                    apl = departamentoNegocio.SelecionaPorCodigo(codigo);
                    PopulaComboDepartamento();
                    cbDepartamento.SelectedValue = codigo.ToString();
                }
                else
                {
                    PopulaComboDepartamento();
                    cbDepartamento.SelectedIndex = -1;
                }

                // When editing an existing item whose department no longer exists after the
                // dialog, the navigator moves to the first record.
                if (!navGeral.Cadastro.NovoRegistro)
                {
                    apl = departamentoNegocio.SelecionaPorCodigo(FItemNegocio.CodDepartamento);
                    if (apl == null || apl.Codigo.Trim() == string.Empty)
                    {
                        navGeral.FazPrimeiro();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        private void btnTara_Click(object sender, EventArgs e)
        {
            try
            {
                // After each registration dialog, the current selection is captured, the list is
                // reloaded and the selection restored. This way records added or edited in the
                // dialog appear without losing the choice. A code deleted in the dialog is no
                // longer found, so the selection does not stay on it.
                ExibirFormulario<Comuns.Tara.frCadTara>(cbTara.SelectedValue + string.Empty);

                // Marks the form as changed, so the next association action first saves the
                // pending changes.
                _Alteracao = true;
                string auxiliar = cbTara.SelectedValue + string.Empty;
                AtualizaLista<TaraNegocio>(cbTara);
                cbTara.SelectedValue = auxiliar;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        private void btInfoExtra_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadInformacaoExtra>(cbInfExtra.SelectedValue + string.Empty);

                _Alteracao = true;
                string auxiliar = cbInfExtra.SelectedValue + string.Empty;
                AtualizaLista<InformacaoExtraNegocio>(cbInfExtra);
                cbInfExtra.SelectedValue = auxiliar;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        private void btnInfoNutricional_Click(object sender, EventArgs e)
        {
            try
            {
                // The Salvador and energy-value-only standards use the older nutrition form; every
                // other standard opens the 333/2011 form.
                if (padraoInfNutricional == EnumPadraoInfoNutricional.SALVADOR || padraoInfNutricional == EnumPadraoInfoNutricional.SO_VALOR_ENERGETICO)
                    ExibirFormulario<frCadInformacaoNutricional>(cbInfNutricional.SelectedValue + string.Empty);
                else
                    ExibirFormulario<frCadInformacaoNutricional_333_2011>(cbInfNutricional.SelectedValue + string.Empty);

                _Alteracao = true;
                string auxiliar = cbInfNutricional.SelectedValue + string.Empty;
                AtualizaLista<InformacaoNutricionalNegocio>(cbInfNutricional);
                cbInfNutricional.SelectedValue = auxiliar;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        private void btnFornecedor_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadFornecedor>(cbFornecedor.SelectedValue + string.Empty);

                _Alteracao = true;
                string auxiliar = cbFornecedor.SelectedValue + string.Empty;
                AtualizaLista<FornecedorNegocio>(cbFornecedor);
                cbFornecedor.SelectedValue = auxiliar;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        private void btnFracionador_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadFracionador>(cbFracionador.SelectedValue + string.Empty);

                _Alteracao = true;
                string auxiliar = cbFracionador.SelectedValue + string.Empty;
                AtualizaLista<FracionadorNegocio>(cbFracionador);
                cbFracionador.SelectedValue = auxiliar;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        private void btnConservacao_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadConservacao>(cbConservacao.SelectedValue + string.Empty);

                _Alteracao = true;
                string auxiliar = cbConservacao.SelectedValue + string.Empty;
                AtualizaLista<ConservacaoNegocio>(cbConservacao);
                cbConservacao.SelectedValue = auxiliar;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        private void btnCampoExtra1_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadCampoExtra1>(cbCampoExtra1.SelectedValue + string.Empty);

                _Alteracao = true;
                string auxiliar = cbCampoExtra1.SelectedValue + string.Empty;
                AtualizaLista<CampoExtra1Negocio>(cbCampoExtra1);
                cbCampoExtra1.SelectedValue = auxiliar;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        private void btnCampoExtra2_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadCampoExtra2>(cbCampoExtra2.SelectedValue + string.Empty);

                _Alteracao = true;
                string auxiliar = cbCampoExtra2.SelectedValue + string.Empty;
                AtualizaLista<CampoExtra2Negocio>(cbCampoExtra2);
                cbCampoExtra2.SelectedValue = auxiliar;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        private void btnCampoExtra3_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadCampoExtra3>(cbCampoExtra3.SelectedValue + string.Empty);

                _Alteracao = true;
                string auxiliar = cbCampoExtra3.SelectedValue + string.Empty;
                AtualizaLista<CampoExtra3Negocio>(cbCampoExtra3);
                cbCampoExtra3.SelectedValue = auxiliar;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        private void btnCampoExtra4_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadCampoExtra4>(cbCampoExtra4.SelectedValue + string.Empty);

                _Alteracao = true;
                string auxiliar = cbCampoExtra4.SelectedValue + string.Empty;
                AtualizaLista<CampoExtra4Negocio>(cbCampoExtra4);
                cbCampoExtra4.SelectedValue = auxiliar;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        private void btnImagemItem_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadImagem>(cbImagem.SelectedValue + string.Empty);

                _Alteracao = true;
                string auxiliar = cbImagem.SelectedValue + string.Empty;
                AtualizaListaImagem();
                cbImagem.SelectedValue = auxiliar;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        private void btnSomItem_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<frCadSom>(cbSom.SelectedValue + string.Empty);

                _Alteracao = true;
                string auxiliar = cbSom.SelectedValue + string.Empty;
                AtualizaLista<SomNegocio>(cbSom);
                cbSom.SelectedValue = auxiliar;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        private void btnAssociar_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending edits are passed to AssociacaoManual before the association dialog
                // opens, so the dialog works on current data.
                if (_Alteracao)
                {
                    AssociacaoManual(true);
                }

                Focus();

                using (var f = new frAssociarDesassociarDadosManualmente(false))
                {
                    f.ShowDialog();
                }

                // After the dialog the current item is located again by its code to reload what
                // may have changed; with an empty code nothing is located.
                if (txtCodigoItem.Text.Trim() != string.Empty)
                    navGeral.Cadastro.Localiza(txtCodigoItem.Text);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        private void btnGlaciamento_Click(object sender, EventArgs e)
        {
            try
            {
                ExibirFormulario<Comuns.PercentualGlaciamento.frPercentualGlaciamento>(cbGlaciamento.SelectedValue + string.Empty);

                _Alteracao = true;
                string auxiliar = cbGlaciamento.SelectedValue + string.Empty;
                AtualizaLista<PercentualGlaciamentoNegocio>(cbGlaciamento);
                cbGlaciamento.SelectedValue = auxiliar;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.ERRO, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(ex);
            }
        }

        /// <summary>
        /// Typed-code lookup for the tare. The combo displays codes, so FindStringExact matches the
        /// typed text against them. A match at index 0 is treated as not found, which also rejects
        /// the blank entry.
        /// </summary>
        private void txtTaraPreDeterminada_Leave(object sender, EventArgs e)
        {
            if (txtTaraPreDeterminada.Text.Trim() != string.Empty)
            {
                if (cbTara.FindStringExact(txtTaraPreDeterminada.Text) > 0)
                {
                    cbTara.SelectedValue = txtTaraPreDeterminada.Text;
                }
                else
                {
                    // An unknown code shows an error, and both the combo and the text box are
                    // cleared.
                    CustomMessageBox.Erro(this, Convert.ToInt32("8513"));
                    cbTara.SelectedValue = string.Empty;
                    txtTaraPreDeterminada.Text = string.Empty;
                }
            }
            else
            {
                // An empty text box selects the blank entry at index 0. This throws if the list is
                // empty.
                cbTara.SelectedIndex = 0;
                txtTaraPreDeterminada.Text = string.Empty;
            }
        }

        /// <summary>
        /// Keeps the text box in step with the combo. The blank entry has an empty code, so
        /// choosing it clears the text. A null selection leaves the text unchanged.
        /// </summary>
        private void cbTara_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTara.SelectedItem != null)
            {
                AbstractTO abs = (AbstractTO)cbTara.SelectedItem;
                if (!string.IsNullOrEmpty(abs.Codigo))
                {
                    txtTaraPreDeterminada.Text = abs.Codigo;
                }
                else
                {
                    txtTaraPreDeterminada.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lookup as the tare above, for extra information.
        /// </summary>
        private void txtInfoExtra_Leave(object sender, EventArgs e)
        {
            if (txtInfoExtra.Text.Trim() != string.Empty)
            {
                if (cbInfExtra.FindStringExact(txtInfoExtra.Text) > 0)
                {
                    cbInfExtra.SelectedValue = txtInfoExtra.Text;
                }
                else
                {
                    CustomMessageBox.Erro(this, Convert.ToInt32("8506"));
                    cbInfExtra.SelectedValue = string.Empty;
                    txtInfoExtra.Text = string.Empty;
                }
            }
            else
            {
                cbInfExtra.SelectedIndex = 0;
                txtInfoExtra.Text = string.Empty;
            }
        }

        private void cbInfExtra_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbInfExtra.SelectedItem != null)
            {
                AbstractTO abs = (AbstractTO)cbInfExtra.SelectedItem;
                if (!string.IsNullOrEmpty(abs.Codigo))
                {
                    txtInfoExtra.Text = abs.Codigo;
                }
                else
                {
                    txtInfoExtra.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lookup for nutrition facts. Which list is searched depends on the nutrition
        /// standard used to fill the combo.
        /// </summary>
        private void txtInfoNutricional_Leave(object sender, EventArgs e)
        {
            if (txtInfoNutricional.Text.Trim() != string.Empty)
            {
                if (cbInfNutricional.FindStringExact(txtInfoNutricional.Text) > 0)
                {
                    cbInfNutricional.SelectedValue = txtInfoNutricional.Text;
                }
                else
                {
                    CustomMessageBox.Erro(this, Convert.ToInt32("8505"));
                    cbInfNutricional.SelectedValue = string.Empty;
                    txtInfoNutricional.Text = string.Empty;
                }
            }
            else
            {
                cbInfNutricional.SelectedIndex = 0;
                txtInfoNutricional.Text = string.Empty;
            }
        }

        private void cbInfNutricional_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbInfNutricional.SelectedItem != null)
            {
                AbstractTO abs = (AbstractTO)cbInfNutricional.SelectedItem;
                if (!string.IsNullOrEmpty(abs.Codigo))
                {
                    txtInfoNutricional.Text = abs.Codigo;
                }
                else
                {
                    txtInfoNutricional.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lookup for suppliers.
        /// </summary>
        private void txtFornecedor_Leave(object sender, EventArgs e)
        {
            if (txtFornecedor.Text.Trim() != string.Empty)
            {
                if (cbFornecedor.FindStringExact(txtFornecedor.Text) > 0)
                {
                    cbFornecedor.SelectedValue = txtFornecedor.Text;
                }
                else
                {
                    CustomMessageBox.Erro(this, Convert.ToInt32("8510"));
                    cbFornecedor.SelectedValue = string.Empty;
                    txtFornecedor.Text = string.Empty;
                }
            }
            else
            {
                cbFornecedor.SelectedIndex = 0;
                txtFornecedor.Text = string.Empty;
            }

        }

        private void cbFornecedor_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbFornecedor.SelectedItem != null)
            {
                AbstractTO abs = (AbstractTO)cbFornecedor.SelectedItem;
                if (!string.IsNullOrEmpty(abs.Codigo))
                {
                    txtFornecedor.Text = abs.Codigo;
                }
                else
                {
                    txtFornecedor.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Same lookup for the fracionador list.
        /// </summary>
        private void txtFracionador_Leave(object sender, EventArgs e)
        {
            if (txtFracionador.Text.Trim() != string.Empty)
            {
                if (cbFracionador.FindStringExact(txtFracionador.Text) > 0)
                {
                    cbFracionador.SelectedValue = txtFracionador.Text;
                }
                else
                {
                    CustomMessageBox.Erro(this, Convert.ToInt32("8509"));
                    cbFracionador.SelectedValue = string.Empty;
                    txtFracionador.Text = string.Empty;
                }
            }
            else
            {
                cbFracionador.SelectedIndex = 0;
                txtFracionador.Text = string.Empty;
            }
        }
        #endregion
    }
}
