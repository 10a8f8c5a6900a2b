/*
 * Shows one diagnostic test's result and details, with a store selector when there are several
 * tests. The list constructor translates the control, then either indexes the tests by store code
 * and fills the combo box (more than one test) or hides the selector and shows the first test
 * directly. Each combo selection looks up that store's test and hands it to AtualizaDadosTeste.
 * That method deserializes the stored result on first use, then prefers text specific to the test
 * type and status, falling back to a default per-status text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using cloud.zalvivik.MGV.Shared.Attributes;
using cloud.zalvivik.MGV.Shared.Enum;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.CentralDiagnostico
{
    public partial class ucDetalhesDiagnostico : UserControl
    {
        /// <summary>
        /// Tag de tradução padrão da msg Aprovado.
        /// </summary>
        private const int TAG_APROVADO_PADRAO = 2002276;

        /// <summary>
        /// Tag de tradução padrão da msg Alerta.
        /// </summary>
        private const int TAG_ALERTA_PADRAO = 2002277;

        /// <summary>
        /// Tag de tradução padrão da msg Reprovado.
        /// </summary>
        private const int TAG_REPROVADO_PADRAO = 2002278;

        /// <summary>
        /// Tag de tradução padrão da msg Informação.
        /// </summary>
        private const int TAG_INFORMACAO_PADRAO = 2002279;

        /// <summary>
        /// The list given to the constructor, kept whole even when several tests share a store.
        /// </summary>
        public List<TesteDiagnosticoTO> TestesDoDiagnostico { get; set; }

        /// <summary>
        /// Store code to test; built only when the list has more than one test, so it stays null
        /// otherwise.
        /// </summary>
        public Dictionary<int, TesteDiagnosticoTO> TestesSeparadosPorLoja { get; set; }

        /// <summary>
        /// Only builds the controls: no translation, no data, and nothing is shown in the text
        /// boxes.
        /// </summary>
        public ucDetalhesDiagnostico()
            : base()
        {
            InitializeComponent();
        }

        public ucDetalhesDiagnostico(List<TesteDiagnosticoTO> listaTestes)
            : base()
        {
            InitializeComponent();

            // Runs after InitializeComponent so the labels exist; their Tag values are what gets
            // translated.
            TraducaoAlnolor.ObtemInstancia().RealizaTraducao(this);

            TestesDoDiagnostico = listaTestes;

            // An empty list takes the else branch, where First() throws InvalidOperationException.
            if(TestesDoDiagnostico.Count() > 1)
            {
                // Must run before the combo is loaded, because the selection handler reads this
                // dictionary.
                SeparaTestesPorLoja();
                CarregaLojasEmComboBox();

                pnSelecaoLojas.Visible = true;
            }
            else
            {
                pnSelecaoLojas.Visible = false;

                this.AtualizaDadosTeste(TestesDoDiagnostico.First());
            }
        }

        private void SeparaTestesPorLoja()
        {
            TestesSeparadosPorLoja = new Dictionary<int, TesteDiagnosticoTO>();

            foreach (TesteDiagnosticoTO teste in TestesDoDiagnostico)
            {
                // The first test per store wins. Example: store codes 3, 3, 5 give keys 3 and 5,
                // where key 3 holds the first test with code 3.
                if(!TestesSeparadosPorLoja.ContainsKey(teste.CodigoLoja))
                {
                    TestesSeparadosPorLoja.Add(teste.CodigoLoja, teste);
                }
            }
        }

        private void CarregaLojasEmComboBox()
        {
            var listaLojas = LojaNegocio.RetornaListaLojas(true);
            // Only stores returned by LojaNegocio that also have a test are listed; a test whose
            // store is not returned has no entry in the combo.
            var lojasASerExibidas = listaLojas.Where(l => TestesSeparadosPorLoja.Keys.Contains(l.CodigoInt)).ToList();
            
            cbLojas.DataSource = lojasASerExibidas;
            cbLojas.DisplayMember = "Nome";
            cbLojas.ValueMember = "CodigoInt";

            if (lojasASerExibidas.Count > 0)
            {
                cbLojas.SelectedIndex = 0;
            }
        }

        private void cbLojas_SelectedIndexChanged(object sender, EventArgs e)
        {
            var lojaASerMostrada = (LojaTO)cbLojas.SelectedItem;
            // A store without an entry yields null and the handler returns, leaving the previous
            // texts on screen.
            var testeASerMostrado = TestesSeparadosPorLoja.TryGetValue(lojaASerMostrada.CodigoInt, out var val) ? val : null;

            if (testeASerMostrado is null)
            {
                return;
            }

            this.AtualizaDadosTeste(testeASerMostrado);
        }

        private void AtualizaDadosTeste(TesteDiagnosticoTO testeASerMostrado)
        {
            // The result is deserialized only once and stored back on the TO, so selecting the
            // same store again reuses it.
            if(testeASerMostrado.Resultado == null)
            {
                // The attribute on the test type supplies the concrete result type passed to
                // JsonSerializer.
                var tipoResposta = TipoResultadoAttribute.RecuperaAtributo(testeASerMostrado.TipoTeste);

                if(!string.IsNullOrEmpty(testeASerMostrado.ResultadoSerializado) && tipoResposta != null)
                {
                    testeASerMostrado.Resultado = (cloud.zalvivik.MGV.Shared.TO.Diagnostico.ResultadoDiagnosticoTO)System.Text.Json.JsonSerializer.Deserialize(testeASerMostrado.ResultadoSerializado, tipoResposta);
                }
                else
                {
                    // Thrown when there is no serialized text or no result type is bound to the
                    // test type.
                    throw new Exception("O teste selecionado não possuia resultado");
                }
                
            }

            string textoResultado;

            var textoPadraoResultado = this.RecuperaTextoResultadoPadrao(testeASerMostrado.Resultado.Resultado);
            var textoDetalheDoResultado = cloud.zalvivik.MGV.Shared.Attributes.TextoResultadoDiagnosticoAttribute.RecuperaTextoDoResultado(testeASerMostrado.TipoTeste, testeASerMostrado.Resultado.Resultado);

            if(textoDetalheDoResultado != null)
            {
                // Item1 is a translation tag; if it translates to null or empty, the untranslated
                // Item2 is shown instead.
                textoResultado = TraducaoAlnolor.ObtemInstancia().TraduzTag(textoDetalheDoResultado.Item1);

                if (string.IsNullOrEmpty(textoResultado))
                {
                    textoResultado = textoDetalheDoResultado.Item2;
                }
            }
            else
            {
                // May be null when the status is not one of the four handled in
                // RecuperaTextoResultadoPadrao.
                textoResultado = textoPadraoResultado;
            }

            string textoDetalhe = testeASerMostrado.Resultado.RecuperaTextoAdicionalResultado();

            rtbResultado.Text = textoResultado;
            rtbDetalhes.Text = textoDetalhe;
        }

        /// <summary>
        /// Maps each status to its default translation tag; any other value gives null.
        /// </summary>
        private string RecuperaTextoResultadoPadrao(cloud.zalvivik.MGV.Shared.Enum.EnumStatusPreRequisito resultado)
        {
            switch (resultado)
            {
                case EnumStatusPreRequisito.Normal:
                    return TraducaoAlnolor.ObtemInstancia().TraduzTag(TAG_APROVADO_PADRAO);
                case EnumStatusPreRequisito.Alerta:
                    return TraducaoAlnolor.ObtemInstancia().TraduzTag(TAG_ALERTA_PADRAO);
                case EnumStatusPreRequisito.Critico:
                    return TraducaoAlnolor.ObtemInstancia().TraduzTag(TAG_REPROVADO_PADRAO);
                case EnumStatusPreRequisito.Informativo:
                    return TraducaoAlnolor.ObtemInstancia().TraduzTag(TAG_INFORMACAO_PADRAO);
                default:
                    return null;
            }
        }
    }
}
