/*
 * Windows Forms maintenance screen for one nutrition-facts record in a Chilean layout: per-portion
 * amounts, per-100 g amounts, "does not contain" flags and four excess-warning flags. Records
 * arrive from the InformacaoNutricionalNegocio component through its OnDadoAtualizado event. There
 * the JSON in ChileData is deserialized into an InformacaoNutricionalChile20606 object and copied
 * into the controls. On save, navGeral_AntesDeSalvar builds a fresh object of that type from the
 * controls and hands it back to the same component. Each per-portion editor is paired with a
 * per-100 g editor through MapeamentoCampos100g, and editing a nutrient or the portion size
 * recomputes the paired per-100 g value, capped by MapeamentoValorMaximo100g.
 */
#region Using

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes.Atributos.ProvedoresValidacao;
using Alnolor.Componentes.Eventos;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.MGV7.Formularios.Controles;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Negocio.Persistencia;
using Newtonsoft.Json;
using Alnolor.MGV7.Comuns.TOs;

#endregion

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    /// <summary>
    /// Cadastro de informações nutricionais do Chile.
    /// </summary>
    public class frCadInformacaoNutricional_Chile_20606 : frManutencaoCad
    {
        #region Atributos Privados

        /// <summary>
        /// Raised to true for the whole time OnDadoAtualizado copies a record into the controls,
        /// and reset in that handler's finally block, so it is false again even when loading
        /// throws.
        /// </summary>
        private bool montandoTela;
        /// <summary>
        /// Decimal separator of the current culture's currency format, read once at the end of the
        /// constructor.
        /// </summary>
        private string separadorDecimal;

        #endregion

        #region Construtor

        /// <summary>
        /// An exception in any construction step is logged with the current user code and passed to
        /// TrataException instead of escaping the constructor, so a failure in PopulaComboBox, for
        /// example, leaves the form built but skips MapeaCampos100g.
        /// </summary>
        public frCadInformacaoNutricional_Chile_20606()
        {
            try
            {
                // Creates every control and wires all the change handlers; both calls after it
                // read those controls, so it has to run first.
                InitializeComponent();
                PopulaComboBox();
                MapeaCampos100g();
                this.separadorDecimal = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.CurrencyDecimalSeparator.ToString();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.LogDeErro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Maps each per-portion nutrient editor (key) to the editor showing the same nutrient per
        /// 100 g. The keys are exactly the 11 editors whose EditValueChanged is wired to
        /// AlteraValorNutriente, which lets AtualizaValorCemGramas use the indexer on any sender it
        /// receives without a KeyNotFoundException.
        /// </summary>
        private Dictionary<Control, Control> MapeamentoCampos100g = new Dictionary<Control, Control>();
        /// <summary>
        /// Upper bound for each per-100 g editor, applied by AtualizaValorCemGramas; 99999 goes to
        /// the three editors with MaxLength 7 (energy, cholesterol, sodium) and 999 to the eight
        /// with MaxLength 5.
        /// </summary>
        private Dictionary<Control, double> MapeamentoValorMaximo100g = new Dictionary<Control, double>();

        /// <summary>
        /// Each per-100 g editor added as a value in the first dictionary must also be a key in the
        /// second, since AtualizaValorCemGramas indexes the second with it. Adding the same control
        /// twice throws ArgumentException, so this runs once, from the constructor.
        /// </summary>
        private void MapeaCampos100g()
        {
            MapeamentoCampos100g.Add(txtValorEnergetico, txtCemGramasValorEnergetico);
            MapeamentoCampos100g.Add(txtGordurasTotais, txtCemGramasGordurasTotais);
            MapeamentoCampos100g.Add(txtProteinas, txtCemGramasProteinas);
            MapeamentoCampos100g.Add(txtGraxosSaturados, txtCemGramasGraxosSaturados);
            MapeamentoCampos100g.Add(txtGraxosMonoinsaturados, txtCemGramasGraxosMonoinsaturados);
            MapeamentoCampos100g.Add(txtGraxosPoliinsaturados, txtCemGramasGraxosPoliinsaturados);
            MapeamentoCampos100g.Add(txtGraxosTrans, txtCemGramasGraxosTrans);
            MapeamentoCampos100g.Add(txtColesterol, txtCemGramasColesterol);
            MapeamentoCampos100g.Add(txtHidratosCarbono, txtCemGramasHidratosCarbono);
            MapeamentoCampos100g.Add(txtAcucaresTotais, txtCemGramasAcucaresTotais);
            MapeamentoCampos100g.Add(txtSodio, txtCemGramasSodio);
            
            MapeamentoValorMaximo100g.Add(txtCemGramasValorEnergetico, 99999);
            MapeamentoValorMaximo100g.Add(txtCemGramasGordurasTotais, 999);
            MapeamentoValorMaximo100g.Add(txtCemGramasProteinas, 999);
            MapeamentoValorMaximo100g.Add(txtCemGramasGraxosSaturados, 999);
            MapeamentoValorMaximo100g.Add(txtCemGramasGraxosMonoinsaturados, 999);
            MapeamentoValorMaximo100g.Add(txtCemGramasGraxosPoliinsaturados, 999);
            MapeamentoValorMaximo100g.Add(txtCemGramasGraxosTrans, 999);
            MapeamentoValorMaximo100g.Add(txtCemGramasColesterol, 99999);
            MapeamentoValorMaximo100g.Add(txtCemGramasHidratosCarbono, 999);
            MapeamentoValorMaximo100g.Add(txtCemGramasAcucaresTotais, 999);
            MapeamentoValorMaximo100g.Add(txtCemGramasSodio, 99999);
        }

        /// <summary>
        /// Binds both combo boxes to their enums, then rebinds the household-measure combo to a
        /// filtered copy. The copy drops every item whose DescMedidaCaseiraEnum value makes
        /// MedidaCaseiraIncompativelComChileAttribute.RecuperaAttribute return true.
        /// </summary>
        private void PopulaComboBox()
        {
            cbUnidadePorcao.PreencheComEnum(typeof(UnidadePorcaoEnum));
            cbDescricaoMedidaCaseira.PreencheComEnum(typeof(DescMedidaCaseiraEnum));
            // The bound list is copied into a new List so the filtered result can be assigned back
            // as a new DataSource. If the bound source is not an IList of ItemComboBoxVO, the
            // as-cast yields null and the List constructor throws ArgumentNullException.
            List<ItemComboBoxVO> dataSource =
                new List<ItemComboBoxVO>((IEnumerable<ItemComboBoxVO>)(cbDescricaoMedidaCaseira.DataSource as IList<ItemComboBoxVO>));

            dataSource =
                dataSource
                .Where((dm) => {
                    // Valor is unboxed back to DescMedidaCaseiraEnum before the attribute lookup.
                    DescMedidaCaseiraEnum medidaCaseira = (DescMedidaCaseiraEnum)dm.Valor;
                    return !MedidaCaseiraIncompativelComChileAttribute.RecuperaAttribute(medidaCaseira);
                }).ToList();

            cbDescricaoMedidaCaseira.DataSource = dataSource;
            // Needs at least one item to survive the filter; on an empty list this assignment
            // throws ArgumentOutOfRangeException, which the constructor's catch handles.
            cbDescricaoMedidaCaseira.SelectedIndex = 0;
        }

        #endregion

        #region EventosControles

        /// <summary>
        /// Zero os campos da tela
        /// </summary>
        private void LimpaCampos()
        {
            // Resets the screen to the defaults for a new or empty record: code and note blank,
            // date stamped with the current time, all amounts "0", portion unit and
            // household-measure description set to Nenhum, and the custom fraction set to 1/2.
            txtCodigo.Text = string.Empty;
            txtObservacao.Text = string.Empty;
            txtData.Text = DateTime.Now.ToString("dd/MM/yyyy - HH:mm");
            txtPorcoes.Text = "0";
            cbUnidadePorcao.SelectedValue = UnidadePorcaoEnum.Nenhum;
            txtPorcoesPorEmbalagem.Text = 0.ToString();
            ckPorcaoAproximada.Checked = false;
            ckCalculaPorcoesEmbalagem.Checked = false;
            txtMedidaCaseira.Text = 0.ToString();
            ucFracaoMedidaCaseiraPersonalizada.Numerador = 1;
            ucFracaoMedidaCaseiraPersonalizada.Denominador = 2;
            cbDescricaoMedidaCaseira.SelectedValue = DescMedidaCaseiraEnum.Nenhum;
            ckNcValorEnergetico.Checked = false;
            ckNcGordurasTotais.Checked = false;
            ckNcProteinas.Checked = false;
            // The "does not contain" boxes start checked for saturated, monounsaturated,
            // polyunsaturated and trans fats and for cholesterol, and unchecked for the other six
            // nutrients.
            ckNcGraxosSaturados.Checked = true;
            ckNcGraxosMonoinsaturados.Checked = true;
            ckNcGraxosPoliinsaturados.Checked = true;
            ckNcGraxosTrans.Checked = true;
            ckNcColesterol.Checked = true;
            ckNcHidratosCarbono.Checked = false;
            ckNcAcucaresTotais.Checked = false;
            ckNcSodio.Checked = false;

            // Both columns are zeroed for every nutrient, including the ones flagged above,
            // because OnDadoAtualizado later overwrites only the pairs whose flag is off.
            txtValorEnergetico.Text = "0";
            txtGordurasTotais.Text = "0";
            txtProteinas.Text = "0";
            txtGraxosSaturados.Text = "0";
            txtGraxosMonoinsaturados.Text = "0";
            txtGraxosPoliinsaturados.Text = "0";
            txtGraxosTrans.Text = "0";
            txtColesterol.Text = "0";
            txtHidratosCarbono.Text = "0";
            txtAcucaresTotais.Text = "0";
            txtSodio.Text = "0";

            // Set explicitly because AtualizaValorCemGramas leaves the per-100 g column untouched
            // while the portion is 0, which it was set to above, so the per-portion zeros cannot
            // clear it.
            txtCemGramasValorEnergetico.Text = "0";
            txtCemGramasGordurasTotais.Text = "0";
            txtCemGramasProteinas.Text = "0";
            txtCemGramasGraxosSaturados.Text = "0";
            txtCemGramasGraxosMonoinsaturados.Text = "0";
            txtCemGramasGraxosPoliinsaturados.Text = "0";
            txtCemGramasGraxosTrans.Text = "0";
            txtCemGramasColesterol.Text = "0";
            txtCemGramasHidratosCarbono.Text = "0";
            txtCemGramasAcucaresTotais.Text = "0";
            txtCemGramasSodio.Text = "0";

            // The four excess flags start unchecked; nothing in this form checks them from the
            // amounts.
            ckExcessoAcucares.Checked = false;
            ckExcessoCalorias.Checked = false;
            ckExcessoGordura.Checked = false;
            ckExcessoSodio.Checked = false;
        }

        /// <summary>
        /// Evento ao clicar no botão Sair
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void navGeral_OnBotaoSairPressionado(object sender, EventoPadrao e)
        {
            Close();
        }

        /// <summary>
        /// Evento quando os dados dos nutrientes estão vazios
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InformacaoNutricionalNegocio_OnCadastroVazio(object sender, EventArgs e)
        {
            try
            {
                // The business component reports that no record exists, so the screen falls back
                // to the defaults; errors are logged and passed to TrataException like everywhere
                // else here.
                LimpaCampos();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.LogDeErro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
        }

        /// <summary>
        /// Evento disparado quando é feita uma ação sobre o registro da tela de Nutrientes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InformacaoNutricionalNegocio_OnDadoAtualizado(object sender, EventArgs e)
        {
            // Set before the try so the finally reset covers every path, including an exception
            // from deserialization.
            this.montandoTela = true;

            try
            {
                // Cleared first, so a record with empty ChileData, or a nutrient whose "does not
                // contain" flag is set, shows the defaults rather than the previous record's
                // values.
                this.LimpaCampos();
                if (!string.IsNullOrEmpty(InformacaoNutricionalNegocio.ChileData))
                {
                    // ChileData holds the record's Chile-specific fields as JSON. The deserialized
                    // object is also stored on the business component, where it stays until the
                    // next load or save replaces it.
                    InformacaoNutricionalNegocio.InformacaoNutricionalChile = 
                        Newtonsoft.Json.JsonConvert.DeserializeObject<InformacaoNutricionalChile20606>(InformacaoNutricionalNegocio.ChileData);
                    InformacaoNutricionalChile20606 infoNutricional = InformacaoNutricionalNegocio.InformacaoNutricionalChile;

                    txtCodigo.Text = InformacaoNutricionalNegocio.Codigo;
                    txtObservacao.Text = InformacaoNutricionalNegocio.Observacao;
                    // Uses the same "dd/MM/yyyy - HH:mm" format as LimpaCampos; the value shown is
                    // not read back on save.
                    txtData.Text = InformacaoNutricionalNegocio.Data.ToString("dd/MM/yyyy - HH:mm");
                    // Setting the portion text raises txtPorcoes_TextChanged, which recomputes the
                    // per-100 g column from the nutrient editors, still at "0" here. The stored
                    // per-100 g values are written further down, so they are what finally shows.
                    txtPorcoes.Text = infoNutricional.Porcao.ToString();
                    cbUnidadePorcao.SelectedValue = infoNutricional.UnidadePorcao;
                    txtPorcoesPorEmbalagem.Text = infoNutricional.PorcoesPorEmbalagem.ToString();
                    ckPorcaoAproximada.Checked = infoNutricional.ImprimeAlertaDeNumeroDePorcoesAproximado;
                    ckCalculaPorcoesEmbalagem.Checked = infoNutricional.RealizaCalculoAutomaticoDePorcoesPorEmbalagem;

                    txtMedidaCaseira.Text = infoNutricional.ValorMedidaCaseira.ToString();
                    // A numerator or denominator absent from the JSON becomes 0 through
                    // GetValueOrDefault. The save path maps 0 back to null, so an absent part
                    // stays absent through a load and save.
                    ucFracaoMedidaCaseiraPersonalizada.Numerador = infoNutricional.NumeradorFracaoMedidaCaseira.GetValueOrDefault();
                    ucFracaoMedidaCaseiraPersonalizada.Denominador = infoNutricional.DenominadorFracaoMedidaCaseira.GetValueOrDefault();
                    cbDescricaoMedidaCaseira.SelectedValue = infoNutricional.DescricaoDaMedidaCaseira;

                    #region check de nutrientes e campos dos nutrientes

                    ckNcValorEnergetico.Checked = infoNutricional.NaoImprimeValorEnergetico;
                    ckNcGordurasTotais.Checked = infoNutricional.NaoImprimeGordurasTotais;
                    ckNcProteinas.Checked = infoNutricional.NaoImprimeProteinas;
                    ckNcGraxosSaturados.Checked = infoNutricional.NaoImprimeGordurasSaturadas;
                    ckNcGraxosMonoinsaturados.Checked = infoNutricional.NaoImprimeGorduraMonoinsaturadas;
                    ckNcGraxosPoliinsaturados.Checked = infoNutricional.NaoImprimeGorduraPoliinsaturadas;
                    ckNcGraxosTrans.Checked = infoNutricional.NaoImprimeGordurasTrans;
                    ckNcColesterol.Checked = infoNutricional.NaoImprimeColesterol;
                    ckNcHidratosCarbono.Checked = infoNutricional.NaoImprimeHidratosDeCarbono;
                    ckNcAcucaresTotais.Checked = infoNutricional.NaoImprimeAcucaresTotais;
                    ckNcSodio.Checked = infoNutricional.NaoImprimeSodio;


                    // Amounts are copied only for nutrients not flagged "does not contain";
                    // flagged ones keep "0". In each pair the per-portion value is written first,
                    // and any per-100 g value computed by AlteraValorNutriente from it is then
                    // replaced by the stored one. Example: with portion 50 and fat 10 the handler
                    // would compute 20, but a stored 19.5 is what remains.
                    if (!infoNutricional.NaoImprimeValorEnergetico)
                    {
                        txtValorEnergetico.Text = infoNutricional.ValorEnergetico.ToString();
                        txtCemGramasValorEnergetico.Text = infoNutricional.ValorEnergetico100g.ToString();
                    }

                    if (!infoNutricional.NaoImprimeGordurasTotais)
                    {
                        txtGordurasTotais.Text = infoNutricional.GordurasTotais.ToString();
                        txtCemGramasGordurasTotais.Text = infoNutricional.GordurasTotais100g.ToString();
                    }

                    if (!infoNutricional.NaoImprimeProteinas)
                    {
                        txtProteinas.Text = infoNutricional.Proteinas.ToString();
                        txtCemGramasProteinas.Text = infoNutricional.Proteinas100g.ToString();
                    }

                    if (!infoNutricional.NaoImprimeGordurasSaturadas)
                    {
                        txtGraxosSaturados.Text = infoNutricional.GordurasSaturadas.ToString();
                        txtCemGramasGraxosSaturados.Text = infoNutricional.GordurasSaturadas100g.ToString();
                    }

                    if (!infoNutricional.NaoImprimeGorduraMonoinsaturadas)
                    {
                        txtGraxosMonoinsaturados.Text = infoNutricional.GorduraMonoinsaturadas.ToString();
                        txtCemGramasGraxosMonoinsaturados.Text = infoNutricional.GorduraMonoinsaturadas100g.ToString();
                    }

                    if (!infoNutricional.NaoImprimeGorduraPoliinsaturadas)
                    {
                        txtGraxosPoliinsaturados.Text = infoNutricional.GorduraPoliinsaturadas.ToString();
                        txtCemGramasGraxosPoliinsaturados.Text = infoNutricional.GorduraPoliinsaturadas100g.ToString();
                    }

                    if (!infoNutricional.NaoImprimeGordurasTrans)
                    {
                        txtGraxosTrans.Text = infoNutricional.GordurasTrans.ToString();
                        txtCemGramasGraxosTrans.Text = infoNutricional.GordurasTrans100g.ToString();
                    }

                    if (!infoNutricional.NaoImprimeColesterol)
                    {
                        txtColesterol.Text = infoNutricional.Colesterol.ToString();
                        txtCemGramasColesterol.Text = infoNutricional.Colesterol100g.ToString();
                    }

                    if (!infoNutricional.NaoImprimeHidratosDeCarbono)
                    {
                        txtHidratosCarbono.Text = infoNutricional.HidratosDeCarbono.ToString();
                        txtCemGramasHidratosCarbono.Text = infoNutricional.HidratosDeCarbono100g.ToString();
                    }

                    if (!infoNutricional.NaoImprimeAcucaresTotais)
                    {
                        txtAcucaresTotais.Text = infoNutricional.AcucaresTotais.ToString();
                        txtCemGramasAcucaresTotais.Text = infoNutricional.AcucaresTotais100g.ToString();
                    }

                    if (!infoNutricional.NaoImprimeSodio)
                    {
                        txtSodio.Text = infoNutricional.Sodio.ToString();
                        txtCemGramasSodio.Text = infoNutricional.Sodio100g.ToString();
                    }

                    #endregion

                    ckExcessoAcucares.Checked = infoNutricional.AltoEmAcucar;
                    ckExcessoCalorias.Checked = infoNutricional.AltoEmCalorias;
                    ckExcessoGordura.Checked = infoNutricional.AltoEmGordurasSaturadas;
                    ckExcessoSodio.Checked = infoNutricional.AltoEmSodio;
                }

                // Refreshes the record counter before the navigator state is set.
                AtualizaQuantidadeRegistros();
                // Runs after all the assignments above, whose change handlers call
                // IndicaModificacaoFormulario and so switch the navigator to insert/edit state.
                // This call switches it back with EstadoNavegacao for the freshly loaded record.
                navGeral.EstadoNavegacao();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.LogDeErro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }
            finally
            {
                this.montandoTela = false;
            }
        }

        /// <summary>
        /// Antes de salvar, coloca os dados na TO e solicita o salvamento no Negocio.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            // Every early exit and every caught exception sets navGeral.CancelaProximaAcao,
            // flagging the navigator to cancel its next action. On success the handler only fills
            // InformacaoNutricionalNegocio and lets the navigator go on.
            try
            {
                //Limpa o provedor de erro.
                this.FProvedorErros.Clear();

                //Valida se está conectado
                if (!(this.navGeral.Cadastro as AbstractNegocio).ValidaConexao(true))
                {
                    // The connection is checked before data validation, so an offline save ends
                    // with ErroConexao and no validation messages.
                    this.navGeral.CancelaProximaAcao = true;
                    //Se chegou aqui é porque não está conectado
                    this.ErroConexao();
                    return;
                }

                //Valida se os dados foram informados de acordo.
                if (!this.ValidaDados())
                {
                    // ValidaDados has failed: message 998 is shown and the save is cancelled
                    // before anything has been written to the business component.
                    CustomMessageBox.Erro(this, int.Parse("998"));
                    this.navGeral.CancelaProximaAcao = true;
                    return;
                }

                this.InformacaoNutricionalNegocio.Codigo = txtCodigo.Text;
                this.InformacaoNutricionalNegocio.Observacao = txtObservacao.Text;
                // The stored date is always the save time, not the text shown in txtData.
                this.InformacaoNutricionalNegocio.Data = DateTime.Now;

                // The business component's generic fraction, unit and description fields are reset
                // to Nenhum; this layout keeps its own values in the InformacaoNutricionalChile
                // object assigned next.
                this.InformacaoNutricionalNegocio.FracaoMedidaCaseira = FracaoMedidaCaseiraEnum.Nenhum;
                this.InformacaoNutricionalNegocio.UnidadePorcao = UnidadePorcaoEnum.Nenhum;
                this.InformacaoNutricionalNegocio.DescricaoMedidaCaseira = DescMedidaCaseiraEnum.Nenhum;
                // A new object on every save means a value that fails to parse below keeps
                // whatever a new InformacaoNutricionalChile20606 starts with, not the previous
                // record's value.
                this.InformacaoNutricionalNegocio.InformacaoNutricionalChile = new InformacaoNutricionalChile20606();
                InformacaoNutricionalChile20606 infoNutricional = InformacaoNutricionalNegocio.InformacaoNutricionalChile;

                #region Preenche TO

                // Convert.ToInt32 throws FormatException on non-digit text, which lands in the
                // general catch, where it is logged and the save is cancelled. An empty box leaves
                // Porcao unset.
                if (!string.IsNullOrEmpty(txtPorcoes.Text))
                {
                    infoNutricional.Porcao = Convert.ToInt32(txtPorcoes.Text);
                }
                if (!string.IsNullOrEmpty(txtPorcoesPorEmbalagem.Text))
                {
                    infoNutricional.PorcoesPorEmbalagem = Convert.ToInt32(txtPorcoesPorEmbalagem.Text);
                }

                infoNutricional.RealizaCalculoAutomaticoDePorcoesPorEmbalagem = ckCalculaPorcoesEmbalagem.Checked;
                infoNutricional.ImprimeAlertaDeNumeroDePorcoesAproximado = ckPorcaoAproximada.Checked;

                int medidaCaseira;
                // Unlike the two portion fields, a non-numeric household measure is skipped by
                // TryParse instead of cancelling the save.
                if (!string.IsNullOrEmpty(txtMedidaCaseira.Text) && int.TryParse(txtMedidaCaseira.Text, out medidaCaseira))
                {
                    infoNutricional.ValorMedidaCaseira = medidaCaseira;
                }

                // A fraction part of 0 is stored as null, the counterpart of GetValueOrDefault on
                // load.
                if (ucFracaoMedidaCaseiraPersonalizada.Numerador == 0)
                    infoNutricional.NumeradorFracaoMedidaCaseira = null;
                else
                    infoNutricional.NumeradorFracaoMedidaCaseira = ucFracaoMedidaCaseiraPersonalizada.Numerador;

                if (ucFracaoMedidaCaseiraPersonalizada.Denominador == 0)
                    infoNutricional.DenominadorFracaoMedidaCaseira = null;
                else
                    infoNutricional.DenominadorFracaoMedidaCaseira = ucFracaoMedidaCaseiraPersonalizada.Denominador;

                // The unboxing cast throws NullReferenceException when no portion unit is
                // selected, cancelling the save through the general catch. The description combo
                // is instead null-checked and left unset.
                infoNutricional.UnidadePorcao = (UnidadePorcaoEnum)cbUnidadePorcao.SelectedValue;
                if (cbDescricaoMedidaCaseira.SelectedValue != null)
                {
                    infoNutricional.DescricaoDaMedidaCaseira = (DescMedidaCaseiraEnum)cbDescricaoMedidaCaseira.SelectedValue;
                }

                #endregion
                #region Setando Valores
                // Each nutrient stores its "does not contain" flag and both amounts; amounts are
                // saved even when the flag is set, though loading shows them only when it is not.
                // double.TryParse reads the current culture, as ToString wrote it on load, so
                // "12,5" round-trips under a comma-decimal culture. Text that does not parse
                // leaves the property at its initial value.
                infoNutricional.NaoImprimeValorEnergetico = this.ckNcValorEnergetico.Checked;
                if (!string.IsNullOrEmpty(this.txtValorEnergetico.Text))
                {
                    double value3;
                    if (double.TryParse(this.txtValorEnergetico.Text, out value3))
                    {
                        infoNutricional.ValorEnergetico = (double)value3;
                    }
                }
                if (!string.IsNullOrEmpty(this.txtCemGramasValorEnergetico.Text))
                {
                    double value4;
                    if (double.TryParse(this.txtCemGramasValorEnergetico.Text, out value4))
                    {
                        infoNutricional.ValorEnergetico100g = value4;
                    }
                }

                infoNutricional.NaoImprimeGordurasTotais = this.ckNcGordurasTotais.Checked;
                if (!string.IsNullOrEmpty(this.txtGordurasTotais.Text))
                {
                    double gordurasTotais;
                    if (double.TryParse(this.txtGordurasTotais.Text, out gordurasTotais))
                    {
                        infoNutricional.GordurasTotais = (double)gordurasTotais;
                    }
                }
                if (!string.IsNullOrEmpty(this.txtCemGramasGordurasTotais.Text))
                {
                    double gorduraTotais100g;
                    if (double.TryParse(this.txtCemGramasGordurasTotais.Text, out gorduraTotais100g))
                    {
                        infoNutricional.GordurasTotais100g = (double)gorduraTotais100g;
                    }
                }

                infoNutricional.NaoImprimeProteinas = this.ckNcProteinas.Checked;
                if (!string.IsNullOrEmpty(this.txtProteinas.Text))
                {
                    double proteinas;
                    if (double.TryParse(this.txtProteinas.Text, out proteinas))
                    {
                        infoNutricional.Proteinas = (double)proteinas;
                    }
                }
                if (!string.IsNullOrEmpty(this.txtCemGramasProteinas.Text))
                {
                    double proteinas100g;
                    if (double.TryParse(this.txtCemGramasProteinas.Text, out proteinas100g))
                    {
                        infoNutricional.Proteinas100g = (double)proteinas100g;
                    }
                }

                infoNutricional.NaoImprimeGordurasSaturadas = this.ckNcGraxosSaturados.Checked;
                if (!string.IsNullOrEmpty(this.txtGraxosSaturados.Text))
                {
                    double gordurasSaturadas;
                    if (double.TryParse(this.txtGraxosSaturados.Text, out gordurasSaturadas))
                    {
                        infoNutricional.GordurasSaturadas = gordurasSaturadas;
                    }
                }
                if (!string.IsNullOrEmpty(this.txtCemGramasGraxosSaturados.Text))
                {
                    double gorduraSaturadas100g;
                    if (double.TryParse(this.txtCemGramasGraxosSaturados.Text, out gorduraSaturadas100g))
                    {
                        infoNutricional.GordurasSaturadas100g = gorduraSaturadas100g;
                    }
                }

                infoNutricional.NaoImprimeGorduraMonoinsaturadas = this.ckNcGraxosMonoinsaturados.Checked;
                if (!string.IsNullOrEmpty(this.txtGraxosMonoinsaturados.Text))
                {
                    double gorduraMonoinsaturada;
                    if (double.TryParse(this.txtGraxosMonoinsaturados.Text, out gorduraMonoinsaturada))
                    {
                        infoNutricional.GorduraMonoinsaturadas = (double)gorduraMonoinsaturada;
                    }
                }
                if (!string.IsNullOrEmpty(this.txtCemGramasGraxosMonoinsaturados.Text))
                {
                    double gorduraMonoinsaturada100g;
                    if (double.TryParse(this.txtCemGramasGraxosMonoinsaturados.Text, out gorduraMonoinsaturada100g))
                    {
                        infoNutricional.GorduraMonoinsaturadas100g = gorduraMonoinsaturada100g;
                    }
                }

                infoNutricional.NaoImprimeGorduraPoliinsaturadas = this.ckNcGraxosPoliinsaturados.Checked;
                if (!string.IsNullOrEmpty(this.txtGraxosPoliinsaturados.Text))
                {
                    double gorduraPoliinsaturads;
                    if (double.TryParse(this.txtGraxosPoliinsaturados.Text, out gorduraPoliinsaturads))
                    {
                        infoNutricional.GorduraPoliinsaturadas = gorduraPoliinsaturads;
                    }
                }
                if (!string.IsNullOrEmpty(this.txtCemGramasGraxosPoliinsaturados.Text))
                {
                    double gorduraPoliinsaturads100g;
                    if (double.TryParse(this.txtCemGramasGraxosPoliinsaturados.Text, out gorduraPoliinsaturads100g))
                    {
                        infoNutricional.GorduraPoliinsaturadas100g = gorduraPoliinsaturads100g;
                    }
                }

                infoNutricional.NaoImprimeGordurasTrans = this.ckNcGraxosTrans.Checked;
                if (!string.IsNullOrEmpty(this.txtGraxosTrans.Text))
                {
                    double gorduraTrans;
                    if (double.TryParse(this.txtGraxosTrans.Text, out gorduraTrans))
                    {
                        infoNutricional.GordurasTrans = gorduraTrans;
                    }
                }
                if (!string.IsNullOrEmpty(this.txtCemGramasGraxosTrans.Text))
                {
                    double gorduraTrans100g;
                    if (double.TryParse(this.txtCemGramasGraxosTrans.Text, out gorduraTrans100g))
                    {
                        infoNutricional.GordurasTrans100g = gorduraTrans100g;
                    }
                }

                infoNutricional.NaoImprimeColesterol = this.ckNcColesterol.Checked;
                if (!string.IsNullOrEmpty(this.txtColesterol.Text))
                {
                    double colesterol;
                    if (double.TryParse(this.txtColesterol.Text, out colesterol))
                    {
                        infoNutricional.Colesterol = colesterol;
                    }
                }
                if (!string.IsNullOrEmpty(this.txtCemGramasColesterol.Text))
                {
                    double colesterol100g;
                    if (double.TryParse(this.txtCemGramasColesterol.Text, out colesterol100g))
                    {
                        infoNutricional.Colesterol100g = colesterol100g;
                    }
                }

                infoNutricional.NaoImprimeHidratosDeCarbono = this.ckNcHidratosCarbono.Checked;
                if (!string.IsNullOrEmpty(this.txtHidratosCarbono.Text))
                {
                    double hidratosCarbono;
                    if (double.TryParse(this.txtHidratosCarbono.Text, out hidratosCarbono))
                    {
                        infoNutricional.HidratosDeCarbono = hidratosCarbono;
                    }
                }
                if (!string.IsNullOrEmpty(this.txtCemGramasHidratosCarbono.Text))
                {
                    double hidratosCarbono100g;
                    if (double.TryParse(this.txtCemGramasHidratosCarbono.Text, out hidratosCarbono100g))
                    {
                        infoNutricional.HidratosDeCarbono100g = hidratosCarbono100g;
                    }
                }

                infoNutricional.NaoImprimeAcucaresTotais = this.ckNcAcucaresTotais.Checked;
                if (!string.IsNullOrEmpty(this.txtAcucaresTotais.Text))
                {
                    double acucaresTotais;
                    if (double.TryParse(this.txtAcucaresTotais.Text, out acucaresTotais))
                    {
                        infoNutricional.AcucaresTotais = acucaresTotais;
                    }
                }
                if (!string.IsNullOrEmpty(this.txtCemGramasAcucaresTotais.Text))
                {
                    double acucaresTotais100g;
                    if (double.TryParse(this.txtCemGramasAcucaresTotais.Text, out acucaresTotais100g))
                    {
                        infoNutricional.AcucaresTotais100g = acucaresTotais100g;
                    }
                }

                infoNutricional.NaoImprimeSodio = this.ckNcSodio.Checked;
                if (!string.IsNullOrEmpty(this.txtSodio.Text))
                {
                    double sodio;
                    if (double.TryParse(this.txtSodio.Text, out sodio))
                    {
                        infoNutricional.Sodio = sodio;
                    }
                }
                if (!string.IsNullOrEmpty(this.txtCemGramasSodio.Text))

                {
                    double sodio100g;
                    if (double.TryParse(this.txtCemGramasSodio.Text, out sodio100g))
                    {
                        infoNutricional.Sodio100g = sodio100g;
                    }
                }

                // The excess flags are copied exactly as checked; they are not derived from the
                // amounts above.
                infoNutricional.AltoEmAcucar = this.ckExcessoAcucares.Checked;
                infoNutricional.AltoEmCalorias = this.ckExcessoCalorias.Checked;
                infoNutricional.AltoEmGordurasSaturadas = this.ckExcessoGordura.Checked;
                infoNutricional.AltoEmSodio = this.ckExcessoSodio.Checked;
                #endregion
            }
            catch (DadosInvalidosException ex)
            {
                // Invalid-data exceptions are handed to TrataException without logging; any other
                // exception is logged first. Both paths cancel the save.
                this.navGeral.CancelaProximaAcao = true;
                //Trata exceção de dados inválidos.
                this.TrataException(ex);
            }
            catch (Exception ex)
            {
                this.navGeral.CancelaProximaAcao = true;
                LoggerApp.GeraLog(CategoriaLogAplicacao.LogDeErro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        private void NavGeral_AposIgnorar(object sender, EventArgs e)
        {
            try
            {
                // After the user discards edits, the counter is refreshed and error marks left by
                // a failed save attempt are cleared.
                this.AtualizaQuantidadeRegistros();
                this.FProvedorErros.Clear();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.LogDeErro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        /// <summary>
        /// Shared by most input controls: any edit switches the navigator to insert/edit state.
        /// </summary>
        private void IndicaModificacaoFormulario(object sender, EventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
        }

        private void ckCalculaPorcoesEmbalagem_CheckedChanged(object sender, EventArgs e)
        {
            // With automatic calculation on, the panel holding the manual portions-per-package box
            // and the approximate-count check is hidden. Their current values are still saved as
            // they stand.
            pnlPorcoesEmb.Visible = !ckCalculaPorcoesEmbalagem.Checked;
            IndicaModificacaoFormulario(sender, e);
        }

        /// <summary>
        /// Computes (nutrient / portion) × 100, rounded to two decimals and capped at the editor's
        /// maximum. Only keys of MapeamentoCampos100g may be passed; any other control throws
        /// KeyNotFoundException. When the portion is not a positive integer or the nutrient text
        /// does not parse, the per-100 g editor keeps its old value. Examples: portion 30 with
        /// sugar 12.5 gives 41.67; portion 5 with energy 6000 gives 120000, shown as 99999.
        /// </summary>
        private void AtualizaValorCemGramas(Control controleReferencia)
        {
            // Returns early when the mapped value is null.
            if (!(MapeamentoCampos100g[controleReferencia] is Control controle100Gramas))
            {
                return;
            }

            // (Valor do nutriente / Porção) * 100
            if (int.TryParse(txtPorcoes.Text, out int porcoes) && porcoes > 0 && double.TryParse(controleReferencia.Text, out double valorBrutoNutriente))
            {
                double valor100g = Math.Round((valorBrutoNutriente / (double)porcoes) * 100, 2);
                double valorMaximo = MapeamentoValorMaximo100g[controle100Gramas];
                // ToString uses the current culture, the same one double.TryParse reads when the
                // form is saved.
                controle100Gramas.Text = Math.Min(valor100g, valorMaximo).ToString();
            }
        }

        private void AlteraValorNutriente(object sender, EventArgs e)
        {
            // The sender is the per-portion editor that changed; a sender that is not a Control is
            // ignored.
            Control controle = sender as Control;
            if (controle == null)
            {
                return;
            }

            AtualizaValorCemGramas(controle);

            IndicaModificacaoFormulario(sender, e);
        }

        private void txtPorcoes_TextChanged(object sender, EventArgs e)
        {
            // Non-integer portion text returns early. A portion of 0 passes this check but is
            // rejected for each pair inside AtualizaValorCemGramas, so nothing changes until a
            // positive value is typed.
            if (!int.TryParse(txtPorcoes.Text, out _))
                return;

            // Recomputes all 11 per-100 g values. This handler does not mark the form modified
            // itself; the per-100 g editors' own TextChanged handlers do that when their text
            // actually changes.
            foreach (Control controle in MapeamentoCampos100g.Keys)
            {
                AtualizaValorCemGramas(controle);
            }
        }

        #endregion

        #region Componentes designer

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer's component container, which owns the combo boxes and error
        /// provider created with it, then the base form.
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
        /// Creates and lays out the controls and wires the behaviour the rest of the form relies
        /// on. Each per-portion nutrient editor raises AlteraValorNutriente on EditValueChanged,
        /// and each per-100 g editor raises IndicaModificacaoFormulario on TextChanged. txtPorcoes
        /// raises txtPorcoes_TextChanged. InformacaoNutricionalNegocio is set as navGeral.Cadastro,
        /// working on table tbInfoNutri keyed and ordered by IN_CODIGO, and its OnCadastroVazio and
        /// OnDadoAtualizado events go to the two load handlers. Each "does not contain" box is
        /// linked to its per-portion and per-100 g editors.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtCodigo = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbCodigo = new System.Windows.Forms.Label();
            this.txtData = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbData = new System.Windows.Forms.Label();
            this.txtObservacao = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.lbObservacao = new System.Windows.Forms.Label();
            this.pTituloInfoNutricional = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbDescricaoMedidaCaseira = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.label4 = new System.Windows.Forms.Label();
            this.txtMedidaCaseira = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.ucFracaoMedidaCaseiraPersonalizada = new Alnolor.MGV7.Formularios.Controles.InformacaoNutricional.ucFracaoMedidaCaseira();
            this.lbInformacaoNutricional = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlPorcoesEmb = new System.Windows.Forms.Panel();
            this.ckPorcaoAproximada = new System.Windows.Forms.CheckBox();
            this.txtPorcoesPorEmbalagem = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.ckCalculaPorcoesEmbalagem = new System.Windows.Forms.CheckBox();
            this.cbUnidadePorcao = new Alnolor.MGV7.Formularios.Controles.ValidacaoComboBox(this.components);
            this.txtPorcoes = new Alnolor.MGV7.Formularios.Controles.ValidacaoTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.pInfoNutricional = new System.Windows.Forms.TableLayoutPanel();
            this.txtSodio = new DevExpress.XtraEditors.TextEdit();
            this.txtGraxosTrans = new DevExpress.XtraEditors.TextEdit();
            this.txtGraxosPoliinsaturados = new DevExpress.XtraEditors.TextEdit();
            this.txtGraxosMonoinsaturados = new DevExpress.XtraEditors.TextEdit();
            this.txtGraxosSaturados = new DevExpress.XtraEditors.TextEdit();
            this.txtCemGramasValorEnergetico = new DevExpress.XtraEditors.TextEdit();
            this.txtCemGramasGraxosSaturados = new DevExpress.XtraEditors.TextEdit();
            this.txtCemGramasGraxosMonoinsaturados = new DevExpress.XtraEditors.TextEdit();
            this.txtCemGramasSodio = new DevExpress.XtraEditors.TextEdit();
            this.txtCemGramasGraxosTrans = new DevExpress.XtraEditors.TextEdit();
            this.lbGraxosSaturados = new System.Windows.Forms.Label();
            this.lbGraxosMonoinsaturadas = new System.Windows.Forms.Label();
            this.lbGraxosTrans = new System.Windows.Forms.Label();
            this.lbSodio = new System.Windows.Forms.Label();
            this.lbValorEnergetico = new System.Windows.Forms.Label();
            this.ckNcGraxosSaturados = new Alnolor.MGV7.Formularios.Controles.InformacaoNutricional.ucCheckBoxNaoContem();
            this.ckNcGraxosMonoinsaturados = new Alnolor.MGV7.Formularios.Controles.InformacaoNutricional.ucCheckBoxNaoContem();
            this.ckNcGraxosPoliinsaturados = new Alnolor.MGV7.Formularios.Controles.InformacaoNutricional.ucCheckBoxNaoContem();
            this.txtCemGramasGraxosPoliinsaturados = new DevExpress.XtraEditors.TextEdit();
            this.ckNcGraxosTrans = new Alnolor.MGV7.Formularios.Controles.InformacaoNutricional.ucCheckBoxNaoContem();
            this.ckNcSodio = new Alnolor.MGV7.Formularios.Controles.InformacaoNutricional.ucCheckBoxNaoContem();
            this.lbValorDiario = new System.Windows.Forms.Label();
            this.lbNaoContem = new System.Windows.Forms.Label();
            this.ckNcValorEnergetico = new Alnolor.MGV7.Formularios.Controles.InformacaoNutricional.ucCheckBoxNaoContem();
            this.txtValorEnergetico = new DevExpress.XtraEditors.TextEdit();
            this.lblGraxosPoliinsaturados = new System.Windows.Forms.Label();
            this.lbColesterol = new System.Windows.Forms.Label();
            this.ckNcColesterol = new Alnolor.MGV7.Formularios.Controles.InformacaoNutricional.ucCheckBoxNaoContem();
            this.txtCemGramasColesterol = new DevExpress.XtraEditors.TextEdit();
            this.txtColesterol = new DevExpress.XtraEditors.TextEdit();
            this.txtCemGramasHidratosCarbono = new DevExpress.XtraEditors.TextEdit();
            this.txtHidratosCarbono = new DevExpress.XtraEditors.TextEdit();
            this.ckNcHidratosCarbono = new Alnolor.MGV7.Formularios.Controles.InformacaoNutricional.ucCheckBoxNaoContem();
            this.lbHidratosCarbono = new System.Windows.Forms.Label();
            this.lbAcucaresTotais = new System.Windows.Forms.Label();
            this.ckNcAcucaresTotais = new Alnolor.MGV7.Formularios.Controles.InformacaoNutricional.ucCheckBoxNaoContem();
            this.txtCemGramasAcucaresTotais = new DevExpress.XtraEditors.TextEdit();
            this.txtAcucaresTotais = new DevExpress.XtraEditors.TextEdit();
            this.lbQtdPorcao = new System.Windows.Forms.Label();
            this.lbGordurasTotais = new System.Windows.Forms.Label();
            this.lbProteinas = new System.Windows.Forms.Label();
            this.ckNcGordurasTotais = new Alnolor.MGV7.Formularios.Controles.InformacaoNutricional.ucCheckBoxNaoContem();
            this.txtCemGramasGordurasTotais = new DevExpress.XtraEditors.TextEdit();
            this.txtGordurasTotais = new DevExpress.XtraEditors.TextEdit();
            this.ckNcProteinas = new Alnolor.MGV7.Formularios.Controles.InformacaoNutricional.ucCheckBoxNaoContem();
            this.txtCemGramasProteinas = new DevExpress.XtraEditors.TextEdit();
            this.txtProteinas = new DevExpress.XtraEditors.TextEdit();
            this.gbFlagsDeExcessos = new System.Windows.Forms.GroupBox();
            this.ckExcessoSodio = new System.Windows.Forms.CheckBox();
            this.ckExcessoCalorias = new System.Windows.Forms.CheckBox();
            this.ckExcessoAcucares = new System.Windows.Forms.CheckBox();
            this.ckExcessoGordura = new System.Windows.Forms.CheckBox();
            this.InformacaoNutricionalNegocio = new Alnolor.MGV7.Negocio.Persistencia.InformacaoNutricionalNegocio();
            this.FProvedorErros = new System.Windows.Forms.ErrorProvider(this.components);
            this.FEstadoBotoesNavegacao = new Alnolor.Componentes.EstadoBotoesNavegacao();
            this.DecimaisProvedorValidacao = new Alnolor.Componentes.Atributos.ProvedoresValidacao.DecimaisProvedorValidacao();
            this.inteirosProvedorValidacao1 = new Alnolor.Componentes.Atributos.ProvedoresValidacao.InteirosProvedorValidacao();
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).BeginInit();
            this.pConsulta.SuspendLayout();
            this.pOrganizaBotoes.SuspendLayout();
            this.pTraducao.SuspendLayout();
            this.pPrincipal.SuspendLayout();
            this.pTituloInfoNutricional.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlPorcoesEmb.SuspendLayout();
            this.pInfoNutricional.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSodio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGraxosTrans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGraxosPoliinsaturados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGraxosMonoinsaturados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGraxosSaturados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasValorEnergetico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasGraxosSaturados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasGraxosMonoinsaturados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasSodio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasGraxosTrans.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasGraxosPoliinsaturados.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorEnergetico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasColesterol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColesterol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasHidratosCarbono.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHidratosCarbono.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasAcucaresTotais.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcucaresTotais.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasGordurasTotais.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGordurasTotais.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasProteinas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProteinas.Properties)).BeginInit();
            this.gbFlagsDeExcessos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).BeginInit();
            this.SuspendLayout();
            // 
            // navGeral
            // 
            this.navGeral.Cadastro = this.InformacaoNutricionalNegocio;
            this.navGeral.ConfigBotoesNavegacao = this.FEstadoBotoesNavegacao;
            this.navGeral.EditControlado = this.txtCodigo;
            this.navGeral.Location = new System.Drawing.Point(969, 0);
            this.navGeral.Size = new System.Drawing.Size(90, 543);
            this.navGeral.OnBotaoSairPressionado += new System.EventHandler<Alnolor.Componentes.Eventos.EventoPadrao>(this.navGeral_OnBotaoSairPressionado);
            this.navGeral.AntesDeSalvar += new System.EventHandler(this.navGeral_AntesDeSalvar);
            this.navGeral.AposIgnorar += new System.EventHandler(this.NavGeral_AposIgnorar);
            // 
            // pConsulta
            // 
            this.pConsulta.Size = new System.Drawing.Size(1059, 49);
            // 
            // pOrganizaBotoes
            // 
            this.pOrganizaBotoes.Location = new System.Drawing.Point(705, 0);
            // 
            // pTraducao
            // 
            this.pTraducao.Controls.Add(this.gbFlagsDeExcessos);
            this.pTraducao.Controls.Add(this.pInfoNutricional);
            this.pTraducao.Controls.Add(this.pTituloInfoNutricional);
            this.pTraducao.Controls.Add(this.txtCodigo);
            this.pTraducao.Controls.Add(this.lbCodigo);
            this.pTraducao.Controls.Add(this.lbObservacao);
            this.pTraducao.Controls.Add(this.txtData);
            this.pTraducao.Controls.Add(this.txtObservacao);
            this.pTraducao.Controls.Add(this.lbData);
            this.pTraducao.Size = new System.Drawing.Size(969, 543);
            // 
            // pPrincipal
            // 
            this.pPrincipal.Size = new System.Drawing.Size(1059, 573);
            // 
            // pContador
            // 
            this.pContador.Location = new System.Drawing.Point(0, 543);
            this.pContador.Size = new System.Drawing.Size(1059, 30);
            // 
            // txtCodigo
            // 
            this.txtCodigo.ControleNavegacao = this.navGeral;
            this.txtCodigo.Enabled = false;
            this.txtCodigo.ExpressaoRegular = "0?[1-9][0-9]*";
            this.txtCodigo.Location = new System.Drawing.Point(76, 9);
            this.txtCodigo.MaxLength = 6;
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Obrigatorio = true;
            this.txtCodigo.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtCodigo.ProvedorValidacao = null;
            this.txtCodigo.ShortcutsEnabled = false;
            this.txtCodigo.Size = new System.Drawing.Size(148, 20);
            this.txtCodigo.TabIndex = 1;
            this.txtCodigo.TagErro = 0;
            this.txtCodigo.ValidaEmTempoDeDigitacao = true;
            // 
            // lbCodigo
            // 
            this.lbCodigo.AutoSize = true;
            this.lbCodigo.Location = new System.Drawing.Point(16, 13);
            this.lbCodigo.Name = "lbCodigo";
            this.lbCodigo.Size = new System.Drawing.Size(54, 13);
            this.lbCodigo.TabIndex = 10051;
            this.lbCodigo.Tag = "15001";
            this.lbCodigo.Text = "CódigoXX";
            // 
            // txtData
            // 
            this.txtData.ControleNavegacao = this.navGeral;
            this.txtData.Enabled = false;
            this.txtData.ExpressaoRegular = "";
            this.txtData.Location = new System.Drawing.Point(342, 9);
            this.txtData.Name = "txtData";
            this.txtData.Obrigatorio = true;
            this.txtData.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtData.ProvedorValidacao = null;
            this.txtData.ReadOnly = true;
            this.txtData.Size = new System.Drawing.Size(148, 20);
            this.txtData.TabIndex = 10049;
            this.txtData.TabStop = false;
            this.txtData.TagErro = 0;
            this.txtData.ValidaEmTempoDeDigitacao = true;
            // 
            // lbData
            // 
            this.lbData.AutoSize = true;
            this.lbData.Location = new System.Drawing.Point(230, 13);
            this.lbData.Name = "lbData";
            this.lbData.Size = new System.Drawing.Size(106, 13);
            this.lbData.TabIndex = 10052;
            this.lbData.Tag = "15002";
            this.lbData.Text = "Data de alteraçãoXX";
            // 
            // txtObservacao
            // 
            this.txtObservacao.ControleNavegacao = this.navGeral;
            this.txtObservacao.ExpressaoRegular = "";
            this.txtObservacao.Location = new System.Drawing.Point(581, 8);
            this.txtObservacao.MaxLength = 100;
            this.txtObservacao.Multiline = true;
            this.txtObservacao.Name = "txtObservacao";
            this.txtObservacao.Obrigatorio = false;
            this.txtObservacao.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Nenhum;
            this.txtObservacao.ProvedorValidacao = null;
            this.txtObservacao.Size = new System.Drawing.Size(372, 22);
            this.txtObservacao.TabIndex = 2;
            this.txtObservacao.TagErro = 0;
            this.txtObservacao.ValidaEmTempoDeDigitacao = true;
            // 
            // lbObservacao
            // 
            this.lbObservacao.AutoSize = true;
            this.lbObservacao.Location = new System.Drawing.Point(496, 13);
            this.lbObservacao.Name = "lbObservacao";
            this.lbObservacao.Size = new System.Drawing.Size(79, 13);
            this.lbObservacao.TabIndex = 10053;
            this.lbObservacao.Tag = "15003";
            this.lbObservacao.Text = "ObservaçãoXX";
            // 
            // pTituloInfoNutricional
            // 
            this.pTituloInfoNutricional.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pTituloInfoNutricional.ColumnCount = 1;
            this.pTituloInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.pTituloInfoNutricional.Controls.Add(this.panel2, 0, 3);
            this.pTituloInfoNutricional.Controls.Add(this.lbInformacaoNutricional, 0, 0);
            this.pTituloInfoNutricional.Controls.Add(this.panel1, 0, 2);
            this.pTituloInfoNutricional.Location = new System.Drawing.Point(19, 37);
            this.pTituloInfoNutricional.Name = "pTituloInfoNutricional";
            this.pTituloInfoNutricional.RowCount = 4;
            this.pTituloInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pTituloInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.pTituloInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.pTituloInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pTituloInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pTituloInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pTituloInfoNutricional.Size = new System.Drawing.Size(936, 97);
            this.pTituloInfoNutricional.TabIndex = 10057;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cbDescricaoMedidaCaseira);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txtMedidaCaseira);
            this.panel2.Controls.Add(this.ucFracaoMedidaCaseiraPersonalizada);
            this.panel2.Location = new System.Drawing.Point(4, 63);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(925, 29);
            this.panel2.TabIndex = 10051;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 10099;
            this.label1.Tag = "2002305";
            this.label1.Text = "Medida Caseira: XX";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(449, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(14, 20);
            this.label3.TabIndex = 10096;
            this.label3.Text = ")";
            // 
            // cbDescricaoMedidaCaseira
            // 
            this.cbDescricaoMedidaCaseira.ControleNavegacao = this.navGeral;
            this.cbDescricaoMedidaCaseira.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDescricaoMedidaCaseira.FormattingEnabled = true;
            this.cbDescricaoMedidaCaseira.Location = new System.Drawing.Point(332, 4);
            this.cbDescricaoMedidaCaseira.Name = "cbDescricaoMedidaCaseira";
            this.cbDescricaoMedidaCaseira.Obrigatorio = true;
            this.cbDescricaoMedidaCaseira.Size = new System.Drawing.Size(115, 21);
            this.cbDescricaoMedidaCaseira.TabIndex = 10;
            this.cbDescricaoMedidaCaseira.ValidaMesmoInvisivelOuDisable = false;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(316, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 20);
            this.label4.TabIndex = 10097;
            this.label4.Text = "(";
            // 
            // txtMedidaCaseira
            // 
            this.txtMedidaCaseira.ControleNavegacao = this.navGeral;
            this.txtMedidaCaseira.ExpressaoRegular = "^[0-9]+$";
            this.txtMedidaCaseira.Location = new System.Drawing.Point(109, 4);
            this.txtMedidaCaseira.MaxLength = 4;
            this.txtMedidaCaseira.Name = "txtMedidaCaseira";
            this.txtMedidaCaseira.Obrigatorio = true;
            this.txtMedidaCaseira.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtMedidaCaseira.ProvedorValidacao = null;
            this.txtMedidaCaseira.Size = new System.Drawing.Size(79, 20);
            this.txtMedidaCaseira.TabIndex = 8;
            this.txtMedidaCaseira.TagErro = 15502;
            this.txtMedidaCaseira.ValidaEmTempoDeDigitacao = true;
            // 
            // ucFracaoMedidaCaseiraPersonalizada
            // 
            this.ucFracaoMedidaCaseiraPersonalizada.Denominador = 1;
            this.ucFracaoMedidaCaseiraPersonalizada.Location = new System.Drawing.Point(210, 4);
            this.ucFracaoMedidaCaseiraPersonalizada.Name = "ucFracaoMedidaCaseiraPersonalizada";
            this.ucFracaoMedidaCaseiraPersonalizada.Navegacao = this.navGeral;
            this.ucFracaoMedidaCaseiraPersonalizada.Numerador = 1;
            this.ucFracaoMedidaCaseiraPersonalizada.Size = new System.Drawing.Size(90, 20);
            this.ucFracaoMedidaCaseiraPersonalizada.TabIndex = 9;
            // 
            // lbInformacaoNutricional
            // 
            this.lbInformacaoNutricional.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.lbInformacaoNutricional.AutoSize = true;
            this.lbInformacaoNutricional.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInformacaoNutricional.Location = new System.Drawing.Point(372, 1);
            this.lbInformacaoNutricional.Name = "lbInformacaoNutricional";
            this.lbInformacaoNutricional.Size = new System.Drawing.Size(192, 13);
            this.lbInformacaoNutricional.TabIndex = 10032;
            this.lbInformacaoNutricional.Tag = "15004";
            this.lbInformacaoNutricional.Text = "INFORMAÇÃO NUTRICIONALXX";
            this.lbInformacaoNutricional.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlPorcoesEmb);
            this.panel1.Controls.Add(this.ckCalculaPorcoesEmbalagem);
            this.panel1.Controls.Add(this.cbUnidadePorcao);
            this.panel1.Controls.Add(this.txtPorcoes);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Location = new System.Drawing.Point(4, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(925, 29);
            this.panel1.TabIndex = 10050;
            // 
            // pnlPorcoesEmb
            // 
            this.pnlPorcoesEmb.Controls.Add(this.ckPorcaoAproximada);
            this.pnlPorcoesEmb.Controls.Add(this.txtPorcoesPorEmbalagem);
            this.pnlPorcoesEmb.Controls.Add(this.label22);
            this.pnlPorcoesEmb.Location = new System.Drawing.Point(192, 4);
            this.pnlPorcoesEmb.Name = "pnlPorcoesEmb";
            this.pnlPorcoesEmb.Size = new System.Drawing.Size(368, 22);
            this.pnlPorcoesEmb.TabIndex = 10052;
            // 
            // ckPorcaoAproximada
            // 
            this.ckPorcaoAproximada.AutoSize = true;
            this.ckPorcaoAproximada.Location = new System.Drawing.Point(189, 4);
            this.ckPorcaoAproximada.Name = "ckPorcaoAproximada";
            this.ckPorcaoAproximada.Size = new System.Drawing.Size(177, 17);
            this.ckPorcaoAproximada.TabIndex = 6;
            this.ckPorcaoAproximada.Tag = "2002357";
            this.ckPorcaoAproximada.Text = "Número Porções AproximadoXX";
            this.ckPorcaoAproximada.UseVisualStyleBackColor = true;
            this.ckPorcaoAproximada.CheckedChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // txtPorcoesPorEmbalagem
            // 
            this.txtPorcoesPorEmbalagem.ControleNavegacao = this.navGeral;
            this.txtPorcoesPorEmbalagem.ExpressaoRegular = "^[0-9]+$";
            this.txtPorcoesPorEmbalagem.Location = new System.Drawing.Point(143, 1);
            this.txtPorcoesPorEmbalagem.MaxLength = 3;
            this.txtPorcoesPorEmbalagem.Name = "txtPorcoesPorEmbalagem";
            this.txtPorcoesPorEmbalagem.Obrigatorio = true;
            this.txtPorcoesPorEmbalagem.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtPorcoesPorEmbalagem.ProvedorValidacao = null;
            this.txtPorcoesPorEmbalagem.Size = new System.Drawing.Size(40, 20);
            this.txtPorcoesPorEmbalagem.TabIndex = 5;
            this.txtPorcoesPorEmbalagem.TagErro = 15501;
            this.txtPorcoesPorEmbalagem.Text = "0";
            this.txtPorcoesPorEmbalagem.ValidaEmTempoDeDigitacao = true;
            this.txtPorcoesPorEmbalagem.TextChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(5, 4);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(141, 13);
            this.label22.TabIndex = 10031;
            this.label22.Tag = "122021";
            this.label22.Text = "Porções por embalagem: XX";
            // 
            // ckCalculaPorcoesEmbalagem
            // 
            this.ckCalculaPorcoesEmbalagem.AutoSize = true;
            this.ckCalculaPorcoesEmbalagem.Location = new System.Drawing.Point(564, 9);
            this.ckCalculaPorcoesEmbalagem.Name = "ckCalculaPorcoesEmbalagem";
            this.ckCalculaPorcoesEmbalagem.Size = new System.Drawing.Size(358, 17);
            this.ckCalculaPorcoesEmbalagem.TabIndex = 7;
            this.ckCalculaPorcoesEmbalagem.Tag = "123080";
            this.ckCalculaPorcoesEmbalagem.Text = "Calcular automaticamente a quantidade de porções por embalagemXX";
            this.ckCalculaPorcoesEmbalagem.UseVisualStyleBackColor = true;
            this.ckCalculaPorcoesEmbalagem.CheckedChanged += new System.EventHandler(this.ckCalculaPorcoesEmbalagem_CheckedChanged);
            // 
            // cbUnidadePorcao
            // 
            this.cbUnidadePorcao.ControleNavegacao = this.navGeral;
            this.cbUnidadePorcao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnidadePorcao.FormattingEnabled = true;
            this.cbUnidadePorcao.Location = new System.Drawing.Point(137, 5);
            this.cbUnidadePorcao.Name = "cbUnidadePorcao";
            this.cbUnidadePorcao.Obrigatorio = true;
            this.cbUnidadePorcao.Size = new System.Drawing.Size(50, 21);
            this.cbUnidadePorcao.TabIndex = 4;
            this.cbUnidadePorcao.ValidaMesmoInvisivelOuDisable = false;
            // 
            // txtPorcoes
            // 
            this.txtPorcoes.ControleNavegacao = this.navGeral;
            this.txtPorcoes.ExpressaoRegular = "^[0-9]+$";
            this.txtPorcoes.Location = new System.Drawing.Point(69, 5);
            this.txtPorcoes.MaxLength = 4;
            this.txtPorcoes.Name = "txtPorcoes";
            this.txtPorcoes.Obrigatorio = true;
            this.txtPorcoes.Preset = Alnolor.MGV7.Formularios.Controles.Enums.PresetProvedorValidacaoEnum.Inteiros;
            this.txtPorcoes.ProvedorValidacao = null;
            this.txtPorcoes.Size = new System.Drawing.Size(50, 20);
            this.txtPorcoes.TabIndex = 3;
            this.txtPorcoes.TagErro = 0;
            this.txtPorcoes.ValidaEmTempoDeDigitacao = true;
            this.txtPorcoes.TextChanged += new System.EventHandler(this.txtPorcoes_TextChanged);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(3, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 13);
            this.label8.TabIndex = 10032;
            this.label8.Tag = "5012";
            this.label8.Text = "Porção: XX";
            // 
            // pInfoNutricional
            // 
            this.pInfoNutricional.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.pInfoNutricional.ColumnCount = 4;
            this.pInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.16327F));
            this.pInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.81633F));
            this.pInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.16326F));
            this.pInfoNutricional.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.85714F));
            this.pInfoNutricional.Controls.Add(this.txtSodio, 2, 11);
            this.pInfoNutricional.Controls.Add(this.txtGraxosTrans, 2, 7);
            this.pInfoNutricional.Controls.Add(this.txtGraxosPoliinsaturados, 2, 6);
            this.pInfoNutricional.Controls.Add(this.txtGraxosMonoinsaturados, 2, 5);
            this.pInfoNutricional.Controls.Add(this.txtGraxosSaturados, 2, 4);
            this.pInfoNutricional.Controls.Add(this.txtCemGramasValorEnergetico, 3, 1);
            this.pInfoNutricional.Controls.Add(this.txtCemGramasGraxosSaturados, 3, 4);
            this.pInfoNutricional.Controls.Add(this.txtCemGramasGraxosMonoinsaturados, 3, 5);
            this.pInfoNutricional.Controls.Add(this.txtCemGramasSodio, 3, 11);
            this.pInfoNutricional.Controls.Add(this.txtCemGramasGraxosTrans, 3, 7);
            this.pInfoNutricional.Controls.Add(this.lbGraxosSaturados, 0, 4);
            this.pInfoNutricional.Controls.Add(this.lbGraxosMonoinsaturadas, 0, 5);
            this.pInfoNutricional.Controls.Add(this.lbGraxosTrans, 0, 7);
            this.pInfoNutricional.Controls.Add(this.lbSodio, 0, 11);
            this.pInfoNutricional.Controls.Add(this.lbValorEnergetico, 0, 1);
            this.pInfoNutricional.Controls.Add(this.ckNcGraxosSaturados, 1, 4);
            this.pInfoNutricional.Controls.Add(this.ckNcGraxosMonoinsaturados, 1, 5);
            this.pInfoNutricional.Controls.Add(this.ckNcGraxosPoliinsaturados, 1, 6);
            this.pInfoNutricional.Controls.Add(this.ckNcGraxosTrans, 1, 7);
            this.pInfoNutricional.Controls.Add(this.ckNcSodio, 1, 11);
            this.pInfoNutricional.Controls.Add(this.lbValorDiario, 3, 0);
            this.pInfoNutricional.Controls.Add(this.lbNaoContem, 1, 0);
            this.pInfoNutricional.Controls.Add(this.ckNcValorEnergetico, 1, 1);
            this.pInfoNutricional.Controls.Add(this.lblGraxosPoliinsaturados, 0, 6);
            this.pInfoNutricional.Controls.Add(this.txtValorEnergetico, 2, 1);
            this.pInfoNutricional.Controls.Add(this.lbColesterol, 0, 8);
            this.pInfoNutricional.Controls.Add(this.ckNcColesterol, 1, 8);
            this.pInfoNutricional.Controls.Add(this.txtColesterol, 2, 8);
            this.pInfoNutricional.Controls.Add(this.txtCemGramasColesterol, 3, 8);
            this.pInfoNutricional.Controls.Add(this.txtCemGramasHidratosCarbono, 3, 9);
            this.pInfoNutricional.Controls.Add(this.txtHidratosCarbono, 2, 9);
            this.pInfoNutricional.Controls.Add(this.ckNcHidratosCarbono, 1, 9);
            this.pInfoNutricional.Controls.Add(this.lbHidratosCarbono, 0, 9);
            this.pInfoNutricional.Controls.Add(this.lbAcucaresTotais, 0, 10);
            this.pInfoNutricional.Controls.Add(this.ckNcAcucaresTotais, 1, 10);
            this.pInfoNutricional.Controls.Add(this.txtAcucaresTotais, 2, 10);
            this.pInfoNutricional.Controls.Add(this.txtCemGramasAcucaresTotais, 3, 10);
            this.pInfoNutricional.Controls.Add(this.txtCemGramasGraxosPoliinsaturados, 3, 6);
            this.pInfoNutricional.Controls.Add(this.lbQtdPorcao, 2, 0);
            this.pInfoNutricional.Controls.Add(this.lbGordurasTotais, 0, 3);
            this.pInfoNutricional.Controls.Add(this.lbProteinas, 0, 2);
            this.pInfoNutricional.Controls.Add(this.ckNcGordurasTotais, 1, 3);
            this.pInfoNutricional.Controls.Add(this.ckNcProteinas, 1, 2);
            this.pInfoNutricional.Controls.Add(this.txtGordurasTotais, 2, 3);
            this.pInfoNutricional.Controls.Add(this.txtProteinas, 2, 2);
            this.pInfoNutricional.Controls.Add(this.txtCemGramasGordurasTotais, 3, 3);
            this.pInfoNutricional.Controls.Add(this.txtCemGramasProteinas, 3, 2);
            this.pInfoNutricional.Location = new System.Drawing.Point(19, 140);
            this.pInfoNutricional.Name = "pInfoNutricional";
            this.pInfoNutricional.RowCount = 12;
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.999999F));
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.999999F));
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.999999F));
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.999999F));
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.999999F));
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.999999F));
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.999999F));
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.999999F));
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.999999F));
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.999999F));
            this.pInfoNutricional.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.pInfoNutricional.Size = new System.Drawing.Size(936, 344);
            this.pInfoNutricional.TabIndex = 10058;
            // 
            // txtSodio
            // 
            this.txtSodio.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtSodio.EditValue = "0,0";
            this.txtSodio.Location = new System.Drawing.Point(568, 317);
            this.txtSodio.Name = "txtSodio";
            this.txtSodio.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtSodio.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSodio.Properties.Mask.EditMask = "f1";
            this.txtSodio.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtSodio.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtSodio.Properties.MaxLength = 7;
            this.txtSodio.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtSodio.Size = new System.Drawing.Size(77, 20);
            this.txtSodio.TabIndex = 42;
            this.txtSodio.EditValueChanged += new System.EventHandler(this.AlteraValorNutriente);
            // 
            // txtGraxosTrans
            // 
            this.txtGraxosTrans.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtGraxosTrans.EditValue = "0,0";
            this.txtGraxosTrans.Location = new System.Drawing.Point(568, 200);
            this.txtGraxosTrans.Name = "txtGraxosTrans";
            this.txtGraxosTrans.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtGraxosTrans.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGraxosTrans.Properties.Mask.EditMask = "f1";
            this.txtGraxosTrans.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGraxosTrans.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtGraxosTrans.Properties.MaxLength = 5;
            this.txtGraxosTrans.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtGraxosTrans.Size = new System.Drawing.Size(77, 20);
            this.txtGraxosTrans.TabIndex = 30;
            this.txtGraxosTrans.EditValueChanged += new System.EventHandler(this.AlteraValorNutriente);
            // 
            // txtGraxosPoliinsaturados
            // 
            this.txtGraxosPoliinsaturados.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtGraxosPoliinsaturados.EditValue = "0,0";
            this.txtGraxosPoliinsaturados.Location = new System.Drawing.Point(568, 171);
            this.txtGraxosPoliinsaturados.Name = "txtGraxosPoliinsaturados";
            this.txtGraxosPoliinsaturados.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtGraxosPoliinsaturados.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGraxosPoliinsaturados.Properties.Mask.EditMask = "f1";
            this.txtGraxosPoliinsaturados.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGraxosPoliinsaturados.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtGraxosPoliinsaturados.Properties.MaxLength = 5;
            this.txtGraxosPoliinsaturados.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtGraxosPoliinsaturados.Size = new System.Drawing.Size(77, 20);
            this.txtGraxosPoliinsaturados.TabIndex = 27;
            this.txtGraxosPoliinsaturados.EditValueChanged += new System.EventHandler(this.AlteraValorNutriente);
            // 
            // txtGraxosMonoinsaturados
            // 
            this.txtGraxosMonoinsaturados.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtGraxosMonoinsaturados.EditValue = "0,0";
            this.txtGraxosMonoinsaturados.Location = new System.Drawing.Point(568, 142);
            this.txtGraxosMonoinsaturados.Name = "txtGraxosMonoinsaturados";
            this.txtGraxosMonoinsaturados.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtGraxosMonoinsaturados.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGraxosMonoinsaturados.Properties.Mask.EditMask = "f1";
            this.txtGraxosMonoinsaturados.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGraxosMonoinsaturados.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtGraxosMonoinsaturados.Properties.MaxLength = 5;
            this.txtGraxosMonoinsaturados.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtGraxosMonoinsaturados.Size = new System.Drawing.Size(77, 20);
            this.txtGraxosMonoinsaturados.TabIndex = 24;
            this.txtGraxosMonoinsaturados.EditValueChanged += new System.EventHandler(this.AlteraValorNutriente);
            // 
            // txtGraxosSaturados
            // 
            this.txtGraxosSaturados.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtGraxosSaturados.EditValue = "0,0";
            this.txtGraxosSaturados.Location = new System.Drawing.Point(568, 113);
            this.txtGraxosSaturados.Name = "txtGraxosSaturados";
            this.txtGraxosSaturados.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtGraxosSaturados.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGraxosSaturados.Properties.Mask.EditMask = "f1";
            this.txtGraxosSaturados.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGraxosSaturados.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtGraxosSaturados.Properties.MaxLength = 5;
            this.txtGraxosSaturados.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtGraxosSaturados.Size = new System.Drawing.Size(77, 20);
            this.txtGraxosSaturados.TabIndex = 21;
            this.txtGraxosSaturados.EditValueChanged += new System.EventHandler(this.AlteraValorNutriente);
            // 
            // txtCemGramasValorEnergetico
            // 
            this.txtCemGramasValorEnergetico.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCemGramasValorEnergetico.EditValue = "0";
            this.txtCemGramasValorEnergetico.Location = new System.Drawing.Point(826, 26);
            this.txtCemGramasValorEnergetico.Name = "txtCemGramasValorEnergetico";
            this.txtCemGramasValorEnergetico.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCemGramasValorEnergetico.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCemGramasValorEnergetico.Properties.Mask.EditMask = "f1";
            this.txtCemGramasValorEnergetico.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCemGramasValorEnergetico.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCemGramasValorEnergetico.Properties.MaxLength = 7;
            this.txtCemGramasValorEnergetico.Size = new System.Drawing.Size(50, 20);
            this.txtCemGramasValorEnergetico.TabIndex = 13;
            this.txtCemGramasValorEnergetico.TextChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // txtCemGramasGraxosSaturados
            // 
            this.txtCemGramasGraxosSaturados.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCemGramasGraxosSaturados.EditValue = "0";
            this.txtCemGramasGraxosSaturados.Location = new System.Drawing.Point(826, 113);
            this.txtCemGramasGraxosSaturados.Name = "txtCemGramasGraxosSaturados";
            this.txtCemGramasGraxosSaturados.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCemGramasGraxosSaturados.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCemGramasGraxosSaturados.Properties.Mask.EditMask = "f1";
            this.txtCemGramasGraxosSaturados.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCemGramasGraxosSaturados.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCemGramasGraxosSaturados.Properties.MaxLength = 5;
            this.txtCemGramasGraxosSaturados.Size = new System.Drawing.Size(50, 20);
            this.txtCemGramasGraxosSaturados.TabIndex = 22;
            this.txtCemGramasGraxosSaturados.TextChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // txtCemGramasGraxosMonoinsaturados
            // 
            this.txtCemGramasGraxosMonoinsaturados.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCemGramasGraxosMonoinsaturados.EditValue = "0";
            this.txtCemGramasGraxosMonoinsaturados.Location = new System.Drawing.Point(826, 142);
            this.txtCemGramasGraxosMonoinsaturados.Name = "txtCemGramasGraxosMonoinsaturados";
            this.txtCemGramasGraxosMonoinsaturados.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCemGramasGraxosMonoinsaturados.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCemGramasGraxosMonoinsaturados.Properties.Mask.EditMask = "f1";
            this.txtCemGramasGraxosMonoinsaturados.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCemGramasGraxosMonoinsaturados.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCemGramasGraxosMonoinsaturados.Properties.MaxLength = 5;
            this.txtCemGramasGraxosMonoinsaturados.Size = new System.Drawing.Size(50, 20);
            this.txtCemGramasGraxosMonoinsaturados.TabIndex = 25;
            this.txtCemGramasGraxosMonoinsaturados.TextChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // txtCemGramasSodio
            // 
            this.txtCemGramasSodio.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCemGramasSodio.EditValue = "0";
            this.txtCemGramasSodio.Location = new System.Drawing.Point(826, 317);
            this.txtCemGramasSodio.Name = "txtCemGramasSodio";
            this.txtCemGramasSodio.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCemGramasSodio.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCemGramasSodio.Properties.Mask.EditMask = "f1";
            this.txtCemGramasSodio.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCemGramasSodio.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCemGramasSodio.Properties.MaxLength = 7;
            this.txtCemGramasSodio.Size = new System.Drawing.Size(50, 20);
            this.txtCemGramasSodio.TabIndex = 43;
            this.txtCemGramasSodio.TextChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // txtCemGramasGraxosTrans
            // 
            this.txtCemGramasGraxosTrans.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCemGramasGraxosTrans.EditValue = "0";
            this.txtCemGramasGraxosTrans.Location = new System.Drawing.Point(826, 200);
            this.txtCemGramasGraxosTrans.Name = "txtCemGramasGraxosTrans";
            this.txtCemGramasGraxosTrans.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCemGramasGraxosTrans.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCemGramasGraxosTrans.Properties.Mask.EditMask = "f1";
            this.txtCemGramasGraxosTrans.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCemGramasGraxosTrans.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCemGramasGraxosTrans.Properties.MaxLength = 5;
            this.txtCemGramasGraxosTrans.Size = new System.Drawing.Size(50, 20);
            this.txtCemGramasGraxosTrans.TabIndex = 31;
            this.txtCemGramasGraxosTrans.TextChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // lbGraxosSaturados
            // 
            this.lbGraxosSaturados.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGraxosSaturados.Location = new System.Drawing.Point(4, 116);
            this.lbGraxosSaturados.Name = "lbGraxosSaturados";
            this.lbGraxosSaturados.Size = new System.Drawing.Size(219, 13);
            this.lbGraxosSaturados.TabIndex = 10031;
            this.lbGraxosSaturados.Tag = "2002313";
            this.lbGraxosSaturados.Text = "Ácidos Graxos Saturados ( g )XX";
            // 
            // lbGraxosMonoinsaturadas
            // 
            this.lbGraxosMonoinsaturadas.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGraxosMonoinsaturadas.Location = new System.Drawing.Point(4, 145);
            this.lbGraxosMonoinsaturadas.Name = "lbGraxosMonoinsaturadas";
            this.lbGraxosMonoinsaturadas.Size = new System.Drawing.Size(219, 13);
            this.lbGraxosMonoinsaturadas.TabIndex = 10031;
            this.lbGraxosMonoinsaturadas.Tag = "2002314";
            this.lbGraxosMonoinsaturadas.Text = "Ácidos Graxos Monoinsaturados ( g )XX";
            // 
            // lbGraxosTrans
            // 
            this.lbGraxosTrans.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGraxosTrans.AutoSize = true;
            this.lbGraxosTrans.Location = new System.Drawing.Point(4, 203);
            this.lbGraxosTrans.Name = "lbGraxosTrans";
            this.lbGraxosTrans.Size = new System.Drawing.Size(140, 13);
            this.lbGraxosTrans.TabIndex = 10031;
            this.lbGraxosTrans.Tag = "2002316";
            this.lbGraxosTrans.Text = "Ácidos Graxos Trans ( g )XX";
            // 
            // lbSodio
            // 
            this.lbSodio.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbSodio.AutoSize = true;
            this.lbSodio.Location = new System.Drawing.Point(4, 321);
            this.lbSodio.Name = "lbSodio";
            this.lbSodio.Size = new System.Drawing.Size(77, 13);
            this.lbSodio.TabIndex = 10031;
            this.lbSodio.Tag = "2002320";
            this.lbSodio.Text = "Sódio ( mg )XX";
            // 
            // lbValorEnergetico
            // 
            this.lbValorEnergetico.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbValorEnergetico.AutoSize = true;
            this.lbValorEnergetico.Location = new System.Drawing.Point(4, 29);
            this.lbValorEnergetico.Name = "lbValorEnergetico";
            this.lbValorEnergetico.Size = new System.Drawing.Size(134, 13);
            this.lbValorEnergetico.TabIndex = 10031;
            this.lbValorEnergetico.Tag = "2002310";
            this.lbValorEnergetico.Text = "Valor Energético ( kcal )XX";
            // 
            // ckNcGraxosSaturados
            // 
            this.ckNcGraxosSaturados.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckNcGraxosSaturados.AutoSize = true;
            this.ckNcGraxosSaturados.Checked = false;
            this.ckNcGraxosSaturados.Location = new System.Drawing.Point(369, 114);
            this.ckNcGraxosSaturados.Name = "ckNcGraxosSaturados";
            this.ckNcGraxosSaturados.Porcao100g = this.txtCemGramasGraxosSaturados;
            this.ckNcGraxosSaturados.QuantidadeDoNutriente = this.txtGraxosSaturados;
            this.ckNcGraxosSaturados.Size = new System.Drawing.Size(18, 17);
            this.ckNcGraxosSaturados.TabIndex = 20;
            this.ckNcGraxosSaturados.UseVisualStyleBackColor = true;
            this.ckNcGraxosSaturados.ValorDiario = null;
            this.ckNcGraxosSaturados.OnCheckedChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // ckNcGraxosMonoinsaturados
            // 
            this.ckNcGraxosMonoinsaturados.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckNcGraxosMonoinsaturados.AutoSize = true;
            this.ckNcGraxosMonoinsaturados.Checked = false;
            this.ckNcGraxosMonoinsaturados.Location = new System.Drawing.Point(369, 143);
            this.ckNcGraxosMonoinsaturados.Name = "ckNcGraxosMonoinsaturados";
            this.ckNcGraxosMonoinsaturados.Porcao100g = this.txtCemGramasGraxosMonoinsaturados;
            this.ckNcGraxosMonoinsaturados.QuantidadeDoNutriente = this.txtGraxosMonoinsaturados;
            this.ckNcGraxosMonoinsaturados.Size = new System.Drawing.Size(18, 17);
            this.ckNcGraxosMonoinsaturados.TabIndex = 23;
            this.ckNcGraxosMonoinsaturados.UseVisualStyleBackColor = true;
            this.ckNcGraxosMonoinsaturados.ValorDiario = null;
            this.ckNcGraxosMonoinsaturados.OnCheckedChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // ckNcGraxosPoliinsaturados
            // 
            this.ckNcGraxosPoliinsaturados.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckNcGraxosPoliinsaturados.AutoSize = true;
            this.ckNcGraxosPoliinsaturados.Checked = false;
            this.ckNcGraxosPoliinsaturados.Location = new System.Drawing.Point(369, 172);
            this.ckNcGraxosPoliinsaturados.Name = "ckNcGraxosPoliinsaturados";
            this.ckNcGraxosPoliinsaturados.Porcao100g = this.txtCemGramasGraxosPoliinsaturados;
            this.ckNcGraxosPoliinsaturados.QuantidadeDoNutriente = this.txtGraxosPoliinsaturados;
            this.ckNcGraxosPoliinsaturados.Size = new System.Drawing.Size(18, 17);
            this.ckNcGraxosPoliinsaturados.TabIndex = 26;
            this.ckNcGraxosPoliinsaturados.UseVisualStyleBackColor = true;
            this.ckNcGraxosPoliinsaturados.ValorDiario = null;
            this.ckNcGraxosPoliinsaturados.OnCheckedChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // txtCemGramasGraxosPoliinsaturados
            // 
            this.txtCemGramasGraxosPoliinsaturados.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCemGramasGraxosPoliinsaturados.EditValue = "0";
            this.txtCemGramasGraxosPoliinsaturados.Location = new System.Drawing.Point(826, 171);
            this.txtCemGramasGraxosPoliinsaturados.Name = "txtCemGramasGraxosPoliinsaturados";
            this.txtCemGramasGraxosPoliinsaturados.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCemGramasGraxosPoliinsaturados.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCemGramasGraxosPoliinsaturados.Properties.Mask.EditMask = "f1";
            this.txtCemGramasGraxosPoliinsaturados.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCemGramasGraxosPoliinsaturados.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCemGramasGraxosPoliinsaturados.Properties.MaxLength = 5;
            this.txtCemGramasGraxosPoliinsaturados.Size = new System.Drawing.Size(50, 20);
            this.txtCemGramasGraxosPoliinsaturados.TabIndex = 28;
            this.txtCemGramasGraxosPoliinsaturados.TextChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // ckNcGraxosTrans
            // 
            this.ckNcGraxosTrans.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckNcGraxosTrans.AutoSize = true;
            this.ckNcGraxosTrans.Checked = false;
            this.ckNcGraxosTrans.Location = new System.Drawing.Point(369, 201);
            this.ckNcGraxosTrans.Name = "ckNcGraxosTrans";
            this.ckNcGraxosTrans.Porcao100g = this.txtCemGramasGraxosTrans;
            this.ckNcGraxosTrans.QuantidadeDoNutriente = this.txtGraxosTrans;
            this.ckNcGraxosTrans.Size = new System.Drawing.Size(18, 17);
            this.ckNcGraxosTrans.TabIndex = 29;
            this.ckNcGraxosTrans.UseVisualStyleBackColor = true;
            this.ckNcGraxosTrans.ValorDiario = null;
            this.ckNcGraxosTrans.OnCheckedChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // ckNcSodio
            // 
            this.ckNcSodio.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckNcSodio.AutoSize = true;
            this.ckNcSodio.Checked = false;
            this.ckNcSodio.Location = new System.Drawing.Point(369, 319);
            this.ckNcSodio.Name = "ckNcSodio";
            this.ckNcSodio.Porcao100g = this.txtCemGramasSodio;
            this.ckNcSodio.QuantidadeDoNutriente = this.txtSodio;
            this.ckNcSodio.Size = new System.Drawing.Size(18, 17);
            this.ckNcSodio.TabIndex = 41;
            this.ckNcSodio.UseVisualStyleBackColor = true;
            this.ckNcSodio.ValorDiario = null;
            this.ckNcSodio.OnCheckedChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // lbValorDiario
            // 
            this.lbValorDiario.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbValorDiario.AutoSize = true;
            this.lbValorDiario.Location = new System.Drawing.Point(827, 1);
            this.lbValorDiario.Name = "lbValorDiario";
            this.lbValorDiario.Size = new System.Drawing.Size(48, 13);
            this.lbValorDiario.TabIndex = 10057;
            this.lbValorDiario.Tag = "122023";
            this.lbValorDiario.Text = "100g XX";
            // 
            // lbNaoContem
            // 
            this.lbNaoContem.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbNaoContem.AutoSize = true;
            this.lbNaoContem.Location = new System.Drawing.Point(339, 1);
            this.lbNaoContem.Name = "lbNaoContem";
            this.lbNaoContem.Size = new System.Drawing.Size(79, 13);
            this.lbNaoContem.TabIndex = 10058;
            this.lbNaoContem.Tag = "15006";
            this.lbNaoContem.Text = "Não contémXX";
            // 
            // ckNcValorEnergetico
            // 
            this.ckNcValorEnergetico.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckNcValorEnergetico.AutoSize = true;
            this.ckNcValorEnergetico.Checked = false;
            this.ckNcValorEnergetico.Location = new System.Drawing.Point(369, 27);
            this.ckNcValorEnergetico.Name = "ckNcValorEnergetico";
            this.ckNcValorEnergetico.Porcao100g = this.txtCemGramasValorEnergetico;
            this.ckNcValorEnergetico.QuantidadeDoNutriente = this.txtValorEnergetico;
            this.ckNcValorEnergetico.Size = new System.Drawing.Size(18, 17);
            this.ckNcValorEnergetico.TabIndex = 11;
            this.ckNcValorEnergetico.UseVisualStyleBackColor = true;
            this.ckNcValorEnergetico.ValorDiario = null;
            this.ckNcValorEnergetico.OnCheckedChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // txtValorEnergetico
            // 
            this.txtValorEnergetico.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtValorEnergetico.EditValue = "0";
            this.txtValorEnergetico.Location = new System.Drawing.Point(568, 26);
            this.txtValorEnergetico.Name = "txtValorEnergetico";
            this.txtValorEnergetico.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtValorEnergetico.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtValorEnergetico.Properties.Mask.EditMask = "f1";
            this.txtValorEnergetico.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtValorEnergetico.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtValorEnergetico.Properties.MaxLength = 7;
            this.txtValorEnergetico.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtValorEnergetico.Size = new System.Drawing.Size(77, 20);
            this.txtValorEnergetico.TabIndex = 12;
            this.txtValorEnergetico.EditValueChanged += new System.EventHandler(this.AlteraValorNutriente);
            // 
            // lblGraxosPoliinsaturados
            // 
            this.lblGraxosPoliinsaturados.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGraxosPoliinsaturados.Location = new System.Drawing.Point(4, 174);
            this.lblGraxosPoliinsaturados.Name = "lblGraxosPoliinsaturados";
            this.lblGraxosPoliinsaturados.Size = new System.Drawing.Size(199, 13);
            this.lblGraxosPoliinsaturados.TabIndex = 10061;
            this.lblGraxosPoliinsaturados.Tag = "2002315";
            this.lblGraxosPoliinsaturados.Text = "Ácidos Graxos Poliinsaturados ( g )XX";
            // 
            // lbColesterol
            // 
            this.lbColesterol.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbColesterol.AutoSize = true;
            this.lbColesterol.Location = new System.Drawing.Point(4, 232);
            this.lbColesterol.Name = "lbColesterol";
            this.lbColesterol.Size = new System.Drawing.Size(96, 13);
            this.lbColesterol.TabIndex = 10062;
            this.lbColesterol.Tag = "2002317";
            this.lbColesterol.Text = "Colesterol ( mg )XX";
            // 
            // ckNcColesterol
            // 
            this.ckNcColesterol.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckNcColesterol.AutoSize = true;
            this.ckNcColesterol.Checked = false;
            this.ckNcColesterol.Location = new System.Drawing.Point(369, 230);
            this.ckNcColesterol.Name = "ckNcColesterol";
            this.ckNcColesterol.Porcao100g = this.txtCemGramasColesterol;
            this.ckNcColesterol.QuantidadeDoNutriente = this.txtColesterol;
            this.ckNcColesterol.Size = new System.Drawing.Size(18, 17);
            this.ckNcColesterol.TabIndex = 32;
            this.ckNcColesterol.UseVisualStyleBackColor = true;
            this.ckNcColesterol.ValorDiario = null;
            this.ckNcColesterol.OnCheckedChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // txtCemGramasColesterol
            // 
            this.txtCemGramasColesterol.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCemGramasColesterol.EditValue = "0";
            this.txtCemGramasColesterol.Location = new System.Drawing.Point(826, 229);
            this.txtCemGramasColesterol.Name = "txtCemGramasColesterol";
            this.txtCemGramasColesterol.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCemGramasColesterol.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCemGramasColesterol.Properties.Mask.EditMask = "f1";
            this.txtCemGramasColesterol.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCemGramasColesterol.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCemGramasColesterol.Properties.MaxLength = 7;
            this.txtCemGramasColesterol.Size = new System.Drawing.Size(50, 20);
            this.txtCemGramasColesterol.TabIndex = 34;
            this.txtCemGramasColesterol.TextChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // txtColesterol
            // 
            this.txtColesterol.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtColesterol.EditValue = "0,0";
            this.txtColesterol.Location = new System.Drawing.Point(568, 229);
            this.txtColesterol.Name = "txtColesterol";
            this.txtColesterol.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtColesterol.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtColesterol.Properties.Mask.EditMask = "f1";
            this.txtColesterol.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtColesterol.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtColesterol.Properties.MaxLength = 7;
            this.txtColesterol.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtColesterol.Size = new System.Drawing.Size(77, 20);
            this.txtColesterol.TabIndex = 33;
            this.txtColesterol.EditValueChanged += new System.EventHandler(this.AlteraValorNutriente);
            // 
            // txtCemGramasHidratosCarbono
            // 
            this.txtCemGramasHidratosCarbono.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCemGramasHidratosCarbono.EditValue = "0";
            this.txtCemGramasHidratosCarbono.Location = new System.Drawing.Point(826, 258);
            this.txtCemGramasHidratosCarbono.Name = "txtCemGramasHidratosCarbono";
            this.txtCemGramasHidratosCarbono.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCemGramasHidratosCarbono.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCemGramasHidratosCarbono.Properties.Mask.EditMask = "f1";
            this.txtCemGramasHidratosCarbono.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCemGramasHidratosCarbono.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCemGramasHidratosCarbono.Properties.MaxLength = 5;
            this.txtCemGramasHidratosCarbono.Size = new System.Drawing.Size(50, 20);
            this.txtCemGramasHidratosCarbono.TabIndex = 37;
            this.txtCemGramasHidratosCarbono.TextChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // txtHidratosCarbono
            // 
            this.txtHidratosCarbono.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtHidratosCarbono.EditValue = "0,0";
            this.txtHidratosCarbono.Location = new System.Drawing.Point(568, 258);
            this.txtHidratosCarbono.Name = "txtHidratosCarbono";
            this.txtHidratosCarbono.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtHidratosCarbono.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtHidratosCarbono.Properties.Mask.EditMask = "f1";
            this.txtHidratosCarbono.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtHidratosCarbono.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtHidratosCarbono.Properties.MaxLength = 5;
            this.txtHidratosCarbono.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtHidratosCarbono.Size = new System.Drawing.Size(77, 20);
            this.txtHidratosCarbono.TabIndex = 36;
            this.txtHidratosCarbono.EditValueChanged += new System.EventHandler(this.AlteraValorNutriente);
            // 
            // ckNcHidratosCarbono
            // 
            this.ckNcHidratosCarbono.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckNcHidratosCarbono.AutoSize = true;
            this.ckNcHidratosCarbono.Checked = false;
            this.ckNcHidratosCarbono.Location = new System.Drawing.Point(369, 259);
            this.ckNcHidratosCarbono.Name = "ckNcHidratosCarbono";
            this.ckNcHidratosCarbono.Porcao100g = this.txtCemGramasHidratosCarbono;
            this.ckNcHidratosCarbono.QuantidadeDoNutriente = this.txtHidratosCarbono;
            this.ckNcHidratosCarbono.Size = new System.Drawing.Size(18, 17);
            this.ckNcHidratosCarbono.TabIndex = 35;
            this.ckNcHidratosCarbono.UseVisualStyleBackColor = true;
            this.ckNcHidratosCarbono.ValorDiario = null;
            this.ckNcHidratosCarbono.OnCheckedChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // lbHidratosCarbono
            // 
            this.lbHidratosCarbono.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbHidratosCarbono.AutoSize = true;
            this.lbHidratosCarbono.Location = new System.Drawing.Point(4, 261);
            this.lbHidratosCarbono.Name = "lbHidratosCarbono";
            this.lbHidratosCarbono.Size = new System.Drawing.Size(196, 13);
            this.lbHidratosCarbono.TabIndex = 10069;
            this.lbHidratosCarbono.Tag = "2002318";
            this.lbHidratosCarbono.Text = "Hidratos de Carbono Disponiveis ( g )XX";
            // 
            // lbAcucaresTotais
            // 
            this.lbAcucaresTotais.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbAcucaresTotais.AutoSize = true;
            this.lbAcucaresTotais.Location = new System.Drawing.Point(4, 290);
            this.lbAcucaresTotais.Name = "lbAcucaresTotais";
            this.lbAcucaresTotais.Size = new System.Drawing.Size(119, 13);
            this.lbAcucaresTotais.TabIndex = 10070;
            this.lbAcucaresTotais.Tag = "2002319";
            this.lbAcucaresTotais.Text = "Açucares Totais ( g )XX";
            // 
            // ckNcAcucaresTotais
            // 
            this.ckNcAcucaresTotais.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckNcAcucaresTotais.AutoSize = true;
            this.ckNcAcucaresTotais.Checked = false;
            this.ckNcAcucaresTotais.Location = new System.Drawing.Point(369, 288);
            this.ckNcAcucaresTotais.Name = "ckNcAcucaresTotais";
            this.ckNcAcucaresTotais.Porcao100g = this.txtCemGramasAcucaresTotais;
            this.ckNcAcucaresTotais.QuantidadeDoNutriente = this.txtAcucaresTotais;
            this.ckNcAcucaresTotais.Size = new System.Drawing.Size(18, 17);
            this.ckNcAcucaresTotais.TabIndex = 38;
            this.ckNcAcucaresTotais.UseVisualStyleBackColor = true;
            this.ckNcAcucaresTotais.ValorDiario = null;
            this.ckNcAcucaresTotais.OnCheckedChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // txtCemGramasAcucaresTotais
            // 
            this.txtCemGramasAcucaresTotais.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCemGramasAcucaresTotais.EditValue = "0";
            this.txtCemGramasAcucaresTotais.Location = new System.Drawing.Point(826, 287);
            this.txtCemGramasAcucaresTotais.Name = "txtCemGramasAcucaresTotais";
            this.txtCemGramasAcucaresTotais.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCemGramasAcucaresTotais.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCemGramasAcucaresTotais.Properties.Mask.EditMask = "f1";
            this.txtCemGramasAcucaresTotais.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCemGramasAcucaresTotais.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCemGramasAcucaresTotais.Properties.MaxLength = 5;
            this.txtCemGramasAcucaresTotais.Size = new System.Drawing.Size(50, 20);
            this.txtCemGramasAcucaresTotais.TabIndex = 40;
            this.txtCemGramasAcucaresTotais.TextChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // txtAcucaresTotais
            // 
            this.txtAcucaresTotais.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtAcucaresTotais.EditValue = "0,0";
            this.txtAcucaresTotais.Location = new System.Drawing.Point(568, 287);
            this.txtAcucaresTotais.Name = "txtAcucaresTotais";
            this.txtAcucaresTotais.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtAcucaresTotais.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtAcucaresTotais.Properties.Mask.EditMask = "f1";
            this.txtAcucaresTotais.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtAcucaresTotais.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtAcucaresTotais.Properties.MaxLength = 5;
            this.txtAcucaresTotais.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtAcucaresTotais.Size = new System.Drawing.Size(77, 20);
            this.txtAcucaresTotais.TabIndex = 39;
            this.txtAcucaresTotais.EditValueChanged += new System.EventHandler(this.AlteraValorNutriente);
            // 
            // lbQtdPorcao
            // 
            this.lbQtdPorcao.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lbQtdPorcao.AutoSize = true;
            this.lbQtdPorcao.Location = new System.Drawing.Point(542, 1);
            this.lbQtdPorcao.Name = "lbQtdPorcao";
            this.lbQtdPorcao.Size = new System.Drawing.Size(130, 13);
            this.lbQtdPorcao.TabIndex = 10056;
            this.lbQtdPorcao.Tag = "15007";
            this.lbQtdPorcao.Text = "Quantidade por porçãoXX";
            // 
            // lbGordurasTotais
            // 
            this.lbGordurasTotais.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGordurasTotais.Location = new System.Drawing.Point(4, 87);
            this.lbGordurasTotais.Name = "lbGordurasTotais";
            this.lbGordurasTotais.Size = new System.Drawing.Size(136, 13);
            this.lbGordurasTotais.TabIndex = 10031;
            this.lbGordurasTotais.Tag = "2002311";
            this.lbGordurasTotais.Text = "Gorduras Totais ( g )XX";
            // 
            // lbProteinas
            // 
            this.lbProteinas.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbProteinas.AutoSize = true;
            this.lbProteinas.Location = new System.Drawing.Point(4, 58);
            this.lbProteinas.Name = "lbProteinas";
            this.lbProteinas.Size = new System.Drawing.Size(88, 13);
            this.lbProteinas.TabIndex = 10031;
            this.lbProteinas.Tag = "2002312";
            this.lbProteinas.Text = "Proteínas ( g )XX";
            // 
            // ckNcGordurasTotais
            // 
            this.ckNcGordurasTotais.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckNcGordurasTotais.AutoSize = true;
            this.ckNcGordurasTotais.Checked = false;
            this.ckNcGordurasTotais.Location = new System.Drawing.Point(369, 85);
            this.ckNcGordurasTotais.Name = "ckNcGordurasTotais";
            this.ckNcGordurasTotais.Porcao100g = this.txtCemGramasGordurasTotais;
            this.ckNcGordurasTotais.QuantidadeDoNutriente = this.txtGordurasTotais;
            this.ckNcGordurasTotais.Size = new System.Drawing.Size(18, 17);
            this.ckNcGordurasTotais.TabIndex = 17;
            this.ckNcGordurasTotais.UseVisualStyleBackColor = true;
            this.ckNcGordurasTotais.ValorDiario = null;
            this.ckNcGordurasTotais.OnCheckedChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // txtCemGramasGordurasTotais
            // 
            this.txtCemGramasGordurasTotais.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCemGramasGordurasTotais.EditValue = "0";
            this.txtCemGramasGordurasTotais.Location = new System.Drawing.Point(826, 84);
            this.txtCemGramasGordurasTotais.Name = "txtCemGramasGordurasTotais";
            this.txtCemGramasGordurasTotais.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCemGramasGordurasTotais.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCemGramasGordurasTotais.Properties.Mask.EditMask = "f1";
            this.txtCemGramasGordurasTotais.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCemGramasGordurasTotais.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCemGramasGordurasTotais.Properties.MaxLength = 5;
            this.txtCemGramasGordurasTotais.Size = new System.Drawing.Size(50, 20);
            this.txtCemGramasGordurasTotais.TabIndex = 19;
            this.txtCemGramasGordurasTotais.TextChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // txtGordurasTotais
            // 
            this.txtGordurasTotais.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtGordurasTotais.EditValue = "0,0";
            this.txtGordurasTotais.Location = new System.Drawing.Point(568, 84);
            this.txtGordurasTotais.Name = "txtGordurasTotais";
            this.txtGordurasTotais.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtGordurasTotais.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGordurasTotais.Properties.Mask.EditMask = "f1";
            this.txtGordurasTotais.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGordurasTotais.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtGordurasTotais.Properties.MaxLength = 5;
            this.txtGordurasTotais.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtGordurasTotais.Size = new System.Drawing.Size(77, 20);
            this.txtGordurasTotais.TabIndex = 18;
            this.txtGordurasTotais.EditValueChanged += new System.EventHandler(this.AlteraValorNutriente);
            // 
            // ckNcProteinas
            // 
            this.ckNcProteinas.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckNcProteinas.AutoSize = true;
            this.ckNcProteinas.Checked = false;
            this.ckNcProteinas.Location = new System.Drawing.Point(369, 56);
            this.ckNcProteinas.Name = "ckNcProteinas";
            this.ckNcProteinas.Porcao100g = this.txtCemGramasProteinas;
            this.ckNcProteinas.QuantidadeDoNutriente = this.txtProteinas;
            this.ckNcProteinas.Size = new System.Drawing.Size(18, 17);
            this.ckNcProteinas.TabIndex = 14;
            this.ckNcProteinas.UseVisualStyleBackColor = true;
            this.ckNcProteinas.ValorDiario = null;
            this.ckNcProteinas.OnCheckedChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // txtCemGramasProteinas
            // 
            this.txtCemGramasProteinas.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCemGramasProteinas.EditValue = "0";
            this.txtCemGramasProteinas.Location = new System.Drawing.Point(826, 55);
            this.txtCemGramasProteinas.Name = "txtCemGramasProteinas";
            this.txtCemGramasProteinas.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtCemGramasProteinas.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtCemGramasProteinas.Properties.Mask.EditMask = "f1";
            this.txtCemGramasProteinas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtCemGramasProteinas.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtCemGramasProteinas.Properties.MaxLength = 5;
            this.txtCemGramasProteinas.Size = new System.Drawing.Size(50, 20);
            this.txtCemGramasProteinas.TabIndex = 16;
            this.txtCemGramasProteinas.TextChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // txtProteinas
            // 
            this.txtProteinas.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtProteinas.EditValue = "0,0";
            this.txtProteinas.Location = new System.Drawing.Point(568, 55);
            this.txtProteinas.Name = "txtProteinas";
            this.txtProteinas.Properties.AppearanceDisabled.Options.UseTextOptions = true;
            this.txtProteinas.Properties.AppearanceDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtProteinas.Properties.Mask.EditMask = "f1";
            this.txtProteinas.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtProteinas.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtProteinas.Properties.MaxLength = 5;
            this.txtProteinas.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.txtProteinas.Size = new System.Drawing.Size(77, 20);
            this.txtProteinas.TabIndex = 15;
            this.txtProteinas.EditValueChanged += new System.EventHandler(this.AlteraValorNutriente);
            // 
            // gbFlagsDeExcessos
            // 
            this.gbFlagsDeExcessos.Controls.Add(this.ckExcessoSodio);
            this.gbFlagsDeExcessos.Controls.Add(this.ckExcessoCalorias);
            this.gbFlagsDeExcessos.Controls.Add(this.ckExcessoAcucares);
            this.gbFlagsDeExcessos.Controls.Add(this.ckExcessoGordura);
            this.gbFlagsDeExcessos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.gbFlagsDeExcessos.Location = new System.Drawing.Point(19, 489);
            this.gbFlagsDeExcessos.Margin = new System.Windows.Forms.Padding(2);
            this.gbFlagsDeExcessos.Name = "gbFlagsDeExcessos";
            this.gbFlagsDeExcessos.Padding = new System.Windows.Forms.Padding(2);
            this.gbFlagsDeExcessos.Size = new System.Drawing.Size(936, 45);
            this.gbFlagsDeExcessos.TabIndex = 10087;
            this.gbFlagsDeExcessos.TabStop = false;
            this.gbFlagsDeExcessos.Tag = "";
            // 
            // ckExcessoSodio
            // 
            this.ckExcessoSodio.AutoSize = true;
            this.ckExcessoSodio.Location = new System.Drawing.Point(784, 17);
            this.ckExcessoSodio.Name = "ckExcessoSodio";
            this.ckExcessoSodio.Size = new System.Drawing.Size(125, 17);
            this.ckExcessoSodio.TabIndex = 48;
            this.ckExcessoSodio.Tag = "2002306";
            this.ckExcessoSodio.Text = "Excesso de SódioXX";
            this.ckExcessoSodio.UseVisualStyleBackColor = true;
            this.ckExcessoSodio.CheckedChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // ckExcessoCalorias
            // 
            this.ckExcessoCalorias.AutoSize = true;
            this.ckExcessoCalorias.Location = new System.Drawing.Point(532, 17);
            this.ckExcessoCalorias.Name = "ckExcessoCalorias";
            this.ckExcessoCalorias.Size = new System.Drawing.Size(135, 17);
            this.ckExcessoCalorias.TabIndex = 47;
            this.ckExcessoCalorias.Tag = "2002307";
            this.ckExcessoCalorias.Text = "Excesso de CaloriasXX";
            this.ckExcessoCalorias.UseVisualStyleBackColor = true;
            this.ckExcessoCalorias.CheckedChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // ckExcessoAcucares
            // 
            this.ckExcessoAcucares.AutoSize = true;
            this.ckExcessoAcucares.Location = new System.Drawing.Point(272, 17);
            this.ckExcessoAcucares.Name = "ckExcessoAcucares";
            this.ckExcessoAcucares.Size = new System.Drawing.Size(143, 17);
            this.ckExcessoAcucares.TabIndex = 46;
            this.ckExcessoAcucares.Tag = "2002308";
            this.ckExcessoAcucares.Text = "Excesso de AçucaresXX";
            this.ckExcessoAcucares.UseVisualStyleBackColor = true;
            this.ckExcessoAcucares.CheckedChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // ckExcessoGordura
            // 
            this.ckExcessoGordura.AutoSize = true;
            this.ckExcessoGordura.Location = new System.Drawing.Point(14, 17);
            this.ckExcessoGordura.Name = "ckExcessoGordura";
            this.ckExcessoGordura.Size = new System.Drawing.Size(141, 17);
            this.ckExcessoGordura.TabIndex = 45;
            this.ckExcessoGordura.Tag = "2002309";
            this.ckExcessoGordura.Text = "Excesso de GordurasXX";
            this.ckExcessoGordura.UseVisualStyleBackColor = true;
            this.ckExcessoGordura.CheckedChanged += new System.EventHandler(this.IndicaModificacaoFormulario);
            // 
            // InformacaoNutricionalNegocio
            // 
            this.InformacaoNutricionalNegocio.Calcula100gChileAutomaticamente = false;
            this.InformacaoNutricionalNegocio.CamposAdicionaisRDC429 = null;
            this.InformacaoNutricionalNegocio.CamposCadastro = "*";
            this.InformacaoNutricionalNegocio.CamposListaRegistro = "*";
            this.InformacaoNutricionalNegocio.Carboidrato = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.InformacaoNutricionalNegocio.Chave = "IN_CODIGO";
            this.InformacaoNutricionalNegocio.ChileData = null;
            this.InformacaoNutricionalNegocio.Codigo = "";
            this.InformacaoNutricionalNegocio.Conexao = null;
            this.InformacaoNutricionalNegocio.ControleTransacionalViaSQLTransaction = true;
            this.InformacaoNutricionalNegocio.Data = new System.DateTime(2008, 5, 19, 15, 50, 12, 215);
            this.InformacaoNutricionalNegocio.ExcessoAcucar = false;
            this.InformacaoNutricionalNegocio.ExcessoGordura = false;
            this.InformacaoNutricionalNegocio.ExcessoGorduraSaturada = false;
            this.InformacaoNutricionalNegocio.ExcessoSodio = false;
            this.InformacaoNutricionalNegocio.FibraAlimentar = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.InformacaoNutricionalNegocio.Filtro = null;
            this.InformacaoNutricionalNegocio.FracaoMedidaCaseira = Alnolor.MGV7.Comuns.Enums.FracaoMedidaCaseiraEnum.Nenhum;
            this.InformacaoNutricionalNegocio.GorduraSaturada = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.InformacaoNutricionalNegocio.GorduraTotal = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.InformacaoNutricionalNegocio.GorduraTrans = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.InformacaoNutricionalNegocio.GroupBy = null;
            this.InformacaoNutricionalNegocio.IndiceAtual = "";
            this.InformacaoNutricionalNegocio.InformacaoNutricionalChile = null;
            this.InformacaoNutricionalNegocio.Join = null;
            this.InformacaoNutricionalNegocio.LogErro = null;
            this.InformacaoNutricionalNegocio.MedidaCaseira = 0;
            this.InformacaoNutricionalNegocio.MensagemErroCadastro = null;
            this.InformacaoNutricionalNegocio.NaoContemCarboidrato = false;
            this.InformacaoNutricionalNegocio.NaoContemFibraAlimentar = false;
            this.InformacaoNutricionalNegocio.NaoContemGorduraSaturada = false;
            this.InformacaoNutricionalNegocio.NaoContemGorduraTotal = false;
            this.InformacaoNutricionalNegocio.NaoContemGorduraTrans = false;
            this.InformacaoNutricionalNegocio.NaoContemProteina = false;
            this.InformacaoNutricionalNegocio.NaoContemSodio = false;
            this.InformacaoNutricionalNegocio.NaoContemValEnergetico = false;
            this.InformacaoNutricionalNegocio.NomeCampoSequencial = null;
            this.InformacaoNutricionalNegocio.NovoRegistro = false;
            this.InformacaoNutricionalNegocio.Observacao = "";
            this.InformacaoNutricionalNegocio.Ordem = "IN_CODIGO";
            this.InformacaoNutricionalNegocio.Proteina = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.InformacaoNutricionalNegocio.QtdPorcao = 0;
            this.InformacaoNutricionalNegocio.RDC429 = null;
            this.InformacaoNutricionalNegocio.RDC429CamposAdicional = null;
            this.InformacaoNutricionalNegocio.RDC429Data = "";
            this.InformacaoNutricionalNegocio.RDC429UtilizaCampoAdicional = false;
            this.InformacaoNutricionalNegocio.RealizaAuditoria = false;
            this.InformacaoNutricionalNegocio.SalvarEmLote = false;
            this.InformacaoNutricionalNegocio.Sodio = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.InformacaoNutricionalNegocio.StringConexao = null;
            this.InformacaoNutricionalNegocio.Tabela = "tbInfoNutri";
            this.InformacaoNutricionalNegocio.TabelaModoSupervisao = "";
            this.InformacaoNutricionalNegocio.TabelaRegistrosEmLote = null;
            this.InformacaoNutricionalNegocio.TrabalharDesconectado = true;
            this.InformacaoNutricionalNegocio.Transaction = null;
            this.InformacaoNutricionalNegocio.UltimaExcecao = null;
            this.InformacaoNutricionalNegocio.UtilizaSP = false;
            this.InformacaoNutricionalNegocio.ValorCampoSequencial = 0;
            this.InformacaoNutricionalNegocio.ValorEnergetico = new int?(0);
            this.InformacaoNutricionalNegocio.OnCadastroVazio += new System.EventHandler(this.InformacaoNutricionalNegocio_OnCadastroVazio);
            this.InformacaoNutricionalNegocio.OnDadoAtualizado+=new System.EventHandler(this.InformacaoNutricionalNegocio_OnDadoAtualizado);
            // 
            // FProvedorErros
            // 
            this.FProvedorErros.ContainerControl = this;
            // 
            // FEstadoBotoesNavegacao
            // 
            this.FEstadoBotoesNavegacao.botaoAnterior = true;
            this.FEstadoBotoesNavegacao.botaoExcluir = true;
            this.FEstadoBotoesNavegacao.botaoIgnorar = true;
            this.FEstadoBotoesNavegacao.botaoInclusao = true;
            this.FEstadoBotoesNavegacao.botaoPrimeiro = true;
            this.FEstadoBotoesNavegacao.botaoProximo = true;
            this.FEstadoBotoesNavegacao.botaoSair = true;
            this.FEstadoBotoesNavegacao.botaoSalvar = true;
            this.FEstadoBotoesNavegacao.botaoUltimo = true;
            // 
            // frCadInformacaoNutricional_Chile_20606
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1059, 622);
            this.ContaRegistros = true;
            this.Name = "frCadInformacaoNutricional_Chile_20606";
            this.Tag = "5010";
            this.Text = "frCadInformacaoNutricional_Chile_20606";
            ((System.ComponentModel.ISupportInitialize)(this.ErrorProviderCad)).EndInit();
            this.pConsulta.ResumeLayout(false);
            this.pConsulta.PerformLayout();
            this.pOrganizaBotoes.ResumeLayout(false);
            this.pTraducao.ResumeLayout(false);
            this.pTraducao.PerformLayout();
            this.pPrincipal.ResumeLayout(false);
            this.pTituloInfoNutricional.ResumeLayout(false);
            this.pTituloInfoNutricional.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlPorcoesEmb.ResumeLayout(false);
            this.pnlPorcoesEmb.PerformLayout();
            this.pInfoNutricional.ResumeLayout(false);
            this.pInfoNutricional.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSodio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGraxosTrans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGraxosPoliinsaturados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGraxosMonoinsaturados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGraxosSaturados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasValorEnergetico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasGraxosSaturados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasGraxosMonoinsaturados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasSodio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasGraxosTrans.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasGraxosPoliinsaturados.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorEnergetico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasColesterol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtColesterol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasHidratosCarbono.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHidratosCarbono.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasAcucaresTotais.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAcucaresTotais.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasGordurasTotais.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGordurasTotais.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCemGramasProteinas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProteinas.Properties)).EndInit();
            this.gbFlagsDeExcessos.ResumeLayout(false);
            this.gbFlagsDeExcessos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FProvedorErros)).EndInit();
            this.ResumeLayout(false);

        }

        private Controles.ValidacaoTextBox txtCodigo;
        private System.Windows.Forms.Label lbCodigo;
        private System.Windows.Forms.Label lbObservacao;
        private Controles.ValidacaoTextBox txtData;
        private Controles.ValidacaoTextBox txtObservacao;
        private System.Windows.Forms.Label lbData;
        private System.Windows.Forms.TableLayoutPanel pTituloInfoNutricional;
        private System.Windows.Forms.Label lbInformacaoNutricional;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Portion size, digits only and at most four characters, that divides every nutrient
        /// amount in AtualizaValorCemGramas.
        /// </summary>
        private Controles.ValidacaoTextBox txtPorcoes;
        private System.Windows.Forms.Label label8;
        private Controles.ValidacaoComboBox cbUnidadePorcao;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox ckCalculaPorcoesEmbalagem;
        private System.Windows.Forms.Label label3;
        private Controles.ValidacaoComboBox cbDescricaoMedidaCaseira;
        private System.Windows.Forms.Label label4;
        private Controles.ValidacaoTextBox txtMedidaCaseira;
        /// <summary>
        /// Numerator and denominator of the custom household-measure fraction; a 0 in either part
        /// is saved as null.
        /// </summary>
        private Controles.InformacaoNutricional.ucFracaoMedidaCaseira ucFracaoMedidaCaseiraPersonalizada;
        /// <summary>
        /// Holds the manual portions-per-package box and the approximate-count check; hidden while
        /// ckCalculaPorcoesEmbalagem is checked.
        /// </summary>
        private System.Windows.Forms.Panel pnlPorcoesEmb;
        private Controles.ValidacaoTextBox txtPorcoesPorEmbalagem;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel pInfoNutricional;
        private DevExpress.XtraEditors.TextEdit txtSodio;
        private DevExpress.XtraEditors.TextEdit txtGraxosTrans;
        private DevExpress.XtraEditors.TextEdit txtGraxosPoliinsaturados;
        private DevExpress.XtraEditors.TextEdit txtGraxosMonoinsaturados;
        private DevExpress.XtraEditors.TextEdit txtGraxosSaturados;
        private DevExpress.XtraEditors.TextEdit txtProteinas;
        private DevExpress.XtraEditors.TextEdit txtCemGramasValorEnergetico;
        private DevExpress.XtraEditors.TextEdit txtCemGramasGordurasTotais;
        private DevExpress.XtraEditors.TextEdit txtCemGramasProteinas;
        private DevExpress.XtraEditors.TextEdit txtCemGramasGraxosSaturados;
        private DevExpress.XtraEditors.TextEdit txtCemGramasGraxosMonoinsaturados;
        private DevExpress.XtraEditors.TextEdit txtCemGramasSodio;
        private DevExpress.XtraEditors.TextEdit txtCemGramasGraxosTrans;
        private System.Windows.Forms.Label lbGordurasTotais;
        private System.Windows.Forms.Label lbGraxosSaturados;
        private System.Windows.Forms.Label lbGraxosMonoinsaturadas;
        private System.Windows.Forms.Label lbGraxosTrans;
        private System.Windows.Forms.Label lbSodio;
        private System.Windows.Forms.Label lbValorEnergetico;
        /// <summary>
        /// Each ucCheckBoxNaoContem is linked in the designer to one per-portion editor through
        /// QuantidadeDoNutriente and to its per-100 g editor through Porcao100g.
        /// </summary>
        private Controles.InformacaoNutricional.ucCheckBoxNaoContem ckNcGordurasTotais;
        private Controles.InformacaoNutricional.ucCheckBoxNaoContem ckNcProteinas;
        private Controles.InformacaoNutricional.ucCheckBoxNaoContem ckNcGraxosSaturados;
        private Controles.InformacaoNutricional.ucCheckBoxNaoContem ckNcGraxosMonoinsaturados;
        private Controles.InformacaoNutricional.ucCheckBoxNaoContem ckNcGraxosPoliinsaturados;
        private Controles.InformacaoNutricional.ucCheckBoxNaoContem ckNcGraxosTrans;
        private Controles.InformacaoNutricional.ucCheckBoxNaoContem ckNcSodio;
        private System.Windows.Forms.Label lbQtdPorcao;
        private System.Windows.Forms.Label lbValorDiario;
        private System.Windows.Forms.Label lbNaoContem;
        private Controles.InformacaoNutricional.ucCheckBoxNaoContem ckNcValorEnergetico;
        private DevExpress.XtraEditors.TextEdit txtGordurasTotais;
        private System.Windows.Forms.GroupBox gbFlagsDeExcessos;
        private System.Windows.Forms.CheckBox ckExcessoSodio;
        private System.Windows.Forms.CheckBox ckExcessoCalorias;
        private System.Windows.Forms.CheckBox ckExcessoAcucares;
        private System.Windows.Forms.CheckBox ckExcessoGordura;
        private DevExpress.XtraEditors.TextEdit txtValorEnergetico;
        private System.Windows.Forms.Label lbProteinas;
        private System.Windows.Forms.Label lblGraxosPoliinsaturados;
        private System.Windows.Forms.Label lbColesterol;
        private Controles.InformacaoNutricional.ucCheckBoxNaoContem ckNcColesterol;
        private DevExpress.XtraEditors.TextEdit txtColesterol;
        private DevExpress.XtraEditors.TextEdit txtCemGramasColesterol;
        private DevExpress.XtraEditors.TextEdit txtCemGramasHidratosCarbono;
        private DevExpress.XtraEditors.TextEdit txtHidratosCarbono;
        private Controles.InformacaoNutricional.ucCheckBoxNaoContem ckNcHidratosCarbono;
        private System.Windows.Forms.Label lbHidratosCarbono;
        private System.Windows.Forms.Label lbAcucaresTotais;
        private Controles.InformacaoNutricional.ucCheckBoxNaoContem ckNcAcucaresTotais;
        private DevExpress.XtraEditors.TextEdit txtAcucaresTotais;
        private DevExpress.XtraEditors.TextEdit txtCemGramasAcucaresTotais;
        private DevExpress.XtraEditors.TextEdit txtCemGramasGraxosPoliinsaturados;
        /// <summary>
        /// Business component bound to navGeral.Cadastro: it holds the current record, raises the
        /// load events handled here and receives the values assembled in navGeral_AntesDeSalvar.
        /// </summary>
        private Negocio.Persistencia.InformacaoNutricionalNegocio InformacaoNutricionalNegocio;
        /// <summary>
        /// Cleared at the start of each save attempt and after the user discards changes.
        /// </summary>
        private System.Windows.Forms.ErrorProvider FProvedorErros;
        private Componentes.EstadoBotoesNavegacao FEstadoBotoesNavegacao;
        private DecimaisProvedorValidacao DecimaisProvedorValidacao;
        private InteirosProvedorValidacao inteirosProvedorValidacao1;
        private System.Windows.Forms.CheckBox ckPorcaoAproximada;
        #endregion

    }
}
