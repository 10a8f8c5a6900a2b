/*
 * Parses a byte stream into fixed-layout frames through a chain of state methods. Each state is
 * stored in maquina, and TrataDados calls it once per byte. A frame is STX, a sequence character,
 * 'D', six status bytes, 'M', three six-byte ASCII decimals, ETX, two checksum characters and CR.
 * It is built up in the single reused dadosCSN810EmRecepcao object. A complete frame with a
 * matching checksum raises OnDadosCSN810Prontos; any mismatch goes through RegistraErro into a
 * recovery state that later raises OnDadosCSN810Erro. Both paths then wait for STX again.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Alnolor.Componentes.WIM.GIP
{
    public class ProtocoloCSN810 : Protocolo
    {
        /// <summary>
        /// Handlers receive this same instance, and the next STX clears it. A handler that keeps
        /// the data must Clone it first.
        /// </summary>
        public DadosProntosCSN810EventArgs dadosCSN810EmRecepcao;
        public DadosErroCSN810EventArgs dadosCSN810Erro;

        private DadosProntosCSN810EventHandler onDadosCSN810Prontos;
        public event DadosProntosCSN810EventHandler OnDadosCSN810Prontos
        {
            add
            {
                onDadosCSN810Prontos = (DadosProntosCSN810EventHandler)Delegate.Combine(onDadosCSN810Prontos, value);
            }
            remove
            {
                onDadosCSN810Prontos = (DadosProntosCSN810EventHandler)Delegate.Remove(onDadosCSN810Prontos, value);
            }
        }

        private DadosErroCSN810EventHandler onDadosCSN810Erro;
        public event DadosErroCSN810EventHandler OnDadosCSN810Erro
        {
            add
            {
                onDadosCSN810Erro = (DadosErroCSN810EventHandler)Delegate.Combine(onDadosCSN810Erro, value);
            }

            remove
            {
                onDadosCSN810Erro = (DadosErroCSN810EventHandler)Delegate.Remove(onDadosCSN810Erro, value);
            }
        }



        public ProtocoloCSN810()
        {

            // Both data objects are created once here and reused for every frame and every error.
            maquina = new FuncaoMaquinaEstado(AguardarSTX);
            dadosCSN810EmRecepcao = new DadosProntosCSN810EventArgs();
            dadosCSN810Erro = new DadosErroCSN810EventArgs();

        }

        /// <summary>
        /// Formats each character through the same format string and then uses the string overload.
        /// </summary>
        private string MontaMensagemEsperado(char valEsperado, char valRecebido)
        {
            return MontaMensagemEsperado(string.Format(bt.xx(-742189191), valEsperado), string.Format(bt.xx(-742189191), valRecebido));
        }

        private string MontaMensagemEsperado(string valEsperado, string valRecebido)
        {
            return bt.xx(-742144356) + valEsperado + bt.xx(-742144267) + valRecebido + bt.xx(-742170159);
        }

        private void RegistraErro(string valMensagemErro)
        {
            // For example, if 'X' arrives where 'D' was expected, it has already been stored as
            // the third byte, so the position is 2.
            dadosCSN810Erro.PosicaoErro = dadosCSN810EmRecepcao.GetPosicaoAtual();
            dadosCSN810Erro.MensagemErro = String.Format(bt.xx(-742144273), dadosCSN810Erro.PosicaoErro, valMensagemErro);
            // From here on, bytes go only to the recovery state until a CR arrives, the size cap
            // is reached or an STX restarts the frame.
            maquina = new FuncaoMaquinaEstado(AguardarRestanteDadosHouveErro);
        }

        /// <summary>
        /// Any STX restarts the frame, even halfway through a frame or during error recovery. A
        /// pending error is then dropped without its event. Every other byte is handed to the
        /// current state, wherever it lies in the buffer. The return value
        /// always equals the whole buffer length.
        /// </summary>
        public override int TrataDados(byte[] Dados)
        {
            for (int i = 0; i < Dados.Length; i++)
            {
                // The reset happens before dispatch, so the fresh AguardarSTX receives this same
                // byte and begins a new frame with it.
                if (Dados[i] == 2)
                {
                    maquina = new FuncaoMaquinaEstado(AguardarSTX);
                }

                if (maquina != null)
                {
                    maquina(Dados[i]);
                }
            }

            return Dados.Length;
        }

        public void AguardarSTX(byte valByte)
        {
            // Any other byte is dropped while waiting. Clear runs first because rawData may still
            // hold the previous frame, or may be null.
            if (valByte == 2)//<STX>
            {
                dadosCSN810EmRecepcao.Clear();
                dadosCSN810EmRecepcao.AdicionaEmRawData(valByte);
                maquina = new FuncaoMaquinaEstado(AguardarSequencial);
            }
        }

        public void AguardarSequencial(byte valByte)
        {
            dadosCSN810EmRecepcao.AdicionaEmRawData(valByte);
            // Any byte is accepted here as the sequence character.
            dadosCSN810EmRecepcao.Sequencial = Convert.ToChar(valByte);
            maquina = new FuncaoMaquinaEstado(AguardarD);
        }

        public void AguardarD(byte valByte)
        {
            // The byte is stored before the check, so an error's position points at the wrong byte
            // itself.
            dadosCSN810EmRecepcao.AdicionaEmRawData(valByte);
            if (valByte == 68)//Código D
            {
                maquina = new FuncaoMaquinaEstado(AguardarStatusCode);
            }
            else
            {
                RegistraErro(MontaMensagemEsperado('D', Convert.ToChar(valByte)));
            }
        }

        public void AguardarStatusCode(byte valByte)
        {
            // Also appends to rawData. The status bytes' contents are not checked; only their
            // count moves the state on.
            dadosCSN810EmRecepcao.AdicionaEmStatusCode(valByte);
            if (dadosCSN810EmRecepcao.StatusCode.Length.Equals(6))
            {
                maquina = new FuncaoMaquinaEstado(AguardarM);
            }
            else
            {
                maquina = new FuncaoMaquinaEstado(AguardarStatusCode);
            }
        }

        public void AguardarM(byte valByte)
        {
            dadosCSN810EmRecepcao.AdicionaEmRawData(valByte);
            if (valByte == 77)//Código M
            {
                maquina = new FuncaoMaquinaEstado(AguardarComprimento);
            }
            else
            {
                RegistraErro(MontaMensagemEsperado('M', Convert.ToChar(valByte)));
            }
        }

        public void AguardarComprimento(byte valByte)
        {
            dadosCSN810EmRecepcao.AdicionaEmComprimento(valByte);
            if (dadosCSN810EmRecepcao.ComprimentoBytes.Length.Equals(6))
            {
                // Checked only once all six bytes are in, so the error position is the last of the
                // six.
                VerificarComprimento();
            }
            else
            {
                maquina = new FuncaoMaquinaEstado(AguardarComprimento);
            }
        }

        public void VerificarComprimento()
        {
            try
            {
                // Read only to see whether it parses; the value is discarded.
                decimal teste = dadosCSN810EmRecepcao.Comprimento;
                maquina = new FuncaoMaquinaEstado(AguardarLargura);
            }
            catch (Exception e)
            {
                string dadoLido = Encoding.ASCII.GetString(dadosCSN810EmRecepcao.ComprimentoBytes);
                RegistraErro(bt.xx(-742144308) + dadoLido + bt.xx(-742144214) + e.Message + bt.xx(-742170159));
            }
        }

        public void AguardarLargura(byte valByte)
        {
            dadosCSN810EmRecepcao.AdicionaEmLargura(valByte);
            if (dadosCSN810EmRecepcao.LarguraBytes.Length.Equals(6))
            {
                VerificarLargura();
            }
            else
            {
                maquina = new FuncaoMaquinaEstado(AguardarLargura);
            }
        }

        public void VerificarLargura()
        {
            try
            {
                // Same test as VerificarComprimento, for the width bytes.
                decimal teste = dadosCSN810EmRecepcao.Largura;
                maquina = new FuncaoMaquinaEstado(AguardarAltura);
            }
            catch (Exception e)
            {
                string dadoLido = Encoding.ASCII.GetString(dadosCSN810EmRecepcao.LarguraBytes);
                RegistraErro(bt.xx(-742144230) + dadoLido + bt.xx(-742144214) + e.Message + bt.xx(-742170159));
            }
        }

        public void AguardarAltura(byte valByte)
        {
            dadosCSN810EmRecepcao.AdicionaEmAltura(valByte);
            if (dadosCSN810EmRecepcao.AlturaBytes.Length.Equals(6))
            {
                VerificarAltura();
            }
            else
            {
                maquina = new FuncaoMaquinaEstado(AguardarAltura);
            }
        }

        public void VerificarAltura()
        {
            try
            {
                // Same test, for the height bytes. Passing it leads to the ETX check.
                decimal teste = dadosCSN810EmRecepcao.Altura;
                maquina = new FuncaoMaquinaEstado(AguardarETX);
            }
            catch (Exception e)
            {
                string dadoLido = Encoding.ASCII.GetString(dadosCSN810EmRecepcao.AlturaBytes);
                RegistraErro(bt.xx(-742144156) + dadoLido + bt.xx(-742144214) + e.Message + bt.xx(-742170159));
            }
        }

        public void AguardarETX(byte valByte)
        {
            dadosCSN810EmRecepcao.AdicionaEmRawData(valByte);
            // Byte 3 is ETX. Anything else is reported with the expected control character in the
            // message.
            if (valByte == 3)
            {
                maquina = new FuncaoMaquinaEstado(AguardarCKS);
            }
            else
            {
                RegistraErro(MontaMensagemEsperado(Convert.ToChar(3), Convert.ToChar(valByte)));
            }
        }

        public void AguardarCKS(byte valByte)
        {
            dadosCSN810EmRecepcao.AdicionarEmCKS(valByte);
            if (dadosCSN810EmRecepcao.CKS.Length.Equals(2))
            {
                // Runs after the second checksum byte, which is the point whose rawData layout
                // CalculaCKS assumes.
                VerificarCKS();
            }
            else
            {
                maquina = new FuncaoMaquinaEstado(AguardarCKS);
            }
        }

        public void VerificarCKS()
        {
            string dadoRecebido = Encoding.ASCII.GetString(dadosCSN810EmRecepcao.CKS);
            string dadoCalculado = dadosCSN810EmRecepcao.CalculaCKS();
            // An exact string comparison, so the received characters must match CalculaCKS's
            // formatted output character for character.
            if (dadoRecebido == dadoCalculado)
            {
                maquina = new FuncaoMaquinaEstado(AguardarCR);
            }
            else
            {
                RegistraErro(bt.xx(-742144185) + dadoRecebido + bt.xx(-742144094) + dadoCalculado + bt.xx(-742170159));
            }
        }

        public void AguardarCR(byte valByte)
        {
            dadosCSN810EmRecepcao.AdicionaEmRawData(valByte);
            // Non-CR bytes are stored and otherwise ignored, and the state stays the same. The CR
            // is stored too, so Message for a good frame ends with it.
            if (valByte == 13)
            {
                if (onDadosCSN810Prontos != null)
                {
                    onDadosCSN810Prontos(this, dadosCSN810EmRecepcao);
                }

                maquina = new FuncaoMaquinaEstado(AguardarSTX);
            }
        }

        public void AguardarRestanteDadosHouveErro(byte valByte)
        {
            // While the last index is 32 or below, bytes are appended. Once 34 bytes are held, the
            // last index is 33, and the next byte ends recovery without being stored. A CR also
            // ends recovery without being stored.
            if (valByte == 13 || dadosCSN810EmRecepcao.GetPosicaoAtual() > 32)
            {
                // Takes all the bytes stored for the failed frame as ASCII text.
                dadosCSN810Erro.Dado = dadosCSN810EmRecepcao.Message;
                if (onDadosCSN810Erro != null)
                {
                    onDadosCSN810Erro(this, dadosCSN810Erro);
                }
                maquina = new FuncaoMaquinaEstado(AguardarSTX);
            }
            else
            {
                dadosCSN810EmRecepcao.AdicionaEmRawData(valByte);
            }
        }
    }
}
