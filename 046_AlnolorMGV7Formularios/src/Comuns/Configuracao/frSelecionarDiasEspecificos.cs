using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Base;
using Alnolor.Componentes.Logger;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frSelecionarDiasEspecificos : frBase
    {
        /// <summary>
        /// Filled from the checked day boxes each time the form is shown and when the selection is
        /// concluded. It holds the same list instance passed to the constructor, so that list is
        /// cleared and refilled in place.
        /// </summary>
        public List<EnumDia> DiasSelecionados { get; set; }

        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }

        /// <summary>
        /// Set only by the conclude button. Any checked day or a start or end date that differs
        /// from the stored one sets it; it is never reset to false after construction.
        /// </summary>
        public Boolean Alterado { get; set; }

        public frSelecionarDiasEspecificos(DateTime dataInicial, DateTime dataFinal, List<EnumDia> diasEspecificosSelecionados)
        {
            InitializeComponent();

            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            // The window handle is created here, before the form is first shown.
            this.CreateHandle();

            this.Alterado = false;

            this.DataInicial = dataInicial;
            this.DataFinal = dataFinal;

            this.DiasSelecionados = diasEspecificosSelecionados;
        }

        private void frSelecionarDiasEspecificos_Load(object sender, EventArgs e)
        {
            try
            {
                //Preenche os Dias da semana
                this.PreencheDiasDeSemana();

                this.txDataInicial.Text = this.DataInicial.ToString("dd/MM/yyyy");
                this.txDataFinal.Text = this.DataFinal.ToString("dd/MM/yyyy");

                // A default DateTime start means no period was given. The fields then show today
                // through seven days later.
                if (this.DataInicial == new DateTime())
                {
                    this.txDataInicial.Text = DateTime.Now.ToString("dd/MM/yyyy");
                    this.txDataFinal.Text = (DateTime.Now.AddDays(7)).ToString("dd/MM/yyyy");
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        private void PreencheDiasDeSemana()
        {
            foreach (EnumDia dia in this.ObtemTodosOsDias())
            {
                // Each day's label comes from its translation-tag attribute, so the text follows
                // the current language.
                var diaTexto = TraducaoAlnolor.TraduzTagCache(LeitorAtributo.RecuperaTraducaoTagAttribute(dia).ToString());

                CheckBox chDia = new CheckBox();
                // Gives names such as "ch__3" for a day whose value is 3. Tag keeps the enum value
                // itself, which the readers cast back.
                chDia.Name = string.Format("{0}_{1}", "ch_", (int)dia);
                chDia.Tag = dia;
                chDia.Text = diaTexto;

                if (this.DiasSelecionados != null && this.DiasSelecionados.Contains(dia))
                {
                    chDia.Checked = true;
                }

                flLayoutCheckBox.Controls.Add(chDia);
            }
        }

        /// <summary>
        /// Monday-first order. This is the order of the boxes in the top-down panel.
        /// </summary>
        public IEnumerable<EnumDia> ObtemTodosOsDias()
        {
            yield return EnumDia.Segunda;
            yield return EnumDia.Terca;
            yield return EnumDia.Quarta;
            yield return EnumDia.Quinta;
            yield return EnumDia.Sexta;
            yield return EnumDia.Sabado;
            yield return EnumDia.Domingo;

        }

        private void btnConcluirSelecao_Click(object sender, EventArgs e)
        {
            // Values are read only while the form is on screen. Hide runs either way.
            if (this.Visible)
            {
                DateTime dataInicial = DateTime.MinValue;
                DateTime dataFinal = DateTime.MinValue;

                if (this.DiasSelecionados == null)
                {
                    this.DiasSelecionados = new List<EnumDia>();
                }
                else
                {
                    this.DiasSelecionados.Clear();
                }

                foreach (Control controle in flLayoutCheckBox.Controls)
                {
                    CheckBox chDia = controle as CheckBox;
                    if (chDia != null && chDia.Checked)
                    {
                        this.DiasSelecionados.Add((EnumDia)chDia.Tag);
                        this.Alterado = true;
                    }
                }

                // Text that does not parse leaves the stored date and Alterado unchanged.
                if (this.txDataInicial.Text.Length > 0 && DateTime.TryParse(this.txDataInicial.Text, out dataInicial))
                {
                    if (dataInicial != this.DataInicial)
                    {
                        this.Alterado = true;
                    }

                    this.DataInicial = dataInicial;
                }

                if (this.txDataFinal.Text.Length > 0 && DateTime.TryParse(this.txDataFinal.Text, out dataFinal))
                {
                    if (dataFinal != this.DataFinal)
                    {
                        this.Alterado = true;
                    }

                    this.DataFinal = dataFinal;
                }
            }

            // The form is hidden, not closed, so the caller can still read the properties and show
            // the same instance again.
            this.Hide();
        }

        /// <summary>
        /// Syncs the properties with the controls whenever the form becomes visible, without
        /// touching Alterado. Parse failures keep the previous dates.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    DateTime dataInicial = DateTime.MinValue;
                    DateTime dataFinal = DateTime.MinValue;

                    if (this.DiasSelecionados == null)
                    {
                        this.DiasSelecionados = new List<EnumDia>();
                    }
                    else
                    {
                        this.DiasSelecionados.Clear();
                    }

                    foreach (Control controle in flLayoutCheckBox.Controls)
                    {
                        CheckBox chDia = controle as CheckBox;
                        if (chDia != null && chDia.Checked)
                        {
                            this.DiasSelecionados.Add((EnumDia)chDia.Tag);
                        }
                    }

                    if (this.txDataInicial.Text.Length > 0 && DateTime.TryParse(this.txDataInicial.Text, out dataInicial))
                    {
                        this.DataInicial = dataInicial;
                    }

                    if (this.txDataFinal.Text.Length > 0 && DateTime.TryParse(this.txDataFinal.Text, out dataFinal))
                    {
                        this.DataFinal = dataFinal;
                    }
                }

                // Runs only after the sync, and only if nothing above has thrown.
                base.OnVisibleChanged(e);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.TrataException(ex);
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams parametrosCriacao = base.CreateParams;

                // The form has no border. This class style gives its window a drop shadow.
                const int CS_DROPSHADOW = 0x00020000;
                parametrosCriacao.ClassStyle |= CS_DROPSHADOW;

                return parametrosCriacao;
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            this.Invalidate();
        }
    }
}
