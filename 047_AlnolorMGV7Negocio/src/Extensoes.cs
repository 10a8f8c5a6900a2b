using System;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Criptografia;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio
{
    /// <summary>
    /// Extension forms of the shared helpers, as the business classes call them on values.
    /// </summary>
    public static class Extensoes
    {
        public static int NullAsInt(this object valor, int padrao = 0)
        {
            return Metodos.NullAsInt(valor, padrao);
        }

        public static double NullAsDouble(this object valor, double padrao = 0d)
        {
            return Metodos.NullAsDouble(valor, padrao);
        }

        public static double DBNullAsDouble(this object valor, double padrao = 0d)
        {
            return Metodos.DBNullAsDouble(valor, padrao);
        }

        public static decimal DBNullAsDecimal(this object valor, decimal padrao = 0m)
        {
            return Metodos.DBNullAsDecimal(valor, padrao);
        }

        public static decimal? DBNullAsDecimalNullable(this object valor)
        {
            return valor == null || valor == DBNull.Value ? (decimal?)null : Convert.ToDecimal(valor);
        }

        public static byte? DBNullAsByteNullable(this object valor)
        {
            return valor == null || valor == DBNull.Value ? (byte?)null : Convert.ToByte(valor);
        }

        public static short? DBNullAsShortNullable(this object valor)
        {
            return valor == null || valor == DBNull.Value ? (short?)null : Convert.ToInt16(valor);
        }

        public static DateTime DBNullAsDateTime(this object valor, DateTime padrao)
        {
            return valor == null || valor == DBNull.Value ? padrao : Convert.ToDateTime(valor);
        }

        public static T TryConvert<T>(this object valor, T padrao = default(T))
        {
            return Metodos.TryConvert(valor, padrao);
        }

        /// <summary>
        /// Parameter name of a column given as an enum member (e.g. "@TPB_CODIGO").
        /// </summary>
        public static string GetParametro(this Enum campo)
        {
            return TabelaBase.GetParametro(campo.ToString());
        }

        public static string IncluiBarra(this string caminho)
        {
            return Metodos.IncluiBarra(caminho);
        }

        public static string CompositeFullPath(this string caminho, string arquivo)
        {
            return Metodos.CompositeFullPath(caminho, arquivo);
        }

        public static string GetUNCPath(this string caminho)
        {
            return Metodos.GetUNCPath(caminho);
        }

        public static byte[] ConvertStringToByteList(this string texto)
        {
            return Metodos.ConvertStringToByteList(texto);
        }

        /// <summary>
        /// Whole days from this date to the other one.
        /// </summary>
        public static int ElapsedDays(this DateTime inicio, DateTime fim)
        {
            return (int)(fim - inicio).TotalDays;
        }

        public static string TraduzTagCache(this string codigo)
        {
            return TraducaoAlnolor.TraduzTagCache(codigo);
        }

        public static string Criptografa(this string texto)
        {
            return CriptografiaMGV7.Criptografa(texto);
        }

        public static DateTime ConvertParaDateTimeBR(this string dataHora)
        {
            return Funcoes.ConvertParaDateTimeBR(dataHora);
        }

        public static string RecuperaDescricao(this Enum valor)
        {
            return Enumerador.RecuperaDescricao(valor);
        }

        public static string RecuperaDescriptionAttribute(this Enum valor)
        {
            return Alnolor.Componentes.Atributos.LeitorAtributo.RecuperaDescriptionAttribute(valor);
        }

        public static bool TamanhoMaximoPermitido(this string texto, int numeroLinhas, int totalCaracteres)
        {
            return Validador.TamanhoMaximoPermitido(texto, numeroLinhas, totalCaracteres);
        }

        public static string AlinharTexto(this string texto, int caractereLinha, TipoAlinhamentoEnum tipoAlinhamento, string quebra = "\r\n")
        {
            return Formatacao.AlinharTexto(texto, caractereLinha, tipoAlinhamento, quebra);
        }

        public static string PreencheEspacoBrancoDireitaLinha(this string texto, int qtdCaracteresLinha, string quebra = "\r\n")
        {
            return Formatacao.PreencheEspacoBrancoDireitaLinha(texto, qtdCaracteresLinha, quebra);
        }

        public static string InsereQuebraDeLinha(this string texto, int qtdCaracteresLinha, int qtdLinha, string quebra = "\r\n")
        {
            return Formatacao.InsereQuebraDeLinha(texto, qtdCaracteresLinha, qtdLinha, quebra);
        }
    }
}
