namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    partial class frCadBalanca
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        private System.Windows.Forms.Label lbData;
        private System.Windows.Forms.Label lbSom;
        private System.Windows.Forms.Label lbImagem;
        private System.Windows.Forms.Label lbTeclado;
        private System.Windows.Forms.Label lbTextoGenerico;
        private System.Windows.Forms.Label lbEtiqueta;
        private System.Windows.Forms.Label lbMsgPublicitaria;
        private System.Windows.Forms.Label lbConfiguracao;
        private System.Windows.Forms.Label lbEnderecoIP;
        private System.Windows.Forms.Label lbDepartamento;
        private System.Windows.Forms.Label lbMeioComunicacao;
        private System.Windows.Forms.Label lbCapacidadeCartao;
        private System.Windows.Forms.Label lbModeloBalanca;
        private System.Windows.Forms.Label lbEnderecoMGV6;
        private System.Windows.Forms.Label lbCampoConservacao;
        private Controles.ValidacaoComboBox cbDepartamento;
        private Controles.ValidacaoComboBox cbMeioComunicacao;
        private Controles.ValidacaoComboBox cbCapacidadeCartaoSom;
        private Controles.ValidacaoComboBox cbModeloBalanca;
        private System.Windows.Forms.Button btnAssociarSom;
        private System.Windows.Forms.Button btnSom;
        private System.Windows.Forms.Button btnImagem;
        private System.Windows.Forms.Button btnTeclado;
        private System.Windows.Forms.Button btnTextoGenerico;
        private System.Windows.Forms.Button btnMensagem;
        private System.Windows.Forms.Button btnConfiguracao;
        private System.Windows.Forms.Button btnEtiqueta;
        private System.Windows.Forms.Button btnDetalhes;
        private System.Windows.Forms.Button btnAssociarImagem;
        private Controles.ValidacaoTextBox txtCampoObservacao;
        private Controles.ValidacaoTextBox txtEnderecoDeComunicacao;
        private Controles.ValidacaoTextBox txtData;
        private Controles.ValidacaoComboBox cbTeclado;
        private Controles.ValidacaoComboBox cbTextoGenerico;
        private Controles.ValidacaoComboBox cbMsgPublicitaria;
        private Controles.ValidacaoComboBox cbConfiguracao;
        private Controles.ValidacaoComboBox cbEtiquetaSelecionada;
        private System.Windows.Forms.Button btnDepartamento;
        private System.Windows.Forms.Button btnCopiarBal;
        private System.Windows.Forms.PictureBox pImagem;
        private System.Windows.Forms.Panel pnlMsgPublicitaria;
        private System.Windows.Forms.Panel pnlTextoGenerico;
        private System.Windows.Forms.FlowLayoutPanel flpAvancado;
        private System.Windows.Forms.Panel pnlTeclado;
        private System.Windows.Forms.Panel pnlImagem;
        private System.Windows.Forms.Panel pnlSomAmbiente;
        private Controles.ValidacaoCheckBox cbAtivo;
        private System.Windows.Forms.Button btnDeptosAssociados;
        private System.Windows.Forms.ErrorProvider FProvedorErros;
        private System.Windows.Forms.CheckBox ckExibirOpcoesAvancadas;
        private System.Windows.Forms.Button btnTestarBalanca;
        private Negocio.Persistencia.BalancaNegocio FBalancaNegocio;
        private System.Windows.Forms.Panel pnlMidia;
        private System.Windows.Forms.Button btnAssociarMidias;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnMidias;
        private System.Windows.Forms.Button btnCompatibilidade;
        private System.Windows.Forms.Button btHistoricoDeComunicacoes;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblObsTipoBal;
        private System.Windows.Forms.GroupBox grpCloud;
        private System.Windows.Forms.TextBox txtLote;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSerial;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSharedKey;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtDeviceID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown edPorta;
        private System.Windows.Forms.Label lblPorta;
    }
}
