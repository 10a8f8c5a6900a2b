using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Alnolor.Componentes;


namespace Alnolor.Componentes
{
    public class CriptografiaSenhas : AcessoBanco
    {
        public enum Aplicativos
        {
            MWS,
            MGV,
            Guardian,
            Erro,
            MitManager,
            MGV6,
            NaoInformado,
            MGV7,
            SPAR2
        }

        private Aplicativos _aplicativo;

        public CriptografiaSenhas() { }

        public CriptografiaSenhas(int unidadeNegocio) : base(unidadeNegocio) { }

        private void IdentificaAplicativo()
        {
            try
            {
                AbreConexao();
                // cria o comando
                using (SqlCommand comando = new SqlCommand(Enumeradores.PROCEDURE_IDENTIFCA_APLICATIVO_BASE_DE_DADOS, Conexao))
                {
                    comando.CommandType = CommandType.StoredProcedure;

                    SqlParameter paramentroSaida = new
                    SqlParameter(Enumeradores.PARAMETRO_APLICATIVO, SqlDbType.VarChar, 100);
                    paramentroSaida.Direction = ParameterDirection.Output;
                    comando.Parameters.Add(paramentroSaida);
                    comando.ExecuteNonQuery();
                    if (paramentroSaida.Value != null)
                    {
                        switch (paramentroSaida.Value.ToString())
                        {
                            case Enumeradores.APLICATIVO_MWS:
                                _aplicativo = Aplicativos.MWS;
                                break;
                            case Enumeradores.APLICATIVO_MGV:
                                _aplicativo = Aplicativos.MGV;
                                break;
                            case Enumeradores.APLICATIVO_MGV6:
                                _aplicativo = Aplicativos.MGV6;
                                break;
                            case Enumeradores.APLICATIVO_MGV7:
                                _aplicativo = Aplicativos.MGV7;
                                break;
                            case Enumeradores.APLICATIVO_GUARDIAN:
                                _aplicativo = Aplicativos.Guardian;
                                break;
                            case Enumeradores.APLICATIVO_MITMANAGER:
                                _aplicativo = Aplicativos.MitManager;
                                break;
                            default:
                                _aplicativo = Aplicativos.Erro;
                                break;
                        }
                    }
                    else
                    {
                        _aplicativo = Aplicativos.Erro;
                    }
                }
            }
            catch
            {
                _aplicativo = Aplicativos.Erro;
                return;
            }
            finally
            {
                FechaConexao();
            }
        }

        private string Criptografar_MWS(string senha)
        {
            string stringFinal;
            int x, y;
            string unicodeChar;

            int inTam = senha.Length;
            int acChecksum = 0;

            for (int i = 0; i < inTam; i++)
            {
                acChecksum = ((byte)senha[i]) ^ acChecksum;
            }
            int Beta = acChecksum & 0x0F;
            int Alfa = acChecksum & 0xF0;
            y = Beta << 4;
            stringFinal = ((char)inTam).ToString();

            for (int i = 0; i < inTam; i++)
            {
                y += (((byte)senha[i] & 0xF0) >> 4);
                stringFinal += ((char)y).ToString();
                y = ((byte)senha[i] & 0x0F) << 4;
            }
            y += Alfa >> 4;
            stringFinal += ((char)y).ToString();
            unicodeChar = string.Empty;
            for (int i = stringFinal.Length; i >= 1; i--)
            {
                unicodeChar += stringFinal[i - 1];
            }
            stringFinal = unicodeChar;
            bool regra_Principal = true;
            char[] v_string = unicodeChar.ToCharArray();
            for (int i = 0; i < stringFinal.Length; i++)
            {
                int p = i + 1;
                if (p > 2 && regra_Principal != false && p + 1 < stringFinal.Length && p % 3 != 0)
                {
                    v_string[i] = stringFinal[i + 1];
                    v_string[i + 1] = stringFinal[i];
                    regra_Principal = false;
                }
                else
                {
                    regra_Principal = true;
                }
            }
            unicodeChar = new string(v_string);

            stringFinal = string.Empty;
            for (int i = 0; i < unicodeChar.Length; i++)
            {
                stringFinal += string.Format("{0:000}", (byte)unicodeChar[i]);
            }
            return stringFinal;

        }
        private string Criptografar_Guardian(string senha)
        {
            Criptografia cript = new Criptografia();
            cript.Chave = "ene89022ALNOLOR2001";
            cript.ConfiguraStringParaDadoOperacao(senha);
            cript.Criptografa();

            string senhaCriptografada = string.Empty;
            for (int i = 0; i < cript.ResultadoOperacao.Length; i++)
            {
                senhaCriptografada += string.Format("{0:000}", cript.ResultadoOperacao[i]);
            }

            return senhaCriptografada;
        }

        private string Criptografar_MitManager(string senha)
        {
            Criptografia cript = new Criptografia();
            cript.Chave = "88mit";
            cript.ConfiguraStringParaDadoOperacao(senha);
            cript.Criptografa();

            string senhaCriptografada = string.Empty;
            for (int i = 0; i < cript.ResultadoOperacao.Length; i++)
            {
                senhaCriptografada += string.Format("{0:000}", cript.ResultadoOperacao[i]);
            }

            return senhaCriptografada;
        }

        private string Criptografar_MGV6(string senha)
        {
            Criptografia cript = new Criptografia();
            cript.Chave = Enumeradores.APLICATIVO_MGV6;
            cript.ConfiguraStringParaDadoOperacao(senha);
            if (!cript.Criptografa())
                throw new Exception(Enumeradores.ERRO_GERAR_SENHA_CRIPTOGRAFADA);
            string senhaCriptografada = string.Empty;
            for (int i = 0; i < cript.ResultadoOperacao.Length; i++)
            {
                senhaCriptografada += string.Format("{0:000}", cript.ResultadoOperacao[i]);
            }
            return senhaCriptografada;
        }

        private string Descriptografar_Guardian(string senha)
        {
            byte[] senhaByte = new byte[senha.Length / 3];
            int valor = 0;
            for (int i = 0; i < senhaByte.Length; i++)
            {
                senhaByte[i] = Convert.ToByte(Convert.ToInt32(senha.Substring(valor, 3)));
                valor += 3;
            }
            Criptografia cript = new Criptografia();
            cript.Chave = "ene89022ALNOLOR2001";
            cript.DadoOperacao = senhaByte;
            cript.Descriptografa();

            return cript.ResultadoOperacaoString;
        }

        private string Descriptografar_MitManager(string senha)
        {
            byte[] senhaByte = new byte[senha.Length / 3];
            int valor = 0;
            for (int i = 0; i < senhaByte.Length; i++)
            {
                senhaByte[i] = Convert.ToByte(Convert.ToInt32(senha.Substring(valor, 3)));
                valor += 3;
            }
            Criptografia cript = new Criptografia();
            cript.Chave = "88mit";
            cript.DadoOperacao = senhaByte;
            cript.Descriptografa();

            return cript.ResultadoOperacaoString;
        }

        private string Descriptografar_MGV6(string senha)
        {
            byte[] senhaByte = new byte[senha.Length / 3];
            int valor = 0;
            for (int i = 0; i < senhaByte.Length; i++)
            {
                senhaByte[i] = Convert.ToByte(Convert.ToInt32(senha.Substring(valor, 3)));
                valor += 3;
            }
            Criptografia cript = new Criptografia();
            cript.Chave = Enumeradores.APLICATIVO_MGV6;
            cript.DadoOperacao = senhaByte;
            if (!cript.Descriptografa())
                throw new Exception(Enumeradores.ERRO_SENHA_DESCRIPOGRAFADA);

            return cript.ResultadoOperacaoString;
        }

        public string senhaCriptoDeAcordoComBanco(string senhaSemCriptografia, Aplicativos aplicativo = Aplicativos.NaoInformado)
        {
            if (aplicativo == Aplicativos.NaoInformado)
            {
                IdentificaAplicativo();
            }
            else
            {
                _aplicativo = aplicativo;
            }

            string retorno;
            switch (_aplicativo)
            {
                case Aplicativos.Erro:
                    retorno = string.Empty;
                    break;
                case Aplicativos.MWS:
                    retorno = Criptografar_MWS(senhaSemCriptografia);
                    break;
                case Aplicativos.MGV:
                    retorno = senhaSemCriptografia;
                    break;
                case Aplicativos.Guardian:
                    retorno = Criptografar_Guardian(senhaSemCriptografia);
                    break;
                case Aplicativos.MitManager:
                    retorno = Criptografar_MitManager(senhaSemCriptografia);
                    break;
                case Aplicativos.MGV6:
                    retorno = Criptografar_MGV6(senhaSemCriptografia);
                    break;
                case Aplicativos.MGV7:
                    retorno = Criptografar_MGV6(senhaSemCriptografia);
                    break;
                default:
                    retorno = string.Empty;
                    break;
            }

            return retorno;
        }

        public string senhaPuraDeAcordoComBanco(string senhaComCriptografia, Aplicativos aplicativo = Aplicativos.NaoInformado)
        {
            if (aplicativo == Aplicativos.NaoInformado)
            {
                IdentificaAplicativo();
            }
            else
            {
                _aplicativo = aplicativo;
            }

            string retorno;
            switch (_aplicativo)
            {
                case Aplicativos.Erro:
                    retorno = string.Empty;
                    break;
                case Aplicativos.MWS:
                    retorno = senhaComCriptografia;
                    break;
                case Aplicativos.MGV:
                    retorno = senhaComCriptografia;
                    break;
                case Aplicativos.Guardian:
                    retorno = Descriptografar_Guardian(senhaComCriptografia);
                    break;
                case Aplicativos.MitManager:
                    retorno = Descriptografar_MitManager(senhaComCriptografia);
                    break;
                case Aplicativos.MGV6:
                    retorno = Descriptografar_MGV6(senhaComCriptografia);
                    break;
                case Aplicativos.MGV7:
                    retorno = Descriptografar_MGV6(senhaComCriptografia);
                    break;
                default:
                    retorno = string.Empty;
                    break;
            }

            return retorno;
        }

        public Aplicativos IdentificaAplicativoPeloBD()
        {
            Aplicativos aplicativoDB = Aplicativos.NaoInformado;
            try
            {
                AbreConexao();
                // cria o comando
                using (SqlCommand comando = new SqlCommand(Enumeradores.PROCEDURE_IDENTIFCA_APLICATIVO_BASE_DE_DADOS, Conexao))
                {
                    comando.CommandType = CommandType.StoredProcedure;

                    SqlParameter paramentroSaida = new
                    SqlParameter(Enumeradores.PARAMETRO_APLICATIVO, SqlDbType.VarChar, 100);
                    paramentroSaida.Direction = ParameterDirection.Output;
                    comando.Parameters.Add(paramentroSaida);
                    comando.ExecuteNonQuery();
                    if (paramentroSaida.Value != null)
                    {
                        switch (paramentroSaida.Value.ToString())
                        {
                            case Enumeradores.APLICATIVO_GUARDIAN:
                                aplicativoDB = Aplicativos.Guardian;
                                break;
                            case Enumeradores.APLICATIVO_SPAR:
                                aplicativoDB = Aplicativos.SPAR2;
                                break;
                            default:
                                aplicativoDB = Aplicativos.NaoInformado;
                                break;
                        }
                    }
                }

            }
            catch
            {
                aplicativoDB = Aplicativos.NaoInformado;
                return Aplicativos.NaoInformado;
            }
            finally
            {
                FechaConexao();
            }
            
            return aplicativoDB;
        }
    }
}
