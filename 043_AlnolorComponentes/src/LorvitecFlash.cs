using System;
using System.Collections.Generic;
using System.Text;

namespace Alnolor.Componentes
{
    /*
     * Este protocolo foi desenvolvido para comunicar com o leitor de código de barras Lorvitec I-Flash AutoMatic.
     * O funcionamento dele basicamente é o seguinte, ele recebe um código STX = 0x02 para inicar a transmissão,
     * e encerra a transmição quando recebe o EOT = 0x03.
     * Só trata como pacote valido quando recebe um STX e um EOT, que são os bytes de delimitadores da mensagem.
     * OnDadosProntos ele manda como evento um objeto LeitorEventArgs, com os dados relevantes ao código de barra lido.
     */
    public class LorvitecFlash : Protocolo
    {
        /// <summary>
        /// Backing delegate for OnLeituraPronta; it is read without a lock when raised, so
        /// subscribers are changed only through the compare-and-swap accessors below.
        /// </summary>
        private LeitorEventHandler OnDadosProntos;

        /// <summary>
        /// The parser starts idle, waiting for STX before any byte is stored.
        /// </summary>
        public LorvitecFlash()
        {
            maquina = new FuncaoMaquinaEstado(maquinaNaoRecebendoPacote);
        }

        public event LeitorEventHandler OnLeituraPronta
        {
            add
            {
                // Lock-free subscribe: build a new combined delegate and publish it only if no
                // other thread replaced the field meanwhile, otherwise retry with the fresh value.
                LeitorEventHandler sinaleiro = OnDadosProntos;

                LeitorEventHandler sinaleiroAntes;
                do
                {
                    sinaleiroAntes = sinaleiro;
                    LeitorEventHandler sinaleiroNovo = (LeitorEventHandler)Delegate.Combine(sinaleiroAntes, value);
                    sinaleiro = System.Threading.Interlocked.CompareExchange(ref OnDadosProntos, sinaleiroNovo, sinaleiroAntes);
                } while ((object)sinaleiro != (object)sinaleiroAntes);
            }
            remove
            {
                // Same compare-and-swap loop as add; removing a handler that is not subscribed
                // leaves the list unchanged and the loop ends after one pass.
                LeitorEventHandler sinaleiro = OnDadosProntos;

                LeitorEventHandler sinaleiroAntes;
                do
                {
                    sinaleiroAntes = sinaleiro;
                    LeitorEventHandler sinaleiroNovo = (LeitorEventHandler)Delegate.Remove(sinaleiroAntes, value);
                    sinaleiro = System.Threading.Interlocked.CompareExchange(ref OnDadosProntos, sinaleiroNovo, sinaleiroAntes);
                } while ((object)sinaleiro != (object)sinaleiroAntes);
            }
        }

        /// <summary>
        /// Idle state: every byte other than 0x02 is discarded, so noise between frames never
        /// reaches the buffer.
        /// </summary>
        private void maquinaNaoRecebendoPacote(byte dadoRecebido)
        {
            //Caso receba o valor do STX inicia a recepção do pacote, zera os bytes de recepção e muda a maquina de estado
            if (dadoRecebido == 0x02)
            {
                // The buffer is cleared so bytes from a longer earlier frame cannot show up past
                // the end of this one.
                for (int indice = 0; indice < msgRec.Length; indice++)
                {
                    msgRec[indice] = 0;
                }
                maquina = new FuncaoMaquinaEstado(maquinaRecebendoPacote);
                bytesMsgRec = 0;
            }
        }

        /// <summary>
        /// Faz o tratamento dos bytes que foram recebidos invocando o evento OnDadosProntos com as informações de 
        /// tipo de barcode, o código de barra, e uma identificação de qual componente onde veio essa mensagem.
        /// </summary>
        public virtual void FazTratamentoDadoRecebido()
        {
            // An empty frame (STX immediately followed by 0x03) raises no event, and neither does
            // a frame with no subscriber.
            LeitorEventHandler sinaleiro = OnDadosProntos;
            if (sinaleiro != null && bytesMsgRec > 0)
            {
                LeitorEventArgs resposta = new LeitorEventArgs();
                // The first stored byte is taken as a prefix and left out, e.g. 5 stored bytes
                // give a 4-character reading from index 1.
                resposta.DadoLido = System.Text.Encoding.ASCII.GetString(msgRec, 1, bytesMsgRec - 1);
                resposta.TipoBarcode = TraducaoTipoBarcode.GetTipoBarcode(ProtocoloLeitor.LorvitecFlash, resposta.DadoLido,
                                                           System.Text.Encoding.ASCII.GetString(msgRec, 0, bytesMsgRec));
                // For UCC/EAN-128 the first four bytes are dropped instead of one; this needs
                // bytesMsgRec of at least 4, or GetString is given a negative count and throws.
                if (resposta.TipoBarcode == TipoBarcode.UCCEAN128)
                {
                	resposta.DadoLido = System.Text.Encoding.ASCII.GetString(msgRec, 4, bytesMsgRec - 4);
                }
                else if (resposta.TipoBarcode == TipoBarcode.Indefinido)
                {
                	// When the type is not recognised, the whole frame is passed on, prefix
                	// included.
                	resposta.DadoLido = System.Text.Encoding.ASCII.GetString(msgRec, 0, bytesMsgRec);
                }
                
                sinaleiro(this, resposta);
            }
          }

         /// <summary>
        /// Função que recebe os bytes e se verificar que já recebeu os dois delimitadores do pacote,
        /// marca o evento de Recebimento de Código Pronto
        /// </summary>
        private void maquinaRecebendoPacote(byte dadoRecebido)
        {
        	// 0x03 ends the frame; the state is set back to idle before the handler runs, so a
        	// handler that throws still leaves the parser waiting for the next STX.
        	if (dadoRecebido == 0x03) {
        		maquina = new FuncaoMaquinaEstado(maquinaNaoRecebendoPacote);
        		FazTratamentoDadoRecebido();
        	} else {
        		// Overflow: a frame longer than msgRec is dropped silently and the parser waits
        		// for a new STX, with no event raised.
        		if (bytesMsgRec >= msgRec.Length) {
        			maquina = new FuncaoMaquinaEstado(maquinaNaoRecebendoPacote);
        			bytesMsgRec = 0;
        			return;
        		}
        		msgRec[bytesMsgRec] = dadoRecebido;
        		bytesMsgRec++;
        	}
        }
    }
}
