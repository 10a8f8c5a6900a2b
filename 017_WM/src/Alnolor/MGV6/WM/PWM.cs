using System;
using System.Collections.Generic;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.WM
{
  /// <summary>
  /// Classe que trata a PWM Client Protocol
  /// </summary>
  public class PWM
  {
    #region Eventos e Delegates

    public event EventHandler MensagemPronta;

    public event EventHandler MensagemErro;

    public event EventHandler SolicitacaoEstado;

    #endregion

    #region Atributos

    /// <summary>
    /// Guarda a mensagem
    /// </summary>
    private string mensagemEntrada;
    public string NovaMensagem
    {
      get { return mensagemEntrada; }
      private set
      {
        this.mensagemEntrada = value;
      }
    }

    /// <summary>
    /// Guarda se detectou algum erro na comunicação com a balança
    /// </summary>
    private string mensagemErro;
    public string ErroDetectado
    {
      get { return mensagemErro; }
      private set
      {
        this.mensagemErro = value;
      }
    }

    /// <summary>
    /// Guarda a mensagem que a balança enviou
    /// </summary>
    private string bilhete;
    public string BalancaSolicitada
    {
      get { return bilhete; }
      private set
      {
        this.bilhete = value;
      }
    }

    /// <summary>
    /// Atributo que guarda o remetente
    /// </summary>
    private string remetente;
    public string Remetente
    {
      get { return remetente; }
      private set
      {
        this.remetente = value;
      }
    }

    /// <summary>
    /// Atributo que guarda o se a maquina pergunta pelo proximo byte
    /// </summary>
    private bool maquinaParada;
    public bool MaquinaParada
    {
      get { return maquinaParada; }
      private set
      {
        this.maquinaParada = value;
      }
    }

    /// <summary>
    /// propriedade que guarda o ID do servidor que está aberto, este ID é passado como 
    /// propriedade na construção da classe
    /// </summary>
    private Int32 serverId;
    public Int32 ServerID
    {
      get { return serverId; }
      set { serverId = value; }
    }

    /// <summary>
    /// propriedade que guarda o ID do cliente que conectado no server
    /// </summary>
    private Int32 handleId;
    public Int32 HandleID
    {
      get { return handleId; }
      private set
      {
        this.handleId = value;
      }

    }

    /// <summary>
    /// Estado atual da máquina de estados
    /// </summary>
    private StateDelegate NovoEstado;

    #endregion

    /// <summary>
    /// Construtor da classe, inicializa a máquina de estados
    /// </summary>
    public PWM()
    {
      // The first byte of the reply buffer is fixed as ACK.
      Retorno[0] = 0x06; //ACK

      //muda o delegate para inicializar a máquina para a rotina 
      NovoEstado = this.RotinaTrataInicio;

    }

    /// <summary>
    /// Reseta a máquina de estados
    /// </summary>
    public void ResetaMaquina()
    {
      this.NovoEstado = RotinaTrataInicio;
    }

    private void RotinaTrataInicio(byte caracterRecebido, int handle)
    {
      // Each new message begins with an empty buffer. Bytes before a start byte are dropped
      // because this state does not accumulate them.
      this.RecebeuMensagemCompleta();

      switch (caracterRecebido)
      {
        case (byte)EnumPWMTipoMensagem.StartOfMessage:
        case (byte)EnumPWMTipoMensagem.StartOfMessageTemporize:
          NovoEstado = this.RotinaInicializaMaquina;
          break;
        case (byte)EnumPWMTipoMensagem.RequestProducts:
          NovoEstado = this.RotinaInicializaMaquinaColetaNome;
          break;
      }
    }

    private void RotinaInicializaMaquina(byte caracterRecebido, int handle)
    {
      //no ultimo caracter da mensagem ele transforma a array de bytes em 
      if (caracterRecebido == (byte)EnumPWMTipoMensagem.EndOfMessage)
      {
        // A complete message is exposed through NovaMensagem before MensagemPronta fires. Handlers
        // must read it inside the event, because the buffer is cleared at the next start byte.
        mensagemEntrada = Metodos.ConvertByteListToString(mensagem.ToArray());

        HandleID = handle;
        if (this.MensagemPronta != null)
        {
          this.MensagemPronta(this, new EventArgs());
        }

        //muda o delegate para inicializar a máquina para a rotina trata inicio
        NovoEstado = this.RotinaTrataInicio;

        // Stopping the machine here leaves any remaining bytes queued for the next TrataDados
        // call. It also tells the server not to send the weight reply.
        MaquinaParada = true;
      }
      else
      {
        //por enquanto não recebeu a mensagem completa
        this.AcumulaCaractere(caracterRecebido);
      }
    }

    private void RotinaInicializaMaquinaColetaNome(byte caracterRecebido, int handle)
    {
      if (caracterRecebido == (byte)EnumPWMTipoMensagem.EndOfMessage)
      {
        mensagemErro = Metodos.ConvertByteListToString(mensagem.ToArray()).Trim();
        // An empty error text is ignored, and the machine stays in this state still collecting.
        if (!string.IsNullOrEmpty(this.mensagemErro))
        {
          if (this.MensagemErro != null)
          {
            this.MensagemErro(this, new EventArgs());
          }

          this.RecebeuMensagemCompleta();
          NovoEstado = this.RotinaTrataInicio;
          MaquinaParada = true;
        }
      }
      else if (caracterRecebido == (byte)EnumPWMTipoMensagem.EndOfMessageStateRequest)
      {
        bilhete = Metodos.ConvertByteListToString(mensagem.ToArray()).Trim();
        // Scale identifiers longer than two characters are normalised to two. For example, "0007"
        // becomes "07", and a non-numeric "AB12" becomes "AB".
        if (BalancaSolicitada.Length > 2)
        {
          bilhete = RemoveZerosEsquerda(BalancaSolicitada);
        }

        if (this.SolicitacaoEstado != null)
        {
          this.SolicitacaoEstado(this, new EventArgs());
        }

        //muda o delegate para inicializar a máquina para a rotina trata inicio
        NovoEstado = this.RotinaTrataInicio;
        // The machine keeps running after a state request so the caller will answer it.
        MaquinaParada = false;
      }
      else
      {
        //por enquanto não recebeu a mensagem completa
        this.AcumulaCaractere(caracterRecebido);
      }
    }

    private string RemoveZerosEsquerda(string bilhete)
    {
      int tempBilhete;
      if (int.TryParse(bilhete, out tempBilhete))
      {
        // The format keeps at least two digits. For example, 7 becomes "07" and 123 stays "123".
        return tempBilhete.ToString("00");
      }
      else
      {
        return BalancaSolicitada.Substring(0, 2);
      }
    }

    /// <summary>
    /// Delegate que direciona para que operação será executada a partir do caractere recebido
    /// </summary>
    /// <param name="caractereRecebido">Caractere recebido</param>
    /// <param name="handle">Numerador de identificação</param>
    private delegate void StateDelegate(byte caractereRecebido, int handle);

    #region Atributos

    /// <summary>
    /// Lista de caracteres recebidos e que ainda não fora tratados
    /// </summary>
    private Queue<byte> listaBytesRecebidos = new Queue<byte>();

    /// <summary>
    /// Lista de caracteres para montar a mensagem de saida que será enviada para a balança
    /// </summary>
    public byte[] Retorno = new byte[1];

    /// <summary>
    /// Lista de caracteres para agrupar a mensagem que foi recebida
    /// </summary>
    private List<byte> mensagem = new List<byte>();

    #endregion

    #region Metodos

    /// <summary>
    /// Método que adiciona a mensagem caractere por caractere até receber a mensagem completa
    /// </summary>
    /// <param name="c">Caractere a ser concatenado</param>
    private void AcumulaCaractere(byte c)
    {
      mensagem.Add(c);
    }
    private void RecebeuMensagemCompleta()
    {
      this.mensagem.Clear();
    }

    #endregion

    /// <summary>
    /// Método que trata toda a comunicação de comando e para iniciar a máquina de estados
    /// </summary>
    /// <param name="dadosParaTratar">Bytes recebidos neste ciclo</param>
    /// <param name="remetente">Remetente do ciclo</param>
    public void TrataDados(byte[] dadosParaTratar, string remetente, int handle)
    {
      this.Remetente = remetente;

      for (int i = 0; i < dadosParaTratar.Length; i++)
      {
        listaBytesRecebidos.Enqueue(dadosParaTratar[i]);
      }

      // Processing resumes even if the last call stopped the machine, so bytes left over from
      // earlier chunks are handled first.
      this.MaquinaParada = false;

      while (!this.MaquinaParada && listaBytesRecebidos.Count > 0)
      {
        this.NovoEstado(listaBytesRecebidos.Dequeue(), handle);
      }
    }
  }
}
