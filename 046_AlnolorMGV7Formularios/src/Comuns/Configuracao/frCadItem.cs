/*
 * Event handlers for an item maintenance form built on frManutencao. Buttons open dialogs for
 * supplier registration, associated suppliers, associated tares and future prices, then refresh
 * combos and restore selections from the dialog results. The associated lists are kept in
 * FListaFornecedoressAssociados and FListaTarassAssociadas, and the navigator navGeral is moved
 * into insert/edit state when they change. Navigation state and user permission decide whether the
 * future-price button is enabled. A feature flag and a stored promotional-price setting decide
 * whether the third price panel is shown.
 */
using System;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Comuns.PrecoFuturo;
using Alnolor.MGV7.Formularios.Comuns.Comunicacao.Cadastro;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadItem : frManutencao
    {
        #region Métodos

        /// <summary>
        /// Cadastra novo Departamento
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // A failure from the dialog, the lookups or the combo reload is logged with the form
            // type, method name and current user, then passed to TrataException.
            try
            {
                var LDepartamentoNegocio = new FornecedorNegocio(InformacoesMGV.LojaLogada.CodigoInt);
                var LDepartamentoTO = new FornecedorTO();

                // The current combo value is passed as text, so a null selection becomes an empty
                // string; the combo refresh below runs after this call returns.
                ExibirFormulario<frCadFornecedor>(cbDepartamento.SelectedValue + string.Empty);

                _Alteracao = true;

                int LCodigoDepto;

                // If the previous selection parses as an integer, the combo is reloaded and that
                // code reselected, so "12" stays "12"; otherwise the combo is reloaded with
                // nothing selected.
                if (cbDepartamento.SelectedValue != null && int.TryParse((string)cbDepartamento.SelectedValue, out LCodigoDepto))
                {
                    LDepartamentoTO = LDepartamentoNegocio.SelecionaPorCodigo(LCodigoDepto);

                    PopulaComboDepartamento();

                    // This must come after PopulaComboDepartamento, because repopulating replaces
                    // the items that the value refers to.
                    cbDepartamento.SelectedValue = LCodigoDepto.ToString();
                }
                else
                {
                    PopulaComboDepartamento();

                    cbDepartamento.SelectedIndex = -1;
                }

                // A new record has no stored department to check, so the handler stops here.
                if (navGeral.Cadastro.NovoRegistro)
                    return;

                // Após salvar um novo departamento o mesmo
                // não aparecia na tela e ficava com Código em branco
                LDepartamentoTO = LDepartamentoNegocio.SelecionaPorCodigo(FItemNegocio.CodDepartamento);

                // If the item's stored department code no longer resolves to a record with a
                // non-blank Codigo, the navigator moves to the first record.
                if (LDepartamentoTO == null || LDepartamentoTO.Codigo.Trim() == string.Empty)
                    navGeral.FazPrimeiro();
            }
            catch (Exception excecao)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.FormularioEvento, excecao, GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(excecao);
            }
        }

        private void btnFornecedorAssociado_Click(object sender, EventArgs e)
        {
            // TryConvert(0) yields 0 for an empty or non-numeric code, so a code of zero counts as
            // missing; the alert shows the message number stored in TagErro.
            if (txtCodigoItem.Text.TryConvert(0) == 0)
            {
                Mensagem.Alerta(this, Convert.ToInt32(txtCodigoItem.TagErro));
                txtCodigoItem.Focus();
                return;
            }

            int LCodigoItem = Convert.ToInt32(txtCodigoItem.Text);
            // The code is padded to six digits, so 42 becomes "000042"; if either description line
            // has text, the caption becomes "000042 - <line1> <line2>".
            string LCodigoFormatado = LCodigoItem.ToString("000000");

            if (txtLinhaDescritivo1.Text.Length > 0 || txtLinhaDescritivo2.Text.Length > 0)
            {
                LCodigoFormatado = LCodigoFormatado + " - " + txtLinhaDescritivo1.Text + " " + txtLinhaDescritivo2.Text;
            }

            int LCodigoDepto = 0;
            // If the supplier selection is missing or not numeric, LCodigoDepto stays 0.
            int.TryParse(cbFornecedor.SelectedValue?.ToString(), out LCodigoDepto);

            frFornecedoresAssociados LTela = new frFornecedoresAssociados(FListaFornecedoressAssociados, 115148, LCodigoFormatado, LCodigoDepto);
            // The using statement covers the if statement that follows, so the dialog is disposed
            // after its result is handled.
            using (LTela)
            if (LTela.ShowDialog() == DialogResult.OK)
            {
                // The selection is read before the list is replaced; int.TryParse sets the out
                // value to 0 when parsing fails, replacing the -1.
                int LCodigoDeptoAntigo = -1;
                int.TryParse(cbFornecedor.SelectedValue?.ToString(), out LCodigoDeptoAntigo);

                FListaFornecedoressAssociados = LTela.ListaDeptosAssociados;

                // Puts the navigator into insert/edit state, so the replaced list is treated as a
                // pending edit of the record.
                navGeral.EstadoInsercaoEdicao();


                // A single associated supplier is selected automatically. Otherwise the previous
                // selection is kept if it is still listed, or the combo is cleared. For example,
                // [5] selects "5"; [3,7] with previous 7 keeps 7; [3,7] with previous 4 clears.
                if (FListaFornecedoressAssociados.Count == 1)
                {
                    cbFornecedor.SelectedValue = FListaFornecedoressAssociados[0].ToString();
                }
                else if (FListaFornecedoressAssociados.Contains(LCodigoDeptoAntigo))
                {
                    cbFornecedor.SelectedValue = LCodigoDeptoAntigo.ToString();
                }
                else
                {
                    cbFornecedor.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Evento de visualização dos preços futuros.
        /// </summary>
        private void btnPrecoFuturo_Click(object sender, EventArgs e)
        {
            try
            {
                using (frPrecoFuturo tela = new frPrecoFuturo())
                {
                    tela.CodigoItem = txtCodigoItem.Text;
                    tela.Descritivo1Item = txtLinhaDescritivo1.Text;
                    tela.Descritivo2Item = txtLinhaDescritivo2.Text;
                    // Convert.ToDecimal throws on an empty or non-numeric price; the exception
                    // is logged and handed to TrataException below.
                    tela.PrecoVigente = Convert.ToDecimal(txtPreco.Text);
                    tela.ShowDialog();
                }
            }
            catch (Exception excecao)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.FormularioEvento, excecao, GetType().ToString(),
                    System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                TrataException(excecao);
            }
        }

        private void navGeral_AntesDeInserir(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The button is disabled when the navigator is empty; otherwise it follows the
        /// MenuVisualizarPrecoFuturo permission.
        /// </summary>
        private void navGeral_OnAlteracaoEstadoNavegacao(object sender, EventArgs e)
        {
            if (navGeral.StatusNavegacao == StatusNavegacao.snVazio)
                btnPrecoFuturo.Enabled = false;
            else
                btnPrecoFuturo.Enabled = FuncoesAcesso.TemPermisao(TipoAcessoEnum.MenuVisualizarPrecoFuturo);
        }

        /// <summary>
        /// Configura os campos relacionado ao Preço 3.
        /// </summary>
        private void ConfiguraCamposPreco3()
        {
            // pnlPreco3 is shown only when EncargosFinanceiros is active and the promotional-price
            // setting is one of the three comparable modes.
            if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.EncargosFinanceiros))
            {
                using (var LConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
                {
                    var LConfigPrecoPromocional = LConfiguracaoAplicacao.Seleciona("selecionarPrecoPromocional");
                    var LLegendasPreco = LConfiguracaoAplicacao.RecuperaLegendasPrecos();
                    // CFG_PRECO_PROMOCIONAL is read from the first row of the first table and cast
                    // directly to PrecoPromocionalEnum.
                    var LPrecoPromo = (PrecoPromocionalEnum)LConfigPrecoPromocional.Tables[0].Rows[0]["CFG_PRECO_PROMOCIONAL"];

                    if (LPrecoPromo == PrecoPromocionalEnum.PrecoPromocComparavelPrecoVista
                        || LPrecoPromo == PrecoPromocionalEnum.PrecoPromocComparavelPrecoPrazo
                        || LPrecoPromo == PrecoPromocionalEnum.PrecoPromocComparavelEncargos)
                    {
                        pnlPreco3.Visible = true;
                        // Legend entries 1 to 3 relabel the regular, promotional and third price
                        // captions.
                        lbPreco.Text = LLegendasPreco[1] + @":";
                        lbPrecoPromocional.Text = LLegendasPreco[2] + @":";
                        lblPreco3.Text = LLegendasPreco[3] + @":";
                    }
                    else
                        pnlPreco3.Visible = false;
                }
            }
            else
                pnlPreco3.Visible = false;
        }

        private void btnTarasAssociadas_Click(object sender, EventArgs e)
        {
            // Same item-code check as the associated-suppliers handler, shown before the tare
            // dialog opens.
            if (txtCodigoItem.Text.TryConvert(0) == 0)
            {
                Mensagem.Alerta(this, Convert.ToInt32(txtCodigoItem.TagErro));
                txtCodigoItem.Focus();
                return;
            }

            int LCodigoItem = Convert.ToInt32(txtCodigoItem.Text);
            string LCodigoFormatado = LCodigoItem.ToString("000000");

            if (txtLinhaDescritivo1.Text.Length > 0 || txtLinhaDescritivo2.Text.Length > 0)
            {
                LCodigoFormatado = LCodigoFormatado + " - " + txtLinhaDescritivo1.Text + " " + txtLinhaDescritivo2.Text;
            }

            int LCodigoDepto = 0;
            int.TryParse(cbTara.SelectedValue?.ToString(), out LCodigoDepto);

            // Same flow as btnFornecedorAssociado_Click, but using cbTara and
            // FListaTarassAssociadas.
            frTarasAssociadas LTela = new frTarasAssociadas(FListaTarassAssociadas, 115148, LCodigoFormatado, LCodigoDepto);
            if (LTela.ShowDialog() == DialogResult.OK)
            {
                int LCodigoDeptoAntigo = -1;
                int.TryParse(cbTara.SelectedValue?.ToString(), out LCodigoDeptoAntigo);

                FListaTarassAssociadas = LTela.ListaDeptosAssociados;

                navGeral.EstadoInsercaoEdicao();


                // Same rule as for suppliers: select a single tare, keep the previous one if it is
                // still listed, otherwise clear the combo.
                if (FListaTarassAssociadas.Count == 1)
                {
                    cbTara.SelectedValue = FListaTarassAssociadas[0].ToString();
                }
                else if (FListaTarassAssociadas.Contains(LCodigoDeptoAntigo))
                {
                    cbTara.SelectedValue = LCodigoDeptoAntigo.ToString();
                }
                else
                {
                    cbTara.SelectedIndex = -1;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // FComponents is disposed only on explicit disposal, not during finalization, before
            // the base class releases its own resources.
            if (disposing && FComponents != null)
            {
                FComponents.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
