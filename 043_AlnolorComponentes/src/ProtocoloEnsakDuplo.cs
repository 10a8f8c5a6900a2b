/*
 * Interprets each frame delivered by the ProtocoloFastFactory framing as ASCII fields separated by
 * '|', and reports a weighing through OnDadosProntos. The base Mapa2 calls the overridden
 * DecodificaMensagem after the reply event of each complete frame. DecodificaMensagem fills a
 * ProtocoloMessage, and TrataMensagem turns two of its fields into weight and tare. Any exception
 * during splitting, conversion or a subscriber's handler goes to TrataErro. TrataErro raises
 * OnErroProtocolo and puts the base state machine back into its idle state.
 */
using System;

namespace Alnolor.Componentes
{
    public class ProtocoloEnsakDuplo : ProtocoloFastFactory
    {

        public event PesoProntoGenericoEventHandler OnDadosProntos;
        public void AssociaFuncaoAoEventoOnDadosProntos(PesoProntoGenericoEventHandler funcao)
        {
            // Subtracting the event's own delegate removes its whole invocation list. After this
            // method funcao is therefore the only handler, not an extra one.
            if (OnDadosProntos != null)
                OnDadosProntos -= OnDadosProntos;
            OnDadosProntos += funcao;
        }

        public event EventHandler OnErroProtocolo;
        public void AssociaFuncaoAoEventoOnErroProtocolo(EventHandler funcao)
        {
            // Same replacement rule: funcao becomes the sole subscriber of OnErroProtocolo.
            if (OnErroProtocolo != null)
                OnErroProtocolo -= OnErroProtocolo;
            OnErroProtocolo += funcao;
        }

        public ProtocoloEnsakDuplo() : base()
        {
        }

        /// <summary>
        /// Holds the raw field texts in arrival order. Fields that the message does not contain
        /// stay null.
        /// </summary>
        private struct ProtocoloMessage
        {
            public string idMensagem;
            public string pesoBrutoCabecalho;
            public string pesoBruto;
            public string peso1;
            public string peso2;
            public string tara1;
            public string tara2;
            public string identificacao2;
            public string identificacao3;
            public string identificacao4;
            public string numeroLote;
            public string cda;
        }

        private void TrataMensagem(ProtocoloMessage msgDecodificada)
        {
            try
            {

                var dadosPesagem = new DadosDePesagemGenerico
                {
                    Peso = 0,
                    Tara = 0,
                    Pecas = 0,
                    PMP = 0,
                    Movimento = false,
                    CapturaZeroRealizada = false,
                    Sobrecarga = false,
                    PesoNegativo = false,
                    TaraManual = false
                };
                // An all-zero reading is raised before the parsed one, so each decoded message
                // produces two OnDadosProntos calls.
                OnDadosProntos?.Invoke(this, dadosPesagem);
                // Weight comes from field 8 (identificacao2) and tare from field 9
                // (identificacao3). If either field is missing, Trim on null throws and the
                // message ends in TrataErro.
                dadosPesagem.Peso = Convert.ToDecimal(Metodos.ToDecimal(msgDecodificada.identificacao2.Trim(), 0f));
                dadosPesagem.Tara = Convert.ToDecimal(Metodos.ToDecimal(msgDecodificada.identificacao3.Trim(), 0f));
                dadosPesagem.Pecas = 0;
                dadosPesagem.PMP = 0;
                dadosPesagem.Movimento = false;
                dadosPesagem.CapturaZeroRealizada = false;
                dadosPesagem.Sobrecarga = false;
                dadosPesagem.PesoNegativo = false;
                // TaraManual is true whenever the tare field contains any non-blank text,
                // including a text such as "0".
                dadosPesagem.TaraManual = !string.IsNullOrEmpty(msgDecodificada.identificacao3.Trim());
                OnDadosProntos?.Invoke(this, dadosPesagem);
            }
            catch (Exception)
            {
                TrataErro() ;
            }
        }
        private void TrataErro() 
        {
            OnErroProtocolo?.Invoke(this, new EventArgs());
            // Calling the parameterless base Mapa1 makes the parser wait for a new byte 2,
            // discarding any frame in progress.
            Mapa1();
        }

        #region Máquina de estados do protocolo do leitor.        

        internal override void DecodificaMensagem()
        {
            // The base implementation has an empty body. The call keeps the override chain intact
            // if one is added.
            base.DecodificaMensagem();
            try
            {
                var msgDecodificada = new ProtocoloMessage();
                // Only the bytesMsgRec bytes collected between byte 2 and byte 3 are decoded.
                var retorno = System.Text.Encoding.ASCII.GetString(msgRec, 0, bytesMsgRec);
                // The first four characters form the id. A text shorter than four characters
                // throws here and goes to TrataErro.
                msgDecodificada.idMensagem = retorno.Substring(0, 4).ToString().Trim();
                // The first field closed by '|' after the id is stored as pesoBrutoCabecalho, and
                // each later '|' advances one field.
                var campoAtual = 2;
                var buffer = string.Empty;
                // The last character of the text is excluded, and only text followed by '|' is
                // stored. Example: "ABCD5|7|" sets pesoBrutoCabecalho to "5", while "7" is read
                // into the buffer but never assigned.
                for (var i = 4; i < retorno.Length - 1; i++)
                {
                    if (retorno[i] == '|')
                    {
                        switch (campoAtual)
                        {
                            case 1://este campo é necessariamente o cabecalho
                                msgDecodificada.idMensagem = retorno.Substring(0, 4);
                                break;
                            case 2://este campo é necessariamente o cabecalho
                                msgDecodificada.pesoBrutoCabecalho = buffer;
                                break;
                            case 3:
                                msgDecodificada.pesoBruto = buffer;
                                break;
                            case 4:
                                msgDecodificada.peso1 = buffer;
                                break;
                            case 5:
                                msgDecodificada.peso2 = buffer;
                                break;
                            case 6:
                                msgDecodificada.tara1 = buffer;
                                break;
                            case 7:
                                msgDecodificada.tara2 = buffer;
                                break;
                            case 8:
                                msgDecodificada.identificacao2 = buffer;
                                break;
                            case 9:
                                msgDecodificada.identificacao3 = buffer;
                                break;
                            case 10:
                                msgDecodificada.identificacao4 = buffer;
                                break;
                            case 11:
                                msgDecodificada.numeroLote = buffer;
                                break;
                            case 12:
                                msgDecodificada.cda = buffer;
                                break;
                        }
                        // The counter keeps growing past 12, and fields after cda fall through the
                        // switch without being stored.
                        buffer = string.Empty;
                        campoAtual++;
                    }
                    else
                    {
                        buffer += retorno[i].ToString();
                    }
                }
                TrataMensagem(msgDecodificada);
            }
            catch (Exception)
            {
                TrataErro();
            }
        }
        /// <summary>
        /// Raises one all-zero reading. An exception from a subscriber is reported through
        /// TrataErro instead of escaping.
        /// </summary>
        internal void MapaProtocoloBalancaTPCS()
        {
            try
            {
                var dadosPesagem = new DadosDePesagemGenerico
                {
                    Peso = 0,
                    Tara = 0,
                    Pecas = 0,
                    PMP = 0,
                    Movimento = false,
                    CapturaZeroRealizada = false,
                    Sobrecarga = false,
                    PesoNegativo = false,
                    TaraManual = false
                };
                     OnDadosProntos?.Invoke(this, dadosPesagem);
            }
            catch (Exception)
            {
                TrataErro();
            }            
        }

        #endregion
    }
}
