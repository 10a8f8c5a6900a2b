/*
 * Lets the user pick fields from CamposFlexibilizacaoGeralEnum for a label ordering and set their
 * sequence, using two list boxes: available fields and added fields. Inicializa loads the saved
 * order from configuracao.OrdemFlexibilizacaoTotal through ConfiguracaoAplicacaoNegocio, then
 * fills the available list with every remaining enum value. Each button handler changes the two
 * lists, then AtualizaOrdemCampos renumbers the added fields' Ordem, and the boxes are rebound to
 * sorted copies. ObtemConfiguracaoCamposConfigurados turns the added fields into a string of enum
 * integers. Both lists are null until Inicializa runs, so it must be called first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.UserControlsConfiguracao
{
    public class ucCfgFlexibilizacaoTotalEtiqueta : ucCfgBase
    {
        private enum OperacaoCampoCode128
        {
            Adicionar = 1,
            Remover = -1
        }

        #region [ ATRIBUTOS UTILIZADOS ]
        /// <summary>
        /// Goes between the enum integers in ObtemConfiguracaoCamposConfigurados, giving for
        /// example "4;1;7".
        /// </summary>
        private const string SEPARADOR_CAMPOS = ";";
        /// <summary>
        /// Kept from Inicializa; only its OrdemFlexibilizacaoTotal is read, when the added fields
        /// are loaded.
        /// </summary>
        private ConfiguracaoAplicacaoTO configuracao;
        /// <summary>
        /// Added fields, which AtualizaOrdemCampos renumbers to Ordem 0..Count-1. This field is
        /// replaced by new list instances, and the list boxes are bound to sorted copies, never to
        /// this list itself.
        /// </summary>
        private List<OrdemFlexibilizacaoTotalTO> listaCamposAdicionados;
        /// <summary>
        /// Fields not chosen; AtualizaOrdemCampos sets their Ordem to null.
        /// </summary>
        private List<OrdemFlexibilizacaoTotalTO> listaCamposDisponiveis;
        private System.ComponentModel.IContainer components = null;
        #endregion

        public ucCfgFlexibilizacaoTotalEtiqueta()
        {
            InitializeComponent();
        }
        public override void Inicializa(Navegacao controleNavegacao, ConfiguracaoAplicacaoTO configuracao)
        {
            this.configuracao = configuracao;

            base.Inicializa(controleNavegacao, configuracao);

            // On the first call DataSource is null, so each list starts empty. On a later call the
            // copies bound earlier are reused, which is why the fill methods below remove matches
            // and skip duplicates.
            listaCamposAdicionados = lbCamposAdicionadosFlexibilizacao.DataSource as List<OrdemFlexibilizacaoTotalTO> ??
                                    new List<OrdemFlexibilizacaoTotalTO>();
            
            listaCamposDisponiveis = lbCamposDisponiveisParaFlexibilizacao.DataSource as List<OrdemFlexibilizacaoTotalTO> ??
                                    new List<OrdemFlexibilizacaoTotalTO>();

            // Added fields must load first so that PreencheCamposDisponiveis can leave them out of
            // the available list.
            PreencheTelaFormatacao();
        }

        public void PreencheTelaFormatacao()
        {
            PreencheCamposAdicionados();
            PreencheCamposDisponiveis();
        }

        public void LimpaCampos()
        {
            // Available items are not re-sorted here; once their Ordem is null,
            // ConfiguraOrdemCamposNoListBox shows them in enum order.
            listaCamposDisponiveis.AddRange(listaCamposAdicionados);
            listaCamposAdicionados.Clear();

            AtualizaOrdemCampos();
            ConfiguraCamposNaTela();
        }

        private void PreencheCamposAdicionados()
        {
            // A null result from the loader falls back to an empty list, so the loops below never
            // see null.
            listaCamposAdicionados = ConfiguracaoAplicacaoNegocio.ObtemOrdemFlexibilizacaoTotalCampos(configuracao.OrdemFlexibilizacaoTotal) ??
                                     new List<OrdemFlexibilizacaoTotalTO>();

            foreach (var campo in listaCamposAdicionados)
            {
                // Matches by Campo rather than by reference, because the loaded objects are new
                // instances, distinct from any reused available items.
                listaCamposDisponiveis.RemoveAll(c => c.Campo == campo.Campo);
            }

            // Carregando os campos adicionados na lista de campos adicionados.
            ConfiguraOrdemCamposNoListBox(listaCamposAdicionados, lbCamposAdicionadosFlexibilizacao,
                "CampoTraduzido");
        }

        private void PreencheCamposDisponiveis()
        {
            foreach (object campo in Enum.GetValues(typeof (CamposFlexibilizacaoGeralEnum)))
            {
                // Adds an enum value only if neither list already holds it, so running Inicializa
                // again adds no duplicates.
                if (
                    !listaCamposAdicionados.Where(c => c.Campo == (CamposFlexibilizacaoGeralEnum) (campo)).Any() &&
                    !listaCamposDisponiveis.Where(c => c.Campo == (CamposFlexibilizacaoGeralEnum) (campo)).Any())
                    listaCamposDisponiveis.Add(new OrdemFlexibilizacaoTotalTO((CamposFlexibilizacaoGeralEnum)campo));
            }
            listaCamposDisponiveis = listaCamposDisponiveis.OrderBy(c => (int)c.Campo).ToList();

            // Carregando os campos disponiveis na lista de campos disponiveis.
            ConfiguraOrdemCamposNoListBox(listaCamposDisponiveis, lbCamposDisponiveisParaFlexibilizacao,
                                          "CampoTraduzido");

        }

        #region [ ACOES DE USUARIO ]

        private void ConfiguraCamposNaTela()
        {
            // Campos a serem configurados
            var nomeDoAtributoExibicaoNoListBox = "CampoTraduzido";

            // Configurando campos na tela.
            ConfiguraOrdemCamposNoListBox(listaCamposDisponiveis, lbCamposDisponiveisParaFlexibilizacao,
                                          nomeDoAtributoExibicaoNoListBox);

            ConfiguraOrdemCamposNoListBox(listaCamposAdicionados, lbCamposAdicionadosFlexibilizacao,
                                          nomeDoAtributoExibicaoNoListBox);
        }

        #region [ OPERACOES DOS CONFIGURACOES DOS CAMPOS (CONFIGURACAO MODO DE LEITURA PADRAO) ]
        private void btnMoverCampoAcima_Click(object sender, EventArgs e)
        {
            MoveCampoAcima();
        }

        private void btnMoverCampoAbaixo_Click(object sender, EventArgs e)
        {
            MoveCampoAbaixo();
        }

        /// <summary>
        /// Swaps the selected field's Ordem with the field one place above. For example, Ordem 2
        /// becomes 1 and the field at 1 becomes 2. This relies on Ordem values being contiguous
        /// from 0; otherwise the neighbour lookup returns null.
        /// </summary>
        private void MoveCampoAcima()
        {
            var campoSelecionado = lbCamposAdicionadosFlexibilizacao.SelectedItem as OrdemFlexibilizacaoTotalTO;
            if (campoSelecionado == null || campoSelecionado.Ordem == null) return;

            var ordemDoCampo = campoSelecionado.Ordem.Value;
            if (ordemDoCampo != 0)
            {
                // The bound copy holds the same object references, so looking up by Ordem finds
                // the selected instance itself.
                var campo = listaCamposAdicionados.FirstOrDefault(c => c.Ordem == ordemDoCampo);
                var campoAbaixo = listaCamposAdicionados.FirstOrDefault(c => c.Ordem == ordemDoCampo - 1);

                campo.Ordem = ordemDoCampo - 1;
                campoAbaixo.Ordem = ordemDoCampo;

                ConfiguraOrdemCamposNoListBox(listaCamposAdicionados, lbCamposAdicionadosFlexibilizacao, "CampoTraduzido");
                // Rebinding has already sorted the box by the swapped Ordem values; this re-sorts
                // the field list to match and renumbers it.
                AtualizaOrdemCampos();
                
                // Rebinding clears the selection. Because the box is sorted by Ordem, the new
                // Ordem is also the item's index, so the moved item stays selected.
                if (campo.Ordem != null) lbCamposAdicionadosFlexibilizacao.SelectedIndex = campo.Ordem.Value;
            }
        }

        private void MoveCampoAbaixo()
        {
            var campoSelecionado = lbCamposAdicionadosFlexibilizacao.SelectedItem as OrdemFlexibilizacaoTotalTO;
            if (campoSelecionado == null || campoSelecionado.Ordem == null) return;

            var ordemDoCampo = campoSelecionado.Ordem.Value;
            // The last field cannot move down. For example, with Count 4, Ordem 3 is left as it
            // is.
            if (ordemDoCampo != listaCamposAdicionados.Count - 1)
            {
                var campo = listaCamposAdicionados.FirstOrDefault(c => c.Ordem == ordemDoCampo);
                var campoAceima = listaCamposAdicionados.FirstOrDefault(c => c.Ordem == ordemDoCampo + 1);

                campo.Ordem = ordemDoCampo + 1;
                campoAceima.Ordem = ordemDoCampo;

                ConfiguraOrdemCamposNoListBox(listaCamposAdicionados, lbCamposAdicionadosFlexibilizacao, "CampoTraduzido");
                AtualizaOrdemCampos();
                
                if (campo.Ordem != null) lbCamposAdicionadosFlexibilizacao.SelectedIndex = campo.Ordem.Value;
            }
        }

        #endregion

        #region [ OPERACOES ESPECIFICAS DOS CAMPOS CODE128 ]

        private void btnAdicionarCampo_Click(object sender, EventArgs e)
        {
            var campoAdicionar = lbCamposDisponiveisParaFlexibilizacao.SelectedItem as OrdemFlexibilizacaoTotalTO;
            if (campoAdicionar != null) AdicionaCampoCode128(campoAdicionar);
        }

        /// <summary>
        /// The field gets Ordem = Count, so it lands at the end of the added list.
        /// </summary>
        private void AdicionaCampoCode128(OrdemFlexibilizacaoTotalTO campoAdicionar)
        {
            var indexSelecionado = lbCamposDisponiveisParaFlexibilizacao.SelectedIndex;

            campoAdicionar.Ordem = listaCamposAdicionados.Count;
            listaCamposAdicionados.Add(campoAdicionar);
            listaCamposDisponiveis.Remove(campoAdicionar);

            AtualizaOrdemCampos();
            ConfiguraCamposNaTela();

            // Restores a selection only when the old index was 2 or more; for example, index 3
            // selects 2. Otherwise the box keeps the default selection it gets from rebinding.
            if (indexSelecionado - 1 > 0) lbCamposDisponiveisParaFlexibilizacao.SelectedIndex = indexSelecionado - 1;
        }

        private void btnRemoverCampo_Click(object sender, EventArgs e)
        {
            var campoRemover = lbCamposAdicionadosFlexibilizacao.SelectedItem as OrdemFlexibilizacaoTotalTO;
            if (campoRemover != null) RemoveCampoCode128(campoRemover);
        }

        private void RemoveCampoCode128(OrdemFlexibilizacaoTotalTO campoRemover)
        {
            var indexSelecionado = lbCamposAdicionadosFlexibilizacao.SelectedIndex;

            // A null Ordem makes the field sort by enum value among the available ones, which all
            // have null Ordem.
            campoRemover.Ordem = null;
            listaCamposAdicionados.Remove(campoRemover);
            listaCamposDisponiveis.Add(campoRemover);

            AtualizaOrdemCampos(); 
            ConfiguraCamposNaTela();

            if (indexSelecionado - 1 > 0) lbCamposAdicionadosFlexibilizacao.SelectedIndex = indexSelecionado - 1;
        }

        private void btnAdicionarTodosCampos_Click(object sender, EventArgs e)
        {
            // Moved fields get an Ordem after the existing ones, in enum order. The boxes are
            // rebound after renumbering, so the display matches the saved order.
            var proximaOrdem = listaCamposAdicionados.Count;
            foreach (var campo in listaCamposDisponiveis.OrderBy(c => (int)c.Campo))
                campo.Ordem = proximaOrdem++;
            // AddRange appends in the list's own order; AtualizaOrdemCampos then sorts by the
            // Ordem just assigned.
            listaCamposAdicionados.AddRange(listaCamposDisponiveis);
            listaCamposDisponiveis.Clear();

            AtualizaOrdemCampos();
            ConfiguraCamposNaTela();
        }

        private void btnRemoverTodosCampos_Click(object sender, EventArgs e)
        {
            LimpaCampos();
        }

        #endregion

        #region [ Metodos Utilitarios ]

        /// <summary>
        /// Relaciona os campos a serem exibidos em um listbox.
        /// </summary>
        /// <param name="nomeDoAtributoExibicao">Nome da coluna da lista de acordo com o campo que será exibido.</param>
        /// <param name="classificar">TRUE classificar a lista ordenada, FALSE nao classifica a lista.</param>
        private void ConfiguraOrdemCamposNoListBox(List<OrdemFlexibilizacaoTotalTO> lista, ListBox listBox, string nomeDoAtributoExibicao, bool classificar = true)
        {
            // Null Ordem sorts before any number, and ThenBy breaks ties by enum value. ToList
            // produces a new list, so the box never shares the field's list.
            if (classificar)
                lista = lista.OrderBy(c => c.Ordem).ThenBy(c => (int)c.Campo).ToList();

            // Clearing DataSource first drops the previous binding before the new list is
            // attached.
            listBox.DataSource = null;
            listBox.DataSource = lista;
            listBox.DisplayMember = nomeDoAtributoExibicao;
        }

        /// <summary>
        /// Sorts the added fields by their current Ordem, then renumbers them from 0 in that order.
        /// For example, Ordem 0, 2, 5 becomes 0, 1, 2. The field ends up holding a new list
        /// instance.
        /// </summary>
        private void AtualizaOrdemCampos()
        {
            for (int i = 0; i < listaCamposDisponiveis.Count; i++)
            {
                listaCamposDisponiveis[i].Ordem = null;
            }

            listaCamposAdicionados = listaCamposAdicionados.OrderBy(c => c.Ordem).ToList();
            for (int i = 0; i < listaCamposAdicionados.Count; i++)
            {
                listaCamposAdicionados[i].Ordem = i;
            }
        }

        public string ObtemConfiguracaoCamposConfigurados()
        {
            string campos = "";
            // Keeps the current order of listaCamposAdicionados. For example, fields with enum
            // values 4, 1 and 7 give "4;1;7", and an empty list gives an empty string.
            campos = string.Join(SEPARADOR_CAMPOS, listaCamposAdicionados.Select(c => ((int)c.Campo).ToString()).ToList<string>());
            return campos;
        }

        #endregion
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; child controls are left to
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbConfiguracoesFlexibilizacaoTotal = new System.Windows.Forms.GroupBox();
            this.lbCamposDisponiveisParaFlexibilizacao = new System.Windows.Forms.ListBox();
            this.btnRemoverTodosCampos = new System.Windows.Forms.Button();
            this.lbCamposAdicionadosFlexibilizacao = new System.Windows.Forms.ListBox();
            this.btnAdicionarTodosCampos = new System.Windows.Forms.Button();
            this.btnMoverCampoAcima = new System.Windows.Forms.Button();
            this.btnRemoverCampo = new System.Windows.Forms.Button();
            this.btnMoverCampoAbaixo = new System.Windows.Forms.Button();
            this.btnAdicionarCampo = new System.Windows.Forms.Button();
            this.gbConfiguracoesFlexibilizacaoTotal.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbConfiguracoesFlexibilizacaoTotal
            // 
            this.gbConfiguracoesFlexibilizacaoTotal.Controls.Add(this.lbCamposDisponiveisParaFlexibilizacao);
            this.gbConfiguracoesFlexibilizacaoTotal.Controls.Add(this.btnRemoverTodosCampos);
            this.gbConfiguracoesFlexibilizacaoTotal.Controls.Add(this.lbCamposAdicionadosFlexibilizacao);
            this.gbConfiguracoesFlexibilizacaoTotal.Controls.Add(this.btnAdicionarTodosCampos);
            this.gbConfiguracoesFlexibilizacaoTotal.Controls.Add(this.btnMoverCampoAcima);
            this.gbConfiguracoesFlexibilizacaoTotal.Controls.Add(this.btnRemoverCampo);
            this.gbConfiguracoesFlexibilizacaoTotal.Controls.Add(this.btnMoverCampoAbaixo);
            this.gbConfiguracoesFlexibilizacaoTotal.Controls.Add(this.btnAdicionarCampo);
            this.gbConfiguracoesFlexibilizacaoTotal.Location = new System.Drawing.Point(6, 3);
            this.gbConfiguracoesFlexibilizacaoTotal.Name = "gbConfiguracoesFlexibilizacaoTotal";
            this.gbConfiguracoesFlexibilizacaoTotal.Size = new System.Drawing.Size(555, 288);
            this.gbConfiguracoesFlexibilizacaoTotal.TabIndex = 51;
            this.gbConfiguracoesFlexibilizacaoTotal.TabStop = false;
            this.gbConfiguracoesFlexibilizacaoTotal.Tag = "2002124";
            this.gbConfiguracoesFlexibilizacaoTotal.Text = "Configurações Campos Para Flexibilização TotalXX";
            // 
            // lbCamposDisponiveisParaFlexibilizacao
            // 
            this.lbCamposDisponiveisParaFlexibilizacao.FormattingEnabled = true;
            this.lbCamposDisponiveisParaFlexibilizacao.Location = new System.Drawing.Point(6, 23);
            this.lbCamposDisponiveisParaFlexibilizacao.Name = "lbCamposDisponiveisParaFlexibilizacao";
            this.lbCamposDisponiveisParaFlexibilizacao.Size = new System.Drawing.Size(176, 251);
            this.lbCamposDisponiveisParaFlexibilizacao.TabIndex = 1;
            // 
            // btnRemoverTodosCampos
            // 
            this.btnRemoverTodosCampos.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.double_arrow_left;
            this.btnRemoverTodosCampos.Location = new System.Drawing.Point(185, 189);
            this.btnRemoverTodosCampos.Name = "btnRemoverTodosCampos";
            this.btnRemoverTodosCampos.Size = new System.Drawing.Size(92, 39);
            this.btnRemoverTodosCampos.TabIndex = 43;
            this.btnRemoverTodosCampos.Tag = "123127";
            this.btnRemoverTodosCampos.Text = "Remover Todos";
            this.btnRemoverTodosCampos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRemoverTodosCampos.UseVisualStyleBackColor = true;
            this.btnRemoverTodosCampos.Click += new System.EventHandler(this.btnRemoverTodosCampos_Click);
            // 
            // lbCamposAdicionadosFlexibilizacao
            // 
            this.lbCamposAdicionadosFlexibilizacao.FormattingEnabled = true;
            this.lbCamposAdicionadosFlexibilizacao.Location = new System.Drawing.Point(280, 23);
            this.lbCamposAdicionadosFlexibilizacao.Name = "lbCamposAdicionadosFlexibilizacao";
            this.lbCamposAdicionadosFlexibilizacao.Size = new System.Drawing.Size(176, 251);
            this.lbCamposAdicionadosFlexibilizacao.TabIndex = 2;
            // 
            // btnAdicionarTodosCampos
            // 
            this.btnAdicionarTodosCampos.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.double_arrow_right;
            this.btnAdicionarTodosCampos.Location = new System.Drawing.Point(185, 69);
            this.btnAdicionarTodosCampos.Name = "btnAdicionarTodosCampos";
            this.btnAdicionarTodosCampos.Size = new System.Drawing.Size(92, 39);
            this.btnAdicionarTodosCampos.TabIndex = 40;
            this.btnAdicionarTodosCampos.Tag = "123125";
            this.btnAdicionarTodosCampos.Text = "Adicionar Todos";
            this.btnAdicionarTodosCampos.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdicionarTodosCampos.UseVisualStyleBackColor = true;
            this.btnAdicionarTodosCampos.Click += new System.EventHandler(this.btnAdicionarTodosCampos_Click);
            // 
            // btnMoverCampoAcima
            // 
            this.btnMoverCampoAcima.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.arrow_top_sharp_thick;
            this.btnMoverCampoAcima.Location = new System.Drawing.Point(461, 109);
            this.btnMoverCampoAcima.Name = "btnMoverCampoAcima";
            this.btnMoverCampoAcima.Size = new System.Drawing.Size(92, 39);
            this.btnMoverCampoAcima.TabIndex = 44;
            this.btnMoverCampoAcima.Tag = "19087";
            this.btnMoverCampoAcima.Text = "Mover AcimaX";
            this.btnMoverCampoAcima.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnMoverCampoAcima.UseVisualStyleBackColor = true;
            this.btnMoverCampoAcima.Click += new System.EventHandler(this.btnMoverCampoAcima_Click);
            // 
            // btnRemoverCampo
            // 
            this.btnRemoverCampo.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.left_arrow;
            this.btnRemoverCampo.Location = new System.Drawing.Point(185, 149);
            this.btnRemoverCampo.Name = "btnRemoverCampo";
            this.btnRemoverCampo.Size = new System.Drawing.Size(92, 39);
            this.btnRemoverCampo.TabIndex = 42;
            this.btnRemoverCampo.Tag = "123126";
            this.btnRemoverCampo.Text = "RemoverX";
            this.btnRemoverCampo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnRemoverCampo.UseVisualStyleBackColor = true;
            this.btnRemoverCampo.Click += new System.EventHandler(this.btnRemoverCampo_Click);
            // 
            // btnMoverCampoAbaixo
            // 
            this.btnMoverCampoAbaixo.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.arrow_down_sharp_thick;
            this.btnMoverCampoAbaixo.Location = new System.Drawing.Point(461, 149);
            this.btnMoverCampoAbaixo.Name = "btnMoverCampoAbaixo";
            this.btnMoverCampoAbaixo.Size = new System.Drawing.Size(92, 39);
            this.btnMoverCampoAbaixo.TabIndex = 45;
            this.btnMoverCampoAbaixo.Tag = "19088";
            this.btnMoverCampoAbaixo.Text = "Mover AbaixoX";
            this.btnMoverCampoAbaixo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnMoverCampoAbaixo.UseVisualStyleBackColor = true;
            this.btnMoverCampoAbaixo.Click += new System.EventHandler(this.btnMoverCampoAbaixo_Click);
            // 
            // btnAdicionarCampo
            // 
            this.btnAdicionarCampo.Image = global::Alnolor.MGV7.Formularios.Properties.Resources.right_arrow;
            this.btnAdicionarCampo.Location = new System.Drawing.Point(185, 109);
            this.btnAdicionarCampo.Name = "btnAdicionarCampo";
            this.btnAdicionarCampo.Size = new System.Drawing.Size(92, 39);
            this.btnAdicionarCampo.TabIndex = 41;
            this.btnAdicionarCampo.Tag = "123124";
            this.btnAdicionarCampo.Text = "AdicionarX";
            this.btnAdicionarCampo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnAdicionarCampo.UseVisualStyleBackColor = true;
            this.btnAdicionarCampo.Click += new System.EventHandler(this.btnAdicionarCampo_Click);
            // 
            // ucCfgFlexibilizacaoTotalEtiqueta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbConfiguracoesFlexibilizacaoTotal);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ucCfgFlexibilizacaoTotalEtiqueta";
            this.Size = new System.Drawing.Size(568, 298);
            this.gbConfiguracoesFlexibilizacaoTotal.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private GroupBox gbConfiguracoesFlexibilizacaoTotal;
        private ListBox lbCamposDisponiveisParaFlexibilizacao;
        private Button btnMoverCampoAcima;
        private Button btnRemoverCampo;
        private Button btnMoverCampoAbaixo;
        private Button btnAdicionarCampo;
        public ListBox lbCamposAdicionadosFlexibilizacao;
        public Button btnRemoverTodosCampos;
        private Button btnAdicionarTodosCampos;
        #endregion
    }
}
