/*
 * Static helpers with no shared state: they copy simple-typed properties between objects by name
 * using reflection, poll a flag until a timeout, look up a media file name from a record id, read
 * an enum member's Description text, split a password string into prefix and number, give the
 * largest password for a digit count, and strip leading zeros from IPv4 octets. Each lookup method
 * creates its own data object, sets its connection string, then calls Localiza.
 */
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;
using Alnolor.MIT.Comuns.GradeLight;

namespace Alnolor.MIT.Comuns.Helper
{
    public class MetodosShared
    {
        /// <summary>
        /// Only destination properties whose type is a value type or string are written; other
        /// properties are skipped without affecting the result. A failure on one property sets the
        /// result to false, but the loop goes on, so the other properties are still copied.
        /// </summary>
        public static bool CopiaPropriedades(object origem, object destino)
        {
            bool sucesso = true;

            PropertyInfo[] propertiesOrigem = origem.GetType().GetProperties();
            PropertyInfo[] propertiesDestino = destino.GetType().GetProperties();

            foreach (PropertyInfo propertyOrigem in propertiesOrigem)
            {
                // Properties are matched by name only; if the types differ, SetValue throws and
                // the catch below records the failure.
                PropertyInfo propertyDestino = propertiesDestino.SingleOrDefault(pd => pd.Name == propertyOrigem.Name);

                if (propertyDestino != null && propertyDestino.CanWrite)
                {
                    try
                    {
                        if (propertyDestino.PropertyType.IsPrimitive ||
                            propertyDestino.PropertyType.IsValueType ||
                            propertyDestino.PropertyType == typeof(string) || propertyDestino.PropertyType == typeof(decimal))
                        {
                            // Handles a source such as a nullable enum on a different declaring
                            // type: the boxed enum is unboxed to int, and a null source value
                            // leaves the destination untouched.
                            if ((propertyOrigem.PropertyType.GenericTypeArguments.Count() > 0)
                                && (propertyOrigem.PropertyType.GenericTypeArguments[0].IsEnum)
                                && (propertyDestino.DeclaringType.FullName != propertyOrigem.DeclaringType.FullName))
                            {
                                if (propertyOrigem.GetValue(origem) != null)
                                    propertyDestino.SetValue(destino, (int)propertyOrigem.GetValue(origem));
                            }
                            else
                                propertyDestino.SetValue(destino, propertyOrigem.GetValue(origem));
                        }
                    }
                    catch (Exception)
                    {

                        sucesso = false;
                    }
                }
            }

            return sucesso;
        }

        /// <summary>
        /// The flag is read through the reference on each pass, so the loop ends once other code
        /// sets it to false or the timeout passes. With a 100 ms step, a timeout of 250 returns
        /// after about 300 ms.
        /// </summary>
        public static void Wait(int timeout, ref bool desativar)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            while (desativar && !(sw.ElapsedMilliseconds > timeout))
            {
                Thread.Sleep(100);
            }
        }


        /// <summary>
        /// Same copy rules as the overload above, but any source property named in the list is
        /// skipped; the name check is case-sensitive.
        /// </summary>
        public static bool CopiaPropriedades(object origem, object destino, List<string> propriedadesQueNaoDevemSerCopiadas)
        {
            bool sucesso = true;

            PropertyInfo[] propertiesOrigem = origem.GetType().GetProperties();
            PropertyInfo[] propertiesDestino = destino.GetType().GetProperties();

            foreach (PropertyInfo propertyOrigem in propertiesOrigem)
            {
                PropertyInfo propertyDestino = propertiesDestino.SingleOrDefault(pd => pd.Name == propertyOrigem.Name);

                if (propertyDestino != null && propertyDestino.CanWrite && !propriedadesQueNaoDevemSerCopiadas.Contains(propertyOrigem.Name))
                {
                    try
                    {
                        if (propertyDestino.PropertyType.IsPrimitive || propertyDestino.PropertyType.IsValueType || propertyDestino.PropertyType == typeof(string) || propertyDestino.PropertyType == typeof(decimal))
                        {
                            if ((propertyOrigem.PropertyType.GenericTypeArguments.Count() > 0)
                                && (propertyOrigem.PropertyType.GenericTypeArguments[0].IsEnum)
                                && (propertyDestino.DeclaringType.FullName != propertyOrigem.DeclaringType.FullName))
                            {
                                if (propertyOrigem.GetValue(origem) != null)
                                    propertyDestino.SetValue(destino, (int)propertyOrigem.GetValue(origem));
                            }
                            else
                                propertyDestino.SetValue(destino, propertyOrigem.GetValue(origem));

                        }
                    }
                    catch (Exception)
                    {
                        sucesso = false;
                    }
                }
            }

            return sucesso;
        }

        /// <summary>
        /// Returns an empty string when no record is found.
        /// </summary>
        public static string ObtemNomeArquivoCastPro(int idArquivo, TipoConteudoLight tipoConteudo, string stringConexao)
        {
            string caminhoArquivo = string.Empty;

            //msg de resp.
            if (tipoConteudo == TipoConteudoLight.MENSAGEMRESPONSAVEL)
            {
                using (ArquivoMidiaNativa objArquivo = new ArquivoMidiaNativa())
                {
                    objArquivo.StringConexao = FuncoesBanco.ObtemConnectionStringGlobal();

                    if (objArquivo.Localiza("ARQ_SEQUENCIAL", idArquivo.ToString(), true))
                        return objArquivo.Entidade.Descricao.Replace(" ", "_") + ".jpeg";
                }
                return string.Empty;
            }
            else
            {
                using (Midia objMidia = new Midia())
                {
                    objMidia.StringConexao = stringConexao;

                    if (objMidia.Localiza("MID_SEQUENCIAL", idArquivo.ToString(), true))
                        caminhoArquivo = objMidia.Entidade.Local;
                }
                if (!string.IsNullOrEmpty(caminhoArquivo))
                {
                    // Keeps the part after the last backslash, so "C:\midias\video.mp4" gives
                    // "video.mp4"; a path without backslashes is returned whole.
                    string[] splitCaminhoArquivo = caminhoArquivo.Split('\\');
                    return splitCaminhoArquivo.Last();
                }
                else
                    return string.Empty;
            }
        }

        /// <summary>
        /// Looks up the file record by ARQ_SEQUENCIAL and returns the file name without its folder,
        /// or an empty string if the record is missing or has no name.
        /// </summary>
        public static string ObtemNomeArquivoMidia(int idArquivo, string strConexao)
        {
            string caminhoArquivo = string.Empty;

            using (ArquivoMidia objMidia = new ArquivoMidia())
            {
                objMidia.StringConexao = strConexao;
                if (objMidia.Localiza("ARQ_SEQUENCIAL", idArquivo.ToString(), true))
                    caminhoArquivo = objMidia.Entidade.NomeDoArquivo;
            }

            if (!string.IsNullOrEmpty(caminhoArquivo))
            {
                string[] splitCaminhoArquivo = caminhoArquivo.Split('\\');
                return splitCaminhoArquivo.Last();
            }
            else
                return string.Empty;
        }

        /// <summary>
        /// Returns the first Description attribute on the enum member, or the member name when it
        /// has none.
        /// </summary>
        public static string ObtemDescricaoEnum(Enum value)
        {
            FieldInfo fi = value.GetType().GetField(value.ToString());
            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes != null && attributes.Length > 0)
                return attributes[0].Description;
            else
                return value.ToString();
        }

        /// <summary>
        /// Prefix is always two characters: "123" gives "  " and 123, "A+123" gives "A+" and 123,
        /// "B45" gives " B" and 45.
        /// </summary>
        public static void SeparaSenhaString(string senhaString, int loja, string strConexao, out string prefixo, out int senha)
        {
            // Defaults come first so both out values are set even when parsing fails.
            senha = 0;
            prefixo = "  ";
            try
            {
                if (char.IsNumber(senhaString[0]))
                {
                    senha = Convert.ToInt32(senhaString);
                }
                else if (senhaString[1] == '+') //tratamento para prefixo duplo
                {
                    // The prefix is assigned before the number is converted, so "C+x" ends with
                    // prefix "C+" and senha 0 after the error is logged.
                    prefixo = senhaString.Substring(0, 2);
                    senha = Convert.ToInt32(senhaString.Substring(2));
                }
                else
                {
                    prefixo = " " + senhaString[0]; //tratamento para prefixo simples
                    senha = Convert.ToInt32(senhaString.Substring(1));
                }
            }
            catch (Exception ex)
            {
                // Errors such as an empty string, a one-character non-digit string or a
                // non-numeric remainder are logged, not rethrown.
                LoggerApp.GeraLogBD(strConexao, loja, MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Erro);
            }
        }

        public static int ValorMaximoDaSenha(int qtdDigitos)
        {
            // 2 gives 99 and 3 gives 999; every other count, including 1 or 5, gives 9999.
            return (qtdDigitos == 2) ? 99 : (qtdDigitos == 3) ? 999 : 9999;
        }

        public static string TrataStringIPComZeros(string ipInicial)
        {
            var octetos = ipInicial.Split('.');
            string resultadoConcatenado = string.Join(".", octetos.Select(octeto => int.Parse(octeto).ToString()));
            return resultadoConcatenado;
        }
    }
}
