using System;
using System.Text;
using Emb = talnevan.standard.emb.Emb1406;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Operações de Criptografia sobre blocos de 8 bytes, com a chave em Chave.
    /// </summary>
    public partial class Criptografia
    {
        private byte[] BytesChave()
        {
            byte[] chave = Encoding.ASCII.GetBytes(Chave ?? string.Empty);
            Array.Resize(ref chave, Math.Max(16, chave.Length));
            return chave;
        }

        /// <summary>Criptografa DadoOperacao (completado com espaços) em ResultadoOperacao.</summary>
        public unsafe bool Criptografa()
        {
            byte[] origem = DadoOperacaoComEspacos;
            byte[] destino = new byte[origem.Length + 8];
            byte[] chave = BytesChave();
            int tamanho;
            fixed (byte* pChave = chave, pOrigem = origem, pDestino = destino)
                tamanho = new Emb().CriptografaMensagem(pChave, pOrigem, pDestino, origem.Length);
            ResultadoOperacao = destino;
            return tamanho == destino.Length;
        }

        /// <summary>Descriptografa DadoOperacao em ResultadoOperacao; falso se a chave não confere.</summary>
        public unsafe bool Descriptografa()
        {
            byte[] origem = DadoOperacao;
            if (origem == null || origem.Length < 8 || origem.Length % 8 != 0)
            {
                ResultadoOperacao = new byte[0];
                return false;
            }
            byte[] destino = new byte[origem.Length];
            byte[] chave = BytesChave();
            int ok;
            fixed (byte* pChave = chave, pOrigem = origem, pDestino = destino)
                ok = new Emb().DesCriptografaMensagem(pChave, pOrigem, pDestino, origem.Length);
            Array.Resize(ref destino, origem.Length - 8);
            ResultadoOperacao = ok == 1 ? destino : new byte[0];
            return ok == 1;
        }

        /// <summary>Criptografa um bloco de 8 caracteres e o devolve em hexadecimal (inverso de ConvertBytesString).</summary>
        private unsafe string ConvertStringBytes(string dado)
        {
            byte[] origem = new byte[8];
            byte[] destino = new byte[8];
            for (int i = 0; i < 8 && i < dado.Length; i++)
                origem[i] = (byte)dado[i];
            fixed (byte* pOrigem = origem, pDestino = destino)
                new Emb().Criptografar(pOrigem, pDestino);
            return Metodos.ConvertByteListToHexadecimal(destino, false);
        }
    }
}
