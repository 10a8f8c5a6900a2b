using System;
using System.Collections.Generic;
using Emb = talnevan.standard.emb.Emb1406;
using System.IO;

namespace Alnolor.Componentes
{
    public partial class Criptografia : System.IDisposable
    {
        private byte[] _dadoOperacao;
        private string _chave;
        private byte[] _resultadoOperacao;
        private bool disposed;
        private bool _ajusteDivisorCriptografia;
        private byte _byteComplementar = 0x20;

        #region construtores

        /// <summary>
        /// Inicializa os atributos do objeto
        /// </summary>
        public Criptografia()
        {
            AjusteDivisorCriptografia = false;
        }
        #endregion

        #region Propriedades

        public bool AjusteDivisorCriptografia
        {
            get { return _ajusteDivisorCriptografia; }
            set { _ajusteDivisorCriptografia = value; }
        }
        /// <summary>
        /// Chave de criptografia
        /// </summary>
        public string Chave
        {
            get { return _chave; }
            set { _chave = value; }
        }
        
        /// <summary>
        /// Dado a ser criptografado
        /// </summary>
        public byte[] DadoOperacao
        {
            get { return _dadoOperacao; }
            set { _dadoOperacao = value; }
        }
        public byte[] DadoOperacaoComEspacos
        {
            get
            {
                if (AjusteDivisorCriptografia)
                {
                    int tamanhoZeros = (DadoOperacao.Length % 8);
                    byte[] DadoOperacaoTemp = new byte[DadoOperacao.Length];
                    if (tamanhoZeros != 0)
                    {
                        Array.Resize(ref DadoOperacaoTemp, DadoOperacaoTemp.Length + (8 - tamanhoZeros));
                    }
                    Buffer.BlockCopy(DadoOperacao, 0, DadoOperacaoTemp, 0, DadoOperacao.Length);
                    if (tamanhoZeros != 0)
                    {
                        int iInicio = DadoOperacao.Length;
                        for (int i = 0; i < (8 - tamanhoZeros); i++)
                        {
                            DadoOperacaoTemp[iInicio] = 32;
                            iInicio++;
                        }
                    }
                    return DadoOperacaoTemp;
                }

                int tamanho = (8 - (DadoOperacao.Length % 8));
                byte[] DadoOperacaoNovo = new byte[DadoOperacao.Length + tamanho];
                int s = 0;
                for (s = 0; s < DadoOperacao.Length; s++)
                {
                    DadoOperacaoNovo[s] = DadoOperacao[s];
                }
                int inicio = DadoOperacao.Length;
                if (tamanho != 0)
                {
                    for (int i = 0; i < tamanho; i++)
                    {
                        DadoOperacaoNovo[inicio] = 32;
                        inicio++;
                    }
                }

                return DadoOperacaoNovo;
            }
        }

        /// <summary>
        /// Resultado da criptografia
        /// </summary>
        public byte[] ResultadoOperacao
        {
            get { return _resultadoOperacao; }
            set { _resultadoOperacao = value; }
        }
        public string ResultadoOperacaoString
        {
            get
            {
                if (ResultadoOperacao != null)
                    if (ResultadoOperacao.Length > 0)
                        return Metodos.ConvertByteListToString(ResultadoOperacao).Trim();
                return string.Empty;
            }
        }

        public byte ByteComplementar
        {
            get { return _byteComplementar; }
            set { _byteComplementar = value; }
        }

        #endregion

        public void ConfiguraStringParaDadoOperacao(string valor)
        {
            //Criar umm array de bytes de tamanho igual a string ASCII ( 1----8)
            this.DadoOperacao = new byte[valor.Length];

            //transforma string em array de bytes 
            for (int i = 0; i < valor.Length; i++)
            {
                this.DadoOperacao[i] = (byte)valor[i];
            }
        }
        public string CriptografaDado(string Dado)
        {
            // Abstract:
            //       Criptografa 
            // Remarks:
            //      Retorna string criptografada com base no valor informado
            //
            string sRetorno = string.Empty;
            string sDado;
            int i;
            //encontra o tamanho total do dado a ser criptografado 
            int tDado = Dado.Length;
            int modDado;
            //calcula o numero de blocos de 8 bytes
            int cDado = (tDado / 8);
            //calcula o modulo, ou resto, for estouro de bloco
            modDado = (tDado % 8);
            bool haEstouroDeBloco = (modDado != 0);
            sDado = string.Empty;
            for (i = 1; i <= cDado; i++)
            {
                sDado = Dado.Substring(RetonaInicioDadoCripto(i, 8), 8);
                sRetorno += ConvertStringBytes(sDado);
            }
            //verificar estouro de bloco
            if (haEstouroDeBloco)
            {
                sDado = Dado.Substring(tDado - modDado, modDado).PadRight(8);
                sRetorno += ConvertStringBytes(sDado);
            }
            return sRetorno;

        }
        private int RetonaInicioDadoCripto(int Ocorrencia, int Tamanho)
        {
            if (Ocorrencia == 1) //se for primeira retorna zero 
            {
                return (0);
            }
            else
            {
                //retorna tamanho de bloco * numero de ocorrencias menos a primeira 
                return ((Ocorrencia - 1) * Tamanho);
            }
        }
        // Descriptografa um dado armazenado em string

        public string DescriptografaDado(string Dado)
        {
            // Abstract:
            //      Descriptografa
            // Remarks:
            //      Retonar string descriptografada com base no valor informado
            //
            //--------------------------------------------------------------------
            string sRetorno = string.Empty;
            string sDado;
            int i;
            //encontra o tamanho total do dado a ser descriptografado, um bloco a cada quatro posições                 
            int tDado = Dado.Length;
            //calcula o numero de blocos de 8 bytes
            int cDado = (tDado / 2 / 8);
            //calcula o modulo, ou resto, for estouro de bloco
            int modDado = (tDado / 2 % 8);
            bool haEstouroDeBloco = (modDado != 0);
            sDado = string.Empty;
            for (i = 1; i <= cDado; i++)
            {
                sDado = Dado.Substring(RetonaInicioDadoCripto(i, 16), 16);
                sRetorno += ConvertBytesString(sDado);
            }
            //verificar estouro de bloco
            if (haEstouroDeBloco)
            {
                sDado = Dado.Substring(tDado - modDado * 2, modDado).PadRight(16);
                sRetorno += ConvertBytesString(sDado);
            }
            return sRetorno.Trim();
        }

        //Função para converter bytes em string
        private unsafe string ConvertBytesString(string DadoString)
        {
            int i, j;
            string sDadoBytes;
            char[] letra = new char[8];
            string s = string.Empty;
            byte[] DadoCriptografadoOrig = new byte[StaticSettings.MAX_BUFFER_ENCRYPTION_SIZE];
            byte[] DadoDescriptografado = new byte[StaticSettings.MAX_BUFFER_ENCRYPTION_SIZE];
            fixed (byte* pDadoCriptografadoOrig = &DadoCriptografadoOrig[0], pDadoDescriptografado = &DadoDescriptografado[0])
            {
                int tamGrDado = DadoString.Length;
                sDadoBytes = string.Empty;
                if (tamGrDado > 0)
                {
                    //transforma hexadeciaml em bytes 
                    for (i = 1; i <= 8; i++)
                    {
                        sDadoBytes = DadoString.Substring(RetonaInicioDadoCripto(i, 2), 2);
                        sDadoBytes = sDadoBytes.Replace(' ', '0');
                        pDadoCriptografadoOrig[i - 1] = Convert.ToByte(sDadoBytes, 16);
                    }
                    Emb emb = new Emb();
                    emb.Descriptografar(pDadoCriptografadoOrig, pDadoDescriptografado);
                    for (j = 0; j < 8; j++)
                    {
                        letra[j] += (char)pDadoDescriptografado[j];
                    }

                    //converter para string depois para hexadecimal 
                    s = new String(letra);
                }
            }
            DadoCriptografadoOrig = new byte[0];
            return s;
        }

        public void CriptografaArquivo(string Origem, string Destino)
        {
            if (File.Exists(Origem))
            {
                StreamReader pArqEntrada = null;
                StreamWriter pArqProcessado = null;
                try
                {
                    pArqEntrada = new StreamReader(Origem);
                    pArqProcessado = new StreamWriter(Destino);
                    string strDado = string.Empty;
                    while ((strDado = pArqEntrada.ReadLine()) != null)
                    {
                        pArqProcessado.WriteLine(CriptografaDado(strDado));
                    }
                }
                finally
                {
                    if (pArqEntrada != null) pArqEntrada.Close();
                    if (pArqProcessado != null) pArqProcessado.Close();
                }
            }
        }
        //Método para descriptografar dados linha a linha de um arquivo texto
        public void DescriptografaArquivo(string Origem, string Destino)
        {
            if (File.Exists(Origem))
            {
                StreamReader pArqEntrada = null;
                StreamWriter pArqProcessado = null;
                try
                {
                    pArqEntrada = new StreamReader(Origem);
                    pArqProcessado = new StreamWriter(Destino);
                    string strDado = string.Empty;
                    while ((strDado = pArqEntrada.ReadLine()) != null)
                    {
                        pArqProcessado.WriteLine(DescriptografaDado(strDado));
                    }
                }
                finally
                {
                    if (pArqEntrada != null) pArqEntrada.Close();
                    if (pArqProcessado != null) pArqProcessado.Close();
                }
            }
        }
        public string MontaStringConexao(string arqIniEmMemoria)
        {
            string sStringConexao = string.Empty;
            string srtTemp;
            string Senha = sStringConexao;
            string srtSenhaPura = sStringConexao;

            try
            {
                arqIniEmMemoria = arqIniEmMemoria.Replace(Environment.NewLine, string.Empty);
                //extrair server
                arqIniEmMemoria = arqIniEmMemoria.Remove(0, (arqIniEmMemoria.IndexOf('=') + 1));
                string strNomeServidor = arqIniEmMemoria.Substring(0, arqIniEmMemoria.IndexOf(";"));
                //Extrair o nome do Banco de Dados
                arqIniEmMemoria = arqIniEmMemoria.Remove(0, (arqIniEmMemoria.IndexOf('=') + 1));
                string NomeBancoDados = arqIniEmMemoria.Substring(0, arqIniEmMemoria.IndexOf(";"));
                //Extrair o status do check box
                arqIniEmMemoria = arqIniEmMemoria.Remove(0, (arqIniEmMemoria.IndexOf('=') + 1));
                string ckb = arqIniEmMemoria.Substring(0, arqIniEmMemoria.IndexOf(";"));
                srtTemp = "Data Source=" + strNomeServidor + ";" + "Initial Catalog=" + NomeBancoDados;
                //verificar se o check box determina login por windows
                if (ckb != "1")
                {
                    //extrai o userID
                    arqIniEmMemoria = arqIniEmMemoria.Remove(0, (arqIniEmMemoria.IndexOf('=') + 1));
                    string strUserID = arqIniEmMemoria.Substring(0, arqIniEmMemoria.IndexOf(";"));
                    //extrai a senha do usuario
                    if (arqIniEmMemoria.Substring(arqIniEmMemoria.IndexOf('=') + 1).Contains(";"))
                    {
                        arqIniEmMemoria = arqIniEmMemoria.Remove(0, (arqIniEmMemoria.IndexOf('=') + 1));
                        Senha = arqIniEmMemoria.Substring(0, arqIniEmMemoria.IndexOf(";"));
                    }
                    else
                    {
                        Senha = arqIniEmMemoria.Remove(0, (arqIniEmMemoria.IndexOf('=') + 1));
                    }
                    byte[] senhaTemp = SenhaDesmascarada(Senha);
                    srtSenhaPura = string.Empty;
                    foreach (byte b in senhaTemp)
                    {
                        srtSenhaPura += Convert.ToChar(b).ToString();
                    }
                    srtSenhaPura = srtSenhaPura.TrimEnd(new char[] { });
                    srtTemp += ";User ID=" + strUserID + ";Password=" + srtSenhaPura + ";Connect Timeout=30";
                }
            }
            catch
            {
                srtTemp = string.Empty;
            }
            //retorna a string de conexao sem criptografar a senha
            return srtTemp;
        }
        public byte[] SenhaDesmascarada(string Mensagem)
        {
            byte[] mensagemDesmascarada = new byte[Mensagem.Length / 3];
            try
            {
                for (int i = 0; i < mensagemDesmascarada.Length; i++)
                {
                    mensagemDesmascarada[i] = Convert.ToByte(Mensagem.Substring(i * 3, 3));
                }
            }
            catch
            {
                //caso nao seja possivel desmascarar a senha, retorna textp em branco
                for (int i = 0; i < mensagemDesmascarada.Length; i++)
                {
                    mensagemDesmascarada[i] = 0x00;
                }
            }

            return mensagemDesmascarada;
        }
        #region
        #region IDisposable Members

        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            {
                //libera memoria null araya
                _dadoOperacao = null;
                _chave = null;
                _resultadoOperacao = null;
                disposed = true;
            }
        }
        ~Criptografia()
        {

            Dispose(false);
        }
        #endregion
        #region IDisposable Members


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        #endregion

    }
}
