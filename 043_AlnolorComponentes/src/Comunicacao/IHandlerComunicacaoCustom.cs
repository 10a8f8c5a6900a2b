/*
 * Contract for a disposable link: open and disconnect asynchronously, send bytes with optional
 * packet splitting under a buffer limit, and raise DadosRecebidos on arrival.
 */
using System;
using System.Threading.Tasks;

namespace Alnolor.Componentes.Comunicacao;

public interface IHandlerComunicacaoCustom : IDisposable
{
    Task<bool> OpenAsync();

    Task DisconnectAsync();

    Task<bool> SendAsync(byte[] data, bool quebraPacote, int maxBuffer);

    event EventHandler<DadosProtocoloEventArgs> DadosRecebidos;

    bool IsConnected { get; }
}
