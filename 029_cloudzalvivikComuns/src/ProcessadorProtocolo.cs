/*
 * Holds the state for one protocol session: an identifier, a controller, a transport, the current
 * state-machine step, send and receive byte buffers and a stopwatch. Both constructors set the
 * machine to EstadoInicial before binding their collaborators.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using cloud.zalvivik.comuns.Protocolo;

internal sealed partial class ProcessadorProtocolo : IDisposable
{
    private string _identificador;
    private PTOLController _controller;
    private Transporte _transporte;
    private FuncaoMaquinaEstado _estadoAtual;
    private List<byte> _bufferRecepcao = new List<byte>();
    private List<byte> _bufferEnvio = new List<byte>();
    private Stopwatch _cronometro = new Stopwatch();

    public ProcessadorProtocolo(Transporte transporte, PTOLController controller)
    {
        _estadoAtual = new FuncaoMaquinaEstado(EstadoInicial);
        Associar(transporte);
        Associar(controller);
    }

    /// <summary>
    /// _transporte keeps its default null with this constructor.
    /// </summary>
    public ProcessadorProtocolo(PTOLController controller)
    {
        _estadoAtual = new FuncaoMaquinaEstado(EstadoInicial);
        Associar(controller);
    }

    /// <summary>
    /// Clears and drops both buffers, then passes null to each Associar overload, with the casts
    /// selecting which overload is called. Any exception is swallowed, so Dispose never throws to
    /// its caller.
    /// </summary>
    public void Dispose()
    {
        try
        {
            _bufferRecepcao?.Clear();
            _bufferRecepcao = null;
            _bufferEnvio?.Clear();
            _bufferEnvio = null;
            Associar((PTOLController)null);
            Associar((Transporte)null);
        }
        catch
        {
        }
    }
}
