// Stand-in for the password-recovery request that frLogin opens: no recovery service is part of the project, so the dialog only takes the user name.
using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.Acesso
{
    public class frDigitacaoDadosEsqueciSenha : Form
    {
        public readonly TextBox txtUsuario = new TextBox();
        private readonly Button btnOk = new Button();
        private readonly Button btnCancelar = new Button();

        public frDigitacaoDadosEsqueciSenha()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(260, 75);
            txtUsuario.SetBounds(10, 10, 240, 20);
            btnOk.SetBounds(94, 40, 75, 25);
            btnCancelar.SetBounds(175, 40, 75, 25);
            btnOk.Text = "OK";
            btnCancelar.Text = "Cancelar";
            btnOk.DialogResult = DialogResult.OK;
            btnCancelar.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { txtUsuario, btnOk, btnCancelar });
            AcceptButton = btnOk;
            CancelButton = btnCancelar;
        }
    }
}
