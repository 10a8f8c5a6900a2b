namespace Alnolor.Componentes
{
  partial class Navegacao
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
      if ( disposing && (components != null) )
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new global::Alnolor.Componentes.RecursosEmBranco(typeof(Navegacao));
      this.btnAnterior = new System.Windows.Forms.Button();
      this.iconesBotoes = new System.Windows.Forms.ImageList(this.components);
      this.btnProximo = new System.Windows.Forms.Button();
      this.btnUltimo = new System.Windows.Forms.Button();
      this.btnPrimeiro = new System.Windows.Forms.Button();
      this.btnIgnorar = new System.Windows.Forms.Button();
      this.btnSair = new System.Windows.Forms.Button();
      this.btnExcluir = new System.Windows.Forms.Button();
      this.btnIncluir = new System.Windows.Forms.Button();
      this.btnSalvar = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // btnAnterior
      // 
      this.btnAnterior.ImageIndex = 6;
      this.btnAnterior.ImageList = this.iconesBotoes;
      this.btnAnterior.Location = new System.Drawing.Point(7, 38);
      this.btnAnterior.Margin = new System.Windows.Forms.Padding(0);
      this.btnAnterior.Name = "btnAnterior";
      this.btnAnterior.Size = new System.Drawing.Size(35, 25);
      this.btnAnterior.TabIndex = 2;
      this.btnAnterior.UseVisualStyleBackColor = true;
      this.btnAnterior.Click += new System.EventHandler(this.btAnterior_Click);
      // 
      // iconesBotoes
      // 
      this.iconesBotoes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("iconesBotoes.ImageStream")));
      this.iconesBotoes.TransparentColor = System.Drawing.Color.Magenta;
      this.iconesBotoes.Images.SetKeyName(0, "gravarIncluir.gif");
      this.iconesBotoes.Images.SetKeyName(1, "excluir.gif");
      this.iconesBotoes.Images.SetKeyName(2, "incluir.gif");
      this.iconesBotoes.Images.SetKeyName(3, "Cancelar.gif");
      this.iconesBotoes.Images.SetKeyName(4, "sairSystol.gif");
      this.iconesBotoes.Images.SetKeyName(5, "ultimoRMouse.gif");
      this.iconesBotoes.Images.SetKeyName(6, "anterior.gif");
      this.iconesBotoes.Images.SetKeyName(7, "primeiroRMouse.gif");
      this.iconesBotoes.Images.SetKeyName(8, "proximo.gif");
      // 
      // btnProximo
      // 
      this.btnProximo.ImageIndex = 8;
      this.btnProximo.ImageList = this.iconesBotoes;
      this.btnProximo.Location = new System.Drawing.Point(47, 38);
      this.btnProximo.Margin = new System.Windows.Forms.Padding(0);
      this.btnProximo.Name = "btnProximo";
      this.btnProximo.Size = new System.Drawing.Size(35, 25);
      this.btnProximo.TabIndex = 3;
      this.btnProximo.UseVisualStyleBackColor = true;
      this.btnProximo.Click += new System.EventHandler(this.btProximo_Click);
      // 
      // btnUltimo
      // 
      this.btnUltimo.ImageIndex = 5;
      this.btnUltimo.ImageList = this.iconesBotoes;
      this.btnUltimo.Location = new System.Drawing.Point(47, 8);
      this.btnUltimo.Margin = new System.Windows.Forms.Padding(0);
      this.btnUltimo.Name = "btnUltimo";
      this.btnUltimo.Size = new System.Drawing.Size(35, 25);
      this.btnUltimo.TabIndex = 1;
      this.btnUltimo.UseVisualStyleBackColor = true;
      this.btnUltimo.Click += new System.EventHandler(this.btUltimo_Click);
      // 
      // btnPrimeiro
      // 
      this.btnPrimeiro.ImageIndex = 7;
      this.btnPrimeiro.ImageList = this.iconesBotoes;
      this.btnPrimeiro.Location = new System.Drawing.Point(7, 8);
      this.btnPrimeiro.Margin = new System.Windows.Forms.Padding(0);
      this.btnPrimeiro.Name = "btnPrimeiro";
      this.btnPrimeiro.Size = new System.Drawing.Size(35, 25);
      this.btnPrimeiro.TabIndex = 0;
      this.btnPrimeiro.UseVisualStyleBackColor = true;
      this.btnPrimeiro.Click += new System.EventHandler(this.btPrimeiro_Click);
      // 
      // btnIgnorar
      // 
      this.btnIgnorar.ImageIndex = 3;
      this.btnIgnorar.ImageList = this.iconesBotoes;
      this.btnIgnorar.Location = new System.Drawing.Point(7, 156);
      this.btnIgnorar.Margin = new System.Windows.Forms.Padding(0);
      this.btnIgnorar.Name = "btnIgnorar";
      this.btnIgnorar.Size = new System.Drawing.Size(75, 25);
      this.btnIgnorar.TabIndex = 7;
      this.btnIgnorar.Text = "Ignorar";
      this.btnIgnorar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnIgnorar.UseVisualStyleBackColor = true;
      this.btnIgnorar.Click += new System.EventHandler(this.btIgnorar_Click);
      // 
      // btnSair
      // 
      this.btnSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnSair.ImageIndex = 4;
      this.btnSair.ImageList = this.iconesBotoes;
      this.btnSair.Location = new System.Drawing.Point(7, 240);
      this.btnSair.Margin = new System.Windows.Forms.Padding(0);
      this.btnSair.Name = "btnSair";
      this.btnSair.Size = new System.Drawing.Size(75, 25);
      this.btnSair.TabIndex = 8;
      this.btnSair.Text = "Sair";
      this.btnSair.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnSair.UseVisualStyleBackColor = true;
      this.btnSair.Click += new System.EventHandler(this.btSair_Click);
      // 
      // btnExcluir
      // 
      this.btnExcluir.ImageIndex = 1;
      this.btnExcluir.ImageList = this.iconesBotoes;
      this.btnExcluir.Location = new System.Drawing.Point(7, 126);
      this.btnExcluir.Margin = new System.Windows.Forms.Padding(0);
      this.btnExcluir.Name = "btnExcluir";
      this.btnExcluir.Size = new System.Drawing.Size(75, 25);
      this.btnExcluir.TabIndex = 6;
      this.btnExcluir.Text = "Exclui";
      this.btnExcluir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnExcluir.UseVisualStyleBackColor = true;
      this.btnExcluir.Click += new System.EventHandler(this.btExcluir_Click);
      // 
      // btnIncluir
      // 
      this.btnIncluir.ImageIndex = 2;
      this.btnIncluir.ImageList = this.iconesBotoes;
      this.btnIncluir.Location = new System.Drawing.Point(7, 97);
      this.btnIncluir.Margin = new System.Windows.Forms.Padding(0);
      this.btnIncluir.Name = "btnIncluir";
      this.btnIncluir.Size = new System.Drawing.Size(75, 25);
      this.btnIncluir.TabIndex = 5;
      this.btnIncluir.Text = "Incluir";
      this.btnIncluir.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnIncluir.UseVisualStyleBackColor = true;
      this.btnIncluir.Click += new System.EventHandler(this.btNovo_Click);
      // 
      // btnSalvar
      // 
      this.btnSalvar.ImageIndex = 0;
      this.btnSalvar.ImageList = this.iconesBotoes;
      this.btnSalvar.Location = new System.Drawing.Point(7, 68);
      this.btnSalvar.Margin = new System.Windows.Forms.Padding(0);
      this.btnSalvar.Name = "btnSalvar";
      this.btnSalvar.Size = new System.Drawing.Size(75, 25);
      this.btnSalvar.TabIndex = 4;
      this.btnSalvar.Text = "Salvar";
      this.btnSalvar.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btnSalvar.UseVisualStyleBackColor = true;
      this.btnSalvar.Click += new System.EventHandler(this.btIncluir_Click);
      // 
      // UserNavegacao
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.btnSair);
      this.Controls.Add(this.btnIgnorar);
      this.Controls.Add(this.btnExcluir);
      this.Controls.Add(this.btnIncluir);
      this.Controls.Add(this.btnUltimo);
      this.Controls.Add(this.btnPrimeiro);
      this.Controls.Add(this.btnSalvar);
      this.Controls.Add(this.btnProximo);
      this.Controls.Add(this.btnAnterior);
      this.Name = "UserNavegacao";
      this.Size = new System.Drawing.Size(91, 275);
      this.ResumeLayout(false);

    }

    #endregion

    public System.Windows.Forms.Button btnAnterior;
    public System.Windows.Forms.Button btnProximo;
    public System.Windows.Forms.Button btnSalvar;
    public System.Windows.Forms.Button btnUltimo;
    public System.Windows.Forms.Button btnPrimeiro;
    public System.Windows.Forms.Button btnIncluir;
    public System.Windows.Forms.Button btnExcluir;
    public System.Windows.Forms.Button btnIgnorar;
    private System.Windows.Forms.ImageList iconesBotoes;
    public System.Windows.Forms.Button btnSair;
  }
}
