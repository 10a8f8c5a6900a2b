using System.Windows.Forms;

namespace ConexaoMCA
{
    /// <summary>Pede um texto ao operador: o texto acima da caixa e a pergunta no título; vazio se a janela for fechada sem OK.</summary>
    static class PromptDialog
    {
        public static string Show(string texto, string titulo)
        {
            using (Form janela = new Form { Text = titulo, Width = 560, Height = 150, FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MaximizeBox = false, MinimizeBox = false })
            {
                Label rotulo = new Label { Left = 10, Top = 10, Width = 520, Text = texto };
                TextBox resposta = new TextBox { Left = 10, Top = 35, Width = 520 };
                Button ok = new Button { Left = 450, Top = 70, Width = 80, Text = "OK", DialogResult = DialogResult.OK };
                janela.Controls.AddRange(new Control[] { rotulo, resposta, ok });
                janela.AcceptButton = ok;
                return janela.ShowDialog() == DialogResult.OK ? resposta.Text : string.Empty;
            }
        }
    }
}
