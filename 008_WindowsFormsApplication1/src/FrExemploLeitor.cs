/*
 * Drives a tag reader through a native library from a Windows form, over a serial port or over
 * Ethernet. Nothing can be used until the licence call in btnInicializa_Click succeeds and enables
 * the group boxes. Opening a connection stores the channel number in the shared canal field. The
 * read and lamp handlers then select that channel and refresh it with Update_Canal before acting
 * on it. The serial and Ethernet paths share canal, Ret and encerrou, so the last connection
 * opened decides which channel every handler uses. Steps and return codes are appended to the
 * LogTags list box.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

namespace WindowsFormsApplication1
{
    public class FrExemploLeitor : Form
    {
        /// <summary>
        /// Value WInicializa must return for the serial, Ethernet and reading groups to be enabled;
        /// any other value keeps them disabled.
        /// </summary>
        private const int RetornoSucesso = 1;
        // Variaveis do formulario
        private GroupBox gbHardkey;
        private Label label3;
        private TextBox txtSrvHardkey;
        private Button btnInicializa;
        private GroupBox groupEthernet;
        private TextBox txtPorta;
        private Label label4;
        private TextBox txtEnderecoIP;
        private Label txtIP;
        private Button btnLerTagEthernet;
        private Button btnFechaEthernet;
        private GroupBox groupSerial;
        private TextBox txtPortaCOM;
        private Label label8;
        private GroupBox groupLeitura;
        private Label label6;
        private ListBox LogTags;
        private TextBox txtTAG;
        private Button btnLampadaVermelhaEthernet;
        private Button btnLampadaVerdeEthernet;
        private Button btnAbrirEthernet;
        private Button btnLampadaVermelhaSerial;
        private Button btnLampadaVerdeSerial;
        private Button btnAbrirSerial;
        private Button btnFechaSerial;
        private Button btnLerTagSerial;


        /// <summary>
        /// Every entry point below binds to the same native library, and most report results as int
        /// codes that the handlers compare against 0 or 1.
        /// </summary>
        [DllImport("PClink7.dll", EntryPoint = "WMarkTraceSerial")]
        private static extern int WMarkTraceSerial(int Canal);

        [DllImport("PClink7.dll", EntryPoint = "Select_Canal")]
        private static extern int Select_Canal(int Canal);

        [DllImport("PClink7.dll", EntryPoint = "Seta_Porta_Canal")]
        private static extern int Seta_Porta_Canal(int Canal, int Porta);

        [DllImport("PClink7.dll", EntryPoint = "Close_Canal")]
        private static extern void Close_Canal(int Canal);

        [DllImport("PClink7.dll", EntryPoint = "Deleta_Canal")]
        private static extern void Deleta_Canal(int Canal);

        [DllImport("PClink7.dll", EntryPoint = "Update_Canal")]
        private static extern int Update_Canal(int Canal);

        /// <summary>
        /// LerTag passes a 40-byte buffer with MaxTag 39, so the buffer is one byte larger than the
        /// limit given.
        /// </summary>
        [DllImport("PClink7.dll", EntryPoint = "Tag_Canal_V2")]
        private static extern int Tag_Canal_V2(int Canal, int MaxTag, byte[] Tag);

        [DllImport("PClink7.dll", EntryPoint = "WLeVersao")]
        private static extern int WLeVersao(byte[] Versao);

        [DllImport("PClink7.dll", EntryPoint = "Seta_Ip")]
        private static extern int Seta_Ip(string IPStr);

        [DllImport("PClink7.dll", EntryPoint = "WMarkTrace")]
        private static extern int WMarkTrace(int Ip, string Canal);

        [DllImport("PClink7.dll", EntryPoint = "SendSetOutGreenPort")]
        private static extern int SendSetOutGreenPort(int Canal);

        [DllImport("PClink7.dll", EntryPoint = "SendSetOutRedPort")]
        private static extern int SendSetOutRedPort(int Canal);


        /// <summary>
        /// Only this import sets SetLastError, so Marshal.GetLastWin32Error is meaningful after
        /// this call and no other.
        /// </summary>
        [DllImport("PCLink7.DLL", EntryPoint = "WInicializa", SetLastError = true)]
        public static extern int WInicializa(int TipoCom, int Porta, int PortaServer, string EnderecoIPServidor, string ChaveCripto);

        /// <summary>
        /// Channel of the last connection opened, serial or Ethernet; the lamp, read and close
        /// handlers act on whatever value is here. A failed Ethernet open leaves the previous value
        /// in place.
        /// </summary>
        int canal = 0;
        /// <summary>
        /// Set by both close routines; LerTAGSerial logs its collection messages only while this is
        /// false.
        /// </summary>
        bool encerrou = false;
        /// <summary>
        /// Result of Seta_Porta_Canal. LerTagEthernet switches on it: 1 reads, 0 and 2 log a
        /// message, and any other value does nothing.
        /// </summary>
        int retornoPorta = 0;
        /// <summary>
        /// Last Update_Canal result from a lamp handler. It starts at 0, so LerTAGSerial takes its
        /// success branch until a lamp click records a nonzero code.
        /// </summary>
        int Ret = 0;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// If building the controls throws, the message is shown and the form stays partly built
        /// instead of failing to open.
        /// </summary>
        public FrExemploLeitor()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }



        //Botção de inicializar
        private void btnInicializa_Click(object sender, EventArgs e)
        {
            // The server field is locked before the call and nothing shown unlocks it, so a failed
            // attempt is retried with the same text.
            txtSrvHardkey.Enabled = false;
            // The server address comes from the text box; the other arguments are fixed values.
            int retorno = FrExemploLeitor.WInicializa(0, 9091, 4000, txtSrvHardkey.Text, "0000");
            if (retorno == RetornoSucesso)
            {
                //Se a licença for valida abilita as opções
                groupEthernet.Enabled = true;
                groupSerial.Enabled = true;
                groupLeitura.Enabled = true;
            }
            else
            {
                //Se a licença não for valida bloqueia
                groupEthernet.Enabled = false;
                groupSerial.Enabled = false;
                groupLeitura.Enabled = false;
                LogTags.Items.Add("Verifique a licença ou a conexão com o LMP");
            }
        }



        //Botão Comunicação Serial abrir
        private void btnAbrirSerial_Click(object sender, EventArgs e)
        {
            // The buttons are toggled before the port text is parsed. If parsing fails (for
            // example an empty field gives a FormatException), only Abrir is restored.
            btnAbrirSerial.Enabled = false;
            btnFechaSerial.Enabled = true;
            try
            {
                AbrirPortaSerial(Convert.ToInt32(txtPortaCOM.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                btnAbrirSerial.Enabled = true;
            }
        }


        //Botão Comunicação Serial Lampada Verde
        private void btnLampadaVerdeSerial_Click(object sender, EventArgs e)
        {

            try
            {
                // A zero from Select_Canal skips the action with no log entry. A nonzero result is
                // followed by a refresh, and the output is driven only when Update_Canal returns
                // 0.
                if (Select_Canal(canal) != 0)
                {
                    LogTags.Items.Add(string.Format("Update_Canal({0}). Aguarde...\n", canal));
                    // Stored in the shared Ret, so a failure here also makes the next LerTAGSerial
                    // report an error.
                    Ret = Update_Canal(canal);
                    if (Ret == 0)
                        SendSetOutGreenPort(canal);
                    else
                    {
                        LogTags.Items.Add(string.Format("Não foi possível acionar IO! Retorno foi: {0}\n", Ret));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());

            }
        }


        //Botão Comunicação Serial Lampada Vermelha
        private void btnLampadaVermelhaSerial_Click(object sender, EventArgs e)
        {

            try
            {
                if (Select_Canal(canal) != 0)
                {
                    LogTags.Items.Add(string.Format("Update_Canal({0}). Aguarde...\n", canal));
                    Ret = Update_Canal(canal);
                    if (Ret == 0)
                        SendSetOutRedPort(canal);
                    else
                    {
                        LogTags.Items.Add(string.Format("Não foi possível acionar IO! Retorno foi: {0}\n", Ret));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());

            }
        }

        //Botão Comunicação Serial Ler Tag
        private void btnLerTagSerial_Click(object sender, EventArgs e)
        {
            // LerTAGSerial always ends with EncerrarSerial, which disables this button again, so
            // it is re-enabled here only when an exception escapes.
            btnLerTagSerial.Enabled = false;
            try
            {
                LerTAGSerial(Convert.ToInt32(txtPortaCOM.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                btnLerTagSerial.Enabled = true;
            }
        }

        //Abrir porta serial
        public void AbrirPortaSerial(int porta)
        {
            // Clears the previous tag and log, so each open starts with a fresh trace.
            txtTAG.Text = string.Empty;
            LogTags.Items.Clear();
            LogTags.Items.Add(string.Format(@"{0}" + "\n", string.Format("WMarkTraceSerial({0})", porta)));
            // The returned value becomes the shared channel; a negative value is logged, and the
            // select and update steps below still run with it.
            canal = WMarkTraceSerial(porta);
            LogTags.Items.Add(string.Format(@"Retorno {0}" + "\n", canal));
            if (canal < 0)
            {
                LogTags.Items.Add(string.Format(@"Não foi possível conectar com a leitor na porta {0}" + "\n", porta));
            }
            LogTags.Items.Add(string.Format(@"Select_Canal({0})" + "\n", canal));
            // The read and lamp buttons are enabled only if the channel selects (nonzero) and the
            // refresh returns 0; otherwise Fecha remains the only usable serial control.
            if (Select_Canal(canal) != 0)
            {
                LogTags.Items.Add(string.Format("Update_Canal({0}). Aguarde...\n", canal));
                int select = Update_Canal(canal);
                if (select == 0)
                {
                    btnLerTagSerial.Enabled = true;
                    btnLampadaVerdeSerial.Enabled = true;
                    btnLampadaVermelhaSerial.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Decides success from the shared Ret, which only the lamp handlers update, and makes no
        /// native call of its own before closing.
        /// </summary>
        public void LerTAGSerial(int porta)
        {
            if (Ret == 0)
            {

                if (!encerrou)
                {

                    LogTags.Items.Add(string.Format("Retorno {0}" + "\n", Ret));
                    LogTags.Items.Add(string.Format(@"{0}", "Coletando TAG..." + "\n"));

                    LogTags.Items.Add("TAG coletado");
                    // Blocks the UI thread for one second, so the form does not repaint until it
                    // returns.
                    Thread.Sleep(1000);
                }
            }
            else
            {
                LogTags.Items.Add(string.Format("Não foi possível ler os dados da leitor! Retorno foi: {0}\n", Ret));
            }
            // Runs on both branches, so every serial read ends the session and Abrir must be
            // pressed again.
            EncerrarSerial();
        }



        private void btnFechaSerial_Click(object sender, EventArgs e)
        {
            EncerrarSerial();
        }

        /// <summary>
        /// The channel is closed before it is deleted, and the serial buttons go back to their
        /// just-initialised state. canal keeps its old number afterwards.
        /// </summary>
        private void EncerrarSerial()
        {
            encerrou = true;
            Close_Canal(canal);
            Deleta_Canal(canal);
            btnAbrirSerial.Enabled = true;
            btnFechaSerial.Enabled = false;
            btnLerTagSerial.Enabled = false;
            btnLampadaVerdeSerial.Enabled = false;
            btnLampadaVermelhaSerial.Enabled = false;
        }


        /// <summary>
        /// Like the serial open, the buttons are toggled before parsing; a bad port text restores
        /// only Abrir.
        /// </summary>
        private void btnAbrirEthernet_Click(object sender, EventArgs e)
        {
            btnAbrirEthernet.Enabled = false;
            btnFechaEthernet.Enabled = true;
            try
            {
                AbrirPortaEthernet(txtEnderecoIP.Text, Convert.ToInt32(txtPorta.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                btnAbrirEthernet.Enabled = true;
            }
        }

        private void btnLampadaVerdeEthernet_Click(object sender, EventArgs e)
        {
            try
            {
                if (Select_Canal(canal) != 0)
                {
                    LogTags.Items.Add(string.Format("Update_Canal({0}). Aguarde...\n", canal));
                    Ret = Update_Canal(canal);
                    if (Ret == 0)
                        SendSetOutGreenPort(canal);
                    else
                    {
                        LogTags.Items.Add(string.Format("Não foi possível acionar IO! Retorno foi: {0}\n", Ret));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        private void btnLampadaVermelhaEthernet_Click(object sender, EventArgs e)
        {
            try
            {
                if (Select_Canal(canal) != 0)
                {
                    LogTags.Items.Add(string.Format("Update_Canal({0}). Aguarde...\n", canal));
                    Ret = Update_Canal(canal);
                    if (Ret == 0)
                        SendSetOutRedPort(canal);
                    else
                    {
                        LogTags.Items.Add(string.Format("Não foi possível acionar IO! Retorno foi: {0}\n", Ret));
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        /// <summary>
        /// The port number is parsed only so that LerTagEthernet can put it in its log message.
        /// </summary>
        private void btnLerTagEthernet_Click(object sender, EventArgs e)
        {
            btnLerTagEthernet.Enabled = false;
            try
            {
                LerTagEthernet(Convert.ToInt32(txtPorta.Text));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
                btnLerTagEthernet.Enabled = true;
            }
        }

        /// <summary>
        /// The value Seta_Ip returns is handed straight to WMarkTrace, so the IP must be set before
        /// the channel is created.
        /// </summary>
        private void AbrirPortaEthernet(string ip, int porta)
        {
            txtTAG.Text = string.Empty;
            LogTags.Items.Clear();
            LogTags.Items.Add(string.Format(@"{0}" + "\n", string.Format("WMarkTrace({0})", ip)));

            int retornoIp = Seta_Ip(ip);

            if (retornoIp > 0)
                LogTags.Items.Add(string.Format(@"{0}" + "\n", string.Format("WMarkTrace({0})", ip)));

            // A negative result means no connection, and canal keeps its previous value; otherwise
            // the result becomes the shared channel.
            int retornoCanal = WMarkTrace(retornoIp, "A");
            LogTags.Items.Add(string.Format(@"Retorno {0}" + "\n", retornoCanal));
            if (retornoCanal < 0)
                LogTags.Items.Add(string.Format(@"Não foi possível conectar com a leitor no ip {0}" + "\n", ip));
            else
            {
                canal = retornoCanal;
                // Associates the port with the new channel; only a result of 1 enables the
                // Ethernet read and lamp buttons.
                retornoPorta = Seta_Porta_Canal(retornoCanal, porta);

                LogTags.Items.Add(string.Format(@"Select_Canal({0})" + "\n", retornoCanal));
                if (retornoPorta == 1)
                {
                    btnLerTagEthernet.Enabled = true;
                    btnLampadaVerdeEthernet.Enabled = true;
                    btnLampadaVermelhaEthernet.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Works from retornoPorta as recorded at open time, so it reads nothing unless the port
        /// was set successfully.
        /// </summary>
        private void LerTagEthernet(int porta)
        {
            switch (retornoPorta)
            {
                case 0:
                    LogTags.Items.Add(string.Format(@"Porta não existe {0}" + "\n", porta));
                    break;
                case 1:
                    LerTag();
                    break;
                case 2:
                    LogTags.Items.Add(string.Format(@"Canal não existe {0}" + "\n", canal));
                    break;
            }
        }

        private void btnFechaEthernet_Click(object sender, EventArgs e)
        {
            EncerrarEthenert();
        }

        /// <summary>
        /// Same teardown as EncerrarSerial for the Ethernet controls; called by Fecha and at the
        /// end of every LerTag that selects the channel.
        /// </summary>
        private void EncerrarEthenert()
        {
            encerrou = true;
            Close_Canal(canal);
            Deleta_Canal(canal);
            btnAbrirEthernet.Enabled = true;
            btnFechaEthernet.Enabled = false;
            btnLerTagEthernet.Enabled = false;
            btnLampadaVerdeEthernet.Enabled = false;
            btnLampadaVermelhaEthernet.Enabled = false;
        }

        /// <summary>
        /// Selects and refreshes the channel, reads the tag into a local buffer, then closes the
        /// Ethernet session whether or not the update worked. If Select_Canal returns 0, the
        /// session stays open.
        /// </summary>
        private void LerTag()
        {
            byte[] tag = new byte[40];
            int maxTag = 39;


            try
            {
                if (Select_Canal(canal) != 0)
                {
                    LogTags.Items.Add(string.Format("Update_Canal({0}). Aguarde...\n", canal));
                    int update = Update_Canal(canal);

                    if (update == 0)
                    {
                        LogTags.Items.Add(string.Format("Retorno {0}" + "\n", update));
                        LogTags.Items.Add(string.Format(@"{0}", "Coletando TAG..." + "\n"));

                        // Only a return of exactly 1 puts the buffer into txtTAG; any other code
                        // leaves the field empty with no log entry.
                        if (Tag_Canal_V2(canal, maxTag, tag) == 1)
                        {
                            txtTAG.Text = ListaBytesParaString(tag);
                            LogTags.Items.Add("TAG coletado");
                        }
                    }
                    else
                    {
                        LogTags.Items.Add(string.Format("Não foi possível ler os dados da leitor! Retorno foi: {0}\n", update));
                    }
                    EncerrarEthenert();
                }
            }
            catch
            {
                LogTags.Items.Add("Não foi possível ler os dados da leitor! Verifique a o IP e Porta.");
            }
        }

        /// <summary>
        /// Maps each byte to the char with the same code (0x41 becomes 'A'), so all 40 bytes are
        /// kept, trailing zeros included as '\0' characters in the text.
        /// </summary>
        private static string ListaBytesParaString(byte[] lista)
        {
            char[] chars = new char[lista.Length];

            for (int i = 0; i < lista.Length; i++)
                chars[i] = (char)lista[i];

            string texto = new string(chars);
            return texto;
        }

        /// <summary>
        /// Standard form disposal: the designer container is released only when disposing is true,
        /// then the base Form cleans up its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The serial, Ethernet and reading groups are created disabled, as are the read, lamp and
        /// close buttons, so only the licence box works until initialisation succeeds.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrExemploLeitor));
            this.gbHardkey = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSrvHardkey = new System.Windows.Forms.TextBox();
            this.btnInicializa = new System.Windows.Forms.Button();
            this.groupEthernet = new System.Windows.Forms.GroupBox();
            this.btnLampadaVermelhaEthernet = new System.Windows.Forms.Button();
            this.btnLampadaVerdeEthernet = new System.Windows.Forms.Button();
            this.btnAbrirEthernet = new System.Windows.Forms.Button();
            this.btnFechaEthernet = new System.Windows.Forms.Button();
            this.txtPorta = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEnderecoIP = new System.Windows.Forms.TextBox();
            this.txtIP = new System.Windows.Forms.Label();
            this.btnLerTagEthernet = new System.Windows.Forms.Button();
            this.groupSerial = new System.Windows.Forms.GroupBox();
            this.btnLampadaVermelhaSerial = new System.Windows.Forms.Button();
            this.btnLampadaVerdeSerial = new System.Windows.Forms.Button();
            this.btnAbrirSerial = new System.Windows.Forms.Button();
            this.btnFechaSerial = new System.Windows.Forms.Button();
            this.txtPortaCOM = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnLerTagSerial = new System.Windows.Forms.Button();
            this.groupLeitura = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.LogTags = new System.Windows.Forms.ListBox();
            this.txtTAG = new System.Windows.Forms.TextBox();
            this.gbHardkey.SuspendLayout();
            this.groupEthernet.SuspendLayout();
            this.groupSerial.SuspendLayout();
            this.groupLeitura.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbHardkey
            // 
            this.gbHardkey.Controls.Add(this.label3);
            this.gbHardkey.Controls.Add(this.txtSrvHardkey);
            this.gbHardkey.Controls.Add(this.btnInicializa);
            this.gbHardkey.Location = new System.Drawing.Point(13, 13);
            this.gbHardkey.Margin = new System.Windows.Forms.Padding(4);
            this.gbHardkey.Name = "gbHardkey";
            this.gbHardkey.Padding = new System.Windows.Forms.Padding(4);
            this.gbHardkey.Size = new System.Drawing.Size(543, 55);
            this.gbHardkey.TabIndex = 7;
            this.gbHardkey.TabStop = false;
            this.gbHardkey.Text = "Licença";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 26);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "IP Servidor LMP:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSrvHardkey
            // 
            this.txtSrvHardkey.Location = new System.Drawing.Point(180, 22);
            this.txtSrvHardkey.Margin = new System.Windows.Forms.Padding(4);
            this.txtSrvHardkey.Name = "txtSrvHardkey";
            this.txtSrvHardkey.Size = new System.Drawing.Size(147, 22);
            this.txtSrvHardkey.TabIndex = 3;
            this.txtSrvHardkey.Text = "127.0.0.1";
            // 
            // btnInicializa
            // 
            this.btnInicializa.Location = new System.Drawing.Point(338, 20);
            this.btnInicializa.Margin = new System.Windows.Forms.Padding(4);
            this.btnInicializa.Name = "btnInicializa";
            this.btnInicializa.Size = new System.Drawing.Size(100, 28);
            this.btnInicializa.TabIndex = 4;
            this.btnInicializa.Text = "Inicializa";
            this.btnInicializa.UseVisualStyleBackColor = true;
            this.btnInicializa.Click += new System.EventHandler(this.btnInicializa_Click);
            // 
            // groupEthernet
            // 
            this.groupEthernet.Controls.Add(this.btnLampadaVermelhaEthernet);
            this.groupEthernet.Controls.Add(this.btnLampadaVerdeEthernet);
            this.groupEthernet.Controls.Add(this.btnAbrirEthernet);
            this.groupEthernet.Controls.Add(this.btnFechaEthernet);
            this.groupEthernet.Controls.Add(this.txtPorta);
            this.groupEthernet.Controls.Add(this.label4);
            this.groupEthernet.Controls.Add(this.txtEnderecoIP);
            this.groupEthernet.Controls.Add(this.txtIP);
            this.groupEthernet.Controls.Add(this.btnLerTagEthernet);
            this.groupEthernet.Enabled = false;
            this.groupEthernet.Location = new System.Drawing.Point(13, 230);
            this.groupEthernet.Margin = new System.Windows.Forms.Padding(4);
            this.groupEthernet.Name = "groupEthernet";
            this.groupEthernet.Padding = new System.Windows.Forms.Padding(4);
            this.groupEthernet.Size = new System.Drawing.Size(543, 182);
            this.groupEthernet.TabIndex = 12;
            this.groupEthernet.TabStop = false;
            this.groupEthernet.Text = "Ethernet";
            // 
            // btnLampadaVermelhaEthernet
            // 
            this.btnLampadaVermelhaEthernet.Enabled = false;
            this.btnLampadaVermelhaEthernet.Location = new System.Drawing.Point(396, 100);
            this.btnLampadaVermelhaEthernet.Margin = new System.Windows.Forms.Padding(4);
            this.btnLampadaVermelhaEthernet.Name = "btnLampadaVermelhaEthernet";
            this.btnLampadaVermelhaEthernet.Size = new System.Drawing.Size(133, 51);
            this.btnLampadaVermelhaEthernet.TabIndex = 26;
            this.btnLampadaVermelhaEthernet.Text = "Lâmpada Vermelha";
            this.btnLampadaVermelhaEthernet.UseVisualStyleBackColor = true;
            this.btnLampadaVermelhaEthernet.Click += new System.EventHandler(this.btnLampadaVermelhaEthernet_Click);
            // 
            // btnLampadaVerdeEthernet
            // 
            this.btnLampadaVerdeEthernet.Enabled = false;
            this.btnLampadaVerdeEthernet.Location = new System.Drawing.Point(255, 100);
            this.btnLampadaVerdeEthernet.Margin = new System.Windows.Forms.Padding(4);
            this.btnLampadaVerdeEthernet.Name = "btnLampadaVerdeEthernet";
            this.btnLampadaVerdeEthernet.Size = new System.Drawing.Size(133, 51);
            this.btnLampadaVerdeEthernet.TabIndex = 25;
            this.btnLampadaVerdeEthernet.Text = "Lâmpada Verde";
            this.btnLampadaVerdeEthernet.UseVisualStyleBackColor = true;
            this.btnLampadaVerdeEthernet.Click += new System.EventHandler(this.btnLampadaVerdeEthernet_Click);
            // 
            // btnAbrirEthernet
            // 
            this.btnAbrirEthernet.Location = new System.Drawing.Point(255, 61);
            this.btnAbrirEthernet.Margin = new System.Windows.Forms.Padding(4);
            this.btnAbrirEthernet.Name = "btnAbrirEthernet";
            this.btnAbrirEthernet.Size = new System.Drawing.Size(133, 31);
            this.btnAbrirEthernet.TabIndex = 24;
            this.btnAbrirEthernet.Text = "Abrir";
            this.btnAbrirEthernet.UseVisualStyleBackColor = true;
            this.btnAbrirEthernet.Click += new System.EventHandler(this.btnAbrirEthernet_Click);
            // 
            // btnFechaEthernet
            // 
            this.btnFechaEthernet.Enabled = false;
            this.btnFechaEthernet.Location = new System.Drawing.Point(396, 61);
            this.btnFechaEthernet.Margin = new System.Windows.Forms.Padding(4);
            this.btnFechaEthernet.Name = "btnFechaEthernet";
            this.btnFechaEthernet.Size = new System.Drawing.Size(133, 31);
            this.btnFechaEthernet.TabIndex = 23;
            this.btnFechaEthernet.Text = "Fecha";
            this.btnFechaEthernet.UseVisualStyleBackColor = true;
            this.btnFechaEthernet.Click += new System.EventHandler(this.btnFechaEthernet_Click);
            // 
            // txtPorta
            // 
            this.txtPorta.Location = new System.Drawing.Point(115, 70);
            this.txtPorta.Margin = new System.Windows.Forms.Padding(4);
            this.txtPorta.Name = "txtPorta";
            this.txtPorta.Size = new System.Drawing.Size(132, 22);
            this.txtPorta.TabIndex = 22;
            this.txtPorta.Text = "100";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 73);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 16);
            this.label4.TabIndex = 21;
            this.label4.Text = "Porta";
            // 
            // txtEnderecoIP
            // 
            this.txtEnderecoIP.Location = new System.Drawing.Point(115, 31);
            this.txtEnderecoIP.Margin = new System.Windows.Forms.Padding(4);
            this.txtEnderecoIP.Name = "txtEnderecoIP";
            this.txtEnderecoIP.Size = new System.Drawing.Size(132, 22);
            this.txtEnderecoIP.TabIndex = 20;
            this.txtEnderecoIP.Text = "192.168.131.78";
            // 
            // txtIP
            // 
            this.txtIP.AutoSize = true;
            this.txtIP.Location = new System.Drawing.Point(13, 34);
            this.txtIP.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(81, 16);
            this.txtIP.TabIndex = 19;
            this.txtIP.Text = "Endereço IP";
            // 
            // btnLerTagEthernet
            // 
            this.btnLerTagEthernet.Enabled = false;
            this.btnLerTagEthernet.Location = new System.Drawing.Point(114, 100);
            this.btnLerTagEthernet.Margin = new System.Windows.Forms.Padding(4);
            this.btnLerTagEthernet.Name = "btnLerTagEthernet";
            this.btnLerTagEthernet.Size = new System.Drawing.Size(133, 51);
            this.btnLerTagEthernet.TabIndex = 15;
            this.btnLerTagEthernet.Text = "Ler Tag";
            this.btnLerTagEthernet.UseVisualStyleBackColor = true;
            this.btnLerTagEthernet.Click += new System.EventHandler(this.btnLerTagEthernet_Click);
            // 
            // groupSerial
            // 
            this.groupSerial.Controls.Add(this.btnLampadaVermelhaSerial);
            this.groupSerial.Controls.Add(this.btnLampadaVerdeSerial);
            this.groupSerial.Controls.Add(this.btnAbrirSerial);
            this.groupSerial.Controls.Add(this.btnFechaSerial);
            this.groupSerial.Controls.Add(this.txtPortaCOM);
            this.groupSerial.Controls.Add(this.label8);
            this.groupSerial.Controls.Add(this.btnLerTagSerial);
            this.groupSerial.Enabled = false;
            this.groupSerial.Location = new System.Drawing.Point(13, 76);
            this.groupSerial.Margin = new System.Windows.Forms.Padding(4);
            this.groupSerial.Name = "groupSerial";
            this.groupSerial.Padding = new System.Windows.Forms.Padding(4);
            this.groupSerial.Size = new System.Drawing.Size(543, 146);
            this.groupSerial.TabIndex = 13;
            this.groupSerial.TabStop = false;
            this.groupSerial.Text = "Serial";
            // 
            // btnLampadaVermelhaSerial
            // 
            this.btnLampadaVermelhaSerial.Enabled = false;
            this.btnLampadaVermelhaSerial.Location = new System.Drawing.Point(396, 87);
            this.btnLampadaVermelhaSerial.Margin = new System.Windows.Forms.Padding(4);
            this.btnLampadaVermelhaSerial.Name = "btnLampadaVermelhaSerial";
            this.btnLampadaVermelhaSerial.Size = new System.Drawing.Size(133, 51);
            this.btnLampadaVermelhaSerial.TabIndex = 18;
            this.btnLampadaVermelhaSerial.Text = "Lâmpada Vermelha";
            this.btnLampadaVermelhaSerial.UseVisualStyleBackColor = true;
            this.btnLampadaVermelhaSerial.Click += new System.EventHandler(this.btnLampadaVermelhaSerial_Click);
            // 
            // btnLampadaVerdeSerial
            // 
            this.btnLampadaVerdeSerial.Enabled = false;
            this.btnLampadaVerdeSerial.Location = new System.Drawing.Point(255, 87);
            this.btnLampadaVerdeSerial.Margin = new System.Windows.Forms.Padding(4);
            this.btnLampadaVerdeSerial.Name = "btnLampadaVerdeSerial";
            this.btnLampadaVerdeSerial.Size = new System.Drawing.Size(133, 51);
            this.btnLampadaVerdeSerial.TabIndex = 17;
            this.btnLampadaVerdeSerial.Text = "Lâmpada Verde";
            this.btnLampadaVerdeSerial.UseVisualStyleBackColor = true;
            this.btnLampadaVerdeSerial.Click += new System.EventHandler(this.btnLampadaVerdeSerial_Click);
            // 
            // btnAbrirSerial
            // 
            this.btnAbrirSerial.Location = new System.Drawing.Point(255, 25);
            this.btnAbrirSerial.Margin = new System.Windows.Forms.Padding(4);
            this.btnAbrirSerial.Name = "btnAbrirSerial";
            this.btnAbrirSerial.Size = new System.Drawing.Size(133, 31);
            this.btnAbrirSerial.TabIndex = 16;
            this.btnAbrirSerial.Text = "Abrir";
            this.btnAbrirSerial.UseVisualStyleBackColor = true;
            this.btnAbrirSerial.Click += new System.EventHandler(this.btnAbrirSerial_Click);
            // 
            // btnFechaSerial
            // 
            this.btnFechaSerial.Enabled = false;
            this.btnFechaSerial.Location = new System.Drawing.Point(396, 25);
            this.btnFechaSerial.Margin = new System.Windows.Forms.Padding(4);
            this.btnFechaSerial.Name = "btnFechaSerial";
            this.btnFechaSerial.Size = new System.Drawing.Size(133, 31);
            this.btnFechaSerial.TabIndex = 15;
            this.btnFechaSerial.Text = "Fecha";
            this.btnFechaSerial.UseVisualStyleBackColor = true;
            this.btnFechaSerial.Click += new System.EventHandler(this.btnFechaSerial_Click);
            // 
            // txtPortaCOM
            // 
            this.txtPortaCOM.Location = new System.Drawing.Point(115, 37);
            this.txtPortaCOM.Margin = new System.Windows.Forms.Padding(4);
            this.txtPortaCOM.Name = "txtPortaCOM";
            this.txtPortaCOM.Size = new System.Drawing.Size(132, 22);
            this.txtPortaCOM.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(13, 40);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 16);
            this.label8.TabIndex = 12;
            this.label8.Text = "Porta COM ";
            // 
            // btnLerTagSerial
            // 
            this.btnLerTagSerial.Enabled = false;
            this.btnLerTagSerial.Location = new System.Drawing.Point(115, 87);
            this.btnLerTagSerial.Margin = new System.Windows.Forms.Padding(4);
            this.btnLerTagSerial.Name = "btnLerTagSerial";
            this.btnLerTagSerial.Size = new System.Drawing.Size(133, 51);
            this.btnLerTagSerial.TabIndex = 14;
            this.btnLerTagSerial.Text = "Ler Tag";
            this.btnLerTagSerial.UseVisualStyleBackColor = true;
            this.btnLerTagSerial.Click += new System.EventHandler(this.btnLerTagSerial_Click);
            // 
            // groupLeitura
            // 
            this.groupLeitura.Controls.Add(this.label6);
            this.groupLeitura.Controls.Add(this.LogTags);
            this.groupLeitura.Controls.Add(this.txtTAG);
            this.groupLeitura.Enabled = false;
            this.groupLeitura.Location = new System.Drawing.Point(564, 13);
            this.groupLeitura.Margin = new System.Windows.Forms.Padding(4);
            this.groupLeitura.Name = "groupLeitura";
            this.groupLeitura.Padding = new System.Windows.Forms.Padding(4);
            this.groupLeitura.Size = new System.Drawing.Size(523, 399);
            this.groupLeitura.TabIndex = 14;
            this.groupLeitura.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(8, 19);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 25);
            this.label6.TabIndex = 16;
            this.label6.Text = "TAG Lido";
            // 
            // LogTags
            // 
            this.LogTags.FormattingEnabled = true;
            this.LogTags.ItemHeight = 16;
            this.LogTags.Location = new System.Drawing.Point(13, 54);
            this.LogTags.Margin = new System.Windows.Forms.Padding(4);
            this.LogTags.Name = "LogTags";
            this.LogTags.ScrollAlwaysVisible = true;
            this.LogTags.Size = new System.Drawing.Size(492, 340);
            this.LogTags.TabIndex = 18;
            // 
            // txtTAG
            // 
            this.txtTAG.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTAG.Location = new System.Drawing.Point(129, 16);
            this.txtTAG.Margin = new System.Windows.Forms.Padding(4);
            this.txtTAG.Name = "txtTAG";
            this.txtTAG.ReadOnly = true;
            this.txtTAG.Size = new System.Drawing.Size(376, 30);
            this.txtTAG.TabIndex = 17;
            // 
            // FrExemploLeitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1092, 425);
            this.Controls.Add(this.groupLeitura);
            this.Controls.Add(this.groupSerial);
            this.Controls.Add(this.groupEthernet);
            this.Controls.Add(this.gbHardkey);
            // The form icon came from the designer .resx, which is not in the tree; the default icon is used.
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrExemploLeitor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Teste de Leitura de TAG com PCLINK 7";
            this.gbHardkey.ResumeLayout(false);
            this.gbHardkey.PerformLayout();
            this.groupEthernet.ResumeLayout(false);
            this.groupEthernet.PerformLayout();
            this.groupSerial.ResumeLayout(false);
            this.groupSerial.PerformLayout();
            this.groupLeitura.ResumeLayout(false);
            this.groupLeitura.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
