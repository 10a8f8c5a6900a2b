using System;
using System.Collections.Generic;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Guarda as strings de conexão do processo: a do banco central (matriz) e uma por unidade de
    /// negócio (loja). Uma única instância, em Objeto.
    /// </summary>
    public class ControleConexoesBancos
    {
        /// <summary>Número devolvido por ObtemUNConexao para a conexão da matriz.</summary>
        public const int UN_MATRIZ = -1;
        /// <summary>Número devolvido por ObtemUNConexao para uma conexão desconhecida.</summary>
        public const int UN_NAO_ENCONTRADA = -2;

        private static readonly ControleConexoesBancos objeto = new ControleConexoesBancos();
        private readonly Dictionary<int, string> conexoesUN = new Dictionary<int, string>();
        private readonly object trava = new object();

        public static ControleConexoesBancos Objeto
        {
            get { return objeto; }
        }

        public string StringConexaoMatriz { get; set; }

        /// <summary>
        /// Quando verdadeiro, um acesso sem string de conexão gera exceção em vez de usar a
        /// configuração local.
        /// </summary>
        public bool GerarExcecaoSeFaltarBancoControlado { get; set; }

        public void AdicionaConexaoUN(int unidadeNegocio, string stringConexao)
        {
            lock (trava)
                conexoesUN[unidadeNegocio] = stringConexao;
        }

        /// <summary>String de conexão da unidade de negócio, ou vazia se ela não foi adicionada.</summary>
        public string ObtemConexaoUN(int unidadeNegocio)
        {
            string conexao;
            lock (trava)
                return conexoesUN.TryGetValue(unidadeNegocio, out conexao) ? conexao ?? string.Empty : string.Empty;
        }

        /// <summary>Unidade de negócio dona da string de conexão: UN_MATRIZ ou UN_NAO_ENCONTRADA.</summary>
        public int ObtemUNConexao(string stringConexao)
        {
            if (string.IsNullOrEmpty(stringConexao))
                return UN_NAO_ENCONTRADA;
            lock (trava)
                foreach (KeyValuePair<int, string> par in conexoesUN)
                    if (string.Equals(par.Value, stringConexao, StringComparison.OrdinalIgnoreCase))
                        return par.Key;
            if (string.Equals(StringConexaoMatriz, stringConexao, StringComparison.OrdinalIgnoreCase))
                return UN_MATRIZ;
            return UN_NAO_ENCONTRADA;
        }
    }
}
