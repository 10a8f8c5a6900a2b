/*
 * Compares a version read from the database with the running program's version and raises
 * OnVersaoSuperior or OnVersaoInferior depending on the result. ValidaVersao fetches the version
 * through VersaoMat and stores it in VersaoBD. That setter parses it with TagInt into the same
 * int-array form the VersaoPrograma setter builds, and the first three parts are then compared. A
 * Windows Forms timer, switched on through EnableTimer, repeats this every 30 seconds, raising
 * OnTimer first. ValidaVersaoV2 is a separate path that compares with System.Version and raises no
 * events.
 */
namespace Alnolor.Componentes {
  using System;
  using System.ComponentModel;
  using System.Data.SqlClient;
  using System.Threading;
  using System.Windows.Forms;

  public class CheckVerMAT : System.ComponentModel.Component
  {
    public CheckVerMAT()
    {
      // This call is required by the Component Designer.
      InitializeComponent();
    }

    /// <summary>
    /// Adding to the container lets the container dispose this component together with its other
    /// members.
    /// </summary>
    public CheckVerMAT(System.ComponentModel.IContainer container)
    {
      ///
      /// Required for Windows.Forms Class Composition Designer support
      ///
      container.Add(this);
      InitializeComponent();
    }

    /// <summary>
    /// Backing delegates for the three events; the raising code reads and invokes them directly,
    /// and they change only through the compare-exchange loops in the event accessors.
    /// </summary>
    private System.EventHandler _OnTimer;
    private System.EventHandler _OnVersaoSuperior;
    private System.EventHandler _OnVersaoInferior;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Timer timer1;
    private bool _EnableTimer;
    private SqlConnection _Conexao;
    /// <summary>
    /// Parsed forms of VersaoBD and VersaoPrograma, rebuilt by TagInt on every set; the comparison
    /// reads only indexes 0 to 2.
    /// </summary>
    private int[] versaobd = new int[3];
    private int[] versaoPrograma = new int[3];
    private bool versaoTamanhoVariavel;
    private string _VersaoBD = string.Empty;
    private string _VersaoPrograma = string.Empty;

    /// <summary>
    /// Set to <c>true</c> para que as versões venham com tamanho variavel, se não irá ficar
    /// de modelo fixo com 3 digitos, caso a propriedade conter <c>true</c> ignora a propriedade
    /// de tamanho.
    /// </summary>
    public bool VersaoTamanhoVariavel
    {
      //1.0.0.0 --> 1.0.0.1 --> 1.0.0.10 --> 1.0.1.2
      // ou
      // 1.0.0
      // 1.0.1
      //1.0.10
      //1.1.2
      get { return this.versaoTamanhoVariavel; }
      // Changing the mode does not reparse stored values, and VersaoPrograma keeps the array built
      // when it was last set, so set this flag before setting VersaoPrograma.
      set { this.versaoTamanhoVariavel = value; }
    }

    [Category("Alnolor")]
    [Description("Evento onde o componente pergunta a versão do Banco e do programa")]
    [Browsable(false)]
    public event System.EventHandler OnTimer
    {
      // Lock-free subscribe: combine with a snapshot of the current delegate and publish the
      // result only if the field still holds that snapshot. If another thread changed it
      // meanwhile, CompareExchange returns the newer value and the loop retries with it.
      add
      {
        System.EventHandler handler;
        System.EventHandler _OnTimer2 = this._OnTimer;
        do
        {
          handler = _OnTimer2;
          System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(handler, value);
          _OnTimer2 = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this._OnTimer, value2, handler);
        }
        while (_OnTimer2 != handler);
      }
      // Same retry loop as add, but with Delegate.Remove; removing a handler that is not
      // subscribed leaves the list unchanged.
      remove
      {
        System.EventHandler handler;
        System.EventHandler _OnTimer2 = this._OnTimer;
        do
        {
          handler = _OnTimer2;
          System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(handler, value);
          _OnTimer2 = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this._OnTimer, value2, handler);
        }
        while (_OnTimer2 != handler);
      }
    }
    [Category("Alnolor")]
    [Description("Evento quando a versão do Banco é maior que a versão do programa.")]
    [Browsable(false)]
    public event System.EventHandler OnVersaoSuperior
    {
      // Same compare-exchange pattern as the OnTimer accessors.
      add
      {
        System.EventHandler handler;
        System.EventHandler _OnVersaoSuperior = this._OnVersaoSuperior;
        do
        {
          handler = _OnVersaoSuperior;
          System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(handler, value);
          _OnVersaoSuperior = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this._OnVersaoSuperior, value2, handler);
        }
        while (_OnVersaoSuperior != handler);
      }
      remove
      {
        System.EventHandler handler;
        System.EventHandler _OnVersaoSuperior = this._OnVersaoSuperior;
        do
        {
          handler = _OnVersaoSuperior;
          System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(handler, value);
          _OnVersaoSuperior = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this._OnVersaoSuperior, value2, handler);
        }
        while (_OnVersaoSuperior != handler);
      }
    }
    [Category("Alnolor")]
    [Description("Evento quando a versão do Banco é inferior a versão do programa.")]
    [Browsable(false)]
    public event System.EventHandler OnVersaoInferior
    {
      add
      {
        System.EventHandler handler;
        System.EventHandler _OnVersaoInferior = this._OnVersaoInferior;
        do
        {
          handler = _OnVersaoInferior;
          System.EventHandler value2 = (System.EventHandler)System.Delegate.Combine(handler, value);
          _OnVersaoInferior = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this._OnVersaoInferior, value2, handler);
        }
        while (_OnVersaoInferior != handler);
      }
      remove
      {
        System.EventHandler handler;
        System.EventHandler _OnVersaoInferior = this._OnVersaoInferior;
        do
        {
          handler = _OnVersaoInferior;
          System.EventHandler value2 = (System.EventHandler)System.Delegate.Remove(handler, value);
          _OnVersaoInferior = System.Threading.Interlocked.CompareExchange<System.EventHandler>(ref this._OnVersaoInferior, value2, handler);
        }
        while (_OnVersaoInferior != handler);
      }
    }
    /// <summary>
    /// Raises OnTimer only, without running the version check; stateObject is not read.
    /// </summary>
    public void DisparaTimer(object stateObject)
    {
      if (_OnTimer != null)
        _OnTimer(this, new EventArgs());
    }
    [Category("Alnolor")]
    [Description("Indica se o temporizador está ou não habilitado")]
    public bool EnableTimer
    {
      // Stores the flag and starts or stops timer1 at once; the getter reports the stored flag.
      set
      {
        _EnableTimer = value;
        timer1.Enabled = value;
      }
      get
      {
        return _EnableTimer;
      }
    }

    [Category("Alnolor")]
    [Description("Versão do programa atual")]
    [Browsable(false)]
    public string VersaoPrograma
    {
      get { return _VersaoPrograma; }
      // Parses at assignment with the current VersaoTamanhoVariavel mode, e.g. "2.5.1" becomes {2,
      // 5, 1} in the array the comparison reads.
      set
      {
        _VersaoPrograma = value;
        TagInt(value, out versaoPrograma);
      }
    }
    [Category("Alnolor")]
    [Description("Versão do programa do banco.")]
    [Browsable(false)]
    public string VersaoBD
    {
      get { return _VersaoBD; }
      // ValidaVersao assigns this on every check, so versaobd is parsed in the mode current at
      // that call.
      set
      {
        _VersaoBD = value;
        TagInt(value, out versaobd);
      }
    }

    /// <summary>
    /// Uses numeroUnidadeNegocio 0.
    /// </summary>
    public int ValidaVersao()
    {
      return ValidaVersao(0);
    }

    /// <summary>
    /// System.Version compares part by part numerically, so "1.2.10" against "1.2.9" gives a
    /// positive result; a string that is not two to four numeric parts throws. Returns CompareTo's
    /// sign (positive when the fetched version is higher), leaves VersaoBD untouched and raises no
    /// event.
    /// </summary>
    public int ValidaVersaoV2(int numeroUnidadeNegocio, string versaoPrograma)
    {
      VersaoMat versaoMat = new VersaoMat(numeroUnidadeNegocio);
      try
      {
        if (this.Conexao != null)
          versaoMat.Conexao = this.Conexao;

        System.Version vAtualizar = new System.Version(versaoMat.GetVersaoAtualizar());
        System.Version vPrograma = new System.Version(versaoPrograma);
        return vAtualizar.CompareTo(vPrograma);
      }
      finally
      {
        // Runs even when the fetch or the parsing throws; the exception still reaches the caller.
        versaoMat.Dispose();
      }
    }

    /// <summary>
    /// Returns 1 when the fetched version is higher and 0 when the strings match. It returns -1
    /// when the fetched version is lower, empty, or equal in its first three parts but different as
    /// text. The matching event is raised before returning.
    /// </summary>
    public int ValidaVersao(int numeroUnidadeNegocio)
    {
      int igualdade = 0;
      VersaoMat versaoMat = new VersaoMat(numeroUnidadeNegocio);
      try
      {
        if (this.Conexao != null)
          versaoMat.Conexao = this.Conexao;

        // Assigning through the property reparses into versaobd; if this throws, the comparison
        // and all events are skipped.
        VersaoBD = versaoMat.GetVersaoAtualizar();
      }
      finally
      {
        versaoMat.Dispose();
      }

      if (VersaoBD == String.Empty)
        igualdade = -1;
      else
      {
        // Only indexes 0 to 2 are compared, even in variable-length mode, so a fourth part never
        // decides the result on its own. Variable mode always has at least three slots, so missing
        // parts count as 0.
        if (versaobd[0] >= versaoPrograma[0])
        {
          // Example: BD "1.3.0" against program "1.2.5" sets 1 at the second part. BD "1.2.0"
          // against "1.3.0" fails the second test and leaves 0, which the string check below turns
          // into -1.
          if (versaobd[0] == versaoPrograma[0])
          {
            if (versaobd[1] >= versaoPrograma[1])
            {
              if (versaobd[1] == versaoPrograma[1])
              {
                if (versaobd[2] >= versaoPrograma[2])
                {
                  if (versaobd[2] > versaoPrograma[2])
                    igualdade = 1;
                }
              }
              else
                igualdade = 1;
            }
          }
          else
            igualdade = 1;
        }

        if (igualdade == 0 && this.VersaoBD != this.VersaoPrograma)
          igualdade = -1;
      }

      // A result of 0 raises no event.
      switch (igualdade)
      {
        case -1:
          if (_OnVersaoInferior != null)
            _OnVersaoInferior(this, new EventArgs());
          break;

        case 1:
          if (_OnVersaoSuperior != null)
            _OnVersaoSuperior(this, new EventArgs());
          break;
      }
      return igualdade;
    }
    /// <summary>
    /// Converte string separadas por ponto em um vetor de inteiros
    ///   Cada dado entre pontos será armazenado em uma dimensão
    ///   
    /// Exemplo:
    /// Entrada: "6.1.1"
    /// Saída: vet_int[0] = 6
    ///  vet_int[1] = 1
    ///  vet_int[2] = 1
    /// </summary>
    /// <param name="strTag">String separada por pontos</param>
    /// <param name="vet_int">Vetor onde o retorno será colocado</param>
    private void TagInt(string strTag, out int[] vet_int)
    {
      int ct_int, ct_2;
      string aux;
      // Variable mode: one slot per dot-separated part, at least three. If any part is not numeric, every slot is
      // reset to 0. A null strTag throws here, because only the fixed branch checks for null.
      if (VersaoTamanhoVariavel)
      {
        string[] strVersao = strTag.Split('.');
        vet_int = new int[Math.Max(3, strVersao.Length)];
        try
        {
          for (int i = 0; i < strVersao.Length; i++)
          {
            vet_int[i] = System.Convert.ToInt32(strVersao[i]);
          }
        }
        catch
        {
          for (int i = 0; i < vet_int.Length; i++)
            vet_int[i] = 0;
        }
      }
      else
      {
        // Fixed mode walks the characters, collecting digits in aux and storing each part at a dot
        // or at the last character; an empty or null string leaves {0, 0, 0}.
        aux = string.Empty;
        ct_int = 0;
        vet_int = new int[3];
        try
        {
          if (strTag != null)
          {
            for (ct_2 = 0; ct_2 < strTag.Length; ct_2++)
            {
              try
              {
                if (strTag[ct_2] == '.')
                {
                  // Converting an empty aux, as in "1..2", throws, and the inner catch stores 0
                  // for that part only.
                  vet_int[ct_int] = System.Convert.ToInt32(aux);
                  aux = string.Empty;
                  if (ct_int < 3)
                    ct_int++;
                }
                else
                {
                  aux += strTag[ct_2].ToString();
                  //último caracter
                  if (ct_2 == (strTag.Length - 1))
                    vet_int[ct_int] = System.Convert.ToInt32(aux);
                }
              }
              catch
              {
                // A non-numeric part zeroes only its own slot, so "1.a.3" gives {1, 0, 3}; a dot
                // still moves on to the next slot.
                vet_int[ct_int] = 0;
                if (strTag[ct_2] == '.')
                {
                  aux = string.Empty;
                  if (ct_int < 3)
                    ct_int++;
                }
              }
            }
          }
        }
        catch
        {
          vet_int[0] = 0;
          vet_int[1] = 0;
          vet_int[2] = 0;
        }
      }
    }

    /// <summary>
    /// Raises OnTimer before the check, so handlers can update VersaoPrograma, Conexao or other
    /// values the check reads; a Windows Forms timer ticks on the UI thread, so those handlers run
    /// there.
    /// </summary>
    private void timer1_Tick(object sender, System.EventArgs e)
    {
      if (_OnTimer != null)
        _OnTimer(this, new EventArgs());
      ValidaVersao();
    }

    [Category("Alnolor")]
    [Description("SqlConnection do componente")]
    public SqlConnection Conexao
    {
      get { return _Conexao; }
      set { _Conexao = value; }
    }


    #region Component Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // components owns timer1, so disposing it also stops and releases the timer.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      // 
      // timer1
      // 
      this.timer1.Interval = 30000;
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
    }
    #endregion
  }
}
