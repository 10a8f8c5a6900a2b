using System.Runtime.InteropServices;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    /// <summary>
    /// Section headers read by the copy helpers of FormatacaoPrix and FormatacaoPrixH6: sizes and
    /// counts of the header, blocks, data, records and codes of a load frame.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CabecalhoSecoesPrix
    {
        public short TamanhoCabecalho;
        public short TamanhoDados;
        public short QtdBlocos;
        public short TamanhoBloco;
        public short QtdRegistros;
        public short TamanhoRegistro;
        public short QtdCodigos;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct CabecalhoSecoesPrixH6
    {
        public int TamanhoCabecalho;
        public int TamanhoDados;
        public int QtdBlocos;
        public int TamanhoBloco;
        public int QtdRegistros;
        public int TamanhoRegistro;
        public int QtdCodigos;
    }

    /// <summary>
    /// Screen sections read by the copy helpers of FormatacaoPrixH7.
    /// </summary>
    public static class cp
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct NumeroSerie
        {
            public int NumSaidas;
            public int NumTelasPI;
            public int TamanhoStructInfoHold;
            public int TamanhoStructPropriedades;
            public int TamanhoStructTComunPreIntermitence;
            public int TamanhoStructTComunScreen;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Peso
        {
            public int Valor;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TComunScreenTermometro
        {
            public int Temperatura;
            public int TamanhoStructBSB;
            public int NumeroMascara;
            public int CusGeral;
            public int CusAtivo;
        }
    }
}
