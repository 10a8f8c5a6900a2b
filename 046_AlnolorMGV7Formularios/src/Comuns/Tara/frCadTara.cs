/*
 * Windows form for editing tare records: it loads the tare type combo, fills its fields from the
 * shared FtaraNegocio object, and writes them back before the navigator saves. Editing any tare
 * field or changing the type puts navGeral into insert/edit state. On save, the connection, fixed
 * and variable checks run in that order. Each check that fails marks the field and sets
 * navGeral.CancelaProximaAcao so the save is stopped. Only when all pass does ValidaDados gate the
 * copy into FTaraTO.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Enums;
using System.Reflection;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;

namespace Alnolor.MGV7.Formularios.Comuns.Tara
{
    public partial class frCadTara : Base.frManutencaoCad
    {
        public frCadTara()
        {
            InitializeComponent();            
            // Runs after InitializeComponent because the combo must already exist. The default
            // selection, fixed, matches the maximum panel the designer starts hidden.
            PreencheTipoDeTara();
        }        

        private void btnArredondamento_Click(object sender, EventArgs e)
        {
            // The using block disposes the rounding dialog once its modal ShowDialog returns.
            using (Configuracao.frArredondamento fArredondamento = new Configuracao.frArredondamento())
            {
                fArredondamento.ShowDialog();
            }
        }

        private void frCadTara_OnPreencheDadosFormulario(object sender, EventArgs e)
        {
            this.txtCodigo.Text = this.FtaraNegocio.Codigo;
            this.txtTara.Text = this.FtaraNegocio.FTaraTO.Tara.ToString();
            this.txtDescricao.Text = this.FtaraNegocio.FTaraTO.Descricao.ToString();
            // The type is set before the maximum on purpose. Changing the selection runs
            // cbTipoDeTara_SelectedIndexChanged, which empties txtTaraMaxima, so filling the
            // maximum first would lose the loaded value.
            this.cbTipoDeTara.SelectedValue = this.FtaraNegocio.FTaraTO.TipoDeTara;
            this.txtTaraMaxima.Text = this.FtaraNegocio.FTaraTO.TaraMaxima.ToString();
            // Shows the timestamp that navGeral_AntesDeSalvar stamps with DateTime.Now on every
            // save.
            this.txtData.Text = this.FtaraNegocio.FTaraTO.Data.ToString("dd/MM/yyyy - HH:mm");
        }

        /// <summary>
        /// Validações necessárias em todos os campos antes de salvar o registro.
        /// Em caso de erro, o usuário será avisado e o foco indicado.
        /// </summary>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            // A text that is not a number makes Convert.ToDecimal throw inside the validators. The
            // catch below then cancels the save, logs the error and reports it.
            try
            {
                // The && chain stops at the first failed check, so at most one of these errors is
                // shown per save attempt.
                bool dadosValidosParaSalvar = ValidaConexao() && ValidaTaraFixa() && ValidaTaraVariavel();
                
                if (dadosValidosParaSalvar)
                {
                    if (ValidaDados())
                    {
                        ItemComboBoxVO itemSelecionado = (ItemComboBoxVO)this.cbTipoDeTara.SelectedItem;

                        TipoDeTaraEnum valor = (TipoDeTaraEnum)System.Enum.Parse(typeof(TipoDeTaraEnum), itemSelecionado.Valor.ToString());

                        this.FtaraNegocio.Codigo = this.txtCodigo.Text;
                        this.FtaraNegocio.FTaraTO.Codigo = this.txtCodigo.Text;
                        this.FtaraNegocio.FTaraTO.Tara = Convert.ToDecimal(this.txtTara.Text);
                        // Reset to zero first, so a record switched from variable to fixed doesn't
                        // keep its old maximum. For a variable type, a maximum that fails to parse
                        // also stays zero.
                        this.FtaraNegocio.FTaraTO.TaraMaxima = 0;
                        decimal taraMaxima;
                        if (valor != TipoDeTaraEnum.TaraFixa && decimal.TryParse(this.txtTaraMaxima.Text, out taraMaxima)) this.FtaraNegocio.FTaraTO.TaraMaxima = taraMaxima;
                        this.FtaraNegocio.FTaraTO.TipoDeTara = valor;
                        this.FtaraNegocio.FTaraTO.Descricao = Convert.ToString(this.txtDescricao.Text);
                        // The change date always becomes the save time; the read-only txtData is
                        // never read back.
                        this.FtaraNegocio.FTaraTO.Data = DateTime.Now;
                        ErrorProviderCad.Clear();
                    }
                    else
                    {
                        // Reached when all three tare checks passed but ValidaDados rejected the
                        // fields.
                        MostraMensagem(int.Parse("998"));
                        this.navGeral.CancelaProximaAcao = true;
                    }
                }
            }
            catch (Exception ex)
            {
                navGeral.CancelaProximaAcao = true;
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.TratamentoErro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataException(ex);
            }

        }

        #region Validações

        /// <summary>
        /// Valida a disponibilidade da conexão e exibe a mensagem de erro quando necessário.
        /// </summary>
        private bool ValidaConexao()
        {
            bool conexaoOk = true;

            if (!(this.navGeral.Cadastro as AbstractNegocio).ValidaConexao(false))
            {
                conexaoOk = false;
                this.navGeral.CancelaProximaAcao = true;
                // ErroConexao reports the problem; returning false then blocks the later
                // validators through the && chain.
                this.ErroConexao();
            }

            return conexaoOk;
        }

        /// <summary>
        /// Valida o intervalo permitido para a tara e exibe a mensagem de erro quando necessário.
        /// </summary>
        private bool ValidaTaraFixa()
        {
            bool taraFixaValida = true;

            // Parsed even for variable types, so an empty or non-numeric tare always throws here
            // first.
            decimal tara = Convert.ToDecimal(this.txtTara.Text);
            ItemComboBoxVO itemSelecionado = (ItemComboBoxVO)this.cbTipoDeTara.SelectedItem;
            TipoDeTaraEnum valor = (TipoDeTaraEnum)System.Enum.Parse(typeof(TipoDeTaraEnum), itemSelecionado.Valor.ToString());

            // The 0.002 to 99.995 range is enforced here for the Fixa type.
            if (valor == TipoDeTaraEnum.TaraFixa && !Validador.ValidaIntervalo(tara, new decimal(0.002), new decimal(99.995)))
            {
                taraFixaValida = false;
                // The error mark is cleared again when the user clicks txtTara or when the save
                // succeeds.
                ErrorProviderCad.SetError(txtTara, TraducaoAlnolor.ObtemInstancia().PegaMensagem(Convert.ToInt32(16502)));
                this.navGeral.CancelaProximaAcao = true;
            }

            return taraFixaValida;
        }

        private void PreencheTipoDeTara()
        {
            // The list holds translated text and value pairs for TipoDeTaraEnum. The validators
            // parse the value back into the enum.
            IList<ItemComboBoxVO> listaTipoDeTara = PopulaComboBox.MontaListaTraduzida(typeof(TipoDeTaraEnum));

            this.cbTipoDeTara.DisplayMember = "Texto";
            this.cbTipoDeTara.ValueMember = "Valor";
            this.cbTipoDeTara.DataSource = listaTipoDeTara;
            this.cbTipoDeTara.SelectedValue = TipoDeTaraEnum.TaraFixa;
        }

        private bool ValidaTaraVariavel()
        {
            bool taraVariavelValida = true;

            decimal tara = Convert.ToDecimal(this.txtTara.Text);
            ItemComboBoxVO itemSelecionado = (ItemComboBoxVO)this.cbTipoDeTara.SelectedItem;
            TipoDeTaraEnum valor = (TipoDeTaraEnum)System.Enum.Parse(typeof(TipoDeTaraEnum), itemSelecionado.Valor.ToString());
            // A fixed tare has no maximum; its hidden field may be empty.
            decimal taraMaxima = valor == TipoDeTaraEnum.TaraFixa ? 0 : Convert.ToDecimal(this.txtTaraMaxima.Text);

            // Equal values count as invalid. Tare 5.000 with maximum 5.000 is rejected with the
            // 116756 message.
            if(valor != TipoDeTaraEnum.TaraFixa && tara >= taraMaxima)
            {
                taraVariavelValida = false;
                ErrorProviderCad.SetError(txtTara, TraducaoAlnolor.ObtemInstancia().PegaMensagem(Convert.ToInt32(116756)));
                this.navGeral.CancelaProximaAcao = true;
            }
            
            // Reached only when the maximum already exceeds the tare. It rejects when either
            // value falls outside 0.002 to 99.995.
            if(taraVariavelValida && valor != TipoDeTaraEnum.TaraFixa && (!Validador.ValidaIntervalo(tara, new decimal(0.002), new decimal(99.995)) || !Validador.ValidaIntervalo(taraMaxima, new decimal(0.002), new decimal(99.995))))
            {
                // For example, tare 5 with maximum 120 passes the first test but fails here,
                // because 120 is above 99.995.
                taraVariavelValida = false;
                ErrorProviderCad.SetError(txtTara, TraducaoAlnolor.ObtemInstancia().PegaMensagem(Convert.ToInt32(16502)));
                this.navGeral.CancelaProximaAcao = true;
            }

            return taraVariavelValida;
        }
        #endregion

        private void frCadTara_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // With no search code the navigator opens on the first record. Otherwise it only
                // refreshes its navigation state for the record already located.
                if (this.CodigoPesquisaAberturaTela == "")
                    this.navGeral.FazPrimeiro();
                else
                    this.navGeral.EstadoNavegacao();

                this.txtTara.BorderStyle = base.EstiloBorda;

                base.ContaRegistros = true;

                // Configures the buttons with the AIC_TARA data type; the true flag is passed as
                // is.
                base.ConfiguraBotoes(TipoDadoEnum.AIC_TARA, true);                
            }
        }

        private void txtTara_Click(object sender, EventArgs e)
        {
            (sender as DevExpress.XtraEditors.TextEdit).SelectAll();
            // Removes any marks left by the save validators, so the user sees a clean field while
            // correcting it.
            ErrorProviderCad.Clear();
        }

        private void txtTara_TextChanged(object sender, EventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();
            // Each edit rewrites the text with FtaraNegocio.ArredondaValorTara, so the box shows
            // that method's rounded form.
            this.txtTara.Text = FtaraNegocio.ArredondaValorTara(this.txtTara.Text);
        }

        private void txtTaraMaxima_TextChanged(object sender, EventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();
            // Applies the same rounding to the maximum, which ValidaTaraVariavel compares against
            // the tare.
            this.txtTaraMaxima.Text = FtaraNegocio.ArredondaValorTara(this.txtTaraMaxima.Text);
        }

        private void cbTipoDeTara_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.navGeral.EstadoInsercaoEdicao();

            ItemComboBoxVO itemSelecionado = (ItemComboBoxVO)this.cbTipoDeTara.SelectedItem;
            // The same enum parse as the validators, so the panel's visibility always follows the
            // selected item.
            TipoDeTaraEnum valor = (TipoDeTaraEnum)System.Enum.Parse(typeof(TipoDeTaraEnum), itemSelecionado.Valor.ToString());

            if(valor == TipoDeTaraEnum.TaraFixa)
            {
                this.lbTara.Text = TraducaoAlnolor.TraduzTagCache(16003);
                // Hiding the panel is enough for a fixed tare. The validators and the save ignore
                // txtTaraMaxima for that type.
                this.pnTaraMaxima.Visible = false;
            }
            else
            {
                this.lbTara.Text = TraducaoAlnolor.TraduzTagCache(116753);
                // Cleared so the user must enter a maximum for the variable type;
                // ValidaTaraVariavel then requires it to exceed the tare.
                this.txtTaraMaxima.Text = string.Empty;
                this.pnTaraMaxima.Visible = true;
            }
        }
    }
}
