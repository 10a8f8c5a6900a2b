namespace Alnolor.MGV7.Formularios.Comuns.InformacoesBD
{
    partial class frInformacoesAtualizacaoAutomatica
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridTables = new System.Windows.Forms.DataGridView();
            this.btnSair = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gridSoftwaresBaixados = new System.Windows.Forms.DataGridView();
            this.VSF_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VSF_VERSAO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VSF_VERSAO_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VSF_DATA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VSF_CRC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VSF_PRODUTO_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VSF_NOME_ARQUIVO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VSF_DATA_IMPLANTACAO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VSF_DEPENDENCIA_CRC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VSF_DEPENDENCIA_JSON = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MVS_CODIGO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MVS_PRODUTO_ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MVS_DATA_ULTIMA_VERIFICACAO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MVS_ULTIMA_VERSAO_DOWNLOAD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MVS_TIPO_MONITORAMENTO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MVS_STATUS_MONITORAMENTO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MVS_DATA_SOLICITACAO_MONITORAMENTO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MVS_DADOS_DMP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MVS_ASSINATURA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MVS_LOJA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MVS_RESPOSTA_CLOUD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MVS_ENDERECO_BALANCA_LOJA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MVS_REQUISICAO_MSG = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MVS_STATUS_CLOUD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MVS_DMP_RELEVANTE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridRequisicaoLMP = new System.Windows.Forms.DataGridView();
            this.RAF_SEQUENCIAL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RAF_DATA_SOLICITACAO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RAF_SOLICITACAO_ATENDIDA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RAF_SOLICITACAO_LOJA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridTables)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSoftwaresBaixados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRequisicaoLMP)).BeginInit();
            this.SuspendLayout();
            // 
            // gridTables
            // 
            this.gridTables.AllowUserToAddRows = false;
            this.gridTables.AllowUserToDeleteRows = false;
            this.gridTables.AllowUserToResizeRows = false;
            this.gridTables.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTables.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MVS_CODIGO,
            this.MVS_PRODUTO_ID,
            this.MVS_DATA_ULTIMA_VERIFICACAO,
            this.MVS_ULTIMA_VERSAO_DOWNLOAD,
            this.MVS_TIPO_MONITORAMENTO,
            this.MVS_STATUS_MONITORAMENTO,
            this.MVS_DATA_SOLICITACAO_MONITORAMENTO,
            this.MVS_DADOS_DMP,
            this.MVS_ASSINATURA,
            this.MVS_LOJA,
            this.MVS_RESPOSTA_CLOUD,
            this.MVS_ENDERECO_BALANCA_LOJA,
            this.MVS_REQUISICAO_MSG,
            this.MVS_STATUS_CLOUD,
            this.MVS_DMP_RELEVANTE});
            this.gridTables.Location = new System.Drawing.Point(9, 30);
            this.gridTables.Name = "gridTables";
            this.gridTables.ReadOnly = true;
            this.gridTables.RowHeadersVisible = false;
            this.gridTables.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridTables.Size = new System.Drawing.Size(708, 189);
            this.gridTables.TabIndex = 1;
            // 
            // btnSair
            // 
            this.btnSair.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSair.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSair.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.stop_16_h;
            this.btnSair.Location = new System.Drawing.Point(751, 654);
            this.btnSair.Name = "btnSair";
            this.btnSair.Size = new System.Drawing.Size(75, 25);
            this.btnSair.TabIndex = 4;
            this.btnSair.Tag = "15154";
            this.btnSair.Text = "SairXX";
            this.btnSair.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSair.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.gridRequisicaoLMP);
            this.groupBox2.Controls.Add(this.gridSoftwaresBaixados);
            this.groupBox2.Controls.Add(this.gridTables);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(733, 667);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Tag = "";
            // 
            // gridSoftwaresBaixados
            // 
            this.gridSoftwaresBaixados.AllowUserToAddRows = false;
            this.gridSoftwaresBaixados.AllowUserToDeleteRows = false;
            this.gridSoftwaresBaixados.AllowUserToResizeRows = false;
            this.gridSoftwaresBaixados.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSoftwaresBaixados.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.VSF_ID,
            this.VSF_VERSAO,
            this.VSF_VERSAO_ID,
            this.VSF_DATA,
            this.VSF_CRC,
            this.VSF_PRODUTO_ID,
            this.VSF_NOME_ARQUIVO,
            this.VSF_DATA_IMPLANTACAO,
            this.VSF_DEPENDENCIA_CRC,
            this.VSF_DEPENDENCIA_JSON});
            this.gridSoftwaresBaixados.Location = new System.Drawing.Point(9, 458);
            this.gridSoftwaresBaixados.Name = "gridSoftwaresBaixados";
            this.gridSoftwaresBaixados.ReadOnly = true;
            this.gridSoftwaresBaixados.RowHeadersVisible = false;
            this.gridSoftwaresBaixados.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridSoftwaresBaixados.Size = new System.Drawing.Size(708, 189);
            this.gridSoftwaresBaixados.TabIndex = 2;
            // 
            // VSF_ID
            // 
            this.VSF_ID.DataPropertyName = "VSF_ID";
            this.VSF_ID.HeaderText = "IDXX";
            this.VSF_ID.Name = "VSF_ID";
            this.VSF_ID.ReadOnly = true;
            // 
            // VSF_VERSAO
            // 
            this.VSF_VERSAO.DataPropertyName = "VSF_VERSAO";
            this.VSF_VERSAO.HeaderText = "VersãoXX";
            this.VSF_VERSAO.Name = "VSF_VERSAO";
            this.VSF_VERSAO.ReadOnly = true;
            // 
            // VSF_VERSAO_ID
            // 
            this.VSF_VERSAO_ID.DataPropertyName = "VSF_VERSAO_ID";
            this.VSF_VERSAO_ID.HeaderText = "ID VersãoXX";
            this.VSF_VERSAO_ID.Name = "VSF_VERSAO_ID";
            this.VSF_VERSAO_ID.ReadOnly = true;
            // 
            // VSF_DATA
            // 
            this.VSF_DATA.DataPropertyName = "VSF_DATA";
            this.VSF_DATA.HeaderText = "DataXX";
            this.VSF_DATA.Name = "VSF_DATA";
            this.VSF_DATA.ReadOnly = true;
            // 
            // VSF_CRC
            // 
            this.VSF_CRC.DataPropertyName = "VSF_CRC";
            this.VSF_CRC.HeaderText = "CRCXX";
            this.VSF_CRC.Name = "VSF_CRC";
            this.VSF_CRC.ReadOnly = true;
            // 
            // VSF_PRODUTO_ID
            // 
            this.VSF_PRODUTO_ID.DataPropertyName = "VSF_PRODUTO_ID";
            this.VSF_PRODUTO_ID.HeaderText = "ProdutoXX";
            this.VSF_PRODUTO_ID.Name = "VSF_PRODUTO_ID";
            this.VSF_PRODUTO_ID.ReadOnly = true;
            // 
            // VSF_NOME_ARQUIVO
            // 
            this.VSF_NOME_ARQUIVO.DataPropertyName = "VSF_NOME_ARQUIVO";
            this.VSF_NOME_ARQUIVO.HeaderText = "Nome arquivoXX";
            this.VSF_NOME_ARQUIVO.Name = "VSF_NOME_ARQUIVO";
            this.VSF_NOME_ARQUIVO.ReadOnly = true;
            // 
            // VSF_DATA_IMPLANTACAO
            // 
            this.VSF_DATA_IMPLANTACAO.DataPropertyName = "VSF_DATA_IMPLANTACAO";
            this.VSF_DATA_IMPLANTACAO.HeaderText = "Data implantaçãoXX";
            this.VSF_DATA_IMPLANTACAO.Name = "VSF_DATA_IMPLANTACAO";
            this.VSF_DATA_IMPLANTACAO.ReadOnly = true;
            // 
            // VSF_DEPENDENCIA_CRC
            // 
            this.VSF_DEPENDENCIA_CRC.DataPropertyName = "VSF_DEPENDENCIA_CRC";
            this.VSF_DEPENDENCIA_CRC.HeaderText = "CRC DependênciasXX";
            this.VSF_DEPENDENCIA_CRC.Name = "VSF_DEPENDENCIA_CRC";
            this.VSF_DEPENDENCIA_CRC.ReadOnly = true;
            // 
            // VSF_DEPENDENCIA_JSON
            // 
            this.VSF_DEPENDENCIA_JSON.DataPropertyName = "VSF_DEPENDENCIA_JSON";
            this.VSF_DEPENDENCIA_JSON.HeaderText = "Dependência JSONXX";
            this.VSF_DEPENDENCIA_JSON.Name = "VSF_DEPENDENCIA_JSON";
            this.VSF_DEPENDENCIA_JSON.ReadOnly = true;
            // 
            // MVS_CODIGO
            // 
            this.MVS_CODIGO.DataPropertyName = "MVS_CODIGO";
            this.MVS_CODIGO.HeaderText = "IDXX";
            this.MVS_CODIGO.Name = "MVS_CODIGO";
            this.MVS_CODIGO.ReadOnly = true;
            // 
            // MVS_PRODUTO_ID
            // 
            this.MVS_PRODUTO_ID.DataPropertyName = "MVS_PRODUTO_ID";
            this.MVS_PRODUTO_ID.HeaderText = "ProdutoXX";
            this.MVS_PRODUTO_ID.Name = "MVS_PRODUTO_ID";
            this.MVS_PRODUTO_ID.ReadOnly = true;
            // 
            // MVS_DATA_ULTIMA_VERIFICACAO
            // 
            this.MVS_DATA_ULTIMA_VERIFICACAO.DataPropertyName = "MVS_DATA_ULTIMA_VERIFICACAO";
            this.MVS_DATA_ULTIMA_VERIFICACAO.HeaderText = "DataXX";
            this.MVS_DATA_ULTIMA_VERIFICACAO.Name = "MVS_DATA_ULTIMA_VERIFICACAO";
            this.MVS_DATA_ULTIMA_VERIFICACAO.ReadOnly = true;
            // 
            // MVS_ULTIMA_VERSAO_DOWNLOAD
            // 
            this.MVS_ULTIMA_VERSAO_DOWNLOAD.DataPropertyName = "MVS_ULTIMA_VERSAO_DOWNLOAD";
            this.MVS_ULTIMA_VERSAO_DOWNLOAD.HeaderText = "Última versãoXX";
            this.MVS_ULTIMA_VERSAO_DOWNLOAD.Name = "MVS_ULTIMA_VERSAO_DOWNLOAD";
            this.MVS_ULTIMA_VERSAO_DOWNLOAD.ReadOnly = true;
            // 
            // MVS_TIPO_MONITORAMENTO
            // 
            this.MVS_TIPO_MONITORAMENTO.DataPropertyName = "MVS_TIPO_MONITORAMENTO";
            this.MVS_TIPO_MONITORAMENTO.HeaderText = "TipoXX";
            this.MVS_TIPO_MONITORAMENTO.Name = "MVS_TIPO_MONITORAMENTO";
            this.MVS_TIPO_MONITORAMENTO.ReadOnly = true;
            // 
            // MVS_STATUS_MONITORAMENTO
            // 
            this.MVS_STATUS_MONITORAMENTO.DataPropertyName = "MVS_STATUS_MONITORAMENTO";
            this.MVS_STATUS_MONITORAMENTO.HeaderText = "Status RequisiçãoXX";
            this.MVS_STATUS_MONITORAMENTO.Name = "MVS_STATUS_MONITORAMENTO";
            this.MVS_STATUS_MONITORAMENTO.ReadOnly = true;
            // 
            // MVS_DATA_SOLICITACAO_MONITORAMENTO
            // 
            this.MVS_DATA_SOLICITACAO_MONITORAMENTO.DataPropertyName = "MVS_DATA_SOLICITACAO_MONITORAMENTO";
            this.MVS_DATA_SOLICITACAO_MONITORAMENTO.HeaderText = "Data da solicitaçãoXX";
            this.MVS_DATA_SOLICITACAO_MONITORAMENTO.Name = "MVS_DATA_SOLICITACAO_MONITORAMENTO";
            this.MVS_DATA_SOLICITACAO_MONITORAMENTO.ReadOnly = true;
            // 
            // MVS_DADOS_DMP
            // 
            this.MVS_DADOS_DMP.DataPropertyName = "MVS_DADOS_DMP";
            this.MVS_DADOS_DMP.HeaderText = "DMPXX";
            this.MVS_DADOS_DMP.Name = "MVS_DADOS_DMP";
            this.MVS_DADOS_DMP.ReadOnly = true;
            // 
            // MVS_ASSINATURA
            // 
            this.MVS_ASSINATURA.DataPropertyName = "MVS_ASSINATURA";
            this.MVS_ASSINATURA.HeaderText = "AssinaturaXX";
            this.MVS_ASSINATURA.Name = "MVS_ASSINATURA";
            this.MVS_ASSINATURA.ReadOnly = true;
            // 
            // MVS_LOJA
            // 
            this.MVS_LOJA.DataPropertyName = "MVS_LOJA";
            this.MVS_LOJA.HeaderText = "LojaXX";
            this.MVS_LOJA.Name = "MVS_LOJA";
            this.MVS_LOJA.ReadOnly = true;
            // 
            // MVS_RESPOSTA_CLOUD
            // 
            this.MVS_RESPOSTA_CLOUD.DataPropertyName = "MVS_RESPOSTA_CLOUD";
            this.MVS_RESPOSTA_CLOUD.HeaderText = "Resposta CloudXX";
            this.MVS_RESPOSTA_CLOUD.Name = "MVS_RESPOSTA_CLOUD";
            this.MVS_RESPOSTA_CLOUD.ReadOnly = true;
            // 
            // MVS_ENDERECO_BALANCA_LOJA
            // 
            this.MVS_ENDERECO_BALANCA_LOJA.DataPropertyName = "MVS_ENDERECO_BALANCA_LOJA";
            this.MVS_ENDERECO_BALANCA_LOJA.HeaderText = "Endereço balança";
            this.MVS_ENDERECO_BALANCA_LOJA.Name = "MVS_ENDERECO_BALANCA_LOJA";
            this.MVS_ENDERECO_BALANCA_LOJA.ReadOnly = true;
            // 
            // MVS_REQUISICAO_MSG
            // 
            this.MVS_REQUISICAO_MSG.DataPropertyName = "MVS_REQUISICAO_MSG";
            this.MVS_REQUISICAO_MSG.HeaderText = "Mensagem requisiçãoXX";
            this.MVS_REQUISICAO_MSG.Name = "MVS_REQUISICAO_MSG";
            this.MVS_REQUISICAO_MSG.ReadOnly = true;
            // 
            // MVS_STATUS_CLOUD
            // 
            this.MVS_STATUS_CLOUD.DataPropertyName = "MVS_STATUS_CLOUD";
            this.MVS_STATUS_CLOUD.HeaderText = "Status CloudXX";
            this.MVS_STATUS_CLOUD.Name = "MVS_STATUS_CLOUD";
            this.MVS_STATUS_CLOUD.ReadOnly = true;
            // 
            // MVS_DMP_RELEVANTE
            // 
            this.MVS_DMP_RELEVANTE.DataPropertyName = "MVS_DMP_RELEVANTE";
            this.MVS_DMP_RELEVANTE.HeaderText = "DMP relevanteXX";
            this.MVS_DMP_RELEVANTE.Name = "MVS_DMP_RELEVANTE";
            this.MVS_DMP_RELEVANTE.ReadOnly = true;
            // 
            // gridRequisicaoLMP
            // 
            this.gridRequisicaoLMP.AllowUserToAddRows = false;
            this.gridRequisicaoLMP.AllowUserToDeleteRows = false;
            this.gridRequisicaoLMP.AllowUserToResizeRows = false;
            this.gridRequisicaoLMP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridRequisicaoLMP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.RAF_SEQUENCIAL,
            this.RAF_DATA_SOLICITACAO,
            this.RAF_SOLICITACAO_ATENDIDA,
            this.RAF_SOLICITACAO_LOJA});
            this.gridRequisicaoLMP.Location = new System.Drawing.Point(9, 270);
            this.gridRequisicaoLMP.Name = "gridRequisicaoLMP";
            this.gridRequisicaoLMP.ReadOnly = true;
            this.gridRequisicaoLMP.RowHeadersVisible = false;
            this.gridRequisicaoLMP.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridRequisicaoLMP.Size = new System.Drawing.Size(708, 124);
            this.gridRequisicaoLMP.TabIndex = 3;
            // 
            // RAF_SEQUENCIAL
            // 
            this.RAF_SEQUENCIAL.DataPropertyName = "RAF_SEQUENCIAL";
            this.RAF_SEQUENCIAL.HeaderText = "IDXX";
            this.RAF_SEQUENCIAL.Name = "RAF_SEQUENCIAL";
            this.RAF_SEQUENCIAL.ReadOnly = true;
            // 
            // RAF_DATA_SOLICITACAO
            // 
            this.RAF_DATA_SOLICITACAO.DataPropertyName = "RAF_DATA_SOLICITACAO";
            this.RAF_DATA_SOLICITACAO.HeaderText = "Data solicitaçãoXX";
            this.RAF_DATA_SOLICITACAO.Name = "RAF_DATA_SOLICITACAO";
            this.RAF_DATA_SOLICITACAO.ReadOnly = true;
            // 
            // RAF_SOLICITACAO_ATENDIDA
            // 
            this.RAF_SOLICITACAO_ATENDIDA.DataPropertyName = "RAF_SOLICITACAO_ATENDIDA";
            this.RAF_SOLICITACAO_ATENDIDA.HeaderText = "Solicitação atendidaXX";
            this.RAF_SOLICITACAO_ATENDIDA.Name = "RAF_SOLICITACAO_ATENDIDA";
            this.RAF_SOLICITACAO_ATENDIDA.ReadOnly = true;
            // 
            // RAF_SOLICITACAO_LOJA
            // 
            this.RAF_SOLICITACAO_LOJA.DataPropertyName = "RAF_SOLICITACAO_LOJA";
            this.RAF_SOLICITACAO_LOJA.HeaderText = "Loja solicitanteXX";
            this.RAF_SOLICITACAO_LOJA.Name = "RAF_SOLICITACAO_LOJA";
            this.RAF_SOLICITACAO_LOJA.ReadOnly = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 237);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(179, 13);
            this.label1.TabIndex = 4;
            this.label1.Tag = "2002384";
            this.label1.Text = "Requisições do MGV para o LMPXX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 432);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 13);
            this.label2.TabIndex = 5;
            this.label2.Tag = "2002385";
            this.label2.Text = "Softwares já disponíveisXX";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(276, 13);
            this.label3.TabIndex = 6;
            this.label3.Tag = "2002386";
            this.label3.Text = "Requisições de verificação de atualização automáticaXX";
            // 
            // frInformacoesAtualizacaoAutomatica
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(832, 691);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnSair);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frInformacoesAtualizacaoAutomatica";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "115700";
            this.Text = "Informações sobre os bancos de dadosXX";
            this.Load += new System.EventHandler(this.frInformacoesBD_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridTables)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSoftwaresBaixados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRequisicaoLMP)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridTables;
        private System.Windows.Forms.Button btnSair;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView gridSoftwaresBaixados;
        private System.Windows.Forms.DataGridViewTextBoxColumn VSF_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn VSF_VERSAO;
        private System.Windows.Forms.DataGridViewTextBoxColumn VSF_VERSAO_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn VSF_DATA;
        private System.Windows.Forms.DataGridViewTextBoxColumn VSF_CRC;
        private System.Windows.Forms.DataGridViewTextBoxColumn VSF_PRODUTO_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn VSF_NOME_ARQUIVO;
        private System.Windows.Forms.DataGridViewTextBoxColumn VSF_DATA_IMPLANTACAO;
        private System.Windows.Forms.DataGridViewTextBoxColumn VSF_DEPENDENCIA_CRC;
        private System.Windows.Forms.DataGridViewTextBoxColumn VSF_DEPENDENCIA_JSON;
        private System.Windows.Forms.DataGridViewTextBoxColumn MVS_CODIGO;
        private System.Windows.Forms.DataGridViewTextBoxColumn MVS_PRODUTO_ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn MVS_DATA_ULTIMA_VERIFICACAO;
        private System.Windows.Forms.DataGridViewTextBoxColumn MVS_ULTIMA_VERSAO_DOWNLOAD;
        private System.Windows.Forms.DataGridViewTextBoxColumn MVS_TIPO_MONITORAMENTO;
        private System.Windows.Forms.DataGridViewTextBoxColumn MVS_STATUS_MONITORAMENTO;
        private System.Windows.Forms.DataGridViewTextBoxColumn MVS_DATA_SOLICITACAO_MONITORAMENTO;
        private System.Windows.Forms.DataGridViewTextBoxColumn MVS_DADOS_DMP;
        private System.Windows.Forms.DataGridViewTextBoxColumn MVS_ASSINATURA;
        private System.Windows.Forms.DataGridViewTextBoxColumn MVS_LOJA;
        private System.Windows.Forms.DataGridViewTextBoxColumn MVS_RESPOSTA_CLOUD;
        private System.Windows.Forms.DataGridViewTextBoxColumn MVS_ENDERECO_BALANCA_LOJA;
        private System.Windows.Forms.DataGridViewTextBoxColumn MVS_REQUISICAO_MSG;
        private System.Windows.Forms.DataGridViewTextBoxColumn MVS_STATUS_CLOUD;
        private System.Windows.Forms.DataGridViewTextBoxColumn MVS_DMP_RELEVANTE;
        private System.Windows.Forms.DataGridView gridRequisicaoLMP;
        private System.Windows.Forms.DataGridViewTextBoxColumn RAF_SEQUENCIAL;
        private System.Windows.Forms.DataGridViewTextBoxColumn RAF_DATA_SOLICITACAO;
        private System.Windows.Forms.DataGridViewTextBoxColumn RAF_SOLICITACAO_ATENDIDA;
        private System.Windows.Forms.DataGridViewTextBoxColumn RAF_SOLICITACAO_LOJA;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
    }
}
