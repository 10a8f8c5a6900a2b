/*
 * Loads one user profile into the edit form and writes the user's edits back before navGeral saves
 * it. When a record is loaded, the OnPreencheDadosFormulario handler copies
 * FPerfilUsuarioNegocio.FPerfilUsuarioTO into the text boxes and fills three lists keyed by the
 * profile sequence: access types, stores and APIs. Check changes in those lists put navGeral into
 * editing state. navGeral_AntesDeSalvar validates the input and then sets the TO and the three
 * list properties on FPerfilUsuarioNegocio; setting CancelaProximaAcao stops the save. The profile
 * coded "ADM01" is locked: it cannot be deleted and most of its fields are disabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Atributos;

namespace Alnolor.MGV7.Formularios.Comuns.Usuario
{
    public partial class frCadPerfilUsuario : Alnolor.MGV7.Formularios.Base.frManutencaoCad
    {
        /// <summary>
        /// Builds the controls and then translates the grid headers; the translation must come
        /// after InitializeComponent because the columns are created there. The code box starts
        /// disabled and is not re-enabled anywhere in this file.
        /// </summary>
        public frCadPerfilUsuario()
        {
            InitializeComponent();
            TraduzirCabecalhoGrid();

            this.XmlPesquisaAvancada = "XmlPerfilUsuario.xml";
            this.txtCodigoPerfil.Enabled = false;
        }

        /// <summary>
        /// Runs after a record has been loaded into the business object. The order matters: fields
        /// and lists are filled first, and the "ADM01" lock is applied last so that it overrides
        /// the state set by navGeral.EstadoNavegacao.
        /// </summary>
        private void frCadPerfilUsuario_OnPreencheDadosFormulario(object sender, EventArgs e)
        {
            PerfilUsuarioTO perfilTO = this.FPerfilUsuarioNegocio.FPerfilUsuarioTO;
            txtNomePerfil.Text = perfilTO.Descricao;
            txtCodigoPerfil.Text = perfilTO.CodigoPerfil;

            this.txtDataAlteracao.Text = perfilTO.Data.ToString("dd/MM/yyyy - HH:mm");
            //Tratamento para exibir a aba de acessos a APIs somente se a FUNCIONALIDADE DE REST API estiver ativada
            if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.RestAPIsModoCentral))
            {
                // The Contains checks make this safe to run for every record without adding the
                // tab twice. PreencheAcessosAPIs removes the tab again outside ModoCentral, so the
                // tab stays visible only when the feature is active and the system is in
                // ModoCentral.
                if (!tcPerfil.TabPages.Contains(tpAcessosAPIs))
                    tcPerfil.TabPages.Add(tpAcessosAPIs);

            }
            else
            {
                if (tcPerfil.TabPages.Contains(tpAcessosAPIs))
                    tcPerfil.TabPages.Remove(tpAcessosAPIs);
            }

            AcessosPerfilNegocio negcAcessos = new AcessosPerfilNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            // The business object's Codigo is parsed to the profile sequence, with 0 passed as the
            // default value.
            int seqPerfil = Alnolor.Componentes.Metodos.TryConvert(this.FPerfilUsuarioNegocio.Codigo, 0);

            List<GenericTO> lisAcessos = negcAcessos.SelecionaTipoAcessoPorPerfil(seqPerfil);

            // Binding only supplies the items; check state is not bound. The loop therefore sets
            // every item from GenericTO.Acesso, both true and false, so the box mirrors the loaded
            // flags.
            this.ckAcessos.DataSource = lisAcessos;            
            this.ckAcessos.DisplayMember = "DescricaoTO";
            this.ckAcessos.ValueMember = "Codigo";

            for (int i = 0; i < this.ckAcessos.Items.Count; i++)
            {
                if (((GenericTO)this.ckAcessos.Items[i]).Acesso)
                {
                    this.ckAcessos.SetItemChecked(i, true);
                } 
                else
                {
                    this.ckAcessos.SetItemChecked(i, false);
                }
            }
            PreencheAcessosLojasCentral();
            PreencheAcessosAPIs();
            // Called after all lists are filled, because SetItemChecked in those fills can fire
            // the ItemCheck handlers that switch navGeral into editing state.
            navGeral.EstadoNavegacao();

            if (txtCodigoPerfil.Text.Equals("ADM01"))
            {
                // A fresh EstadoBotoesNavegacao is built with botaoExcluir false, so the "ADM01"
                // profile cannot be deleted.
                EstadoBotoesNavegacao estado = new EstadoBotoesNavegacao();
                (navGeral).ConfigBotoesNavegacao = estado;
                navGeral.ConfigBotoesNavegacao.botaoExcluir = false;
                navGeral.EstadoNavegacao();
            }
            else
            {
                // Other profiles get a fresh default configuration and ModoReadOnly false, so the
                // locked state left by a previously shown "ADM01" record does not carry over.
                EstadoBotoesNavegacao estado = new EstadoBotoesNavegacao();
                navGeral.ConfigBotoesNavegacao = estado;
                navGeral.ModoReadOnly = false;
                navGeral.EstadoNavegacao();
            }

            // For "ADM01", the access-type list, its select-all control, the API grid and the name
            // are disabled. The store list and its select-all control are not touched here.
            this.ckAcessos.Enabled = !txtCodigoPerfil.Text.Equals("ADM01");
            DesbilitaDatagrid(this.dgvAPI, !txtCodigoPerfil.Text.Equals("ADM01"));
            this.txtNomePerfil.Enabled = !txtCodigoPerfil.Text.Equals("ADM01");
            this.ucMarcaDesmarcaTodos1.Enabled = !txtCodigoPerfil.Text.Equals("ADM01");
        }

        /// <summary>
        /// Sets Enabled on dgvAPI and its select-all control, then recolors the grid passed in with
        /// system colors. EnableHeadersVisualStyles is turned off in the disabled branch because
        /// header colors are ignored while visual styles are on.
        /// </summary>
        private void DesbilitaDatagrid(DataGridView dgv, bool enabled)
        {
            dgvAPI.Enabled = enabled;
            ucMarcaDesmarcaTodos3.Enabled = enabled;

            if (enabled)
            {
                dgv.EnableHeadersVisualStyles = true;
                dgv.BackgroundColor = SystemColors.Window;
                dgv.DefaultCellStyle.BackColor = SystemColors.Window;
                dgv.DefaultCellStyle.ForeColor = SystemColors.ControlText;
                dgv.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.Control;
                dgv.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.ControlText;
                dgv.RowHeadersDefaultCellStyle.BackColor = SystemColors.Control;
                dgv.RowHeadersDefaultCellStyle.ForeColor = SystemColors.ControlText;
                dgv.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
                dgv.DefaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            }
            else
            {
                dgv.EnableHeadersVisualStyles = false;
                dgv.BackgroundColor = SystemColors.Control;
                dgv.DefaultCellStyle.BackColor = SystemColors.Control;
                dgv.DefaultCellStyle.ForeColor = SystemColors.GrayText;
                dgv.ColumnHeadersDefaultCellStyle.BackColor = SystemColors.ControlDark;
                dgv.ColumnHeadersDefaultCellStyle.ForeColor = SystemColors.GrayText;
                dgv.RowHeadersDefaultCellStyle.BackColor = SystemColors.ControlDark;
                dgv.RowHeadersDefaultCellStyle.ForeColor = SystemColors.GrayText;
                dgv.DefaultCellStyle.SelectionBackColor = SystemColors.Control;
                dgv.DefaultCellStyle.SelectionForeColor = SystemColors.GrayText;
            }

        }

        /// <summary>
        /// Replaces the designer's header texts with translations looked up by tag. The second
        /// argument is the text used when no translation is found.
        /// </summary>
        private void TraduzirCabecalhoGrid()
        {
            colAtivas.HeaderText = TraducaoAlnolor.TraduzTagCache(2002634, "AtivasXX");
            colAPIs.HeaderText = TraducaoAlnolor.TraduzTagCache(2002546, "APIsXX");
            colTipoAPI.HeaderText = TraducaoAlnolor.TraduzTagCache(2002635, "Tipo de APIsXX");
        }

        /// <summary>
        /// Metodo : Método que preenche a lista de acessos com Lojas.
        /// </summary>       
        private void PreencheAcessosLojasCentral()
        {
            // Store access exists only in ModoCentral. Outside it, the store tab is removed
            // instead of filled.
            if (InformacoesMGV.ModoCentral)
            {
                int seqPerfil = Alnolor.Componentes.Metodos.TryConvert(this.FPerfilUsuarioNegocio.Codigo, 0);
                AcessosPerfilLojaNegocio negAcessos = new AcessosPerfilLojaNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                List<AcessosPerfilLojaTO> lisAcessos = negAcessos.SelecionaAcessoLojaPorPerfil(seqPerfil);

                this.ckAcessosLojas.DataSource = lisAcessos;
                this.ckAcessosLojas.DisplayMember = "DescricaoTO";
                this.ckAcessosLojas.ValueMember = "Codigo";

                // The loop indexes lisAcessos directly because it is the same list bound as
                // DataSource, so item i in the box is lisAcessos[i].
                for (int i = 0; i < lisAcessos.Count; i++)
                {
                    ckAcessosLojas.SetItemChecked(i, lisAcessos[i].Associado);
                }
            }
            else
            {
                tcPerfil.TabPages.Remove(tpAcessosLoja);
            }

        }

        /// <summary>
        /// Metodo : Método que preenche a lista de acessos com APIs.
        /// </summary>       
        private void PreencheAcessosAPIs()
        {
            // Builds one row for every AcessoAPIsEnum member that carries PermissionavelAttribute,
            // not just the APIs already saved. A row's Acesso is true when the profile's saved
            // list holds that member's int value. A saved API whose member lacks the attribute
            // never appears in the grid.
            if (InformacoesMGV.ModoCentral)
            {
                int seqPerfil = Alnolor.Componentes.Metodos.TryConvert(this.FPerfilUsuarioNegocio.Codigo, 0);
                AcessosAPIPerfilNegocio negAcessos = new AcessosAPIPerfilNegocio(InformacoesMGV.CodigoLojaOuMatriz());
                List<AcessosPerfilAPITO> lisAcessos = negAcessos.SelecionaAcessoAPIPorPerfil(seqPerfil);


                List<AcessosPerfilAPITO> lisTudo = new List<AcessosPerfilAPITO>();
                // Turning off column generation limits the grid to the designer columns, which are
                // bound by DataPropertyName to Acesso, Descricao and DescTipoAPI. This is set
                // before DataSource is assigned.
                dgvAPI.AutoGenerateColumns = false;
                var validos = Enum.GetValues(typeof(AcessoAPIsEnum))
                    .Cast<AcessoAPIsEnum>()
                    .Where(e =>
                        typeof(AcessoAPIsEnum).GetField(e.ToString())
                        .GetCustomAttribute<PermissionavelAttribute>() != null
                    )
                    .ToList();
                foreach (var api in validos)
                {
                    AcessosPerfilAPITO TbPerfilAPI = new AcessosPerfilAPITO();
                    // The enum field is looked up by name so its attributes can supply the
                    // translated description and the API type. The type's string form is kept for
                    // display.
                    var field = typeof(AcessoAPIsEnum).GetField(api.ToString());
                    TbPerfilAPI.Acesso = lisAcessos.Any(x => x.API == (int)api);
                    TbPerfilAPI.API = (int)api;
                    TbPerfilAPI.Descricao = TagTraducaoMGV7Attribute.GetTraducaoTag(field);
                    TbPerfilAPI.TipoAPI = Convert.ToInt32(TipoAPIAttribute.GetTipoAPI(field));
                    TbPerfilAPI.DescTipoAPI=TipoAPIAttribute.GetTipoAPI(field).ToString();
                    lisTudo.Add(TbPerfilAPI);
                }

                // Each call binds a new list, which replaces the rows from the previous record.
                this.dgvAPI.DataSource = lisTudo;
            }
            else
            {
                tcPerfil.TabPages.Remove(tpAcessosAPIs);
            }

        }

        /// <summary>
        /// A click on any data cell flips the Ativas cell of that row, starting from the bound
        /// item's Acesso. Header clicks have RowIndex -1 and return early. The form is put into
        /// editing state before the flip.
        /// </summary>
        private void dgvAPI_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return; // evita clique em header

            DataGridViewRow row = dgvAPI.Rows[e.RowIndex];
            var acesso = row.DataBoundItem as AcessosPerfilAPITO;

            navGeral.EstadoInsercaoEdicao();
            // alterna o valor
            row.Cells[colAtivas.Index].Value = !acesso.Acesso;
        }

        /// <summary>
        /// Raised by the API tab's select-all control. It sets the check cell of every data row to
        /// true and skips the grid's new-row placeholder.
        /// </summary>
        private void dgvAPI_OnMarcar(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvAPI.Rows)
            {
                navGeral.EstadoInsercaoEdicao();
                if (!row.IsNewRow)
                    row.Cells[colAtivas.Index].Value = true;
            }
        }

        /// <summary>
        /// Mirror of dgvAPI_OnMarcar: it clears the check cell of every data row.
        /// </summary>
        private void dgvAPI_OnDesmarcar(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dgvAPI.Rows)
            {
                navGeral.EstadoInsercaoEdicao();
                if (!row.IsNewRow)
                    row.Cells[colAtivas.Index].Value = false;
            }
        }
        /// <summary>
        /// Runs before navGeral saves. Every failure path sets CancelaProximaAcao to abort the
        /// save. The checks run in this order: clear errors, check the connection, check for a
        /// duplicate code (new records only), run ValidaDados, and finally copy the form data into
        /// the business object.
        /// </summary>
        private void navGeral_AntesDeSalvar(object sender, EventArgs e)
        {
            try
            {
                ErrorProviderCad.Clear();
                if (!((AbstractNegocio)this.navGeral.Cadastro).ValidaConexao(true))
                {
                    this.navGeral.CancelaProximaAcao = true;
                    ErroConexao();
                    return;
                }
                else
                {
                    if (navGeral.Cadastro.NovoRegistro)
                    {
                        // A separate business instance, disposed by using, looks up the trimmed
                        // code. A non-null result means another profile already uses it.
                        using (PerfilUsuarioNegocio perfilNegocio = new PerfilUsuarioNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                        {
                            if (perfilNegocio.SelecionaPorCodigoPerfil(txtCodigoPerfil.Text.Trim()) != null)
                            {
                                Alnolor.MGV7.Comuns.Mensagem.Erro(this, Convert.ToInt32("500"));
                                navGeral.CancelaProximaAcao = true;
                                return;
                            }
                        }
                    }

                    if (!ValidaDados())
                    {
                        this.MostraMensagem(Int32.Parse("998"));
                        navGeral.CancelaProximaAcao = true;
                    }
                    else
                    {
                        // Edits the same TO instance held by FPerfilUsuarioNegocio, so the save
                        // sees these values.
                        PerfilUsuarioTO to = FPerfilUsuarioNegocio.FPerfilUsuarioTO;

                        to.CodigoPerfil = txtCodigoPerfil.Text.Trim();
                        to.Descricao = txtNomePerfil.Text.Trim();

                        List<AcessosPerfilTO> lisAcessosPerfilTO = new List<AcessosPerfilTO>();

                        // Only checked access types produce an AcessosPerfilTO. The profile
                        // sequence comes from to.Codigo, with 0 as the default value.
                        foreach (GenericTO item in this.ckAcessos.CheckedItems)
                        {
                            AcessosPerfilTO acessoTO = new AcessosPerfilTO();
                            acessoTO.SequenciaPerfil = Alnolor.Componentes.Metodos.TryConvert(to.Codigo, 0);
                            acessoTO.SequenciaTipoAcesso = Convert.ToInt32(item.Codigo);
                            lisAcessosPerfilTO.Add(acessoTO);
                        }

                        List<AcessosPerfilLojaTO> lisAcessosPerfilLojaTO = new List<AcessosPerfilLojaTO>();
                        // Checked store items are the bound TOs themselves and are passed on as
                        // they are.
                        foreach (AcessosPerfilLojaTO item in ckAcessosLojas.CheckedItems)
                        {
                            lisAcessosPerfilLojaTO.Add(item);
                        }

                        List<AcessosPerfilAPITO> lisAcessosLojaTO = new List<AcessosPerfilAPITO>();

                        // Unlike the other two lists, every bound API row is sent, checked or not.
                        // Acesso is updated from the cell value when it is a Boolean, so the saved
                        // choice is carried by the flag, not by whether the row is in the list.
                        foreach (DataGridViewRow row in this.dgvAPI.Rows)
                        {
                            AcessosPerfilAPITO acessoTO = row.DataBoundItem as AcessosPerfilAPITO;

                            if (acessoTO != null)
                            {
                                object valorAtivo = row.Cells[colAtivas.Index].Value;
                                if (valorAtivo != null && valorAtivo is Boolean)
                                    acessoTO.Acesso = (Boolean)valorAtivo;

                                lisAcessosLojaTO.Add(acessoTO);
                            }
                        }

                        FPerfilUsuarioNegocio.FListaAcessosPerfilTO = lisAcessosPerfilTO;
                        FPerfilUsuarioNegocio.FListaAcessosPerfilLojaTO = lisAcessosPerfilLojaTO;
                        FPerfilUsuarioNegocio.FListaAcessosPerfilAPITO = lisAcessosLojaTO;
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception is logged with the form type, method name and current user, the
                // save is cancelled, and the exception is passed to TrataException.
                Alnolor.MGV7.Comuns.LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Error, ex, this.GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                this.navGeral.CancelaProximaAcao = true;
                TrataException(ex);
            }
        }
        /// <summary>
        /// Any check change in the access list marks the form as being edited. The store list
        /// handler below does the same.
        /// </summary>
        private void ckAcessos_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
        }

        private void ckAcessosLojas_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            navGeral.EstadoInsercaoEdicao();
        }

        /// <summary>
        /// Only digits and control characters such as Backspace reach the box; every other key
        /// press is swallowed.
        /// </summary>
        private void txtCodigoPerfil_KeyPress(Object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && (!Char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Strips non-digits from text that arrives without a key press, for example pasted text;
        /// "ADM01" is exempt. Example: "12a3" with the caret at 4 becomes "123" with the caret at
        /// min(4, 3) = 3. Setting Text raises this handler again, but the second pass finds nothing
        /// to change.
        /// </summary>
        private void txtCodigoPerfil_TextChanged(object sender, EventArgs e)
        {
            int selectPoint = txtCodigoPerfil.SelectionStart;
            if (txtCodigoPerfil.Text == "ADM01")
                return;

            string aux = RemoveInvalidosCharacters(txtCodigoPerfil.Text);

            if (aux != txtCodigoPerfil.Text)
            {
                txtCodigoPerfil.Text = aux;
                txtCodigoPerfil.SelectionStart = Math.Min(selectPoint, txtCodigoPerfil.Text.Length);
            }
        }

        /// <summary>
        /// Keeps only characters for which Char.IsDigit is true, in their original order. Example:
        /// "A1-2" becomes "12".
        /// </summary>
        private string RemoveInvalidosCharacters(string input)
        {
            return new string(input.Where(Char.IsDigit).ToArray());
        }
    }
}
