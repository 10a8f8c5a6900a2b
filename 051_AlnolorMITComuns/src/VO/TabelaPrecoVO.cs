/*
 * Holds the full display setup of one price table: its key, description and ItemVO list, row and
 * column counts, sort choice, images with file ids, colours, captions, four optional columns, a
 * title block and four font groups. Every member is a field behind a plain get/set pair, so
 * nothing is computed, checked or kept consistent here. Unset values are type defaults: null
 * strings and list, 0 numbers, false flags, Color.Empty colours, and the explicit Regular font
 * styles. The Serializable attribute lets the runtime serializer write it, which needs each field
 * type to be serializable as well.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// <para>Classe responsável por representar a entidade Tabela de Preco!</para>
    /// </summary>
    [Serializable()]
    public class TabelaPrecoVO : PadraoVO
    {
        private string _Descricao;
        /// <summary>
        /// Background image reference, kept beside _AtivaImagemFundo and _IdArquivo. The string and
        /// the id are stored separately, and nothing here keeps them in step.
        /// </summary>
        private string _ImagemFundo;
        private string _ImagemTitulo;
        /// <summary>
        /// A second background reference with its own _IdArquivoMITPW, held apart from _ImagemFundo
        /// so that each can change without touching the other.
        /// </summary>
        private string _ImagemFundoMITPW;
        /// <summary>
        /// Column and row counts (_NumeroLinhas below) default to 0 and accept any int, including
        /// negatives, so code that divides by them or loops over them must handle 0.
        /// </summary>
        private int _NumeroColunas;

        /// <summary>
        /// Has no initializer, so it holds the Ordenacao zero value until set.
        /// </summary>
        private Ordenacao _Ordenacao;

        /// <summary>
        /// The promotion flags (_DestacaPromocao and _ExibePrecoPromocional) and _CorDestaque sit
        /// beside ItemVO.Promocao and ItemVO.PrecoPromocao; both flags start false.
        /// </summary>
        private bool _DestacaPromocao;
        /// <summary>
        /// Null until assigned. ComparadorCodigo in ItemVO.cs sorts by Codigo parsed as int, so "9"
        /// comes before "10" where string order puts "10" first, and a non-numeric Codigo makes
        /// int.Parse throw FormatException.
        /// </summary>
        private List<ItemVO> _ItensTabela;
        /// <summary>
        /// No Color field has an initializer, so each reads as Color.Empty (IsEmpty true, ToArgb 0)
        /// until assigned; code that needs a visible colour has to check IsEmpty.
        /// </summary>
        private Color _CorDestaque;
        private Color _CorPadrao;
        private string _Codigo;
        private bool _ExibePrecoPromocional;
        private int _NumeroLinhas;
        private Color _CorCabecalho;
        private Color _CorLinhaDegrade;
        private Color _CorFundoCabecalho;
        private bool _AtivaEfeitoDegrade;
        private bool _AtivaEfeitoFadeIn;
        /// <summary>
        /// Each Ativa* flag and _HabilitaCabecalho start false, so images, gradients, fade-in,
        /// header, title and the four extra columns are all off in a fresh instance.
        /// </summary>
        private bool _AtivaImagemFundo;
        private bool _AtivaImagemTitulo;
        private bool _HabilitaCabecalho;
        private Color _CorFundoLinhaAlternada;
        /// <summary>
        /// File ids are plain int, so an unset id reads 0, whereas NoticiaVO.IdArquivo is int? and
        /// can be null.
        /// </summary>
        private int _IdArquivo;
        private int _IdArquivoMITPW;
        private int _IdArquivoTitulo;
        /// <summary>
        /// Captions all start null. Concatenating one gives empty text, but calling a method on one
        /// throws NullReferenceException.
        /// </summary>
        private string _LegendaCodigo;
        private string _LegendaDescricao;
        private string _LegendaDe;
        private string _LegendaPor;
        private string _LegendaPreco;
        private bool _OcultarCodigo;
        /// <summary>
        /// Text alignment is a raw int with no range check, while the title alignment below uses
        /// EnumAlinhamentoTabela.
        /// </summary>
        private int _AlinhamentoTexto;
        /// <summary>
        /// Table type is a plain int that defaults to 0; no enum limits it here.
        /// </summary>
        private int _TipoTabela;
        /// <summary>
        /// An int separate from _NumeroLinhas that also defaults to 0; this class does not tie the
        /// two together.
        /// </summary>
        private int _QtdeLinhasW;
        /// <summary>
        /// Caption text kept alongside ItemVO's composite-item members (ItemComposto,
        /// ColunaExibicaoItemPrincipal, itensFilhosCompostos).
        /// </summary>
        private string _DescricaoComposto;        
        /// <summary>
        /// Four on/off flags and four captions (_DescricaoColuna01 to 04) match in count ItemVO's
        /// ItemColuna01 to 04. A fifth column here would mean a new flag, caption and property pair
        /// in each set.
        /// </summary>
        private bool _AtivaColuna01;
        private bool _AtivaColuna02;
        private bool _AtivaColuna03;
        private bool _AtivaColuna04;
        /// <summary>
        /// Title block: flag, text, alignment, background and text colours, plus
        /// _AtivaDegradeTitulo below. _AlinhamentoTitulo holds the EnumAlinhamentoTabela zero value
        /// until set.
        /// </summary>
        private bool _AtivaTitulo;
        private string _DescricaoTitulo;
        private EnumAlinhamentoTabela _AlinhamentoTitulo;
        private Color _CorFundoTitulo;
        private Color _CorTextoTitulo;

        /// <summary>
        /// Text colours for alternate rows and price rows; they go with _CorFundoLinhaAlternada
        /// above but are stored independently.
        /// </summary>
        private Color _CorTextoAlternado;
        private Color _CorTextoLinhaPreco;
        private bool _AtivaDegradeTitulo;

        /// <summary>
        /// Each font group is a family name, an em size and a FontStyle. Names start null and sizes
        /// start at 0f, and System.Drawing.Font rejects an em size of 0 or less with
        /// ArgumentException, so fill the group before building a Font from it.
        /// </summary>
        private string _FontePrincipal;
        private float _TamanhoFontePrincipal;
        /// <summary>
        /// FontStyle is a flags enum: Bold (1) | Italic (2) gives 3, and Regular (0) sets no flag.
        /// Every group sets Regular explicitly.
        /// </summary>
        private System.Drawing.FontStyle _EstiloFontePrincipal = System.Drawing.FontStyle.Regular;

        /// <summary>
        /// Header font group, with the same shape and defaults as the main group.
        /// </summary>
        private string _FonteCabecalho;
        private float _TamanhoFonteCabecalho;
        private System.Drawing.FontStyle _EstiloFonteCabecalho = System.Drawing.FontStyle.Regular;

        /// <summary>
        /// Promotion font group, kept separate so that promoted entries can use their own family,
        /// size or style.
        /// </summary>
        private string _FontePromocao;
        private float _TamanhoFontePromocao;
        private System.Drawing.FontStyle _EstiloFontePromocao = System.Drawing.FontStyle.Regular;

        /// <summary>
        /// Title font group, with the same null, 0f and Regular defaults.
        /// </summary>
        private string _FonteTitulo;
        private float _TamanhoFonteTitulo;
        private System.Drawing.FontStyle _EstiloFonteTitulo = System.Drawing.FontStyle.Regular;
        /// <summary>
        /// Captions for the four optional columns, null until set; nothing links them to the
        /// matching _AtivaColuna flag.
        /// </summary>
        private string _DescricaoColuna01;
        private string _DescricaoColuna02;
        private string _DescricaoColuna03;
        private string _DescricaoColuna04;
        private bool _ModoLegado;

        public string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }

        public string ImagemFundo
        {
            get { return _ImagemFundo; }
            set { _ImagemFundo = value; }
        }

        public string ImagemTitulo
        {
            get { return _ImagemTitulo; }
            set { _ImagemTitulo = value; }
        }

        public string ImagemFundoMITPW
        {
            get { return _ImagemFundoMITPW; }
            set { _ImagemFundoMITPW = value; }
        }

        public int NumeroColunas
        {
            get { return _NumeroColunas; }
            set { _NumeroColunas = value; }
        }

        public Ordenacao Ordenacao
        {
            get { return _Ordenacao; }
            set { _Ordenacao = value; }
        }

        public bool DestacaPromocao
        {
            get { return _DestacaPromocao; }
            set { _DestacaPromocao = value; }
        }

        /// <summary>
        /// Get returns the field's list reference itself, so changes made through it are seen by
        /// every holder of this instance.
        /// </summary>
        public List<ItemVO> ItensTabela
        {
            get { return _ItensTabela; }
            set { _ItensTabela = value; }
        }

        public Color CorDestaque
        {
            get { return _CorDestaque; }
            set { _CorDestaque = value; }
        }

        public Color CorPadrao
        {
            get { return _CorPadrao; }
            set { _CorPadrao = value; }
        }

        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        public bool ExibePrecoPromocional
        {
            get { return _ExibePrecoPromocional; }
            set { _ExibePrecoPromocional = value; }
        }

        public int NumeroLinhas
        {
            get { return _NumeroLinhas; }
            set { _NumeroLinhas = value; }
        }

        public Color CorCabecalho
        {
            get { return _CorCabecalho; }
            set { _CorCabecalho = value; }
        }

        public Color CorLinhaDegrade
        {
            get { return _CorLinhaDegrade; }
            set { _CorLinhaDegrade = value; }
        }

        public Color CorFundoCabecalho
        {
            get { return _CorFundoCabecalho; }
            set { _CorFundoCabecalho = value; }
        }

        public bool AtivaEfeitoDegrade
        {
            get { return _AtivaEfeitoDegrade; }
            set { _AtivaEfeitoDegrade = value; }
        }

        public bool AtivaEfeitoFadeIn
        {
            get { return _AtivaEfeitoFadeIn; }
            set { _AtivaEfeitoFadeIn = value; }
        }

        public bool AtivaImagemFundo
        {
            get { return _AtivaImagemFundo; }
            set { _AtivaImagemFundo = value; }
        }

        public bool AtivaImagemTitulo
        {
            get { return _AtivaImagemTitulo; }
            set { _AtivaImagemTitulo = value; }
        }

        public bool HabilitaCabecalho
        {
            get { return _HabilitaCabecalho; }
            set { _HabilitaCabecalho = value; }
        }

        public Color CorFundoLinhaAlternada
        {
            get { return _CorFundoLinhaAlternada; }
            set { _CorFundoLinhaAlternada = value; }
        }

        public int IdArquivo
        {
            get { return _IdArquivo; }
            set { _IdArquivo = value; }
        }

        public int IdArquivoMITPW
        {
            get { return _IdArquivoMITPW; }
            set { _IdArquivoMITPW = value; }
        }

        public int IdArquivoTitulo
        {
            get { return _IdArquivoTitulo; }
            set { _IdArquivoTitulo = value; }
        }

        public string LegendaCodigo
        {
            get { return _LegendaCodigo; }
            set { _LegendaCodigo = value; }
        }

        public string LegendaDescricao
        {
            get { return _LegendaDescricao; }
            set { _LegendaDescricao = value; }
        }

        public string LegendaDe
        {
            get { return _LegendaDe; }
            set { _LegendaDe = value; }
        }

        public string LegendaPor
        {
            get { return _LegendaPor; }
            set { _LegendaPor = value; }
        }

        public string LegendaPreco
        {
            get { return _LegendaPreco; }
            set { _LegendaPreco = value; }
        }

        public bool OcultarCodigo
        {
            get { return _OcultarCodigo; }
            set { _OcultarCodigo = value; }
        }

        public int AlinhamentoTexto
        {
            get { return _AlinhamentoTexto; }
            set { _AlinhamentoTexto = value; }
        }

        public int TipoTabela
        {
            get { return _TipoTabela; }
            set { _TipoTabela = value; }
        }

        public int QtdeLinhasW
        {
            get { return _QtdeLinhasW; }
            set { _QtdeLinhasW = value; }
        }

        public string DescricaoComposto
        {
            get { return _DescricaoComposto; }
            set { _DescricaoComposto = value; }
        }

        public string DescricaoColuna01
        {
            get { return _DescricaoColuna01; }
            set { _DescricaoColuna01 = value; }
        }

        public string DescricaoColuna02
        {
            get { return _DescricaoColuna02; }
            set { _DescricaoColuna02 = value; }
        }

        public string DescricaoColuna03
        {
            get { return _DescricaoColuna03; }
            set { _DescricaoColuna03 = value; }
        }

        public string DescricaoColuna04
        {
            get { return _DescricaoColuna04; }
            set { _DescricaoColuna04 = value; }
        }

        public bool AtivaColuna01
        {
            get { return _AtivaColuna01; }
            set { _AtivaColuna01 = value; }
        }

        public bool AtivaColuna02
        {
            get { return _AtivaColuna02; }
            set { _AtivaColuna02 = value; }
        }

        public bool AtivaColuna03
        {
            get { return _AtivaColuna03; }
            set { _AtivaColuna03 = value; }
        }

        public bool AtivaColuna04
        {
            get { return _AtivaColuna04; }
            set { _AtivaColuna04 = value; }
        }

        public bool AtivaTitulo
        {
            get { return _AtivaTitulo; }
            set { _AtivaTitulo = value; }
        }

        public string DescricaoTitulo
        {
            get { return _DescricaoTitulo; }
            set { _DescricaoTitulo = value; }
        }

        public EnumAlinhamentoTabela AlinhamentoTitulo
        {
            get { return _AlinhamentoTitulo; }
            set { _AlinhamentoTitulo = value; }
        }

        public Color CorFundoTitulo
        {
            get { return _CorFundoTitulo; }
            set { _CorFundoTitulo = value; }
        }

        public Color CorTextoTitulo
        {
            get { return _CorTextoTitulo; }
            set { _CorTextoTitulo = value; }
        }

        public Color CorTextoAlternado
        {
            get { return _CorTextoAlternado; }
            set { _CorTextoAlternado = value; }
        }

        public Color CorTextoLinhaPreco
        {
            get { return _CorTextoLinhaPreco; }
            set { _CorTextoLinhaPreco = value; }
        }

        public bool AtivaDegradeTitulo
        {
            get { return _AtivaDegradeTitulo; }
            set { _AtivaDegradeTitulo = value; }
        }

        public string FontePrincipal
        {
            get { return _FontePrincipal; }
            set { _FontePrincipal = value; }
        }

        public float TamanhoFontePrincipal
        {
            get { return _TamanhoFontePrincipal; }
            set { _TamanhoFontePrincipal = value; }
        }

        public System.Drawing.FontStyle EstiloFontePrincipal
        {
            get { return _EstiloFontePrincipal; }
            set { _EstiloFontePrincipal = value; }
        }


        public string FonteCabecalho
        {
            get { return _FonteCabecalho; }
            set { _FonteCabecalho = value; }
        }

        public float TamanhoFonteCabecalho
        {
            get { return _TamanhoFonteCabecalho; }
            set { _TamanhoFonteCabecalho = value; }
        }

        public System.Drawing.FontStyle EstiloFonteCabecalho
        {
            get { return _EstiloFonteCabecalho; }
            set { _EstiloFonteCabecalho = value; }
        }


        public string FontePromocao
        {
            get { return _FontePromocao; }
            set { _FontePromocao = value; }
        }

        public float TamanhoFontePromocao
        {
            get { return _TamanhoFontePromocao; }
            set { _TamanhoFontePromocao = value; }
        }

        public System.Drawing.FontStyle EstiloFontePromocao
        {
            get { return _EstiloFontePromocao; }
            set { _EstiloFontePromocao = value; }
        }


        public string FonteTitulo
        {
            get { return _FonteTitulo; }
            set { _FonteTitulo = value; }
        }

        public float TamanhoFonteTitulo
        {
            get { return _TamanhoFonteTitulo; }
            set { _TamanhoFonteTitulo = value; }
        }

        public System.Drawing.FontStyle EstiloFonteTitulo
        {
            get { return _EstiloFonteTitulo; }
            set { _EstiloFonteTitulo = value; }
        }

        /// <summary>
        /// Exibe preço como JAPÃO, caso contrário o padrão é como USA: "z 1,25 LB 3,00"
        /// Default false
        /// </summary>
        public bool ModoLegado
        {
            get { return _ModoLegado; }
            set { _ModoLegado = value; }
        }
    }
}
