/*
 * Parses a pipe-delimited weighing frame on top of ProtocoloFastFactory. The override of
 * __n6e8710346e42e004dd8dc984 first runs the base method, decodes msgRec up to bytesMsgRec as
 * ASCII, takes the first four characters as a code and splits the rest on '|' into a
 * ProdutoPesagem. MontaDadosPesagem turns two of those fields into a DadosDePesagemGenerico and
 * raises OnDadosProntos twice: once with zeroed values, then with the parsed ones. Any exception
 * goes to DispararProtocoloError, which raises OnErroProtocolo and then calls eif. Each Associa
 * method leaves exactly one subscriber on its event.
 */
using System;
using System.Text;

namespace Alnolor.Componentes
{
    public class Protocolo9700Granel : ProtocoloFastFactory
    {
        public event PesoProntoGenericoEventHandler OnDadosProntos;
        /// <summary>
        /// Removing the whole invocation list from itself leaves the event null, so funcao becomes
        /// its only handler.
        /// </summary>
        public void AssociaFuncaoAoEventoOnDadosProntos(PesoProntoGenericoEventHandler funcao)
        {
            if (this.OnDadosProntos != null)
                this.OnDadosProntos -= this.OnDadosProntos;
            this.OnDadosProntos += funcao;
        }

        public event EventHandler OnErroProtocolo;
        public void AssociaFuncaoAoEventoOnErroProtocolo(EventHandler funcao)
        {
            if (this.OnErroProtocolo != null)
                this.OnErroProtocolo -= this.OnErroProtocolo;
            this.OnErroProtocolo += funcao;
        }

        public Protocolo9700Granel()
            : base()
        {
        }

        internal override void __n6e8710346e42e004dd8dc984()
        {
            base.__n6e8710346e42e004dd8dc984();

            try
            {
                String d;
                string comando;
                int i, j;

                var pp = new ProdutoPesagem();

                // Only the first bytesMsgRec bytes of the buffer are decoded; a frame shorter than
                // four characters makes the Substring below throw, which is reported as a protocol
                // error.
                comando = System.Text.Encoding.ASCII.GetString(this.msgRec, 0, this.bytesMsgRec);
                //Executa testes no comando recebido, os testes estão na sequência sem retornar
                //para a leitura do próximo caracter
                pp.Codigo = comando.Substring(0, 4).ToString().Trim();
                // j starts at 2 because the code was already taken from the first four characters,
                // so the first '|'-terminated field becomes PesoBruto and case 1 is never reached.
                j = 2;
                d = string.Empty;
                // The last character is never read. For example, "ABCD1|2|X" sets PesoBruto "1" at
                // index 5 and Tara "2" at index 7, and skips 'X'.
                for (i = 4; i < comando.Length - 1; i++)
                {
                    if (comando[i] == '|')
                    {
                        switch (j)
                        {
                            case 1: pp.Codigo = comando.Substring(0, 4); break;
                            case 2: pp.PesoBruto = d; break;
                            case 3: pp.Tara = d; break;
                            case 4: pp.Liquido = d; break;
                            case 5: pp.Peso = d; break;
                            case 6: pp.Peca = d; break;
                            case 7: pp.PesoLiquido = d; break;
                            case 8: pp.NivelCasaDecimais = d; break;
                            case 9: pp.Decimais = d; break;
                            case 10: pp.PesoNegativo = d; break;
                            case 11: pp.TaraManual = d; break;
                            case 12: pp.Movimento = d; break;
                            case 13: pp.Sobrecarga = d; break;
                            // Fields beyond the thirteenth are ignored.
                            default: break;
                        }
                        d = string.Empty;
                        j++;
                    }
                    else
                    {
                        d += comando[i].ToString();
                    }
                }
                // With fewer than eight '|'-terminated fields, Decimais stays null, and its Trim
                // in MontaDadosPesagem throws after the zeroed reading has already been raised.
                this.MontaDadosPesagem(pp);
            }
            catch (Exception)
            {
                this.DispararProtocoloError();
            }
        }

        private void MontaDadosPesagem(ProdutoPesagem pp)
        {
            try
            {
                DadosDePesagemGenerico dados;
                //Dispara setando todos os parametros zerados
                dados = new DadosDePesagemGenerico()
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
                // Subscribers receive an all-zero reading before the parsed one on every frame.
                OnDadosProntos?.Invoke(this, dados);
                //Atualiza dados
                dados.Peso = Convert.ToDecimal(Metodos.ToDecimal(pp.NivelCasaDecimais.Trim(), 0f));
                dados.Tara = Convert.ToDecimal(Metodos.ToDecimal(pp.Decimais.Trim(), 0f));
                dados.Pecas = 0;
                dados.PMP = 0;
                dados.Movimento = false;
                dados.CapturaZeroRealizada = false;
                dados.Sobrecarga = false;
                dados.PesoNegativo = false;
                // Any non-blank eighth field, for example "0.000", sets TaraManual to true.
                dados.TaraManual = !string.IsNullOrEmpty(pp.Decimais.Trim());
                OnDadosProntos?.Invoke(this, dados);
            }
            catch (Exception)
            {
                this.DispararProtocoloError();
            }
        }

        private void DispararProtocoloError()
        {
            //Dispara erro
            OnErroProtocolo?.Invoke(this, new EventArgs());
            // eif is called only after the error event's subscribers have run.
            this.eif();
        }

        /// <summary>
        /// Raises only a zeroed reading, with no frame parsing.
        /// </summary>
        internal void AtualizaPesoComTaraAtualEPeso6()
        {
            try
            {
                DadosDePesagemGenerico dados;
                //Atualiza dados
                dados = new DadosDePesagemGenerico()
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
                OnDadosProntos?.Invoke(this, dados);
            }
            catch (Exception)
            {
                this.DispararProtocoloError();
            }
        }

        #region Estruturas
        /// <summary>
        /// Holds the raw field strings of one frame; fields the frame does not reach stay null, and
        /// being a struct it is copied when passed to MontaDadosPesagem.
        /// </summary>
        private struct ProdutoPesagem
        {
            private string _codigo;
            private string _pesoBruto;
            private string _tara;
            private string _liquido;
            private string _peso;
            private string _peca;
            private string _pesoLiquido;
            private string _nivelCasaDecimais;
            private string _decimais;
            private string _pesoNegativo;
            private string _tarmanual;
            private string _movimento;
            private string _sobrecarga;

            public string Codigo { get { return _codigo; } set { _codigo = value; } }
            public string PesoBruto { get { return _pesoBruto; } set { _pesoBruto = value; } }
            public string Tara { get { return _tara; } set { _tara = value; } }
            public string Liquido { get { return _liquido; } set { _liquido = value; } }
            public string Peso { get { return _peso; } set { _peso = value; } }
            public string Peca { get { return _peca; } set { _peca = value; } }
            public string PesoLiquido { get { return _pesoLiquido; } set { _pesoLiquido = value; } }
            public string NivelCasaDecimais { get { return _nivelCasaDecimais; } set { _nivelCasaDecimais = value; } }
            public string Decimais { get { return _decimais; } set { _decimais = value; } }
            public string PesoNegativo { get { return _pesoNegativo; } set { _pesoNegativo = value; } }
            public string TaraManual { get { return _tarmanual; } set { _tarmanual = value; } }
            public string Movimento { get { return _movimento; } set { _movimento = value; } }
            public string Sobrecarga { get { return _sobrecarga; } set { _sobrecarga = value; } }
        }
        #endregion
    }
}
