using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Configuração de acesso ao SQL Server gravada pelo produto: uma linha com Servidor, Banco,
    /// Autenticacao (0 Windows, 1 Alnolor, 2 SQL Server), Login, Senha (criptografada e mascarada em
    /// grupos de três dígitos) e TipoConexao. Lida do XML (NomedoArquivoXML) ou, sem ele, do INI
    /// (NomedoArquivoINI: Servidor=;Banco=;Windows=;Login=;Senha=).
    /// </summary>
    public class InfoBanco : IDisposable
    {
        public const string CHAVE_SENHA = "CHAVE_CRIPTOGRAFIA";

        public InfoBanco()
        {
            NomedoArquivoXML = "BD.XML";
            NomedoArquivoINI = "CFGBD.INI";
            CarregaConfiguracaoInicial();
        }

        public string NomedoArquivoXML { get; set; }
        public string NomedoArquivoINI { get; set; }

        public DataTable Configuracao { get; private set; }

        /// <summary>Começa com uma linha vazia: servidor local, autenticação SQL Server.</summary>
        public void CarregaConfiguracaoInicial()
        {
            Configuracao = new DataTable("Configuracao");
            foreach (string coluna in new[] { "Servidor", "Banco", "Autenticacao", "Login", "Senha", "TipoConexao" })
                Configuracao.Columns.Add(coluna, typeof(string));
            Configuracao.Rows.Add("(local)", string.Empty, "2", string.Empty, string.Empty, ((int)CheckBanco.TipoConexaoEnum.Indefinida).ToString());
        }

        /// <summary>Lê a configuração da pasta: o XML, ou o INI se não houver XML.</summary>
        public void Inicializa(string pasta)
        {
            string xml = Metodos.CompositeFullPath(pasta, NomedoArquivoXML);
            string ini = Metodos.CompositeFullPath(pasta, NomedoArquivoINI);
            if (File.Exists(xml))
            {
                using (StreamReader sr = new StreamReader(xml))
                    Inicializa(sr);
            }
            else if (File.Exists(ini))
            {
                CarregaConfiguracaoInicial();
                LeINI(File.ReadAllText(ini));
            }
            else
            {
                CarregaConfiguracaoInicial();
            }
        }

        public void Inicializa(StreamReader leitor)
        {
            CarregaConfiguracaoInicial();
            DataSet ds = new DataSet();
            ds.ReadXml(leitor);
            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                return;
            DataRow origem = ds.Tables[0].Rows[0];
            foreach (DataColumn coluna in Configuracao.Columns)
                if (ds.Tables[0].Columns.Contains(coluna.ColumnName))
                    Configuracao.Rows[0][coluna.ColumnName] = Metodos.NullAsString(origem[coluna.ColumnName]);
        }

        private void LeINI(string conteudo)
        {
            foreach (string parte in conteudo.Replace(Environment.NewLine, string.Empty).Split(';'))
            {
                int igual = parte.IndexOf('=');
                if (igual <= 0)
                    continue;
                string chave = parte.Substring(0, igual).Trim();
                string valor = parte.Substring(igual + 1).Trim();
                if (chave.Equals("Windows", StringComparison.OrdinalIgnoreCase))
                    Configuracao.Rows[0]["Autenticacao"] = valor == "1" ? "0" : "2";
                else if (Configuracao.Columns.Contains(chave))
                    Configuracao.Rows[0][chave] = valor;
            }
        }

        /// <summary>Preenche a configuração a partir de uma string de conexão.</summary>
        public void InicializaSemBdSql(string stringConexao, bool senhaCriptografada = true,
            CheckBanco.TipoConexaoEnum tipoConexao = CheckBanco.TipoConexaoEnum.Indefinida)
        {
            CarregaConfiguracaoInicial();
            SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder(stringConexao ?? string.Empty);
            DataRow linha = Configuracao.Rows[0];
            linha["Servidor"] = sb.DataSource;
            linha["Banco"] = sb.InitialCatalog;
            linha["Autenticacao"] = sb.IntegratedSecurity ? "0" : "2";
            linha["Login"] = sb.UserID;
            linha["Senha"] = senhaCriptografada ? sb.Password : CriptografaSenha(sb.Password);
            linha["TipoConexao"] = ((int)tipoConexao).ToString();
        }

        public bool Salva(string pasta)
        {
            return Salva(pasta, false, true, false);
        }

        /// <summary>
        /// Grava a configuração no INI e/ou no XML da pasta. Com criptografaSenha, a senha da linha
        /// ainda está em claro e é criptografada antes de gravar.
        /// </summary>
        public bool Salva(string pasta, bool gravaINI, bool gravaXML, bool criptografaSenha)
        {
            try
            {
                if (!Directory.Exists(pasta))
                    Directory.CreateDirectory(pasta);
                DataRow linha = Configuracao.Rows[0];
                if (criptografaSenha)
                    linha["Senha"] = CriptografaSenha(Metodos.NullAsString(linha["Senha"]));
                if (gravaXML)
                {
                    DataSet ds = new DataSet("InfoBanco");
                    ds.Tables.Add(Configuracao.Copy());
                    ds.WriteXml(Metodos.CompositeFullPath(pasta, NomedoArquivoXML));
                }
                if (gravaINI)
                    File.WriteAllText(Metodos.CompositeFullPath(pasta, NomedoArquivoINI), string.Format("Servidor={0};Banco={1};Windows={2};Login={3};Senha={4}",
                        linha["Servidor"], linha["Banco"], Metodos.NullAsString(linha["Autenticacao"]) == "0" ? "1" : "0", linha["Login"], linha["Senha"]));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>String de conexão da configuração, com a senha descriptografada.</summary>
        public string ConexaoConfigurada()
        {
            DataRow linha = Configuracao.Rows[0];
            SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder
            {
                DataSource = Metodos.NullAsString(linha["Servidor"]),
                InitialCatalog = Metodos.NullAsString(linha["Banco"])
            };
            if (Metodos.NullAsString(linha["Autenticacao"]) == "0")
            {
                sb.IntegratedSecurity = true;
            }
            else
            {
                sb.UserID = Metodos.NullAsString(linha["Login"]);
                sb.Password = DescriptografaSenha(Metodos.NullAsString(linha["Senha"]));
            }
            return sb.ConnectionString;
        }

        public string SenhaMascarada(byte[] senha)
        {
            string resultado = string.Empty;
            if (senha != null)
                foreach (byte b in senha)
                    resultado += string.Format("{0:000}", b);
            return resultado;
        }

        public byte[] SenhaDesmascarada(string senha)
        {
            using (Criptografia cripto = new Criptografia())
                return cripto.SenhaDesmascarada(senha ?? string.Empty);
        }

        private string CriptografaSenha(string senha)
        {
            using (Criptografia cripto = new Criptografia())
            {
                cripto.Chave = CHAVE_SENHA;
                cripto.ConfiguraStringParaDadoOperacao(senha ?? string.Empty);
                cripto.Criptografa();
                return SenhaMascarada(cripto.ResultadoOperacao);
            }
        }

        private string DescriptografaSenha(string senha)
        {
            using (Criptografia cripto = new Criptografia())
            {
                cripto.Chave = CHAVE_SENHA;
                cripto.DadoOperacao = SenhaDesmascarada(senha);
                return cripto.Descriptografa() ? cripto.ResultadoOperacaoString : senha;
            }
        }

        public void Dispose()
        {
            if (Configuracao != null)
                Configuracao.Dispose();
        }
    }
}
