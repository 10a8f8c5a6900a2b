using System;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Base;

namespace Alnolor.MGV7.Formularios.Comuns.CheckoutExpert
{
    public partial class frConfiguracaoServidorCheckoutExpert : frManutencaoEspecifico
    {
        internal struct CONSTANTES
        {
            // CONSTANTES //

            // Valor padrão
            internal const string CONST_VALOR_PADRAO_PORTA_SERVIDOR = "5000";
            // Mensagem de Sucesso
            internal const int CONST_MSG_SALVO_COM_SUCESSO = 117142;

            // Validação do Maior valor da Porta
            internal const int MAXIMO_VALOR_DA_PORTA = 65535;
            internal const int VALIDA_MAIOR_VALOR_DA_PORTA = 116731; // Valida se o valor da porta digitado é válido e se está dentro da faixa de 1 até 65535.
        }

        public frConfiguracaoServidorCheckoutExpert()
        {
            InitializeComponent();
        }

        private void btnTestar_Click(object sender, EventArgs e)
        {

            #region FRONTEND

            // The finally block restores the default cursor, even when an exception shows a
            // message box.
            try
            {
                Cursor.Current = Cursors.WaitCursor;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

            #endregion
        }
    }
}
