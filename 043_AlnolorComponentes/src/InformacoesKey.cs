namespace Alnolor.Componentes
{
    /// <summary>
    /// Pedido ao servidor de licenças (sistema, software e código), no formato de BufferTxSrvHK, com o
    /// valor de controle que a resposta deve repetir.
    /// </summary>
    internal class InformacoesKey
    {
        private BufferTxSrvHK buffer;

        public void LeInformacoes(int sistema, string software, string codigo)
        {
            buffer = new BufferTxSrvHK();
            buffer.InicializaParaTx(sistema, software ?? string.Empty, codigo ?? string.Empty);
        }

        public byte GetControlKey()
        {
            return (byte)buffer.Controle;
        }

        public override string ToString()
        {
            return buffer.ToString();
        }
    }

    /// <summary>
    /// Resposta do servidor de licenças no formato de BufferRxSrvHK; os bytes seguintes ao controle são
    /// as funcionalidades liberadas.
    /// </summary>
    internal class RetornoKey
    {
        public byte Resultado { get; private set; }
        public byte Tipo { get; private set; }
        public byte Controle { get; private set; }
        public byte[] Funcionalidades { get; private set; }

        public void LeInformacoes(byte[] dados)
        {
            BufferRxSrvHK buffer = new BufferRxSrvHK();
            buffer.Inicializa(dados);
            Resultado = (byte)buffer.Retorno;
            Tipo = (byte)buffer.Tipo;
            Controle = (byte)buffer.Controle;
            Funcionalidades = new byte[dados.Length > 7 ? dados.Length - 7 : 0];
            System.Array.Copy(dados, 7, Funcionalidades, 0, Funcionalidades.Length);
        }
    }
}
