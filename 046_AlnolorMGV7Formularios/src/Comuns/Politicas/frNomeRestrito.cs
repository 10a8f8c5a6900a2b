/*
 * Edits, in memory, the list of restricted names for one security policy, and gives it back to the
 * caller only when the user saves. The constructor copies the incoming items into _nomesRestritos.
 * Each button handler then replaces or changes that list and calls MontaGrid to rebind the grid to
 * it. Names can be typed in, removed by grid selection, copied from another security policy,
 * imported from a text file through NomeRestritoNegocio, or exported to a fixed file name in a
 * folder the user picks. Only btFinalizar publishes the list through NomesRestritos and sets
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using DevExpress.XtraGrid.Columns;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Utils;
using System.IO;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Formularios.Controles;

namespace Alnolor.MGV7.Formularios.Comuns.Politicas
{
    public partial class frNomeRestrito : Form
    {
        /// <summary>
        /// Grid column field, file filter, export file name and translation tags used by the
        /// handlers below.
        /// </summary>
        private struct CONSTANTES
        {
            public const string NOME = "Nome"; //NÃO TRADUZIR
            public const string FILTRO = "Texto (*.txt)|*.txt"; // NÃO TRADUZIR
            public const string FILE_NAME = "NOMERESTRITO.TXT"; //NÃO TRADUZIR

            public const int TAG_NOME = 116970;
            public const int TAG_NOME_RESTRITO_JA_EXISTE = 116976;
            public const int TAG_POR_FAVOR_SELECIONE_UM_ITEM = 116966;
            public const int TAG_SELECIONE_UMA_POLITICA_DE_SEGURANCA = 116965;
            public const int TAG_ESTA_POLITICA_DE_SEGURANCA_NAO_CONTEM_NOMES_RESRITOS = 116967;
            public const int TAG_NAO_FOI_POSSIVEL_IMPORTAR_NOME_RESTRITO = 116975;
            public const int TAG_EXPORTACAO_REALIZADA = 110505;
            public const int TAG_IMPORTACAO_REALIZADA = 110503;
            public const int TAG_COPIAR_NOMES_RESTRITOS = 116977;

        }
        /// <summary>
        /// Working list shown in the grid; MontaGrid binds this same list object, so btExcluir
        /// reads it back through the grid's DataSource.
        /// </summary>
        private List<NomeRestritoTO> _nomesRestritos;
        private readonly int _codigoDaPoliticaDeSeguranca;

        /// <summary>
        /// Stays null until btFinalizar copies _nomesRestritos into it, so callers should read it
        /// only after an OK result.
        /// </summary>
        public List<NomeRestritoTO> NomesRestritos { get; private set; }
        /// <summary>
        /// A null input starts an empty list; otherwise every element must be a NomeRestritoTO or
        /// the Cast throws InvalidCastException.
        /// </summary>
        public frNomeRestrito(IEnumerable<AbstractTO> nomesRestritos, int codigoDaPoliticaDeSeguranca)
        {
            if (nomesRestritos == null)
            {
                this._nomesRestritos = new List<NomeRestritoTO>();
            }
            else
            {
                this._nomesRestritos = nomesRestritos.Cast<NomeRestritoTO>().ToList();
            }


            _codigoDaPoliticaDeSeguranca = codigoDaPoliticaDeSeguranca;

            InitializeComponent();

            MontaGrid(_nomesRestritos);
            PreencherPoliticaDeSeguranca();

            // The copy group is usable only when at least one other policy was loaded into the
            // combo box.
            grpPolitica.Enabled = cbPoliticaDeSeguranca.Items != null && cbPoliticaDeSeguranca.Items.Count > 0;
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            // Cancel is the default result, so closing by any path other than btFinalizar reports
            // Cancel and leaves NomesRestritos unset.
            this.DialogResult = DialogResult.Cancel;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void PreencherPoliticaDeSeguranca()
        {
            using (var negocio = new PoliticaSegurancaUserNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                List<AbstractTO> dataSource = negocio.SelecionaTOs();

                // A code of zero or less excludes nothing; a positive code removes the policy
                // being edited, so names cannot be copied from it onto itself.
                if (dataSource != null && dataSource.Any() && this._codigoDaPoliticaDeSeguranca > 0)
                {
                    // Each policy's Codigo must parse as an int, or int.Parse throws here.
                    dataSource = dataSource.Where(p => int.Parse(p.Codigo) != this._codigoDaPoliticaDeSeguranca).ToList();
                }

                cbPoliticaDeSeguranca.DisplayMember = "DescricaoTO";
                cbPoliticaDeSeguranca.ValueMember = "Codigo";
                cbPoliticaDeSeguranca.DataSource = dataSource;
            }
        }

        /// <summary>
        /// Only builds the controls; it loads no names or policies and leaves _nomesRestritos
        /// unset.
        /// </summary>
        private frNomeRestrito()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copying replaces the whole working list with the selected policy's names, after
        /// PodeCopiar has agreed, rather than merging them.
        /// </summary>
        private void btCopiar_Click(object sender, EventArgs e)
        {
            if (cbPoliticaDeSeguranca.SelectedItem == null)
            {
                CustomMessageBox.Alerta(this, CONSTANTES.TAG_SELECIONE_UMA_POLITICA_DE_SEGURANCA);
            }
            else
            {
                using (var negocio = new NomeRestritoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    IEnumerable<AbstractTO> nomeRestritoTO = negocio.SelecionaTOsPorPoliticaDeSegurancaDoUsuario(Convert.ToInt32(cbPoliticaDeSeguranca.SelectedValue));

                    if (nomeRestritoTO != null && nomeRestritoTO.Any())
                    {

                        if (PodeCopiar())
                        {
                            _nomesRestritos = new List<NomeRestritoTO>();

                            foreach (NomeRestritoTO nome in nomeRestritoTO)
                            {
                                // The copied objects come straight from the business layer and are
                                // changed in place, so each copy carries an empty policy code
                                // instead of the source policy's code.
                                nome.CodigoDaPoliticaDeSegurancaDoUsuario = string.Empty;
                                _nomesRestritos.Add(nome);
                            }

                            MontaGrid(_nomesRestritos);
                        }
                    }
                    else
                    {
                        CustomMessageBox.Alerta(this, CONSTANTES.TAG_ESTA_POLITICA_DE_SEGURANCA_NAO_CONTEM_NOMES_RESRITOS);
                    }
                }
            }

        }

        /// <summary>
        /// An empty list allows copying at once; a non-empty list allows it only when the user
        /// answers Yes to the overwrite confirmation.
        /// </summary>
        private bool PodeCopiar()
        {
            bool podeCopiar = _nomesRestritos.Count <= 0;
            if (!podeCopiar)
            {
                podeCopiar = _nomesRestritos != null && _nomesRestritos.Any() && CustomMessageBox.Confirmacao(this, CONSTANTES.TAG_COPIAR_NOMES_RESTRITOS, MessageBoxButtons.YesNo) == DialogResult.Yes;
            }

            return podeCopiar;
        }
        private void btAdicionar_Click(object sender, EventArgs e)
        {            
            // Input of only spaces counts as empty: the error provider marks the text box and
            // nothing is added.
            if (string.IsNullOrEmpty(txDescricao.Text.Trim()))
            {
                string mensagemDeErroDeValidacao = TraducaoAlnolor.TraduzTagCache(20000);
                erDescricao.SetError(txDescricao, mensagemDeErroDeValidacao);
                return;
            }

            erDescricao.Clear();
            // The check returns true when no match exists, so this branch adds the new name with
            // the current time.
            if (VerificaSeNomeJaExiste())
            {
                var nome = new NomeRestritoTO();
                nome.Nome = txDescricao.Text;
                nome.Data = DateTime.Now;
                _nomesRestritos.Add(nome);
                txDescricao.Text = string.Empty;
                MontaGrid(_nomesRestritos);
            }
            else
            {
                CustomMessageBox.Alerta(this, CONSTANTES.TAG_NOME_RESTRITO_JA_EXISTE);
            }

        }

        /// <summary>
        /// Returns true when the typed text matches no existing name, and false when a duplicate is
        /// found.
        /// </summary>
        private bool VerificaSeNomeJaExiste()
        {
            var jaExiste = true;
            // The match ignores case and surrounding spaces, for example " teste " and "TESTE"
            // both become "TESTE" and count as the same name.
            var itemComMesmoNome =
                _nomesRestritos.Where(a => a.Nome.ToUpper().Trim() == txDescricao.Text.ToUpper().Trim());

            if (itemComMesmoNome != null && itemComMesmoNome.Any())
            {
                jaExiste = false;
            }

            return jaExiste;
        }

        /// <summary>
        /// Called after every change to the list; it rebinds the data source and rebuilds the
        /// single read-only "Nome" column each time.
        /// </summary>
        private void MontaGrid(List<NomeRestritoTO> dataSource)
        {
            this.grdNomesRestritos.DataSource = dataSource;

            var colunas = new GridColumn[1];
            int i = -1;
            colunas[++i] = grdNomesRestritos.AlnolorCriaColunaDefault(false, CONSTANTES.NOME, TraducaoAlnolor.ObtemInstancia().TraduzTag(CONSTANTES.TAG_NOME));

            colunas[i].MinWidth = 90;
            colunas[i].OptionsColumn.AllowSize = false;
            colunas[i].Visible = true;

            grdNomesRestritos.GridViewAlnolor.BestFitColumns();

            grdNomesRestritos.AlnolorConfiguraGridNaoEditavel(colunas, true);
        }

        private void btExcluir_Click(object sender, EventArgs e)
        {
            if (this.grdNomesRestritos.GridViewAlnolor.SelectedRowsCount != 0)
            {
                var nomesRestritos = this.grdNomesRestritos.DataSource as List<NomeRestritoTO>;
                // Maps each list index to its item so the selected rows' list indices can be removed,
                // then the list is rebuilt from the rows that are left.
                var itensPreservados = new Dictionary<int, NomeRestritoTO>();
                for (int indice = 0; indice < nomesRestritos.Count(); indice++)
                {
                    itensPreservados.Add(indice, nomesRestritos[indice]);
                }
                // Example: a list of four items with selected rows that map to indices 1 and 3
                // leaves keys 0 and 2, giving a new two-item list.
                foreach (int i in this.gridView1.GetSelectedRows())
                {
                    // GetDataSourceRowIndex turns a view row handle into the list index, which can
                    // differ from the handle once the view is sorted or filtered.
                    itensPreservados.Remove(this.gridView1.GetDataSourceRowIndex(i));
                }

                _nomesRestritos = new List<NomeRestritoTO>();

                foreach (KeyValuePair<int, NomeRestritoTO> itemCadastro in itensPreservados)
                {
                    _nomesRestritos.Add(itemCadastro.Value);
                }


                MontaGrid(_nomesRestritos);
            }
            else
            {
                CustomMessageBox.Alerta(this, CONSTANTES.TAG_POR_FAVOR_SELECIONE_UM_ITEM);
            }
        }

        /// <summary>
        /// The working list is published as is, including an empty one, since nothing here checks
        /// its size.
        /// </summary>
        private void btFinalizar_Click(object sender, EventArgs e)
        {
            this.NomesRestritos = this._nomesRestritos;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// An import replaces the whole working list with the parsed names; an empty or null result
        /// keeps the current list and shows an error.
        /// </summary>
        private void btImporta_Click(object sender, EventArgs e)
        {

            FdArquivoImportacao.Reset();
            FdArquivoImportacao.Filter = CONSTANTES.FILTRO;
            if (FdArquivoImportacao.ShowDialog(this) != DialogResult.Cancel)
            {
                using (var nomeRestritoNegocio = new NomeRestritoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    // Each line of the chosen text file is read with the system's default
                    // encoding, the same encoding the export writes.
                    string[] arquivo = File.ReadAllLines(FdArquivoImportacao.FileName, Encoding.Default);
                    String msg;
                    IEnumerable<AbstractTO> nomeRestritoTO = nomeRestritoNegocio.Importa(arquivo, out msg);

                    if (nomeRestritoTO != null && nomeRestritoTO.Any())
                    {
                        this._nomesRestritos = nomeRestritoTO.Cast<NomeRestritoTO>().ToList();
                        this.MontaGrid(_nomesRestritos);
                        CustomMessageBox.Alerta(this, CONSTANTES.TAG_IMPORTACAO_REALIZADA);

                        // The success alert appears first; any message returned through msg is
                        // then shown separately as an error.
                        if (!String.IsNullOrEmpty(msg))
                        {
                            CustomMessageBox.Erro(this, msg);
                        }
                    }
                    else
                    {
                        CustomMessageBox.Erro(this, CONSTANTES.TAG_NAO_FOI_POSSIVEL_IMPORTAR_NOME_RESTRITO);
                    }
                }
            }
        }

        /// <summary>
        /// With an empty list, no folder is asked for and only the alert is shown.
        /// </summary>
        private void btExportar_Click(object sender, EventArgs e)
        {
            using (var negocio = new NomeRestritoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                if (_nomesRestritos != null && _nomesRestritos.Any())
                {
                    if (FdPastaExportacao.ShowDialog(this) != DialogResult.Cancel)
                    {
                        string caminhoPasta = FdPastaExportacao.SelectedPath;

                        // The file name is fixed, so exporting twice to the same folder replaces
                        // the earlier file.
                        var nomeArquivo = String.Format("{0}\\{1}", caminhoPasta, CONSTANTES.FILE_NAME);

                        if (_nomesRestritos != null && _nomesRestritos.Any() )
                        {
                            Encoding encoding = Encoding.Default;

                            using (var sw = CriarStreamEscrita(nomeArquivo, encoding))
                            {
                                // The success alert is shown only when Exporta reports true; the
                                // writer is disposed either way.
                                if (negocio.Exporta(_nomesRestritos, sw))
                                {
                                    CustomMessageBox.Alerta(this, CONSTANTES.TAG_EXPORTACAO_REALIZADA);
                                }
                            }
                        }
                    }
                }
                else
                {
                    CustomMessageBox.Alerta(this, CONSTANTES.TAG_ESTA_POLITICA_DE_SEGURANCA_NAO_CONTEM_NOMES_RESRITOS);
                }
            }
        }
        /// <summary>
        /// Opens the export file for overwrite, with append set to false.
        /// </summary>
        private StreamWriter CriarStreamEscrita(string caminhoArquivo, Encoding encoding)
        {
            try
            {
                return new StreamWriter(caminhoArquivo, false, encoding);
            }
            catch (UnauthorizedAccessException ex)
            {
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.enErro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                // Only access denial is logged and rethrown as AcessoArquivoNegadoException
                // carrying the path; any other exception from the StreamWriter goes to the caller
                // unchanged.
                throw new AcessoArquivoNegadoException("901", caminhoArquivo);
            }
        }

        /// <summary>
        /// Supplies grid texts by translating each tag the grid raises through the cached
        /// translation table.
        /// </summary>
        private void grdNomesRestritos_OnTraducaodeTag(object sender, Componentes.Eventos.TraducaoEvento e)
        {
            e.Texto = TraducaoAlnolor.TraduzTagCache(e.Tag);
        }
  }
}
