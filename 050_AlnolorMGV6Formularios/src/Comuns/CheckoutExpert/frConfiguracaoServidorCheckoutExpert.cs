/*
 * Form for a server's connection settings, built on a shared maintenance base form. Its Test
 * button handler switches to the wait cursor, shows any exception's message in a message box, and
 * restores the default cursor in the finally block.
 */
using System;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Formularios.Comuns.CheckoutExpert
{
    public partial class frConfiguracaoServidorCheckoutExpert : Base.frManutencaoEspecifico
    {
        internal struct CONSTANTES
        {
            internal const string CONST_VALOR_PADRAO_PORTA_SERVIDOR = "5000";
            internal const int CONST_MSG_SALVO_COM_SUCESSO = 117142;
            /// <summary>
            /// 65535 is the highest value a TCP port number can take.
            /// </summary>
            internal const int MAXIMO_VALOR_DA_PORTA = 65535;
            internal const int VALIDA_MAIOR_VALOR_DA_PORTA = 116731;
        }

        public frConfiguracaoServidorCheckoutExpert()
        {
            InitializeComponent();
        }

        private void btnTestar_Click(object sender, EventArgs e)
        {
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
        }
    }
}
