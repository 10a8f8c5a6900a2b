using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Dados do produto em execução: nome e pastas onde ficam os arquivos comuns (INI, LOG, MIDIAS,
    /// LOJAS.LST e os executáveis do produto).
    /// </summary>
    public static class InfoProduto
    {
        /// <summary>Pasta do programa em execução, sem barra no fim.</summary>
        public static string AreaSalvacaoDadosComum()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        }

        /// <summary>
        /// Pasta onde está instalada esta biblioteca, sem barra no fim: a pasta do produto também quando
        /// ela é carregada por um programa de outra pasta (COM, serviços).
        /// </summary>
        public static string AreaSalvacaoDadosComumInterop()
        {
            return Path.GetDirectoryName(typeof(InfoProduto).Assembly.Location).TrimEnd('\\', '/');
        }

        public static string GetNomeProduto()
        {
            Assembly principal = Assembly.GetEntryAssembly();
            AssemblyProductAttribute produto = principal == null ? null
                : (AssemblyProductAttribute)Attribute.GetCustomAttribute(principal, typeof(AssemblyProductAttribute));
            return produto != null && !string.IsNullOrEmpty(produto.Product) ? produto.Product : Process.GetCurrentProcess().ProcessName;
        }
    }
}
