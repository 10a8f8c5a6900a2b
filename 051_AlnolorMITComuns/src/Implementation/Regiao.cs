/*
 * Models a layout region with its drawing, row and column order, the content types it accepts, and
 * the data bound to it, and pairs it with a holder for that bound data. Whether the user may edit
 * a region is not stored but worked out from the accepted content types on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MIT.Comuns;
using Alnolor.MIT.Comuns.Helper;
using Alnolor.MIT.Comuns.Interfaces;
using Alnolor.MIT.Comuns.GradeLight;

namespace Alnolor.MIT.Comuns.Implementation
{
    public class RegiaoImplementation : IRegiao<DadosAssociadosRegiao, ConteudoCustomizado>
    {
        public bool PreenchimentoObrigatorio { get; set; } = true;
        public int OrdemLinha { get; set; } = 0;
        public int OrdemColuna { get; set; } = 0;

        /// <summary>
        /// Initialization is delegated entirely to MetodosShared.CopiaPropriedades with the parent
        /// model as source.
        /// </summary>
        public RegiaoImplementation(GradeLight.Modelo parent)
        {
            MetodosShared.CopiaPropriedades(parent, this);
        }

        public RegiaoImplementation(string descricao, int ordemDesenho, int ordemLinha, int ordemColuna, TipoConteudoLight[] tipoConteudos, bool preenchimentoObrigatorio = true)
        {
            Descricao = descricao;
            OrdemDesenho = ordemDesenho;
            OrdemLinha = ordemLinha;
            OrdemColuna = ordemColuna;
            ConteudosPermitidos = tipoConteudos;

            PreenchimentoObrigatorio = preenchimentoObrigatorio;
        }
        public string Descricao { get; set; }
        public TipoConteudoLight[] ConteudosPermitidos { get; set; }
        public int OrdemDesenho { get; set; }
        public DadosAssociadosRegiao DadosConteudoAssociado { get; set; }
        public float FatorDeAnimacao { get; set; }

        public bool EmAnimacao { get; set; }

        /// <summary>
        /// Recomputed on every read, so changing ConteudosPermitidos changes the result at once.
        /// </summary>
        public bool EditavelPeloUsuario
        {
            get
            {
                return TipoDeConteudoPodeSerEditado();

            }
        }

        public bool Espelhada { get; set; }

        /// <summary>
        /// Null or empty list gives false and more than one type gives true. A single type is
        /// editable unless it is DataHora, Departamento or Cabecalho, so {DataHora} gives false
        /// while {DataHora, another} gives true.
        /// </summary>
        private bool TipoDeConteudoPodeSerEditado()
        {
            if (ConteudosPermitidos == null || ConteudosPermitidos.Length == 0)
                return false;
            if (ConteudosPermitidos.Length > 1)
                return true;

            TipoConteudoLight[] tiposSemEdicao = new TipoConteudoLight[] { TipoConteudoLight.DataHora, TipoConteudoLight.Departamento, TipoConteudoLight.Cabecalho };

            return !tiposSemEdicao.Contains(ConteudosPermitidos[0]);
        }
    }

    public class DadosAssociadosRegiao : IDadosAssociadosRegiao<ConteudoCustomizado>
    {
        public int IdentificadorArea { get; set; }
        public int TipoConteudo { get; set; }
        public int SequencialConteudo { get; set; }
        public string DescricaoConteudo { get; set; }
        /// <summary>
        /// Not created in the constructor, so it stays null until assigned.
        /// </summary>
        public List<ConteudoCustomizado> ConteudoCustomizado { get; set; }

        public DadosAssociadosRegiao()
        {
            // Starts at -1 instead of the int default of 0.
            TipoConteudo = -1;
        }
    }
}
