using System.Runtime.InteropServices;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    // Fixed-width ASCII fields of the RedeFast records. Each record is filled with '0' (or ' ')
    // through ByteArrayToStructure and then written field by field from &campo.Valor, the
    // first byte of a field as wide as the struct's Size.
    [StructLayout(LayoutKind.Sequential, Size = 1)] public struct Campo1 { public byte Valor; }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct Campo4 { public byte Valor; }
    [StructLayout(LayoutKind.Sequential, Size = 5)] public struct Campo5 { public byte Valor; }
    [StructLayout(LayoutKind.Sequential, Size = 6)] public struct Campo6 { public byte Valor; }
    [StructLayout(LayoutKind.Sequential, Size = 9)] public struct Campo9 { public byte Valor; }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct Campo12 { public byte Valor; }
    [StructLayout(LayoutKind.Sequential, Size = 25)] public struct Campo25 { public byte Valor; }
    [StructLayout(LayoutKind.Sequential, Size = 35)] public struct Campo35 { public byte Valor; }
    [StructLayout(LayoutKind.Sequential, Size = 168)] public struct Campo168 { public byte Valor; }
    [StructLayout(LayoutKind.Sequential, Size = 280)] public struct Campo280 { public byte Valor; }

    /// <summary>
    /// Item record of the Flex layout (Estruturas.BUFFER_ITEM_PRIX4FLEX_PRIX5_NOVA_NUTRICIONAL
    /// order); codes and prices are as wide as the formats that fill them (PadCorpoItem_9d,
    /// PadCorpoItem_4d, PadCorpoItem_05i). The two 25-byte lines close the record, so cutting 25
    /// bytes drops line 2.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RedeFastItemTO
    {
        public Campo6 pluRedeFast;
        public Campo9 precoBase;
        public byte tipoVenda;
        public byte indicadorUso;
        public Campo5 diasValidade;
        public Campo4 numMenSom;
        public byte flagImpEmbalagem;
        public byte flagImpValidade;
        public Campo4 numInfoExtra;
        public Campo4 numImagem;
        public Campo4 numInfoNutricional;
        public Campo5 numTara;
        public Campo4 numFornecedor;
        public Campo12 codBarras;
        public Campo12 numLote;
        public Campo9 precoPreco3;
        public byte departamento;
        public Campo4 numConservacao;
        public Campo4 numFracionador;
        public Campo4 campoExtra1;
        public Campo4 campoExtra2;
        public Campo9 precoPromocional1;
        public byte flagSolicitaFornec;
        public byte flagSolicitaTara;
        public Campo25 descricao1linha;
        public Campo25 descricao2linha;
    }

    /// <summary>
    /// Item record with 50-character descriptives plus the two 35-byte lines of the 20000 layout
    /// (Estruturas.BUFFER_ITEM_PRIX5_20000_MGV7 order); no department byte.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RedeFastItemTOCOMDESCRITIVO50
    {
        public Campo6 pluRedeFast;
        public Campo9 precoBase;
        public byte tipoVenda;
        public byte indicadorUso;
        public Campo5 diasValidade;
        public Campo9 numMenSom;
        public byte flagImpEmbalagem;
        public byte flagImpValidade;
        public Campo9 numInfoExtra;
        public Campo9 numImagem;
        public Campo9 numInfoNutricional;
        public Campo9 numTara;
        public Campo9 numFornecedor;
        public Campo12 codBarras;
        public Campo12 numLote;
        public Campo9 numConservacao;
        public Campo9 numFracionador;
        public Campo9 campoExtra1;
        public Campo9 campoExtra2;
        public Campo9 campoExtra3;
        public Campo9 campoExtra4;
        public Campo9 precoPromocional1;
        public byte flagSolicitaFornec;
        public byte flagSolicitaTara;
        public Campo25 descricao1linha;
        public Campo25 descricao2linha;
        public Campo35 descricao20000_1linha;
        public Campo35 descricao20000_2linha;
    }

    /// <summary>
    /// Item record of the media (header 7) layout: department, third price and media number on
    /// top of the 20000 fields (Estruturas.BUFFER_ITEM_PRIX6 order).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RedeFastItemTOCOMMIDIA
    {
        public Campo6 pluRedeFast;
        public Campo9 precoBase;
        public byte tipoVenda;
        public byte indicadorUso;
        public Campo5 diasValidade;
        public byte flagImpEmbalagem;
        public byte flagImpValidade;
        public Campo9 numInfoExtra;
        public Campo9 numImagem;
        public Campo9 numInfoNutricional;
        public Campo9 numTara;
        public Campo9 numFornecedor;
        public Campo9 numConservacao;
        public Campo9 numFracionador;
        public Campo9 campoExtra1;
        public Campo9 campoExtra2;
        public Campo9 campoExtra3;
        public Campo9 campoExtra4;
        public Campo9 numMidia;
        public byte departamento;
        public Campo12 codBarras;
        public Campo12 numLote;
        public Campo9 precoPromocional1;
        public Campo9 precoPreco3;
        public byte flagSolicitaFornec;
        public byte flagSolicitaTara;
        public Campo25 descricao1linha;
        public Campo25 descricao2linha;
        public Campo35 descricao20000_1linha;
        public Campo35 descricao20000_2linha;
    }

    /// <summary>Price record: PLU and base price (Estruturas.BUFFER_PRECO_MGV7 order).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RedeFastPrecoTO
    {
        public Campo6 pluRedeFast;
        public Campo9 precoBase;
    }

    /// <summary>Item deletion record: the PLU alone (Estruturas.BUFFER_ITEM_EXCLUIR_MGV7).</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RedeFastExcluirItemTO
    {
        public Campo6 pluRedeFast;
    }
}

/// <summary>
/// Extra-field records (code, line count, 56-byte lines) as DadosRedeFast builds them, in the
/// order they are filled; widths from the Estruturas twins (BUFFER_EXTRA2 and BUFFER_EXTRAn_MGV7).
/// </summary>
internal static class EstruturasFast
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RegistroCampoExtra2
    {
        public Alnolor.MGV7.Comunicacao.RedeFast.Campo4 ID;
        public Alnolor.MGV7.Comunicacao.RedeFast.Campo4 NumLinh;
        public Alnolor.MGV7.Comunicacao.RedeFast.Campo168 Texto;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RegistroCampoExtra2Dados20000
    {
        public Alnolor.MGV7.Comunicacao.RedeFast.Campo6 ID;
        public Alnolor.MGV7.Comunicacao.RedeFast.Campo12 NumLinh;
        public Alnolor.MGV7.Comunicacao.RedeFast.Campo280 Texto;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RegistroCampoExtra3Dados20000
    {
        public Alnolor.MGV7.Comunicacao.RedeFast.Campo6 ID;
        public Alnolor.MGV7.Comunicacao.RedeFast.Campo12 NumLinh;
        public Alnolor.MGV7.Comunicacao.RedeFast.Campo280 Texto;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RegistroCampoExtra4Dados20000
    {
        public Alnolor.MGV7.Comunicacao.RedeFast.Campo6 ID;
        public Alnolor.MGV7.Comunicacao.RedeFast.Campo12 NumLinh;
        public Alnolor.MGV7.Comunicacao.RedeFast.Campo280 Texto;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RegistroExclusaoCampoExtra2 { public Alnolor.MGV7.Comunicacao.RedeFast.Campo4 ID; }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RegistroExclusaoCampoExtra2Dados20000 { public Alnolor.MGV7.Comunicacao.RedeFast.Campo6 ID; }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RegistroExclusaoCampoExtra3Dados20000 { public Alnolor.MGV7.Comunicacao.RedeFast.Campo6 ID; }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RegistroExclusaoCampoExtra4Dados20000 { public Alnolor.MGV7.Comunicacao.RedeFast.Campo6 ID; }
}

// Stand-in for the missing hidden-string table (TextosProtegidos / Strings.ep / OpcoesCOM.ahy): holds no hidden text. Its
// callers use the text as the format of a fixed-width frame field, so it gives an empty format: the field keeps its fill.
internal static class TextosProtegidos
{
    internal static string Obter(int numero)
    {
        return string.Empty;
    }
}

namespace Alnolor.MGV7.Comuns.Properties
{
    /// <summary>
    /// Record formats DadosRedeFast reads from the resources (the resource file is absent): the
    /// name gives the width, e.g. PadCorpoItem_9d = nine digits.
    /// </summary>
    internal static class Resources
    {
        internal const string PadCorpoItem_9d = "{0:000000000}";
        internal const string PadCorpoItem_4d = "{0:0000}";
        internal const string PadCorpoItem_05i = "{0:00000}";
    }
}
