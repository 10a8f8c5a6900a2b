/*
 * Wraps one device connection, reached over Ethernet at a given IP and port. Inicializa builds the
 * device object, subscribes to its synoptic-data event and opens it; all other methods use that
 * object, so Inicializa must run first. Each event copies the device's InfoSinotico values into a
 * new DadosMCA under a lock. RealizaLeitura hands back that latest snapshot, flagging it when it
 * is more than 10 seconds old. The command methods forward straight to the device object, and
 * Encerra closes and releases it.
 */
using System;
using Alnolor.Componentes;
using Alnolor.Componentes.MCA;

namespace PRIRALIX.PCLINK7
{
    internal class ConexaoMCA
    {
        /// <summary>
        /// Serializes the event handler that replaces dadosMCAatuais and RealizaLeitura, which
        /// reads it and may set its flag, since the event can arrive on another thread.
        /// </summary>
        private object locker = new object();

        /// <summary>
        /// Null until the first synoptic event, and replaced as a whole object on each event after
        /// that.
        /// </summary>
        private DadosMCA dadosMCAatuais;
        /// <summary>
        /// Null before Inicializa and after Encerra; every forwarding method below dereferences it.
        /// </summary>
        private MCA_PCLINK7 mca;

        /// <summary>
        /// Returns the result of Fecha, but Dispose and clearing the field happen whatever that
        /// result is.
        /// </summary>
        internal bool Encerra()
        {
            bool retorno = mca.Fecha();
            mca.Dispose();
            mca = null;
            return retorno;
        }

        /// <summary>
        /// Each call builds a new device object in the mca field, so calling it again, as
        /// MCAConnector.AdicionaMCA does for a known IP, starts from a fresh connection. It returns
        /// true only when Abre succeeds, and AtivaTeste is sent only in that case.
        /// </summary>
        internal bool Inicializa(int portaMCA, string IP)
        {
            bool retorno = false;
            mca = new MCA_PCLINK7()
                {
                    MeioComunicacao = MeioComunicacao.Ethernet,
                    TipoCriptografia = TipoCriptografia.Avancada,
                    PortaEthernet = portaMCA,
                    VersaoGuardian = InfoVersao.VERSAO_ATUAL,
                    IP = IP,
                };

            // Removing the handler before adding it keeps this handler from being attached twice
            // to the same event.
            mca.OnDadoSinotico -= new EventHandler(Mca_OnDadoSinotico);
            mca.OnDadoSinotico += new EventHandler(Mca_OnDadoSinotico);

            if (mca.Abre())
            {
                mca.AtivaTeste();
                retorno = true;
            }
            return retorno;
        }

        /// <summary>
        /// Runs on each synoptic update from the device and takes the lock so RealizaLeitura never
        /// sees a half-replaced snapshot.
        /// </summary>
        private void Mca_OnDadoSinotico(object sender, EventArgs e)
        {
            lock (locker)
            {
                // A new object per event leaves snapshots already handed out with their own
                // values; UltimaLeitura = now and PossivelDesconexao = false restart the staleness
                // clock. Enum casts map by number, so a raw Balanca of 3 becomes Sobrecarga, and a
                // number outside an enum stays as an undefined value of that enum.
                dadosMCAatuais =  new DadosMCA()
                    {
                        EstadoBalanca = (Enums.EstadoBalancaMCA)mca.InfoSinotico.Balanca,
                        Bruto = mca.InfoSinotico.Bruto,
                        Tara = mca.InfoSinotico.Tara,
                        Liquido = mca.InfoSinotico.Liquido,

                        EstadoCancelaA = (Enums.EstadoCancelaMCA)mca.InfoSinotico.CancelaA,
                        EstadoCancelaB = (Enums.EstadoCancelaMCA)mca.InfoSinotico.CancelaB,

                        ProntoParaPesar = mca.InfoSinotico.PesoProntoParaPesar,

                        EstadoSemaforoInternoA = (Enums.EstadoSemaforoMCA)mca.InfoSinotico.SemaforoInternoA,
                        EstadoSemaforoInternoB = (Enums.EstadoSemaforoMCA)mca.InfoSinotico.SemaforoInternoB,

                        EstadoSemaforoExternoA = (Enums.EstadoSemaforoMCA)mca.InfoSinotico.SemaforoExternoA,
                        EstadoSemaforoExternoB = (Enums.EstadoSemaforoMCA)mca.InfoSinotico.SemaforoExternoB,

                        EstadoEntrada0 = (Enums.EstadoIOMCA)mca.InfoSinotico.EstadoEntrada0,
                        EstadoEntrada1 = (Enums.EstadoIOMCA)mca.InfoSinotico.EstadoEntrada1,
                        EstadoEntrada2 = (Enums.EstadoIOMCA)mca.InfoSinotico.EstadoEntrada2,
                        EstadoEntrada3 = (Enums.EstadoIOMCA)mca.InfoSinotico.EstadoEntrada3,
                        EstadoEntrada4 = (Enums.EstadoIOMCA)mca.InfoSinotico.EstadoEntrada4,
                        EstadoEntrada5 = (Enums.EstadoIOMCA)mca.InfoSinotico.EstadoEntrada5,

                        EstadoSaida0 = (Enums.EstadoIOMCA)mca.InfoSinotico.EstadoSaida0,
                        EstadoSaida1 = (Enums.EstadoIOMCA)mca.InfoSinotico.EstadoSaida1,
                        EstadoSaida2 = (Enums.EstadoIOMCA)mca.InfoSinotico.EstadoSaida2,
                        EstadoSaida3 = (Enums.EstadoIOMCA)mca.InfoSinotico.EstadoSaida3,
                        EstadoSaida4 = (Enums.EstadoIOMCA)mca.InfoSinotico.EstadoSaida4,

                        EstadoSensorLongitudinal = (Enums.EstadoSensorMCA)mca.InfoSinotico.EstadoSensorLongitudinal,
                        EstadoSensorTransversalA = (Enums.EstadoSensorMCA)mca.InfoSinotico.EstadoSensorTransversalA,
                        EstadoSensorTransversalB = (Enums.EstadoSensorMCA)mca.InfoSinotico.EstadoSensorTransversalB,
                        EstadoSensorTransversalDoMeioA = (Enums.EstadoSensorMCA)mca.InfoSinotico.EstadoSensorTransversalDoMeioA,
                        EstadoSensorTransversalDoMeioB = (Enums.EstadoSensorMCA)mca.InfoSinotico.EstadoSensorTransversalDoMeioB,

                        DisplayA = mca.InfoSinotico.MensagemDisplayA,
                        DisplayB = mca.InfoSinotico.MensagemDisplayB,                        

                        UltimaLeitura = DateTime.Now,
                        PossivelDesconexao = false,
                    };
            }
        }

        /// <summary>
        /// Returns null until the first event. With the last event at time t, a read at t+11 s
        /// gives 11 &gt; 10 and sets PossivelDesconexao; a read at exactly t+10 s leaves it false,
        /// because the test is strictly greater.
        /// </summary>
        internal DadosMCA RealizaLeitura()
        {
            try
            {
                lock (locker)
                {
                    if (dadosMCAatuais != null && dadosMCAatuais.UltimaLeitura != null)
                    {
                        //se faz mais de 10 segundos que a última leitura foi realizada, sinaliza possivel desconexao
                        if (DateTime.Now.Subtract(dadosMCAatuais.UltimaLeitura).TotalSeconds > 10)
                            dadosMCAatuais.PossivelDesconexao = true;
                    }
                    // This is the shared instance, so a caller holding it sees the flag change
                    // made by a later read until the next event replaces the object.
                    return dadosMCAatuais;
                }
            }
            catch (Exception e)
            {
                // Any exception is written to the console and turned into a null result.
                Console.WriteLine(e);
                return null;
            }            
        }

        /// <summary>
        /// These forwarding methods add no checks of their own; MCAConnector catches anything they
        /// throw and turns it into FALHA.
        /// </summary>
        internal void AbrirCancelaA()
        {
            mca.TesteAbreCancelaA();
        }

        internal void FecharCancelaA()
        {
            mca.TesteFechaCancelaA();
        }

        internal void AbrirCancelaB()
        {
            mca.TesteAbreCancelaB();
        }

        internal void FecharCancelaB()
        {
            mca.TesteFechaCancelaB();
        }


        internal void AcenderVerdeSemaforoInternoA()
        {
            mca.TesteSemaforoVerdeInternoA();
        }

        internal void AcenderVerdeSemaforoInternoB()
        {
            mca.TesteSemaforoVerdeInternoB();
        }

        internal void AcenderVermelhoSemaforoInternoA()
        {
            mca.TesteSemaforoVermelhoInternoA();
        }

        internal void AcenderVermelhoSemaforoInternoB()
        {
            mca.TesteSemaforoVermelhoInternoB();
        }


        internal void AcenderVerdeSemaforoExternoA()
        {
            mca.TesteSemaforoVerdeExternoA();
        }

        internal void AcenderVerdeSemaforoExternoB()
        {
            mca.TesteSemaforoVerdeExternoB();
        }

        internal void AcenderVermelhoSemaforoExternoA()
        {
            mca.TesteSemaforoVermelhoExternoA();
        }

        internal void AcenderVermelhoSemaforoExternoB()
        {
            mca.TesteSemaforoVermelhoExternoB();
        }

        /// <summary>
        /// Caps the display time at 999, so 1500 is sent as "999"; values below 999, including
        /// negatives, pass unchanged.
        /// </summary>
        internal void EscreveDisplayA(string mensagem, int tempoApresentacao, Enums.AcaoMensagem acao)
        {
            int tempo = tempoApresentacao;
            if (tempo > 999) 
               tempo = 999;
            // The action goes out as its enum number in text: ApagarDisplay gives "0",
            // ManterMensagem "1", RetornaBackground "2".
            mca.EscreveDisplay(LadoRetorno.A, mensagem, tempo.ToString(), ((int)acao).ToString());
        }

        internal void EscreveDisplayB(string mensagem, int tempoApresentacao, Enums.AcaoMensagem acao)
        {
            int tempo = tempoApresentacao;
            if (tempo > 999)
                tempo = 999;
            mca.EscreveDisplay(LadoRetorno.B, mensagem, tempo.ToString(), ((int)acao).ToString());
        }

        /// <summary>
        /// Convert.ToInt32 turns ligado into 1 for true and 0 for false before it goes to the
        /// device.
        /// </summary>
        internal void AcionaSaidaIO(int saida, bool ligado, int tempoAcionamento)
        {
            mca.AcionaSaida(saida, Convert.ToInt32(ligado) ,tempoAcionamento);
        }

        /// <summary>
        /// The saidas text goes to the device unchanged; it is not parsed or checked here.
        /// </summary>
        internal void AcionaSaidasIO(string saidas, int tempoAcionamento)
        {
            mca.AcionaSaidas(saidas, tempoAcionamento);
        }
    }
}
