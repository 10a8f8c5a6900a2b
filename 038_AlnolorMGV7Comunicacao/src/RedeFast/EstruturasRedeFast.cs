using System.Runtime.InteropServices;

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    /// <summary>
    /// Replies of the scale read by BalancaPrixRedeFast (accumulated sales, general accumulated,
    /// transactions and labels per hour, overloads), under the names its readers use. The layouts
    /// are those of the twin records in Estruturas (BALANCA_ACUMULADO_ITEM_NOVO, ITEM_ACUMULADO,
    /// BALANCA_ACUMULADO_GERAL_F3_NOVO, BALANCA_TRANSACOES_HORA, BALANCA_ETIQUETAS_HORA,
    /// BALANCA_SOBRECARGA): Pack = 1, so each struct is the reply byte for byte.
    /// </summary>
    internal class EstruturasRedeFast
    {
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ItemAcumulado
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Codigo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Peso;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Preco;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Transacoes;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RespostaAcumulados
        {
            public byte Sequencia;
            public byte Bcc;
            public byte Status;
            public byte QuantidadeItens;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public ItemAcumulado[] Itens;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RespostaAcumuladoGeral
        {
            public byte Sequencia;
            public byte Bcc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Peso;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Quantidade;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Preco;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Transacoes;
            public byte SinalCaptura;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] ValorCaptura;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ContadorHora
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Valor;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RespostaTransacoesHora
        {
            public byte Sequencia;
            public byte Bcc;
            public byte Indicador;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public ContadorHora[] Hoje;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public ContadorHora[] Ontem;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RespostaEtiquetasHora
        {
            public byte Sequencia;
            public byte Bcc;
            public byte Indicador;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public ContadorHora[] Hoje;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public ContadorHora[] Ontem;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RegistroSobrecarga
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Data;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Hora;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Valor;
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct RespostaSobrecargas
        {
            public byte Sequencia;
            public byte Bcc;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Quantidade;
            public RegistroSobrecarga Primeiro;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public RegistroSobrecarga[] Registros;
        }
    }
}
