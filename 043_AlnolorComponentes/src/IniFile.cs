using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Lê e grava arquivos INI (seções [nome] e linhas chave=valor). Seções e chaves não diferenciam
    /// maiúsculas de minúsculas; o arquivo é relido a cada leitura.
    /// </summary>
    public class IniFile
    {
        public IniFile(string arquivo)
        {
            Arquivo = arquivo;
        }

        public string Arquivo { get; private set; }

        private List<string> LeLinhas()
        {
            return File.Exists(Arquivo) ? new List<string>(File.ReadAllLines(Arquivo, Encoding.Default)) : new List<string>();
        }

        private static bool EhSecao(string linha, out string nome)
        {
            string t = linha.Trim();
            nome = t.Length > 1 && t.StartsWith("[") && t.EndsWith("]") ? t.Substring(1, t.Length - 2).Trim() : null;
            return nome != null;
        }

        public string ReadValue(string secao, string chave, string padrao)
        {
            bool naSecao = false;
            foreach (string linha in LeLinhas())
            {
                string nome;
                if (EhSecao(linha, out nome))
                {
                    naSecao = string.Equals(nome, secao, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                int igual = linha.IndexOf('=');
                if (naSecao && igual > 0 && string.Equals(linha.Substring(0, igual).Trim(), chave, StringComparison.OrdinalIgnoreCase))
                    return linha.Substring(igual + 1).Trim();
            }
            return padrao;
        }

        public void WriteValue(string secao, string chave, string valor)
        {
            List<string> linhas = LeLinhas();
            int inicio = -1, fim = linhas.Count;
            for (int i = 0; i < linhas.Count; i++)
            {
                string nome;
                if (!EhSecao(linhas[i], out nome))
                    continue;
                if (inicio >= 0)
                {
                    fim = i;
                    break;
                }
                if (string.Equals(nome, secao, StringComparison.OrdinalIgnoreCase))
                    inicio = i;
            }
            string nova = chave + "=" + valor;
            if (inicio < 0)
            {
                linhas.Add("[" + secao + "]");
                linhas.Add(nova);
            }
            else
            {
                int ultima = inicio;
                for (int i = inicio + 1; i < fim; i++)
                {
                    int igual = linhas[i].IndexOf('=');
                    if (igual > 0 && string.Equals(linhas[i].Substring(0, igual).Trim(), chave, StringComparison.OrdinalIgnoreCase))
                    {
                        linhas[i] = nova;
                        ultima = -1;
                        break;
                    }
                    if (linhas[i].Trim().Length > 0)
                        ultima = i;
                }
                if (ultima >= 0)
                    linhas.Insert(ultima + 1, nova);
            }
            File.WriteAllLines(Arquivo, linhas.ToArray(), Encoding.Default);
        }
    }

    /// <summary>
    /// Arquivo INI lido com LeINI(seção, chave, padrão).
    /// </summary>
    public class INI : IniFile
    {
        public INI(string arquivo) : base(arquivo)
        {
        }

        public string LeINI(string secao, string chave, string padrao)
        {
            return ReadValue(secao, chave, padrao);
        }
    }
}
