/*
 * Drives one MCA unit through a single MCAConnector: the user first starts a session with a server
 * address and port, then connects one MCA by IP, after which a timer polls readings into read-only
 * text boxes and the buttons send commands to that IP. The enabled state of txtIP doubles as the
 * connection flag: disabled means an MCA is connected, and the poll and each command handler check
 * it before calling the connector. Enabled flags on the hardkey inputs, the MCA group box, the
 * Encerra button and the timer are switched together to mirror whether a session is open. Readings
 * and blanks reach the text boxes through SetTextBoxValue, which marshals to the UI thread when
 * needed.
 */
using System;
using System.Windows.Forms;
using PRIRALIX.PCLINK7;
using Enums = PRIRALIX.PCLINK7.Enums;

namespace ConexaoMCA
{
    public partial class frPrincipal : Form
    {
        /// <summary>
        /// The one connector shared by every handler; the session and the connected MCA live inside
        /// it for the life of the form.
        /// </summary>
        readonly MCAConnector conectorMCA = new MCAConnector();

        public frPrincipal()
        {
            InitializeComponent();
            // The designer's title is replaced here so the window also shows the version string
            // the connector reports.
            Text = "Conexão com MCA's - Versão " + conectorMCA.ObtemVersao();
        }

        private void btnInicializa_Click(object sender, EventArgs e)
        {
            // A port text that is not a number is reported and no session is started. Only a
            // return of 1 counts as a started session.
            int porta;
            if (!int.TryParse(txtPorta.Text, out porta))
            {
                MessageBox.Show("Porta inválida!");
                return;
            }
            Boolean inicializado = conectorMCA.Inicializa(porta, txtSrvHardkey.Text, 4000, "0000") == 1;
            // All six flags follow the result: on success the server and port inputs lock while
            // the MCA group, Encerra and polling open; on failure the form is left in its starting
            // layout, so the user can retry.
            txtSrvHardkey.Enabled = !inicializado;
            txtPorta.Enabled = !inicializado;
            btnInicializa.Enabled = !inicializado;
            gbMCA.Enabled = inicializado;

            btnEncerra.Enabled = inicializado;
            timerLeitura.Enabled = inicializado;
        }

        private void frPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Encerra is called only for a started session, so closing the form without ever
            // initializing makes no call to it.
            if (conectorMCA.Inicializado)
                conectorMCA.Encerra();
        }

        private void btnEncerra_Click(object sender, EventArgs e)
        {
            // Mirror of btnInicializa_Click: only a return of 1 unlocks the session inputs; any
            // other value leaves the MCA group, Encerra and the polling timer on.
            bool encerrado = conectorMCA.Encerra() == 1;
            txtSrvHardkey.Enabled = encerrado;
            txtPorta.Enabled = encerrado;
            btnInicializa.Enabled = encerrado;
            gbMCA.Enabled = !encerrado;
            btnEncerra.Enabled = !encerrado;
            timerLeitura.Enabled = !encerrado;
        }

        /// <summary>
        /// Delegate type for the Invoke call below, which needs a concrete delegate to carry the
        /// text box and value.
        /// </summary>
        private delegate void SetTextBoxValueCallback(TextBox textBox, string valor);

        /// <summary>
        /// When called off the UI thread, the same method is re-entered on the UI thread through
        /// Invoke, which waits until the text is set; on the UI thread it sets the text directly.
        /// </summary>
        private void SetTextBoxValue(TextBox textBox, string valor)
        {
            if (textBox.InvokeRequired)
            {
                SetTextBoxValueCallback d = SetTextBoxValue;
                Invoke(d, textBox, valor);
            }
            else
            {
                textBox.Text = valor;   
            }
        }

        private void btnConectaMCA_Click(object sender, EventArgs e)
        {
            bool conectado = false;
            // The wait cursor is shown while AdicionaMCA runs and restored in finally even if it
            // throws; the failure message is shown only after the cursor is back, and not at all
            // if an exception escapes.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (conectorMCA.AdicionaMCA(txtIP.Text))
                {
                    // Disabling txtIP marks the MCA as connected: from here on the poll reads it
                    // and the command buttons send to this address.
                    txtIP.Enabled = false;
                    btnConectaMCA.Enabled = false;
                    btnDesconectaMCA.Enabled = true;
                    conectado = true;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
            
            if (!conectado)
            {
                MessageBox.Show("Falha ao conectar!");
            }
        }

        private void btnDesconectaMCA_Click(object sender, EventArgs e)
        {
            // Only a return of 1 clears the readings and re-enables the IP box; any other result
            // leaves the form in the connected state, still polling.
            if (conectorMCA.RemoveMCA(txtIP.Text) == 1)
            {
                LimpaInterface();

                txtIP.Enabled = true;
                btnConectaMCA.Enabled = true;
                btnDesconectaMCA.Enabled = false;
            }
        }

        private void timerLeitura_Tick(object sender, EventArgs e)
        {
            // The timer is stopped for the duration of the read so ticks do not pile up behind a
            // slow call, and finally turns it back on even if the read throws.
            timerLeitura.Enabled = false;
            try
            {
                AvaliaIP();
            }
            finally
            {
                timerLeitura.Enabled = true;
            }
            
        }

        private void AvaliaIP()
        {
            // Nothing is read until an MCA is connected, because txtIP stays enabled until then.
            if (!txtIP.Enabled)
            {

                // A null result blanks every field; a non-null one is cast to DadosMCA and shown.
                var dados = conectorMCA.RealizaLeitura(txtIP.Text);
                if (dados != null)
                {
                    AtualizaInterface((DadosMCA)dados);
                }
                else
                {
                    LimpaInterface();
                }


            }
        }

        /// <summary>
        /// Blanks all thirty reading boxes, the last-packet time included; the editable IP, server
        /// and port boxes are not touched.
        /// </summary>
        private void LimpaInterface()
        {
            SetTextBoxValue(txtBruto, string.Empty);
            SetTextBoxValue(txtTara, string.Empty);
            SetTextBoxValue(txtLiquido, string.Empty);
            SetTextBoxValue(txtCancelaA, string.Empty);
            SetTextBoxValue(txtCancelaB, string.Empty);
            SetTextBoxValue(txtSemInternoA, string.Empty);
            SetTextBoxValue(txtSemInternoB, string.Empty);
            SetTextBoxValue(txtSemExternoA, string.Empty);
            SetTextBoxValue(txtSemExternoB, string.Empty);
            SetTextBoxValue(txtProntoParaPesar, string.Empty);
            SetTextBoxValue(txtIN0, string.Empty);
            SetTextBoxValue(txtIN1, string.Empty);
            SetTextBoxValue(txtIN2, string.Empty);
            SetTextBoxValue(txtIN3, string.Empty);
            SetTextBoxValue(txtIN4, string.Empty);
            SetTextBoxValue(txtIN5, string.Empty);
            SetTextBoxValue(txtOUT0, string.Empty);
            SetTextBoxValue(txtOUT1, string.Empty);
            SetTextBoxValue(txtOUT2, string.Empty);
            SetTextBoxValue(txtOUT3, string.Empty);
            SetTextBoxValue(txtOUT4, string.Empty);
            SetTextBoxValue(txtLongitudinal, string.Empty);
            SetTextBoxValue(txtTransversalA, string.Empty);
            SetTextBoxValue(txtTransversalB, string.Empty);
            SetTextBoxValue(txtTransversalDoMeioA, string.Empty);
            SetTextBoxValue(txtTransversalDoMeioB, string.Empty);
            SetTextBoxValue(txtDisplayA, string.Empty);
            SetTextBoxValue(txtDisplayB, string.Empty);
            SetTextBoxValue(txtEstadoBalanca, string.Empty);
            SetTextBoxValue(txtDataUltimoPacote, string.Empty);
        }

        private void AtualizaInterface(DadosMCA dados)
        {
            // When the data flags a possible disconnection, the readings are blanked but the time
            // of the last packet is written back, so the user still sees when data last arrived.
            if (dados.PossivelDesconexao)
            {
                LimpaInterface();
                // The format gives day/month/year with a 24-hour clock and seconds.
                SetTextBoxValue(txtDataUltimoPacote, dados.UltimaLeitura.ToString("dd/MM/yyyy HH:mm:ss"));
            }
            else
            {
                SetTextBoxValue(txtBruto, dados.Bruto.ToString());
                SetTextBoxValue(txtTara, dados.Tara.ToString());
                SetTextBoxValue(txtLiquido, dados.Liquido.ToString());
                SetTextBoxValue(txtCancelaA, dados.EstadoCancelaA.ToString());
                SetTextBoxValue(txtCancelaB, dados.EstadoCancelaB.ToString());
                SetTextBoxValue(txtSemInternoA, dados.EstadoSemaforoInternoA.ToString());
                SetTextBoxValue(txtSemInternoB, dados.EstadoSemaforoInternoB.ToString());
                SetTextBoxValue(txtSemExternoA, dados.EstadoSemaforoExternoA.ToString());
                SetTextBoxValue(txtSemExternoB, dados.EstadoSemaforoExternoB.ToString());
                SetTextBoxValue(txtProntoParaPesar, dados.ProntoParaPesar.ToString());
                SetTextBoxValue(txtIN0, dados.EstadoEntrada0.ToString());
                SetTextBoxValue(txtIN1, dados.EstadoEntrada1.ToString());
                SetTextBoxValue(txtIN2, dados.EstadoEntrada2.ToString());
                SetTextBoxValue(txtIN3, dados.EstadoEntrada3.ToString());
                SetTextBoxValue(txtIN4, dados.EstadoEntrada4.ToString());
                SetTextBoxValue(txtIN5, dados.EstadoEntrada5.ToString());
                SetTextBoxValue(txtOUT0, dados.EstadoSaida0.ToString());
                SetTextBoxValue(txtOUT1, dados.EstadoSaida1.ToString());
                SetTextBoxValue(txtOUT2, dados.EstadoSaida2.ToString());
                SetTextBoxValue(txtOUT3, dados.EstadoSaida3.ToString());
                SetTextBoxValue(txtOUT4, dados.EstadoSaida4.ToString());
                SetTextBoxValue(txtLongitudinal, dados.EstadoSensorLongitudinal.ToString());
                SetTextBoxValue(txtTransversalA, dados.EstadoSensorTransversalA.ToString());
                SetTextBoxValue(txtTransversalB, dados.EstadoSensorTransversalB.ToString());
                SetTextBoxValue(txtTransversalDoMeioA, dados.EstadoSensorTransversalDoMeioA.ToString());
                SetTextBoxValue(txtTransversalDoMeioB, dados.EstadoSensorTransversalDoMeioB.ToString());
                // The display texts are strings already and go in unchanged; the other values are
                // shown through their own ToString.
                SetTextBoxValue(txtDisplayA, dados.DisplayA);
                SetTextBoxValue(txtDisplayB, dados.DisplayB);
                SetTextBoxValue(txtEstadoBalanca, dados.EstadoBalanca.ToString());
                SetTextBoxValue(txtDataUltimoPacote, dados.UltimaLeitura.ToString("dd/MM/yyyy HH:mm:ss"));
            }
            
        }

        /// <summary>
        /// Each command handler below follows the same pattern: it acts only while an MCA is
        /// connected, sends to the IP in txtIP, and ignores the connector's return value.
        /// </summary>
        private void btnAbrirCancelaA_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.AbrirCancelaA(txtIP.Text);
            }
        }

        private void btnFecharCancelaA_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.FecharCancelaA(txtIP.Text);
            }
        }

        private void btnAbrirCancelaB_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.AbrirCancelaB(txtIP.Text);
            }
        }

        private void btnFecharCancelaB_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.FecharCancelaB(txtIP.Text);
            }
        }

        /// <summary>
        /// The traffic-light handlers differ only in which light (internal or external, side A or
        /// B) and which colour the connector is asked to light.
        /// </summary>
        private void btnAcenderVerdeSemIntA_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.AcenderVerdeSemaforoInternoA(txtIP.Text);
            }
        }

        private void btnAcenderVermelhoSemIntA_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.AcenderVermelhoSemaforoInternoA(txtIP.Text);
            }
        }

        private void btnAcenderVerdeSemIntB_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.AcenderVerdeSemaforoInternoB(txtIP.Text);
            }
        }

        private void btnAcenderVermelhoSemIntB_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.AcenderVermelhoSemaforoInternoB(txtIP.Text);
            }
        }

        private void btnAcenderVerdeSemExtA_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.AcenderVerdeSemaforoExternoA(txtIP.Text);
            }
        }

        private void btnAcenderVermelhoSemExtA_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.AcenderVermelhoSemaforoExternoA(txtIP.Text);
            }
        }

        private void btnAcenderVerdeSemExtB_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.AcenderVerdeSemaforoExternoB(txtIP.Text);
            }
        }

        private void btnAcenderVermelhoSemExtB_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.AcenderVermelhoSemaforoExternoB(txtIP.Text);
            }
        }

        private void btnAlterarDisplayA_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                // Whatever text the prompt returns is sent as is, with 5 seconds and the Apagar
                // action, matching the question shown to the user.
                string res = PromptDialog.Show("Mesangem atual: " + txtDisplayA.Text, "Qual mensagem para o Display A apresentar em 5 segundos e apagar?");
                conectorMCA.EscreveNoDisplayA(txtIP.Text, res, 5, Enums.AcaoMensagem.Apagar);
            }
        }

        private void btnAlterarDisplayB_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                string res = PromptDialog.Show("Mesangem atual: " + txtDisplayB.Text, "Qual mensagem para o Display B apresentar em 5 segundos e apagar?");
                conectorMCA.EscreveNoDisplayB(txtIP.Text, res, 5, Enums.AcaoMensagem.Apagar);
            }
        }

        private void btnAtivarSaida0_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                // Output index 0 with true switches it on; the last argument is 0 here, while the
                // test sequence passes 1000.
                conectorMCA.AcionaSaidaIO(txtIP.Text, 0, true, 0);
            }
        }

        private void btnAtivarSaida1_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.AcionaSaidaIO(txtIP.Text, 1, true, 0);
            }
        }

        private void btnAtivarSaida2_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.AcionaSaidaIO(txtIP.Text, 2, true, 0);
            }
        }

        private void btnAtivarSaida3_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.AcionaSaidaIO(txtIP.Text, 3, true, 0);
            }
        }

        private void btnAtivarSaida4_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.AcionaSaidaIO(txtIP.Text, 4, true, 0);
            }
        }

        private void btnDestivarSaida0_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                // Same output index with false switches that output off.
                conectorMCA.AcionaSaidaIO(txtIP.Text, 0, false, 0);
            }
        }

        private void btnDestivarSaida1_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.AcionaSaidaIO(txtIP.Text, 1, false, 0);
            }
        }

        private void btnDestivarSaida2_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.AcionaSaidaIO(txtIP.Text, 2, false, 0);
            }
        }

        private void btnDestivarSaida3_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.AcionaSaidaIO(txtIP.Text, 3, false, 0);
            }
        }

        private void btnDestivarSaida4_Click(object sender, EventArgs e)
        {
            if (!txtIP.Enabled)
            {
                conectorMCA.AcionaSaidaIO(txtIP.Text, 4, false, 0);
            }
        }

        /// <summary>
        /// Runs a timed pass over the five outputs, one pattern per second, while the message loop
        /// keeps running.
        /// </summary>
        private void btnTesteSaidas_Click(object sender, EventArgs e)
        {
            // Disabled so a second click cannot start a nested run while the loop below pumps
            // messages; finally re-enables it even if a call throws.
            btnTesteSaidas.Enabled = false;
            try
            {
                if (!txtIP.Enabled)
                {
                    // A char array lets one position be set per step; new string copies it into
                    // the pattern sent.
                    char[] valores = "00000".ToCharArray();
                    // The first send switches all five outputs off with 0 as the last argument.
                    conectorMCA.AcionaSaidasIO(txtIP.Text, new string(valores, 0, valores.Length), 0);
                    // Trace: i=5 sends 00000 then sets position 4 (00001); i=4 sends 00001 (next
                    // 00010); i=3 sends 00010; i=2 sends 00100; i=1 sends 01000; i=0 sends 10000
                    // and builds 00000, which is never sent.
                    for (int i = 5; i >= 0; i--)
                    {
                        // DoEvents lets the user disconnect or end the session mid-test, so this
                        // check runs before every send and stops the pass early.
                        if (txtIP.Enabled || !conectorMCA.Inicializado)
                        {
                            break;
                        }
                        conectorMCA.AcionaSaidasIO(txtIP.Text, new string(valores, 0, valores.Length), 1000);
                        DateTime dataInicio = DateTime.Now;
                        TimeSpan tempoDecorrido = new TimeSpan();
                        // The wait spins for about one second while DoEvents keeps the window
                        // responsive and lets the polling timer refresh readings during the test.
                        do
                        {
                            tempoDecorrido = DateTime.Now.Subtract(dataInicio);
                            Application.DoEvents();
                        } while (tempoDecorrido.TotalMilliseconds < 1000);
                        valores = "00000".ToCharArray();
                        // When i is 0 the pattern stays all zeros, which also keeps the index i -
                        // 1 from going below 0.
                        if (i != 0)
                        {
                            valores[i - 1] = '1';
                        }
                    }
                }
            }
            finally
            {
                btnTesteSaidas.Enabled = true;
            }

        }
    }
}
