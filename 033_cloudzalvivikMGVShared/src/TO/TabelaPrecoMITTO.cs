/*
 * Holds the settings of one price table: count, ordering and type integers, many string fields
 * named Cor*, Legenda* and Composto*, on/off flags for columns, title, header, gradient, fade and
 * images, and two nullable file codes. Every property is a direct getter and setter over a private
 * field, so nothing is validated, defaulted or derived here and consumers must interpret every
 * value. A new instance holds null strings, zero ints, false flags and null file codes.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class TabelaPrecoMITTO : AbstractTO
    {
        private int Id_F;

        private string Descricao_F;

        /// <summary>
        /// NumeroColunas is not checked against the four AtivaColunaNN flags or the four
        /// CompostoColNN strings; for example NumeroColunas = 2 with all four flags true is stored
        /// unchanged, and consumers decide which one wins.
        /// </summary>
        private int NumeroColunas_F;

        /// <summary>
        /// Ordenacao is just an int; no sorting happens in this class, and unknown values are left
        /// to the consumer.
        /// </summary>
        private int Ordenacao_F;

        /// <summary>
        /// Data is a string, not a DateTime, so nothing is parsed or format-checked here; an empty
        /// or malformed date is kept as given and must be parsed by the reader.
        /// </summary>
        private string Data_F;

        /// <summary>
        /// Tipo, Ordenacao and the int Alinhamento* values are raw integers with no enum and no
        /// range check, so any int, including a negative one, is accepted.
        /// </summary>
        private int Tipo_F;

        private bool PrecoPromocional_F;

        /// <summary>
        /// All Cor* fields are plain strings with no format check; they stay null until set, so a
        /// consumer must handle null as well as empty or malformed text.
        /// </summary>
        private string CorTextoCabecalho_F;

        private string CorFundoCabecalho_F;

        /// <summary>
        /// CorTextoDegrade, CorFundoDegrade and CorFundoAlternativoDegrade are stored whether or
        /// not AtivaEfeitoDegrade is true; clearing the flag does not clear them.
        /// </summary>
        private string CorTextoDegrade_F;

        private string CorFundoDegrade_F;

        private string CorFundoAlternativoDegrade_F;

        private string CorTextoPromocao_F;

        private int AlinhamentoTexto_F;

        /// <summary>
        /// AtivaEfeitoDegrade and AtivaTituloDegrade are separate flags, so one can be on while the
        /// other is off.
        /// </summary>
        private bool AtivaEfeitoDegrade_F;

        /// <summary>
        /// OcultaCodigo does not change LegendaCodigo; both are kept, and the reader decides
        /// whether the legend is used.
        /// </summary>
        private bool OcultaCodigo_F;

        /// <summary>
        /// QtdeLinhas has no range check; 0 or a negative count is stored as given.
        /// </summary>
        private int QtdeLinhas_F;

        /// <summary>
        /// The five Legenda* strings start null, not empty, because the constructor sets nothing;
        /// callers that use members on them must check for null first.
        /// </summary>
        private string LegendaCodigo_F;

        private string LegendaDescricao_F;

        private string LegendaPreco_F;

        private string LegendaDe_F;

        private string LegendaPor_F;

        /// <summary>
        /// CompostoDescricao and CompostoCol01 to CompostoCol04 are independent strings. Each
        /// column's text and its AtivaColunaNN flag are set separately, so a column can be active
        /// with null text or inactive with text.
        /// </summary>
        private string CompostoDescricao_F;

        private string CompostoCol01_F;

        private string CompostoCol02_F;

        private string CompostoCol03_F;

        private string CompostoCol04_F;

        /// <summary>
        /// The four AtivaColunaNN flags start false, so a newly built table has no active column
        /// until a caller sets one.
        /// </summary>
        private bool AtivaColuna01_F;

        private bool AtivaColuna02_F;

        private bool AtivaColuna03_F;

        private bool AtivaColuna04_F;

        /// <summary>
        /// HabilitarTitulo, AtivaTituloDegrade, CorTitulo, CorFundoTitulo, DescricaoTitulo and
        /// AlinhamentoTitulo are separate fields with no coupling; turning HabilitarTitulo off does
        /// not clear the others.
        /// </summary>
        private bool HabilitarTitulo_F;

        private int AlinhamentoDescricao_F;

        private bool AtivaTituloDegrade_F;

        private string CorTitulo_F;

        private string CorFundoTitulo_F;

        /// <summary>
        /// AtivaEfeitoFadeIn starts false and has no related timing or color field in this class.
        /// </summary>
        private bool AtivaEfeitoFadeIn_F;

        /// <summary>
        /// HabilitaCabecalho is separate from CorTextoCabecalho and CorFundoCabecalho; the header
        /// colors are kept even while the flag is false.
        /// </summary>
        private bool HabilitaCabecalho_F;

        /// <summary>
        /// CorTextoAlternado and CorTextoPreco are stored independently of the Cor*Degrade fields,
        /// and this class defines no precedence among them.
        /// </summary>
        private string CorTextoAlternado_F;

        private string CorTextoPreco_F;

        /// <summary>
        /// AtivaImagemFundo and AtivaImagemTitulo are not tied to CodigoArqFundo and
        /// CodigoArqTitulo. A flag can be true while its file code is null, so readers should check
        /// both.
        /// </summary>
        private bool AtivaImagemFundo_F;

        private bool AtivaImagemTitulo_F;

        /// <summary>
        /// Nullable so that no file (null) differs from a file code of 0; new instances start at
        /// null, so check HasValue before reading Value.
        /// </summary>
        private int? CodigoArqTitulo_F;

        private int? CodigoArqFundo_F;

        private string DescricaoTitulo_F;

        /// <summary>
        /// Coluna and Alinhamento are bools with no link in this class to NumeroColunas, the
        /// AtivaColunaNN flags or the int Alinhamento* values; setting one changes nothing else.
        /// </summary>
        private bool Coluna_F;

        private bool Alinhamento_F;

        private int AlinhamentoTitulo_F;

        /// <summary>
        /// ExibePreco100g is a plain flag; no price is computed here, whatever it is set to.
        /// </summary>
        private bool ExibePreco100g_F;

        /// <summary>
        /// The constructor only calls the base constructor, so no field gets a value beyond the
        /// language defaults.
        /// </summary>
        public TabelaPrecoMITTO()
            : base()
        {
        }

        public int Id
        {
            get
            {
                return this.Id_F;
            }
            set
            {
                this.Id_F = value;
            }
        }

        public string Descricao
        {
            get
            {
                return this.Descricao_F;
            }
            set
            {
                this.Descricao_F = value;
            }
        }

        /// <summary>
        /// Returns exactly what was last assigned; for example, setting 6 returns 6 even though
        /// only four AtivaColunaNN flags exist.
        /// </summary>
        public int NumeroColunas
        {
            get
            {
                return this.NumeroColunas_F;
            }
            set
            {
                this.NumeroColunas_F = value;
            }
        }

        public int Ordenacao
        {
            get
            {
                return this.Ordenacao_F;
            }
            set
            {
                this.Ordenacao_F = value;
            }
        }

        public string Data
        {
            get
            {
                return this.Data_F;
            }
            set
            {
                this.Data_F = value;
            }
        }

        public int Tipo
        {
            get
            {
                return this.Tipo_F;
            }
            set
            {
                this.Tipo_F = value;
            }
        }

        public bool PrecoPromocional
        {
            get
            {
                return this.PrecoPromocional_F;
            }
            set
            {
                this.PrecoPromocional_F = value;
            }
        }

        public string CorTextoCabecalho
        {
            get
            {
                return this.CorTextoCabecalho_F;
            }
            set
            {
                this.CorTextoCabecalho_F = value;
            }
        }

        public string CorFundoCabecalho
        {
            get
            {
                return this.CorFundoCabecalho_F;
            }
            set
            {
                this.CorFundoCabecalho_F = value;
            }
        }

        public string CorTextoDegrade
        {
            get
            {
                return this.CorTextoDegrade_F;
            }
            set
            {
                this.CorTextoDegrade_F = value;
            }
        }

        public string CorFundoDegrade
        {
            get
            {
                return this.CorFundoDegrade_F;
            }
            set
            {
                this.CorFundoDegrade_F = value;
            }
        }

        public string CorFundoAlternativoDegrade
        {
            get
            {
                return this.CorFundoAlternativoDegrade_F;
            }
            set
            {
                this.CorFundoAlternativoDegrade_F = value;
            }
        }

        public string CorTextoPromocao
        {
            get
            {
                return this.CorTextoPromocao_F;
            }
            set
            {
                this.CorTextoPromocao_F = value;
            }
        }

        public int AlinhamentoTexto
        {
            get
            {
                return this.AlinhamentoTexto_F;
            }
            set
            {
                this.AlinhamentoTexto_F = value;
            }
        }

        public bool AtivaEfeitoDegrade
        {
            get
            {
                return this.AtivaEfeitoDegrade_F;
            }
            set
            {
                this.AtivaEfeitoDegrade_F = value;
            }
        }

        public bool OcultaCodigo
        {
            get
            {
                return this.OcultaCodigo_F;
            }
            set
            {
                this.OcultaCodigo_F = value;
            }
        }

        public int QtdeLinhas
        {
            get
            {
                return this.QtdeLinhas_F;
            }
            set
            {
                this.QtdeLinhas_F = value;
            }
        }

        public string LegendaCodigo
        {
            get
            {
                return this.LegendaCodigo_F;
            }
            set
            {
                this.LegendaCodigo_F = value;
            }
        }

        public string LegendaDescricao
        {
            get
            {
                return this.LegendaDescricao_F;
            }
            set
            {
                this.LegendaDescricao_F = value;
            }
        }

        public string LegendaPreco
        {
            get
            {
                return this.LegendaPreco_F;
            }
            set
            {
                this.LegendaPreco_F = value;
            }
        }

        public string LegendaDe
        {
            get
            {
                return this.LegendaDe_F;
            }
            set
            {
                this.LegendaDe_F = value;
            }
        }

        public string LegendaPor
        {
            get
            {
                return this.LegendaPor_F;
            }
            set
            {
                this.LegendaPor_F = value;
            }
        }

        public string CompostoDescricao
        {
            get
            {
                return this.CompostoDescricao_F;
            }
            set
            {
                this.CompostoDescricao_F = value;
            }
        }

        public string CompostoCol01
        {
            get
            {
                return this.CompostoCol01_F;
            }
            set
            {
                this.CompostoCol01_F = value;
            }
        }

        public string CompostoCol02
        {
            get
            {
                return this.CompostoCol02_F;
            }
            set
            {
                this.CompostoCol02_F = value;
            }
        }

        public string CompostoCol03
        {
            get
            {
                return this.CompostoCol03_F;
            }
            set
            {
                this.CompostoCol03_F = value;
            }
        }

        public string CompostoCol04
        {
            get
            {
                return this.CompostoCol04_F;
            }
            set
            {
                this.CompostoCol04_F = value;
            }
        }

        public bool AtivaColuna01
        {
            get
            {
                return this.AtivaColuna01_F;
            }
            set
            {
                this.AtivaColuna01_F = value;
            }
        }

        public bool AtivaColuna02
        {
            get
            {
                return this.AtivaColuna02_F;
            }
            set
            {
                this.AtivaColuna02_F = value;
            }
        }

        public bool AtivaColuna03
        {
            get
            {
                return this.AtivaColuna03_F;
            }
            set
            {
                this.AtivaColuna03_F = value;
            }
        }

        public bool AtivaColuna04
        {
            get
            {
                return this.AtivaColuna04_F;
            }
            set
            {
                this.AtivaColuna04_F = value;
            }
        }

        public bool HabilitarTitulo
        {
            get
            {
                return this.HabilitarTitulo_F;
            }
            set
            {
                this.HabilitarTitulo_F = value;
            }
        }

        public int AlinhamentoDescricao
        {
            get
            {
                return this.AlinhamentoDescricao_F;
            }
            set
            {
                this.AlinhamentoDescricao_F = value;
            }
        }

        public bool AtivaTituloDegrade
        {
            get
            {
                return this.AtivaTituloDegrade_F;
            }
            set
            {
                this.AtivaTituloDegrade_F = value;
            }
        }

        public string CorTitulo
        {
            get
            {
                return this.CorTitulo_F;
            }
            set
            {
                this.CorTitulo_F = value;
            }
        }

        public string CorFundoTitulo
        {
            get
            {
                return this.CorFundoTitulo_F;
            }
            set
            {
                this.CorFundoTitulo_F = value;
            }
        }

        public bool AtivaEfeitoFadeIn
        {
            get
            {
                return this.AtivaEfeitoFadeIn_F;
            }
            set
            {
                this.AtivaEfeitoFadeIn_F = value;
            }
        }

        public bool HabilitaCabecalho
        {
            get
            {
                return this.HabilitaCabecalho_F;
            }
            set
            {
                this.HabilitaCabecalho_F = value;
            }
        }

        public string CorTextoAlternado
        {
            get
            {
                return this.CorTextoAlternado_F;
            }
            set
            {
                this.CorTextoAlternado_F = value;
            }
        }

        public string CorTextoPreco
        {
            get
            {
                return this.CorTextoPreco_F;
            }
            set
            {
                this.CorTextoPreco_F = value;
            }
        }

        public bool AtivaImagemFundo
        {
            get
            {
                return this.AtivaImagemFundo_F;
            }
            set
            {
                this.AtivaImagemFundo_F = value;
            }
        }

        public bool AtivaImagemTitulo
        {
            get
            {
                return this.AtivaImagemTitulo_F;
            }
            set
            {
                this.AtivaImagemTitulo_F = value;
            }
        }

        /// <summary>
        /// Returns the stored Nullable&lt;int&gt; as is; assigning null clears a code that was set
        /// before.
        /// </summary>
        public int? CodigoArqTitulo
        {
            get
            {
                return this.CodigoArqTitulo_F;
            }
            set
            {
                this.CodigoArqTitulo_F = value;
            }
        }

        public int? CodigoArqFundo
        {
            get
            {
                return this.CodigoArqFundo_F;
            }
            set
            {
                this.CodigoArqFundo_F = value;
            }
        }

        public string DescricaoTitulo
        {
            get
            {
                return this.DescricaoTitulo_F;
            }
            set
            {
                this.DescricaoTitulo_F = value;
            }
        }

        public bool Coluna
        {
            get
            {
                return this.Coluna_F;
            }
            set
            {
                this.Coluna_F = value;
            }
        }

        public bool Alinhamento
        {
            get
            {
                return this.Alinhamento_F;
            }
            set
            {
                this.Alinhamento_F = value;
            }
        }

        public int AlinhamentoTitulo
        {
            get
            {
                return this.AlinhamentoTitulo_F;
            }
            set
            {
                this.AlinhamentoTitulo_F = value;
            }
        }

        public bool ExibePreco100g
        {
            get
            {
                return this.ExibePreco100g_F;
            }
            set
            {
                this.ExibePreco100g_F = value;
            }
        }
    }
}
