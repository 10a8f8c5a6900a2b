/*
 * Wraps the Emb1406 routines to encrypt and decrypt data in 8-byte blocks, and adds helpers that
 * build a connection string from decrypted ini text. The byte API is stateful: set Chave (at least
 * four characters) and DadoOperacao, optionally through ConfiguraStringParaDadoOperacao, call
 * Criptografa or Descriptografa, then read ResultadoOperacao or ResultadoOperacaoString.
 * CriptografaDado and DescriptografaDado instead take a string. They cut it into 8-character or
 * 16-hex-digit blocks, pass each block through a single-block helper and join the results. Each
 * operation pins fresh scratch arrays sized by StaticSettings.MAX_BUFFER_ENCRYPTION_SIZE and
 * creates a new Emb1406, so only the properties carry state between calls.
 */
using System;
using talnevan.standard.componentes.Utils;
using talnevan.standard.emb;

// ReSharper disable CheckNamespace
namespace talnevan.standard.componentes.Security
// ReSharper restore CheckNamespace
{
    public class CriptografiaTALNEVAN
    {
        #region Constantes

        /// <summary>
        /// Block length, in characters, that CriptografaDado uses to cut its input; each block
        /// yields 16 hex digits.
        /// </summary>
        private const int TAMANHO_MAXIMO_COLOCAR_FUNCAO = 8;
        /// <summary>
        /// Block length in bytes. Padding rounds data up to a multiple of it, and half of it (4) is
        /// the number of Chave characters used as key bytes.
        /// </summary>
        private const int DIVISOR_CRIPTOGRAFIA = 8;
        /// <summary>
        /// Formats one byte as two uppercase hex digits, e.g. 10 becomes "0A".
        /// </summary>
        public const string FORMATO_HEXA = "{0:X2}";

        #endregion

        #region Métodos auxiliares
        /// <summary>
        /// Configura o método DadoOperacao para o tamanho do valor passado
        /// <para> O método DadoOperacao é informado em bytes para a classe de criptografia. </para>
        /// <para> Este método converte a string em um buffer de bytes </para>
        /// </summary>
        /// <param name="valor">Valor a converter para o DadoOperacao</param>
        public void ConfiguraStringParaDadoOperacao(string valor)
        {
            // Each char is cast to a byte, so only its low 8 bits survive: 'A' (65) stays 65,
            // while a char above 255 is truncated. A null valor throws.
            DadoOperacao = new byte[valor.Length];

            // Copia os bytes
            for (int i = 0; i < valor.Length; i++)
                DadoOperacao[i] = (byte)valor[i];
        }
        #endregion

        #region Atributos e métodos
        // Storage internos (atributos)
        private byte[] FDadoOperacao;
        private string FChave;
        private byte[] FResultadoOperacao;

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public CriptografiaTALNEVAN()
        {
            // Default mode: padding always adds 1 to 8 bytes, even to data that is already a
            // multiple of 8.
            AjusteDivisorCriptografia = false;
        }

        /// <summary>
        /// Valor que complementa o buffer de bytes quando não é múltiplo de 8
        /// </summary>
        public byte ByteComplementar { get; set; } = 32;

        /// <summary>
        /// Ajuste para o divisor de criptografia
        /// <para>
        /// Quando ativado, complementa o buffer apenas com os bytes necessários para
        /// chegar a um múltiplo de 8 (nenhum quando já é múltiplo).
        /// </para>
        /// <para>
        /// Por padrão, desativado, sempre adiciona de 1 a 8 bytes complementares ao buffer.
        /// </para>
        /// </summary>
        public bool AjusteDivisorCriptografia { get; set; }

        public string Chave
        {
            get
            {
                return this.FChave;
            }
            set
            {
                this.FChave = value;
            }
        }

        /// <summary>
        /// Dado, em bytes, a ser criptografado ou descriptografado
        /// </summary>
        public byte[] DadoOperacao
        {
            get
            {
                return this.FDadoOperacao;
            }
            set
            {
                this.FDadoOperacao = value;
            }
        }

        /// <summary>
        /// Adiciona espaços ao final do buffer para realizar
        /// quebras de 8 bytes, necessárias para o processo de
        /// criptografia e descriptografia.
        /// </summary>
        public byte[] DadoOperacaoComEspacos
        {
            get
            {
                // Reproduces the padding that Criptografa applies, but fills with byte 32 instead
                // of ByteComplementar and leaves ResultadoOperacao untouched. With the adjustment
                // on, length 13 gets 3 pad bytes (16 in total) and length 16 gets none.
                if (this.AjusteDivisorCriptografia)
                {
                    int Divisor = this.DadoOperacao.Length % DIVISOR_CRIPTOGRAFIA;

                    byte[] ByteAuxiliar = new byte[this.DadoOperacao.Length];

                    // Grows the array only when the length is not already a multiple of 8; the
                    // copy below fills the front of it.
                    if (Divisor != 0) Array.Resize(ref ByteAuxiliar, ByteAuxiliar.Length + DIVISOR_CRIPTOGRAFIA - Divisor);

                    Buffer.BlockCopy(this.DadoOperacao, 0, ByteAuxiliar, 0, this.DadoOperacao.Length);

                    if (Divisor != 0)
                    {
                        int AuxTamanhoByte = this.DadoOperacao.Length;
                        for (int b = 0; b < (DIVISOR_CRIPTOGRAFIA - Divisor); b++)
                        {
                            ByteAuxiliar[AuxTamanhoByte] = 32;
                            AuxTamanhoByte++;
                        }

                    }

                    return ByteAuxiliar;
                }
                else
                {
                    // Always 1 to 8, so the check below is always true. Length 16 gives 8 - 0 = 8
                    // (24 in total), and length 13 gives 3 (16 in total).
                    int TamanhoByteComplementar = DIVISOR_CRIPTOGRAFIA - (this.DadoOperacao.Length % DIVISOR_CRIPTOGRAFIA);
                    byte[] ByteAuxiliar = new byte[this.DadoOperacao.Length + TamanhoByteComplementar];

                    for (int i = 0; i < this.DadoOperacao.Length; i++)
                        ByteAuxiliar[i] = this.DadoOperacao[i];

                    int AuxTamanhoByte = this.DadoOperacao.Length;
                    if (TamanhoByteComplementar != 0)
                    {
                        for (int b = 0; b < TamanhoByteComplementar; b++)
                        {
                            ByteAuxiliar[AuxTamanhoByte] = 32;
                            AuxTamanhoByte++;
                        }
                    }

                    return ByteAuxiliar;
                }
            }
        }

        public byte[] ResultadoOperacao
        {
            get
            {
                return this.FResultadoOperacao;
            }
            set
            {
                this.FResultadoOperacao = value;
            }
        }

        public string ResultadoOperacaoString
        {
            get
            {
                //Evita crash na aplicação quando não há resultado
                if (ResultadoOperacao != null && ResultadoOperacao.Length > 0)
                {
                    // Bytes map one-to-one to chars. Trim drops the space padding, along with any
                    // leading or trailing whitespace in the data itself.
                    return MetodosTALNEVAN.ConvertByteListToString(this.ResultadoOperacao).Trim();
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Realiza o processo de criptografia do DadoOperacao
        /// utilizando a Chave informada.
        /// <para> Gera o ResultadoOperacao com um buffer criptografado </para>
        /// </summary>
        /// <returns>Valor lógico do resultado do processo</returns>
        public unsafe bool Criptografa()
        {
            // Scratch buffers of the shared size, pinned below so Emb1406 can take raw pointers;
            // the input plus its padding must fit in them.
            byte[] ByteEntrada = new byte[StaticSettings.MAX_BUFFER_ENCRYPTION_SIZE];
            byte[] ByteAuxiliar = new byte[StaticSettings.MAX_BUFFER_ENCRYPTION_SIZE];

            fixed (byte* pByteEntrada = &ByteEntrada[0], pByteAuxiliar = &ByteAuxiliar[0])
            {
                try
                {
                    int TamanhoBuffer = this.DadoOperacao.Length;

                    // Between 1 and 8 pad bytes. It is reset to 0 only when the adjustment is on
                    // and the length is already a multiple of 8, which matches the padding loops
                    // below.
                    int TamanhoComplemento = DIVISOR_CRIPTOGRAFIA - (TamanhoBuffer % DIVISOR_CRIPTOGRAFIA);
                    if (this.AjusteDivisorCriptografia && TamanhoComplemento == DIVISOR_CRIPTOGRAFIA)
                        TamanhoComplemento = 0;

                    // Rejects data whose padded size exceeds the buffers. For example, 4096 bytes
                    // without the adjustment need 4104 and fail with the default size.
                    if (TamanhoBuffer + TamanhoComplemento > ByteAuxiliar.Length || TamanhoBuffer + TamanhoComplemento > ByteEntrada.Length)
                        return false;

                    if (this.AjusteDivisorCriptografia)
                    {
                        int Divisor = this.DadoOperacao.Length % DIVISOR_CRIPTOGRAFIA;

                        for (int i = 0; i < this.DadoOperacao.Length; i++)
                            pByteAuxiliar[i] = this.DadoOperacao[i];

                        if (Divisor != 0)
                        {
                            for (int b = 0; b < (DIVISOR_CRIPTOGRAFIA - Divisor); b++)
                            {
                                // TamanhoBuffer advances with each pad byte, so after the loop it
                                // holds the padded length that is passed to the cipher.
                                pByteAuxiliar[TamanhoBuffer] = this.ByteComplementar;
                                TamanhoBuffer++;
                            }
                        }
                    }
                    else
                    {

                        int TamanhoByteComplementar = DIVISOR_CRIPTOGRAFIA - (this.DadoOperacao.Length % DIVISOR_CRIPTOGRAFIA);
                        for (int i = 0; i < this.DadoOperacao.Length; i++)
                            pByteAuxiliar[i] = this.DadoOperacao[i];

                        if (TamanhoByteComplementar != 0)
                        {
                            for (int b = 0; b < TamanhoByteComplementar; b++)
                            {
                                pByteAuxiliar[TamanhoBuffer] = this.ByteComplementar;
                                TamanhoBuffer++;
                            }

                        }
                    }

                    // The key is four bytes taken from the first four chars of Chave, each cast to
                    // a byte. A null or shorter Chave throws, and the catch below turns that into
                    // false.
                    byte* pByteChave = stackalloc byte[DIVISOR_CRIPTOGRAFIA / 2];

                    for (int i = 0; i < (DIVISOR_CRIPTOGRAFIA / 2); i++)
                        pByteChave[i] = (byte)this.Chave[i];

                    Emb1406 oEmbCriptografia = new Emb1406();

                    // The cipher's return value becomes the result length, and exactly that many
                    // bytes are copied out of the output buffer into ResultadoOperacao.
                    TamanhoBuffer = oEmbCriptografia.CriptografaMensagem(pByteChave, pByteAuxiliar, pByteEntrada, TamanhoBuffer);
                    this.ResultadoOperacao = new byte[TamanhoBuffer];

                    for (int i = 0; i < TamanhoBuffer; i++)
                        this.ResultadoOperacao[i] = pByteEntrada[i];

                    return true;
                }
                catch
                {
                    // Any exception, such as a null DadoOperacao, is reported as false.
                    return false;
                }
            }
        }

        /// <summary>
        /// Realiza o processo de descriptografia do DadoOperacao
        /// utilizando a Chave informada.
        /// <para> Gera o ResultadoOperacao com um buffer descriptografado </para>
        /// </summary>
        /// <returns>Valor lógico do resultado do processo</returns>
        public unsafe bool Descriptografa()
        {
            byte[] ByteEntrada = new byte[StaticSettings.MAX_BUFFER_ENCRYPTION_SIZE];
            byte[] ByteAuxiliar = new byte[StaticSettings.MAX_BUFFER_ENCRYPTION_SIZE];

            fixed (byte* pByteEntrada = &ByteEntrada[0], pByteAuxiliar = &ByteAuxiliar[0])
            {
                // There is no try/catch here, so a null DadoOperacao or a Chave shorter than four
                // characters throws to the caller instead of returning false.
                int TamanhoBuffer = this.DadoOperacao.Length;
                // Empty input, or input larger than the scratch buffers, returns false without
                // touching ResultadoOperacao.
                if (TamanhoBuffer > 0 && TamanhoBuffer <= ByteAuxiliar.Length && TamanhoBuffer <= ByteEntrada.Length)
                {
                    for (int i = 0; i < TamanhoBuffer; i++)
                        pByteAuxiliar[i] = this.DadoOperacao[i];

                    byte* pByteChave = stackalloc byte[DIVISOR_CRIPTOGRAFIA / 2];

                    for (int i = 0; i < (DIVISOR_CRIPTOGRAFIA / 2); i++)
                        pByteChave[i] = (byte)this.Chave[i];

                    Emb1406 oEmbCriptografia = new Emb1406();

                    // A zero return from the cipher is treated as failure.
                    if (oEmbCriptografia.DesCriptografaMensagem(pByteChave, pByteAuxiliar, pByteEntrada, TamanhoBuffer) == 0)
                        return false;
                    // The result length is always the input length minus 8, e.g. 24 input bytes
                    // give 16. With 8 or fewer input bytes the method returns false.
                    TamanhoBuffer = this.DadoOperacao.Length - 8; // Remover complemento

                    if (TamanhoBuffer > 0)
                    {
                        this.ResultadoOperacao = new byte[TamanhoBuffer];

                        for (int i = 0; i < TamanhoBuffer; i++)
                            this.ResultadoOperacao[i] = pByteEntrada[i];

                        return true;
                    }
                    else return false;
                }
                else return false;
            }

        }

        /// <summary>
        /// Realiza o processo de criptografia do Dado passado em parâmetro
        /// utilizando a Chave informada.
        /// <para> Retorna o dado criptografado em string </para>
        /// </summary>
        /// <param name="Dado">Dado a ser criptografado</param>
        /// <returns>Dado criptografado em hexadecimal</returns>
        public string CriptografaDado(string Dado)
        {
            // Cuts Dado into 8-character blocks and appends 16 hex digits per block. A
            // 10-character Dado gives one full block plus its last 2 characters padded with spaces
            // to 8, so 32 hex digits in all. An empty Dado returns an empty string, and a null one
            // throws.
            String RetornoAuxiliar = String.Empty;

            int TamanhoDadoBuffer = Dado.Length;
            int QuantidadeCriptografia = TamanhoDadoBuffer / TAMANHO_MAXIMO_COLOCAR_FUNCAO;
            int RestoDadoCripto = TamanhoDadoBuffer % TAMANHO_MAXIMO_COLOCAR_FUNCAO;
            bool ExisteResto = RestoDadoCripto != 0;
            String StringCriptoAuxiliar = String.Empty;

            for (int QtdeAtual = 1; QtdeAtual <= QuantidadeCriptografia; QtdeAtual++)
            {
                StringCriptoAuxiliar = Dado.Substring(PegaPosicaoInicial(QtdeAtual, TAMANHO_MAXIMO_COLOCAR_FUNCAO), TAMANHO_MAXIMO_COLOCAR_FUNCAO);
                // Chave is not passed into this per-block call.
                RetornoAuxiliar = RetornoAuxiliar + this.RealizaProcessoDeCriptografia(StringCriptoAuxiliar);
            }

            if (ExisteResto)
            {
                Dado = Dado.Substring(TamanhoDadoBuffer - RestoDadoCripto, RestoDadoCripto);
                // PadRight fills with spaces, which DescriptografaDado later removes with Trim.
                StringCriptoAuxiliar = Dado.PadRight(TAMANHO_MAXIMO_COLOCAR_FUNCAO);
                RetornoAuxiliar = RetornoAuxiliar + RealizaProcessoDeCriptografia(StringCriptoAuxiliar);
            }

            return RetornoAuxiliar;
        }

        private unsafe string RealizaProcessoDeCriptografia(string DadoAuxiliar)
        {
            string Retorno = String.Empty;
            int TamanhoBuffer;

            byte[] ByteEntrada = new byte[StaticSettings.MAX_BUFFER_ENCRYPTION_SIZE];
            byte[] ByteAuxiliar = new byte[StaticSettings.MAX_BUFFER_ENCRYPTION_SIZE];

            fixed (byte* pByteEntrada = &ByteEntrada[0], pByteAuxiliar = &ByteAuxiliar[0])
            {
                // Chars are cast to bytes (low 8 bits only). CriptografaDado always passes exactly
                // 8 characters.
                TamanhoBuffer = DadoAuxiliar.Length;
                if (TamanhoBuffer > 0)
                {
                    for (int i = 0; i < TamanhoBuffer; i++)
                        pByteAuxiliar[i] = (byte)DadoAuxiliar[i];

                    Emb1406 oEmbCriptografia = new Emb1406();

                    oEmbCriptografia.Criptografar(pByteAuxiliar, pByteEntrada);

                    // Only the first 8 output bytes are formatted, giving 16 uppercase hex digits
                    // per block.
                    for (int i = 0; i < 8; i++)
                        Retorno = Retorno + String.Format(FORMATO_HEXA, pByteEntrada[i]);
                }
            }

            return Retorno;
        }

        private int PegaPosicaoInicial(int indice, int tamanho)
        {
            // Returns (indice - 1) * tamanho; the indice 1 branch gives the same 0. Example: block
            // 3 of 16 hex digits starts at 32.
            if (indice == 1)
                return 0;

            return (indice - 1) * tamanho;
        }

        /// <summary>
        /// Realiza o processo de descriptografia do Dado passado em parâmetro
        /// utilizando a Chave informada.
        /// <para> Retorna o dado Descriptografado em string </para>
        /// </summary>
        /// <param name="Dado">Dado criptografado em hexadecimal</param>
        /// <returns>Dado descriptografado</returns>
        public string DescriptografaDado(string Dado)
        {
            // Two hex digits make one byte, so each block is 16 characters. Example: 20 characters
            // are 10 bytes, which is one full block plus a remainder of 2 bytes whose last 4
            // characters are padded with spaces to 16. An odd trailing digit, as in a 17-character
            // input, is left out.
            String RetornoAuxiliar = String.Empty;

            int TamanhoDadoBuffer = Dado.Length;
            int QuantidadeDescripto = TamanhoDadoBuffer / 2 / DIVISOR_CRIPTOGRAFIA;
            int RestoDadoDescripto = TamanhoDadoBuffer / 2 % DIVISOR_CRIPTOGRAFIA;
            bool ExisteResto = RestoDadoDescripto != 0;
            string StringDescriptoAuxiliar = String.Empty;

            for (int QtdeAtual = 1; QtdeAtual <= QuantidadeDescripto; QtdeAtual++)
            {
                StringDescriptoAuxiliar = Dado.Substring(PegaPosicaoInicial(QtdeAtual, DIVISOR_CRIPTOGRAFIA * 2), DIVISOR_CRIPTOGRAFIA * 2);
                RetornoAuxiliar = RetornoAuxiliar + RealizaProcessoDeDescriptografia(StringDescriptoAuxiliar);
            }

            if (ExisteResto)
            {
                Dado = Dado.Substring(TamanhoDadoBuffer - (RestoDadoDescripto * 2), RestoDadoDescripto * 2);
                StringDescriptoAuxiliar = Dado.PadRight(DIVISOR_CRIPTOGRAFIA * 2);
                // The helper turns the space padding into '0' digits, so the missing bytes are
                // decrypted from zeros.
                RetornoAuxiliar = RetornoAuxiliar + RealizaProcessoDeDescriptografia(StringDescriptoAuxiliar);
            }

            // Trim strips the space padding added by CriptografaDado, along with any leading or
            // trailing spaces that were in the plaintext.
            return RetornoAuxiliar.Trim();
        }

        private unsafe string RealizaProcessoDeDescriptografia(string DadoAuxiliar)
        {
            string Retorno = String.Empty;
            int TamanhoBuffer;

            byte[] ByteEntrada = new byte[StaticSettings.MAX_BUFFER_ENCRYPTION_SIZE];
            byte[] ByteAuxiliar = new byte[StaticSettings.MAX_BUFFER_ENCRYPTION_SIZE];

            fixed (byte* pByteEntrada = &ByteEntrada[0], pByteAuxiliar = &ByteAuxiliar[0])
            {
                TamanhoBuffer = DadoAuxiliar.Length;
                string StringAuxiliar = String.Empty;
                if (TamanhoBuffer > 0)
                {
                    for (int i = 1; i <= DIVISOR_CRIPTOGRAFIA; i++)
                    {
                        // Reads the pairs at offsets 0, 2, ..., 14. A non-hex pair makes
                        // Convert.ToByte throw FormatException, which neither this method nor
                        // DescriptografaDado catches.
                        StringAuxiliar = DadoAuxiliar.Substring(PegaPosicaoInicial(i, 2), 2);
                        StringAuxiliar = StringAuxiliar.Replace(" ", "0");
                        pByteAuxiliar[i - 1] = Convert.ToByte(StringAuxiliar, 16);
                    }

                    Emb1406 oEmbDescriptografia = new Emb1406();

                    oEmbDescriptografia.Descriptografar(pByteAuxiliar, pByteEntrada);

                    char[] charAuxiliar = new char[DIVISOR_CRIPTOGRAFIA];

                    for (int i = 0; i < DIVISOR_CRIPTOGRAFIA; i++)
                        charAuxiliar[i] += (char)pByteEntrada[i];

                    Retorno = new string(charAuxiliar, 0, charAuxiliar.Length);
                }
            }

            return Retorno;
        }

        /// <summary>
        /// Monta a string de conexão com o arquivo ini desencriptografado passado em parâmetro
        /// </summary>
        /// <param name="arqIniEmMemoria">Conteúdo do arquivo ini descriptografado</param>
        /// <returns>String de conexão, ou vazio em caso de erro</returns>
        public string MontaStringConexao(string arqIniEmMemoria)
        {
            string ConnectionString = string.Empty,
               NomeServidor = string.Empty,
               NomeBaseDeDados = string.Empty,
               Login = string.Empty,
               Senha = string.Empty, Modo = string.Empty;

            try
            {
                // Line breaks are removed so the keys run together. Each value is then read from
                // just after the current '=' up to the next expected key name, so the keys must
                // appear in the order NomeBaseDados, ModoAutenticacao, Login, Senha, then
                // optionally DiretorioArqMDF. A missing key makes IndexOf return -1, Substring
                // then throws, and the catch returns an empty string.
                arqIniEmMemoria = arqIniEmMemoria.Replace("\r\n", "");

                // Drops everything up to and including the first '=', whatever key precedes the
                // server name.
                arqIniEmMemoria = arqIniEmMemoria.Remove(0, arqIniEmMemoria.IndexOf('=') + 1);

                NomeServidor = arqIniEmMemoria.Substring(0, arqIniEmMemoria.IndexOf("NomeBaseDados="));

                //Completa para realizar a extração do NomeBanco de dados na string.
                arqIniEmMemoria = arqIniEmMemoria.Remove(0, arqIniEmMemoria.IndexOf('=') + 1);

                NomeBaseDeDados = arqIniEmMemoria.Substring(0, arqIniEmMemoria.IndexOf("ModoAutenticacao="));

                //Completa para realizar a extração do Modo de autenticação.
                arqIniEmMemoria = arqIniEmMemoria.Remove(0, arqIniEmMemoria.IndexOf('=') + 1);

                Modo = arqIniEmMemoria.Substring(0, arqIniEmMemoria.IndexOf("Login="));

                //Monta a String de Conexão.
                ConnectionString = "Data Source= " + NomeServidor + ";Initial Catalog =" + NomeBaseDeDados;

                // Mode "0" leaves the connection string without credentials. Any other value,
                // including one with stray spaces, adds a user id and password.
                if (Modo != "0")
                {
                    //Completa para realizar a extração do Login de conexão.
                    arqIniEmMemoria = arqIniEmMemoria.Remove(0, arqIniEmMemoria.IndexOf('=') + 1);

                    Login = arqIniEmMemoria.Substring(0, arqIniEmMemoria.IndexOf("Senha="));

                    // When DiretorioArqMDF follows, the password ends at that key; otherwise it
                    // runs to the end of the text.
                    if (arqIniEmMemoria.Contains("DiretorioArqMDF="))
                    {
                        //Completa para realizar a extração do Senha de conexão.
                        arqIniEmMemoria = arqIniEmMemoria.Remove(0, arqIniEmMemoria.IndexOf('=') + 1);
                        Senha = arqIniEmMemoria.Substring(0, arqIniEmMemoria.IndexOf("DiretorioArqMDF="));
                    }
                    else
                    {
                        //Completa para realizar a extração do Senha de conexão.
                        Senha = arqIniEmMemoria.Remove(0, arqIniEmMemoria.IndexOf('=') + 1);
                    }

                    // The stored password is a run of three-digit decimal codes, which are decoded
                    // here to bytes and then to chars.
                    byte[] Senhadesmascarada = SenhaDesmascarada(Senha);

                    string senha = "";
                    foreach (byte item in Senhadesmascarada)
                        senha += Convert.ToChar(item).ToString();

                    // TrimEnd removes trailing whitespace from the decoded password.
                    senha = senha.TrimEnd();

                    ConnectionString = ConnectionString + "; user id = " +
                                       Login + ";" + "password=" + senha + "; Persist Security Info=True";
                }
            }
            catch
            {
                ConnectionString = string.Empty;
            }

            return ConnectionString;
        }

        public byte[] SenhaDesmascarada(string Mensagem)
        {
            // Three characters per byte: "065066" gives {65, 66}, i.e. "AB", and any characters
            // past the last full group are ignored. Convert.ToByte parses decimal, so "300"
            // overflows and "0A1" is rejected. In either case the catch sets every byte to 0,
            // keeping the array length.
            byte[] SenhaDesmascarada = new byte[Mensagem.Length / 3];

            try
            {
                for (int i = 0; i < SenhaDesmascarada.Length; i++)
                    SenhaDesmascarada[i] = Convert.ToByte(Mensagem.Substring(i * 3, 3));
            }
            catch
            {
                for (int i = 0; i < SenhaDesmascarada.Length; i++)
                    SenhaDesmascarada[i] = 0;
            }

            return SenhaDesmascarada;
        }
        #endregion
    }
}
