#region Usings

using System;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes.Eventos;
using Alnolor.MGV7.Formularios.Base;

#endregion

namespace Alnolor.MGV7.Formularios.Comuns.PrecoFuturo
{
    /// <summary>
    /// Formulário de inclusão/modificação de preços futuros.    
    /// </summary>
    public partial class frMantemPrecoFuturo : frBase
    {
        # region Declaração Variáveis

        /// <summary>
        /// Sequencial do preço futuro
        /// </summary>
        public int SequencialPrecoFuturo { get; set; }

        /// <summary>
        /// Data da vigência
        /// </summary>
        public DateTime DataVigencia { get; set; }

        /// <summary>
        /// Preço
        /// </summary>
        public decimal Preco { get; set; }

        /// <summary>
        /// Informa se trabalha com centavos
        /// </summary>
        public bool TrabalhaComCentavos { get; set; }

        /// <summary>
        /// Evento para validação dos dados na classe extendida
        /// </summary>
        public event EventHandler<EventoBoolean> OnValidaDados;

        #endregion

        # region Construtor

        /// <summary>
        /// Cria uma nova instância de frMantemPrecoFuturo
        /// </summary>
        public frMantemPrecoFuturo()
        {
            InitializeComponent();
        }       

        #endregion

        #region Eventos do Formulário

        /// <summary>
        /// Evento Load do formulário
        /// </summary>
        /// <param name="sender">parâmetro do evento Load</param>
        /// <param name="e">parâmetro do evento Load</param>
        private void frMantemPrecoFuturo_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            }

            // Replaces the designer's two-decimal mask and length of 7 with whole numbers of at
            // most 6 digits.
            if (!TrabalhaComCentavos)
            {
                txtPreco.Properties.Mask.EditMask = "d";
                txtPreco.Properties.MaxLength = 6;
            }
            txtPreco.BorderStyle = EstiloBorda;

            // -1 marks a new entry. Any other value opens an existing one, whose date is locked.
            if (SequencialPrecoFuturo == -1)
            {                
                // A new entry defaults to tomorrow because saving rejects any date not later than
                // the current moment.
                txtVigencia.Text = DateTime.Now.AddDays(1).ToString("dd/MM/yyyy");
                txtPreco.Text = string.Empty;
            }
            else
            {
                txtVigencia.Text = DataVigencia.ToString("dd/MM/yyyy");
                
                //Quando a alteração, a data não poderá ser modificada
                txtVigencia.Enabled = false;

                // The text is padded to the mask length, 6 digits without cents and 7 characters
                // with them. Convert.ToInt32 rounds half to even, so 12.5 shows as 000012.
                if (!TrabalhaComCentavos)
                    txtPreco.Text = Convert.ToInt32(Preco).ToString().PadLeft(6, '0');
                else
                    txtPreco.Text = Decimal.Round(Preco, 2).ToString(System.Globalization.CultureInfo.CurrentCulture).PadLeft(7, '0');                    
            }
        }

        /// <summary>
        /// Evento Click do button btSalvar
        /// </summary>
        /// <param name="sender">parâmetro do evento Click</param>
        /// <param name="e">parâmetro do evento Click</param>
        private void btSalvar_Click(object sender, EventArgs e)
        {
            decimal preco;
            if (!decimal.TryParse(txtPreco.Text, out preco))
            {
                txtPreco.Focus();
                return;
            }

            if (OnValidaDados != null)
            {
                DateTime vigencia = Funcoes.ConvertParaDateTimeBR(txtVigencia.Text);

                //Valida se data menor que hoje
                if (vigencia <= DateTime.Now)
                {
                    Mensagem.Erro(this, 35012);
                    return;
                }

                // Both values are stored before the handler runs so that it can read them from the
                // form.
                DataVigencia = vigencia;
                Preco = preco;                

                // Starts as false, so a handler that never sets Valor leaves the entry rejected
                // with message 35013.
                EventoBoolean ok = new EventoBoolean(false);

                //Valida os dados na classe extendida
                OnValidaDados(this, ok);

                if (ok.Valor) DialogResult = DialogResult.OK;
                else Mensagem.Erro(this, 35013);
            }
            else
            {
                // Without a handler the date is neither checked nor copied back, and only the
                // price is returned.
                Preco = preco;
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Evento Click do button btSair
        /// </summary>
        /// <param name="sender">parâmetro do evento Click</param>
        /// <param name="e">parâmetro do evento Click</param>
        private void btSair_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;                    
        }

        #endregion
    }
}
