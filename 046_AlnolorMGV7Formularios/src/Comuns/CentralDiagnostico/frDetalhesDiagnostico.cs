/*
 * Shows the results of one diagnostic request as nested tabs. The constructor loads the request's
 * tests and splits them into concluded and cancelled lists, then turns each concluded test's
 * stored JSON into a result object. It builds one outer tab per category and, inside it, one inner
 * tab per test type, each holding a ucDetalhesDiagnostico. Each tab's icon comes from the most
 * severe status among the tests beneath it. Cancelled tests are never placed in tabs; they are
 * only passed to a separate dialog opened from the alert panel, and that panel is hidden when none
 * exist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using cloud.zalvivik.MGV.Shared.Attributes;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO.Diagnostico;
using Newtonsoft.Json;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Controles.VOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.CentralDiagnostico
{
    public partial class frDetalhesDiagnostico : Form
    {
        /// <summary>
        /// Loaded by the constructor but not read by any code in this form.
        /// </summary>
        private PedidoDiagnosticoTO PedidoDiagnosticoTO { get; set; }
        /// <summary>
        /// Only tests with status Concluido; both category discovery and tab building read from
        /// this list.
        /// </summary>
        private List<TesteDiagnosticoTO> TestesDoDiagnosticoConcluidos { get; set; }
        /// <summary>
        /// Only tests with status Cancelado. Tests with any other status end up in neither list and
        /// are not shown.
        /// </summary>
        private List<TesteDiagnosticoTO> TestesDoDiagnosticoCancelados { get; set; }
        private List<EnumTesteDiagnostico> TestesDisponiveis { get; set; }

        /// <summary>
        /// The call order matters. CarregaTestesDisponiveis and CarregaTestesDiagnostico must run
        /// before MontaDetalhesDoDiagnostico, which filters by TestesDisponiveis and reads the
        /// deserialized Resultado values.
        /// </summary>
        public frDetalhesDiagnostico(int codigoDiagnostico)
        {
            this.InitializeComponent();

            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);
            // Removes the designer-time placeholder tab, so only the tabs built at runtime are
            // shown.
            tbCategorias.Controls.Clear();
            CarregaTestesDisponiveis();

            CarregaPedidoDiagnostico(codigoDiagnostico);
            CarregaTestesDiagnostico(codigoDiagnostico);

            MontaDetalhesDoDiagnostico();
        }

        private void CarregaTestesDisponiveis()
        {
            // Every value of EnumTesteDiagnostico. This is later narrowed per category to match
            // concluded tests against it.
            TestesDisponiveis = Enum.GetValues(typeof(EnumTesteDiagnostico)).Cast<EnumTesteDiagnostico>().ToList();
        }

        private void CarregaPedidoDiagnostico(int codigo)
        {
            // The negocio object is disposed as soon as the lookup returns.
            using (PedidoDiagnosticoNegocio negocio = new PedidoDiagnosticoNegocio(-1))
            {
                this.PedidoDiagnosticoTO = negocio.RecuperaPedidoPorCodigo(codigo);
            }
        }

        private void CarregaTestesDiagnostico(int codigoPedido)
        {
            using (TesteDiagnosticoNegocio negocio = new TesteDiagnosticoNegocio(-1))
            {
                List<TesteDiagnosticoTO> testes = negocio.RecuperaTestesPorPedido(codigoPedido);

                TestesDoDiagnosticoConcluidos = testes.Where(t => t.Status == EnumStatusDiagnostico.Concluido).ToList();

                TestesDoDiagnosticoCancelados = testes.Where(t => t.Status == EnumStatusDiagnostico.Cancelado).ToList();
                // The alert strip stays visible only when at least one test was cancelled.
                if (!TestesDoDiagnosticoCancelados.Any())
                {
                    pnAlertaCancelados.Visible = false;
                }

                foreach (TesteDiagnosticoTO teste in TestesDoDiagnosticoConcluidos)
                {
                    // Tests with no serialized result keep their current Resultado. If it is null,
                    // RecuperaStatusMaisCritico ignores them.
                    if (!string.IsNullOrEmpty(teste.ResultadoSerializado))
                    {
                        // The test type's attribute can name a concrete subclass of
                        // ResultadoDiagnosticoTO, so the extra fields of that type survive
                        // deserialization. Without it, the JSON is read as the base type only.
                        Type tipoResultado = TipoResultadoAttribute.RecuperaAtributo(teste.TipoTeste);
                        if (tipoResultado != null)
                        {
                            teste.Resultado = (ResultadoDiagnosticoTO)JsonConvert.DeserializeObject(teste.ResultadoSerializado, tipoResultado);
                        }
                        else
                        {
                            teste.Resultado = JsonConvert.DeserializeObject<ResultadoDiagnosticoTO>(teste.ResultadoSerializado);
                        }
                    }
                }
            }
        }

        private void MontaDetalhesDoDiagnostico()
        {
            // Only categories with at least one concluded test get a tab, so empty categories
            // never appear.
            List<EnumCategoriaDiagnostico> categoriasDasTestesRealizadas = RecuperaCategoriasDeTestesRealizadas();

            IList<ItemComboBoxVO> categorias = PopulaComboBox.MontaListaTraduzidaCloud(typeof(EnumCategoriaDiagnostico));

            foreach (EnumCategoriaDiagnostico categoria in categoriasDasTestesRealizadas)
            {
		// Recupera lista de testes filtrando pela categoria
                List<EnumTesteDiagnostico> testesDaCategoria = CategoriaDiagnosticoAttribute.FiltraListaPorCategoria(categoria, TestesDisponiveis);

                // Filtra para recuperar apenas os testes realizados nessa categoria
                List<TesteDiagnosticoTO> testesRealizadosNaCategoria = TestesDoDiagnosticoConcluidos.Where(t => testesDaCategoria.Contains(t.TipoTeste)).ToList();

                EnumStatusPreRequisito resultadoCategoria = RecuperaStatusMaisCritico(testesRealizadosNaCategoria);

                // Cria Tab para renderizar os detalhes
                TabPage tabPage = new TabPage();
                // If no translated entry matches the category, FirstOrDefault returns null and the
                // tab text becomes null.
                tbCategorias.TabPages.Add(tabPage);
                tabPage.Text = categorias.Where(c => (EnumCategoriaDiagnostico)c.Valor == categoria)
                                         .FirstOrDefault()?.Texto.ToString();

                tabPage.Controls.Add(MontaTabControlCategoria(categoria, testesRealizadosNaCategoria));
                // The outer tab's icon reflects the worst status across all of the category's
                // tests. For example, one Critico test gives the category the image at index 3.
                tabPage.ImageIndex = RecuperaImagemPorResultadoTeste(resultadoCategoria);
            }
        }


        /// <summary>
        /// Obtém as categorias dos testes realizados (recupera categorias distinct)
        /// </summary>
        /// <returns></returns>
        private List<EnumCategoriaDiagnostico> RecuperaCategoriasDeTestesRealizadas()
        {
            // The HashSet collapses duplicates, so five tests in the same category yield one
            // entry. Tests whose type has no category attribute are skipped and therefore never
            // appear in any tab.
            HashSet<EnumCategoriaDiagnostico> categorias = new HashSet<EnumCategoriaDiagnostico>();
            foreach (TesteDiagnosticoTO teste in TestesDoDiagnosticoConcluidos)
            {
                EnumCategoriaDiagnostico? categoriaAttr = CategoriaDiagnosticoAttribute.RecuperaAtributo(teste.TipoTeste);
                if (categoriaAttr.HasValue)
                {
                    categorias.Add(categoriaAttr.Value);
                }
            }
            return categorias.ToList();
        }

        private TabControl MontaTabControlCategoria(EnumCategoriaDiagnostico categoriaSendoAvaliada, List<TesteDiagnosticoTO> testesRealizadosNaCategoria)
        {
            // Maps each enum value, as an int, to its translated name. ToDictionary throws if the
            // translated list holds the same value twice. The dictionary is rebuilt once per
            // category.
            Dictionary<int, string> testesTraduzidos = PopulaComboBox.MontaListaTraduzidaCloud(typeof(EnumTesteDiagnostico))
                    .ToDictionary(c => Convert.ToInt32(c.Valor), c => c.Texto.ToString()); ;

            // Dentro da categoria recupera os testes realizados agrupados pelo número do teste ( i.e. os testes de multi-request )
            List<IGrouping<EnumTesteDiagnostico, TesteDiagnosticoTO>> testes = testesRealizadosNaCategoria.GroupBy(t => t.TipoTeste).ToList();

            TabControl tabTestes = new TabControl();
            tabTestes.Dock = DockStyle.Fill;
            // Multiline keeps all test tabs visible as extra rows instead of scroll arrows when
            // there are many test types.
            tabTestes.Multiline = true;
            tabTestes.ImageList = this.imagemStatusDiagnostico;

            // Each group becomes one inner tab. For example, three concluded results of the same
            // test type give a single tab whose control lists all three.
            foreach (IGrouping<EnumTesteDiagnostico, TesteDiagnosticoTO> teste in testes)
            {
                tabTestes.TabPages.Add(this.MontaTabPageTeste(teste, testesTraduzidos));
            }

            return tabTestes;
        }

        private TabPage MontaTabPageTeste(IGrouping<EnumTesteDiagnostico, TesteDiagnosticoTO> testes, Dictionary<int, string> testesTraduzidos)
        {
            TabPage tabPage = new TabPage();

            // Adiciona título traduzido baseado no valor do enumerador
            if (testesTraduzidos.TryGetValue((int)testes.Key, out string textoTraduzido))
            {
                // When no translation exists for the test type, the tab text stays empty.
                tabPage.Text = textoTraduzido;
            }

            // Recupera o status mais critico entre os diagnósticos executados p/ determinar o status predominante
            EnumStatusPreRequisito resultadoCategoria = RecuperaStatusMaisCritico(testes.ToList());

            // Com base no status do teste insere imagem na TabPage
            tabPage.ImageIndex = RecuperaImagemPorResultadoTeste(resultadoCategoria);

            // The control receives every result in the group, so repeated runs of one test type
            // are displayed together.
            ucDetalhesDiagnostico detalhes = new ucDetalhesDiagnostico(testes.ToList());
            detalhes.Dock = DockStyle.Fill;

            tabPage.Controls.Add(detalhes);

            return tabPage;
        }

        /// <summary>
        /// Severity order is Critico, then Alerta, then Normal, then Pendente. For
        /// example, one Critico among ten Normal gives Critico. An empty list, or one where every
        /// Resultado is null, gives Pendente.
        /// </summary>
        private EnumStatusPreRequisito RecuperaStatusMaisCritico(List<TesteDiagnosticoTO> testes)
        {
            // Primeiro verifica teste negado
            if (testes.Any(t => t.Resultado?.Resultado == EnumStatusPreRequisito.Critico))
            {
                return EnumStatusPreRequisito.Critico;
            }

            // Depois verifica se o teste foi aprovado com algum aviso
            if (testes.Any(t => t.Resultado?.Resultado == EnumStatusPreRequisito.Alerta))
            {
                return EnumStatusPreRequisito.Alerta;
            }

            // Se nenhum teste foi negado ou aprovado com aviso, verifica se algum foi Aprovado somente
            if (testes.Any(t => t.Resultado?.Resultado == EnumStatusPreRequisito.Normal))
            {
                return EnumStatusPreRequisito.Normal;
            }

            // Se nenhum teste executado apresentou resultados retorna o status do pai i.e. pendente
            return EnumStatusPreRequisito.Pendente;
        }

        /// <summary>
        /// The indices follow the image list's key order: 0 is atencao600, 1 is informacao600, 2 is
        /// passou600 and 3 is naoPassou600. Any status not listed here falls back to index 2, the
        /// same as Pendente.
        /// </summary>
        private int RecuperaImagemPorResultadoTeste(EnumStatusPreRequisito resultado)
        {
            switch (resultado)
            {
                case EnumStatusPreRequisito.Alerta: return 0;
                case EnumStatusPreRequisito.Normal: return 1;
                case EnumStatusPreRequisito.Pendente: return 2;
                case EnumStatusPreRequisito.Critico: return 3;
                default: return 2;
            }
        }

        private void btnDetalhesTestesCancelados_Click(object sender, EventArgs e)
        {
            // The dialog is modal and is disposed when it closes. It receives the cancelled list
            // that CarregaTestesDiagnostico built when the form was opened.
            using (frDetalhesTestesCancelados formDetalhesTestesCancelados = new frDetalhesTestesCancelados(TestesDoDiagnosticoCancelados))
            {
                formDetalhesTestesCancelados.ShowDialog();
            }
        }
    }
}
