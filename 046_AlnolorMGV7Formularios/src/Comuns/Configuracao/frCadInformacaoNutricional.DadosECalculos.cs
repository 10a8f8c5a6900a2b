#region

using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Formularios.Controles.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using DevExpress.XtraEditors;
using Logger = Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
#endregion

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    ///     Formulário que realiza a manutenção de Informação Nutricional
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public partial class frCadInformacaoNutricional : frManutencao
    {




        /// <summary>
        ///     Responsável pela mudança de estado do formulário quando o
        ///     DadoAtualizado acontece.
        /// </summary>        
        private void infoNutricionalNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            try
            {
                txtCodigo.Text = FInfoNutricionalNegocio.Codigo;
                txtObservacao.Text = FInfoNutricionalNegocio.Observacao.ToString();
                txtQtdPorcao.Text = FInfoNutricionalNegocio.QtdPorcao.ToString();
                txtMedidaCaseira.Text = FInfoNutricionalNegocio.MedidaCaseira.ToString();
                cbUnidadePorcao.SelectedValue = FInfoNutricionalNegocio.UnidadePorcao;
                cbFracaoMedidaCaseira.SelectedValue = FInfoNutricionalNegocio.FracaoMedidaCaseira;
                cbDescricaoMedidaCaseira.SelectedValue = FInfoNutricionalNegocio.DescricaoMedidaCaseira;

                // Each checkbox is set before its value. CheckedChanged rewrites the editor (blank
                // when ticked, zero when unticked), so a value written first would be overwritten.
                // When the box is ticked the editor stays blank.
                ckNcValorEnergetico.Checked = FInfoNutricionalNegocio.NaoContemValEnergetico;
                if (!ckNcValorEnergetico.Checked)
                {
                    txtValorEnergeticoKcal.Text = FInfoNutricionalNegocio.ValorEnergetico.ToString();
                }

                ckNcCarboidratos.Checked = FInfoNutricionalNegocio.NaoContemCarboidrato;
                if (!ckNcCarboidratos.Checked)
                {
                    // The pad width of 5 mirrors the editor's MaxLength, as in LimpaCampos.
                    txtCarboidratos.Text =
                        FInfoNutricionalNegocio.Carboidrato.ToString().PadLeft(5, '0');
                }

                ckNcProteinas.Checked = FInfoNutricionalNegocio.NaoContemProteina;
                if (!ckNcProteinas.Checked)
                {
                    txtProteinas.Text =
                        FInfoNutricionalNegocio.Proteina.ToString().PadLeft(4, '0');
                }

                ckNcGorduraTotal.Checked = FInfoNutricionalNegocio.NaoContemGorduraTotal;
                if (!ckNcGorduraTotal.Checked)
                {
                    txtGorduraTotal.Text =
                        FInfoNutricionalNegocio.GorduraTotal.ToString().PadLeft(4, '0');
                }

                ckNcGorduraSaturada.Checked = FInfoNutricionalNegocio.NaoContemGorduraSaturada;
                if (!ckNcGorduraSaturada.Checked)
                {
                    txtGorduraSaturada.Text =
                        FInfoNutricionalNegocio.GorduraSaturada.ToString().PadLeft(4, '0');
                }

                ckNcGorduraTrans.Checked = FInfoNutricionalNegocio.NaoContemGorduraTrans;
                if (!ckNcGorduraTrans.Checked)
                {
                    txtGorduraTrans.Text =
                        FInfoNutricionalNegocio.GorduraTrans.ToString().PadLeft(4, '0');
                }

                ckNcFibraAlimentar.Checked = FInfoNutricionalNegocio.NaoContemFibraAlimentar;
                if (!ckNcFibraAlimentar.Checked)
                {
                    txtFibraAlimentar.Text =
                        FInfoNutricionalNegocio.FibraAlimentar.ToString().PadLeft(4, '0');
                }

                ckNcSodio.Checked = FInfoNutricionalNegocio.NaoContemSodio;
                if (!ckNcSodio.Checked)
                {
                    txtSodio.Text = FInfoNutricionalNegocio.Sodio.ToString().PadLeft(6, '0');
                }
                txtData.Text = FInfoNutricionalNegocio.Data.ToString("dd/MM/yyyy - HH:mm");
                AtualizaQuantidadeRegistros();

                // This runs after every value is in. Any editor loaded with zero gets its "does
                // not contain" box ticked and is cleared, so a stored zero looks the same as an
                // absent nutrient.
                DesabilitaNaoUtilizado_Todos();

                navGeral.EstadoNavegacao();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        ///     Responsável pela chamada do método que mostra a mensagem de erro de cadastro.
        /// </summary>        
        private void infoNutricionalNegocio_OnErroCadastro(object sender, EventArgs e)
        {
            MostraErroCadastro();
        }

        /// <summary>
        ///     Responsável pela chamada do método que mostra a mensagem de erro de conxexão.
        /// </summary>        
        private void infoNutricionalNegocio_OnErroConexao(object sender, EventArgs e)
        {
            ErroConexao();
        }

        /// <summary>
        ///     Responsável pela validação dos campos que serão salvos no banco.
        ///     Faz a formatação de codificação do campo medida caseira.
        /// </summary>        
        private void NavGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                //Antes de salvar, verifica a conexão; caso falhe, cancela a ação
                FProvedorErros.Clear();
                if (!((AbstractNegocio) navGeral.Cadastro).ValidaConexao(true))
                {
                    // Every early exit and both catch blocks set CancelaProximaAcao, so a failed
                    // check never lets the navigator go on with the save.
                    navGeral.CancelaProximaAcao = true;

                    ErroConexao();

                    return;
                }

                // The 0 to 2000 range matches the editor's own pattern. The check is skipped when
                // energy is marked absent, because the editor is then blank and Convert.ToInt32
                // would throw.
                if (!ckNcValorEnergetico.Checked &&
                    !Validador.ValidaIntervalo(Convert.ToInt32(txtValorEnergeticoKcal.Text), 0, 2000))
                {
                    // 15510 is also the energy editor's TagErro, so both paths show the same
                    // message.
                    CustomMessageBox.Erro(this, 15510);

                    navGeral.CancelaProximaAcao = true;

                    return;
                }

                if (!ValidaDados())
                {
                    CustomMessageBox.Erro(this, 998);
                    navGeral.CancelaProximaAcao = true;
                }
                else
                {
                    FInfoNutricionalNegocio.Codigo = txtCodigo.Text;
                    FInfoNutricionalNegocio.Observacao = txtObservacao.Text;

                    // A blank portion or household measure leaves the value already in
                    // FInfoNutricionalNegocio as it was, instead of writing 0.
                    if (!StringNulo(txtQtdPorcao.Text))
                    {
                        FInfoNutricionalNegocio.QtdPorcao = Convert.ToInt32(txtQtdPorcao.Text);
                    }

                    if (!StringNulo(txtMedidaCaseira.Text))
                    {
                        FInfoNutricionalNegocio.MedidaCaseira =
                            Convert.ToInt32(txtMedidaCaseira.Text);
                    }

                    #region ValorEnergeticoKcal

                    // For energy, a blank editor (its state after ticking the box) or an all-zero
                    // string other than "0", such as "00", marks the value absent. A plain "0" is
                    // saved as the value 0 with the flag cleared.
                    if (txtValorEnergeticoKcal.Text != "0" && InteiroNulo(txtValorEnergeticoKcal.Text))
                    {
                        FInfoNutricionalNegocio.NaoContemValEnergetico = true;
                        FInfoNutricionalNegocio.ValorEnergetico = null;
                    }
                    else
                    {
                        FInfoNutricionalNegocio.NaoContemValEnergetico = false;
                        // Convert.ToInt32 throws on text that is not a whole number. The general
                        // catch then cancels the save.
                        FInfoNutricionalNegocio.ValorEnergetico =
                            Convert.ToInt32(txtValorEnergeticoKcal.Text);
                    }

                    #endregion

                    #region Carboidrato

                    // DecimalNulo also treats a typed zero as absent. Entering 0.0 in any nutrient
                    // therefore saves it with its "does not contain" flag set and a null value,
                    // the same as ticking the box.
                    if (DecimalNulo(txtCarboidratos.Text))
                    {
                        FInfoNutricionalNegocio.NaoContemCarboidrato = true;
                        FInfoNutricionalNegocio.Carboidrato = null;
                    }
                    else
                    {
                        FInfoNutricionalNegocio.NaoContemCarboidrato = false;
                        FInfoNutricionalNegocio.Carboidrato =
                            Convert.ToDecimal(txtCarboidratos.Text);
                    }

                    #endregion

                    #region Proteinas

                    if (DecimalNulo(txtProteinas.Text))
                    {
                        FInfoNutricionalNegocio.NaoContemProteina = true;
                        FInfoNutricionalNegocio.Proteina = null;
                    }
                    else
                    {
                        FInfoNutricionalNegocio.NaoContemProteina = false;
                        FInfoNutricionalNegocio.Proteina =
                            Convert.ToDecimal(txtProteinas.Text);
                    }

                    #endregion

                    #region Gordura Total

                    if (DecimalNulo(txtGorduraTotal.Text))
                    {
                        FInfoNutricionalNegocio.NaoContemGorduraTotal = true;
                        FInfoNutricionalNegocio.GorduraTotal = null;
                    }
                    else
                    {
                        FInfoNutricionalNegocio.NaoContemGorduraTotal = false;
                        FInfoNutricionalNegocio.GorduraTotal =
                            Convert.ToDecimal(txtGorduraTotal.Text);
                    }

                    #endregion

                    #region Gordura Saturada

                    if (DecimalNulo(txtGorduraSaturada.Text))
                    {
                        FInfoNutricionalNegocio.NaoContemGorduraSaturada = true;
                        FInfoNutricionalNegocio.GorduraSaturada = null;
                    }
                    else
                    {
                        FInfoNutricionalNegocio.NaoContemGorduraSaturada = false;
                        FInfoNutricionalNegocio.GorduraSaturada =
                            Convert.ToDecimal(txtGorduraSaturada.Text);
                    }

                    #endregion

                    #region Gordura Trans

                    if (DecimalNulo(txtGorduraTrans.Text))
                    {
                        FInfoNutricionalNegocio.NaoContemGorduraTrans = true;
                        FInfoNutricionalNegocio.GorduraTrans = null;
                    }
                    else
                    {
                        FInfoNutricionalNegocio.NaoContemGorduraTrans = false;
                        FInfoNutricionalNegocio.GorduraTrans =
                            Convert.ToDecimal(txtGorduraTrans.Text);
                    }

                    #endregion

                    #region Sodio

                    if (DecimalNulo(txtSodio.Text))
                    {
                        FInfoNutricionalNegocio.NaoContemSodio = true;
                        FInfoNutricionalNegocio.Sodio = null;
                    }
                    else
                    {
                        FInfoNutricionalNegocio.NaoContemSodio = false;
                        FInfoNutricionalNegocio.Sodio = Convert.ToDecimal(txtSodio.Text);
                    }

                    #endregion

                    #region FibraAlimentar

                    if (DecimalNulo(txtFibraAlimentar.Text))
                    {
                        FInfoNutricionalNegocio.NaoContemFibraAlimentar = true;
                        FInfoNutricionalNegocio.FibraAlimentar = null;
                    }
                    else
                    {
                        FInfoNutricionalNegocio.NaoContemFibraAlimentar = false;
                        FInfoNutricionalNegocio.FibraAlimentar =
                            Convert.ToDecimal(txtFibraAlimentar.Text);
                    }

                    #endregion

                    // These unboxing casts need a selected item. The combos are DropDownList and
                    // filled in the constructor. An empty selection throws here and lands in the
                    // general catch.
                    FInfoNutricionalNegocio.UnidadePorcao = (UnidadePorcaoEnum) cbUnidadePorcao.SelectedValue;
                    FInfoNutricionalNegocio.DescricaoMedidaCaseira = (DescMedidaCaseiraEnum) cbDescricaoMedidaCaseira.SelectedValue;
                    FInfoNutricionalNegocio.FracaoMedidaCaseira = (FracaoMedidaCaseiraEnum) cbFracaoMedidaCaseira.SelectedValue;

                    // The stored timestamp is the moment of saving. txtData is for display only
                    // and is never parsed back.
                    FInfoNutricionalNegocio.Data = DateTime.Now;

                    // A DadosInvalidosException from here is shown without being logged. Other
                    // exceptions are logged first.
                    FInfoNutricionalNegocio.ValidaSalvar();
                }
            }
            catch (DadosInvalidosException diex)
            {
                // A validation failure still cancels the save, but it is only shown, not logged.
                navGeral.CancelaProximaAcao = true;
                TrataException(diex);
            }
            catch (Exception ex)
            {
                navGeral.CancelaProximaAcao = true;
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// DecimalNulo returns true for null, blank, a lone decimal separator, text that IsDouble
        /// rejects, or a value equal to zero. It returns false only for a nonzero number.
        /// Convert.ToDecimal reads the text with the current culture.
        /// </summary>
        private bool DecimalNulo(string campo)
        {
            var nulo = true;

            if (campo != null)
            {
                if (campo.Trim() != string.Empty && campo.Trim() != decimalSeparator &&
                    campo.IsDouble())
                {
                    nulo = Convert.ToDecimal(campo) == 0;
                }
            }

            return nulo;
        }

        /// <summary>
        /// InteiroNulo returns true for null, blank, anything that is not all ASCII digits (a sign
        /// or a space included) and for zero. For example "007" → false and "000" → true. A digit
        /// string too large for an int makes Convert.ToInt32 throw.
        /// </summary>
        private bool InteiroNulo(string campo)
        {
            var nulo = true;
            var expressaoInteiro = new Regex(@"^[0-9]+$");
            if (campo != null)
            {
                if (campo.Trim() != string.Empty && expressaoInteiro.IsMatch(campo))
                {
                    nulo = Convert.ToInt32(campo) == 0;
                }
            }

            return nulo;
        }

        /// <summary>
        /// StringNulo returns true for null, empty or whitespace-only text.
        /// </summary>
        private bool StringNulo(string campo)
        {
            var nulo = true;

            if (campo != null)
            {
                if (campo.Trim() != string.Empty)
                {
                    nulo = false;
                }
            }

            return nulo;
        }

        /// <summary>
        ///     Metodo para contar os registros da pesquisa no banco
        /// </summary>
        /// <returns>numero de registros</returns>
        public override int ObtemQuantidadeRegistros()
        {
            // navGeral.Cadastro is the FInfoNutricionalNegocio assigned in the designer, so the
            // count comes from that object.
            var negocio = (INegocio) navGeral.Cadastro;
            return negocio.ContaRegistros();
        }

        /// <summary>
        ///     Responsável por atualizar a quantidade de registros após a ação do botão APÓS IGNORAR no
        ///     NavGeral.
        /// </summary>        
        private void NavGeral_AposIgnorar(object sender, EventArgs e)
        {
            try
            {
                AtualizaQuantidadeRegistros();
                // This is cleared after Ignore so error marks from a rejected save do not stay on
                // the restored record.
                FProvedorErros.Clear();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        private void frCadInformacaoNutricional_Load(object sender, EventArgs e)
        {
            // Load also runs in the designer host, and the setup is skipped there.
            if (!DesignMode)
            {
                ConfiguraBotoes(TipoDadoEnum.AIC_INFO_NUTRICIONAL, true);
                // Only the seven DevExpress nutrient editors take EstiloBorda here.
                txtCarboidratos.BorderStyle = EstiloBorda;
                txtProteinas.BorderStyle = EstiloBorda;
                txtGorduraTotal.BorderStyle = EstiloBorda;
                txtGorduraSaturada.BorderStyle = EstiloBorda;
                txtGorduraTrans.BorderStyle = EstiloBorda;
                txtFibraAlimentar.BorderStyle = EstiloBorda;
                txtSodio.BorderStyle = EstiloBorda;
            }
        }



        /// <summary>
        /// Abre o formulário de Anvisa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAnvisa_Click(object sender, EventArgs e)
        {
            try
            {
                using (var anvisa = new frAnvisa())
                {
                    anvisa.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(),
                    MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Faz a conversão de Cal em J no txtValorEnergeticoKcal
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtValorEnergetico_TextChanged(object sender, EventArgs e)
        {
            // TextChanged also fires for changes made in code, so clearing or loading a record
            // also calls EstadoInsercaoEdicao.
            navGeral.EstadoInsercaoEdicao();
            int valorEnergetico;

            //Converte e calcula a quantidade Diário do Valor Energético para exibir na tela
            if (!string.IsNullOrEmpty(txtValorEnergeticoKcal.Text) &&
                Int32.TryParse(txtValorEnergeticoKcal.Text, out valorEnergetico))
            {
                valorEnergetico = FInfoNutricionalNegocio.ConverteCalEmJ(txtValorEnergeticoKcal.Text);
                txtValorEnergeticoKJ.Text = Convert.ToString(valorEnergetico);
                txtValorDiarioValorEnergetico.Text = FInfoNutricionalNegocio.CalculaValorDiario(txtValorEnergeticoKcal.Text, 0.05M).ToString();
            }
            else
            {
                txtValorEnergeticoKJ.Text = string.Empty;
                txtValorDiarioValorEnergetico.Text = string.Empty;
            }
        }

        /// <summary>
        /// Calcula a Porcentagem Diária do Campo Proteínas
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtProteinas_TextChanged(object sender, EventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
            // Blank text or a lone separator clears the percentage instead of being passed to the
            // calculation. Spaces are removed before the text is passed on.
            if (!string.IsNullOrEmpty(txtProteinas.Text.Trim()) && txtProteinas.Text.Trim() != decimalSeparator)
                txtValorDiarioProteinas.Text = FInfoNutricionalNegocio.CalculaValorDiario(txtProteinas.Text.Replace(" ", string.Empty), 1.333M).ToString();
            else
                txtValorDiarioProteinas.Text = string.Empty;
        }






            




        /// <summary>
        /// Preenchec o combobox cbDescricaoMedidaCaseira com a Enumeração DescMedidaCaseiraEnum
        /// </summary>
        private void PopulaCbDescricaoMedidaCaseira()
        {
            cbDescricaoMedidaCaseira.PreencheComEnum(typeof(DescMedidaCaseiraEnum));
        }



























        #region Calculo dos valores especificos conforme anvisa

        /// <summary>
        /// Faz a formatação do campo conforme o valor digitado e a tabela anvisa.
        /// </summary>
        /// <param name="tipoValor"></param>
        /// <param name="valorCampo"></param>
        /// <returns></returns>
        private double FormataValorEnergeticoNutrientes(TipoValorEnergeticoNutrientesEnum tipoValor, string valorCampo)
        {
            // Empty text and a lone separator leave this at 0, so such a field is rounded and
            // shown as zero.
            double vlCalculo = 0d;

            valorCampo = valorCampo.Replace(" ", string.Empty);

            //VErifica para evitar o erro de tentar transformar decimal sem valor
            if (!string.IsNullOrEmpty(valorCampo) && !valorCampo.Equals(CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator))
            {
                // The text is parsed with the current culture, the same one the separator check
                // uses.
                vlCalculo = Convert.ToDouble(valorCampo);
            }

            // Bands are tested from the bottom up, and a value takes the first band it fits. Only
            // the below-10 band keeps a decimal place.
            switch (tipoValor)
            {
                // Above 4 the value is returned unchanged. The energy editor accepts digits only,
                // so there is no decimal band here: 4 → 0, 5 stays 5.
                case TipoValorEnergeticoNutrientesEnum.ValorEnergetico:
                    {
                        //Arredonda para Menos. até 4, zero
                        if (vlCalculo <= 4)
                        {
                            vlCalculo = 0;
                        }
                        break;
                    }
                case TipoValorEnergeticoNutrientesEnum.Carboidratos:
                    {
                        // Carbohydrates: up to and including 0.5 becomes 0, below 10 keeps one
                        // decimal, from 10 to below 999 becomes a whole number with halves going
                        // down, and 999 or more is cut to its whole part. For example 0.5 → 0,
                        // 9.96 → 10.0 and 999.7 → 999.
                        if (vlCalculo <= 0.5)
                        {
                            vlCalculo = 0;
                        }
                        else
                            if (vlCalculo < 10)
                            {
                                vlCalculo = Math.Round(vlCalculo, 1);
                            }
                            else
                                if (vlCalculo < 999)
                                {
                                    // ArredondaPontoMedio first turns an exact .5 into its whole
                                    // part, so halves always go down: 13.5 → 13 and 12.5 → 12,
                                    // while 12.7 → 13. Without it, Math.Round would send 13.5 up
                                    // to 14 under its default half-to-even rule.
                                    vlCalculo = Math.Round(ArredondaPontoMedio(vlCalculo), 0);
                                }
                                else
                                {
                                    vlCalculo = Math.Truncate(vlCalculo);
                                }

                        break;
                    }
                case TipoValorEnergeticoNutrientesEnum.Proteinas:
                case TipoValorEnergeticoNutrientesEnum.GorduraTotal:
                case TipoValorEnergeticoNutrientesEnum.FibraAlimentar:
                    {
                        // Proteins, total fat and fibre follow the carbohydrate rule, except that
                        // the whole-number band ends at 99 inclusive. Above 99 the value is cut,
                        // so 99.4 and 99.8 both give 99.
                        if (vlCalculo <= 0.5)
                        {
                            vlCalculo = 0;
                        }
                        else
                            if (vlCalculo < 10)
                            {
                                vlCalculo = Math.Round(vlCalculo, 1);
                            }
                            else
                                if (vlCalculo <= 99)
                                {
                                    vlCalculo = Math.Round(ArredondaPontoMedio(vlCalculo), 0);
                                }
                                else
                                {
                                    vlCalculo = Math.Truncate(vlCalculo);
                                }
                        break;
                    }
                case TipoValorEnergeticoNutrientesEnum.GorduraSaturada:
                case TipoValorEnergeticoNutrientesEnum.GorduraTrans:
                    {
                        // Saturated and trans fat: up to 0.2 → 0, below 10 one decimal, up to 99
                        // whole with halves going down, above 99 cut. The float 0.2f widens to a
                        // double just above 0.2, so an entry of exactly 0.2 falls in the zero
                        // band.
                        if (vlCalculo <= 0.2f)
                        {
                            vlCalculo = 0;
                        }
                        else
                            if (vlCalculo < 10)
                            {
                                vlCalculo = Math.Round(vlCalculo, 1);
                            }
                            else
                                if (vlCalculo <= 99)
                                {
                                    vlCalculo = Math.Round(ArredondaPontoMedio(vlCalculo), 0);
                                }
                                else
                                {
                                    vlCalculo = Math.Truncate(vlCalculo);
                                }

                        break;
                    }
                case TipoValorEnergeticoNutrientesEnum.Sodio:
                    {
                        // Sodium: up to and including 5 → 0, between 5 and 10 one decimal (7.46 →
                        // 7.5), up to 9999 whole with halves going down (150.5 → 150), and above
                        // that cut.
                        if (vlCalculo <= 5)
                        {
                            vlCalculo = 0;
                        }
                        else
                            if (vlCalculo < 10)
                            {
                                vlCalculo = Math.Round(vlCalculo, 1);
                            }
                            else
                                if (vlCalculo <= 9999)
                                {
                                    vlCalculo = Math.Round(ArredondaPontoMedio(vlCalculo), 0);
                                }
                                else
                                {
                                    vlCalculo = Math.Truncate(vlCalculo);
                                }

                        break;
                    }
            }


            return vlCalculo;
        }


        /// <summary>
        /// Faz a diferença no calculo exato de conforme anvisa, preciso usar ponto medio, ex. 3.5 | 7.5 | 11.5
        /// </summary>
        /// <param name="valor"></param>
        /// <returns></returns>
        private double ArredondaPontoMedio(double valor)
        {
            // Values ending in .5 are exact in binary, so this equality holds for them: 11.5 - 0.5
            // = 11 = Truncate(11.5), giving 11. Any other value, such as 11.6, is returned
            // unchanged for Math.Round to handle.
            if (valor - 0.5 == Math.Truncate(valor))
            {
                return Math.Truncate(valor);
            }
            return valor;
        }

        #endregion Calculo dos valores especificos conforme anvisa



    }
}
