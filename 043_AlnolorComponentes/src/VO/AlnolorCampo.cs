/*
 * Describes one search field: its label, an integer tag, a column name and value for the SQL, a
 * comparator, length bounds, display, type and required flags, a mask preset, a validation
 * provider and a regular expression. Every property reads and writes its own backing field
 * directly, with no checks between them. ObtemConfiguracao builds a field from the first seven
 * values and also switches PesquisaEExibe on. ToString returns only the label.
 */
using System;

using Alnolor.Componentes.Atributos.ProvedoresValidacao;
using Alnolor.Componentes.Enum;

namespace Alnolor.Componentes.VO
{
    public class AlnolorCampo
    {
        private String descricao;
        private int tag;
        private String nomeCampoSQL;
        private String valorCampoSQL;
        private EnumAlnolorPesquisaComparadores comparador;
        /// <summary>
        /// Nothing checks this against tamanhoMinimo, so a maximum below the minimum is stored as
        /// given; both are 0 unless set.
        /// </summary>
        private int tamanhoMaximo;
        private int tamanhoMinimo;
        /// <summary>
        /// False on a plain new instance; only ObtemConfiguracao turns it on by default.
        /// </summary>
        private bool pesquisaEExibe;
        private EnumAlnolorPesquisaTipoDeCampo tipoCampo;
        private bool campoObrigatorio;
        private EnumAlnolorPesquisaMascaraCampo preset;
        private AbstractProvedorValidacao provedorValidacao;
        private string expressaoRegular;

        public String Descricao
        {
            get
            {
                return descricao;
            }

            set
            {
                descricao = value;
            }
        }

        public int Tag
        {
            get
            {
                return tag;
            }

            set
            {
                tag = value;
            }
        }

        public String NomeCampoSQL
        {
            get
            {
                return nomeCampoSQL;
            }

            set
            {
                nomeCampoSQL = value;
            }
        }

        public String ValorCampoSQL
        {
            get
            {
                return valorCampoSQL;
            }

            set
            {
                valorCampoSQL = value;
            }
        }

        public EnumAlnolorPesquisaComparadores Comparador
        {
            get
            {
                return comparador;
            }

            set
            {
                comparador = value;
            }
        }

        public int TamanhoMaximo
        {
            get
            {
                return tamanhoMaximo;
            }

            set
            {
                tamanhoMaximo = value;
            }
        }

        public int TamanhoMinimo
        {
            get
            {
                return tamanhoMinimo;
            }

            set
            {
                tamanhoMinimo = value;
            }
        }

        /// <summary>
        /// Indica se o campo deve ser pesquisado
        /// </summary>
        public bool PesquisaEExibe
        {
            get
            {
                return pesquisaEExibe;
            }

            set
            {
                pesquisaEExibe = value;
            }
        }

        /// <summary>
        /// Indica o tipo do campo para a conversão no SQL.
        /// </summary>
        public EnumAlnolorPesquisaTipoDeCampo TipoCampo
        {
            get
            {
                return tipoCampo;
            }

            set
            {
                tipoCampo = value;
            }
        }

        /// <summary>
        /// Indica se o campo é obrigatório para a pesquisa. 
        /// </summary>
        public bool CampoObrigatorio
        {
            get
            {
                return campoObrigatorio;
            }

            set
            {
                campoObrigatorio = value;
            }
        }

        public EnumAlnolorPesquisaMascaraCampo Preset
        {
            get
            {
                return preset;
            }

            set
            {
                preset = value;
            }
        }

        public AbstractProvedorValidacao ProvedorValidacao
        {
            get
            {
                return provedorValidacao;
            }

            set
            {
                provedorValidacao = value;
            }
        }

        public string ExpressaoRegular
        {
            get
            {
                return expressaoRegular;
            }

            set
            {
                expressaoRegular = value;
            }
        }

        /// <summary>
        /// Returns Descricao as it is, so a field whose label was never set prints as null.
        /// </summary>
        public override string ToString()
        {
            return Descricao;
        }

        /// <summary>
        /// Only the label and tag are required. For example, ObtemConfiguracao("Nome", 1) gives
        /// empty column name and value, the Like comparator, both length bounds 0 and
        /// PesquisaEExibe true.
        /// </summary>
        public static AlnolorCampo ObtemConfiguracao(
            String descricao, 
            int tag, 
            String nomeCampoSQL = "",
            String valorCampoSQL = "", 
            EnumAlnolorPesquisaComparadores comparador = EnumAlnolorPesquisaComparadores.Like,
            int tamanhoMaximo = 0, 
            int tamanhoMinimo = 0) 
        {
            // Properties not listed here keep their type defaults: CampoObrigatorio false,
            // ProvedorValidacao and ExpressaoRegular null, and TipoCampo and Preset at their
            // enums' zero values.
            return new AlnolorCampo()
            {
                Descricao = descricao,
                Tag = tag,
                NomeCampoSQL = nomeCampoSQL,
                ValorCampoSQL = valorCampoSQL,
                Comparador = comparador,
                TamanhoMaximo = tamanhoMaximo,
                TamanhoMinimo = tamanhoMinimo,
                PesquisaEExibe = true
            };
        }
    }
}
