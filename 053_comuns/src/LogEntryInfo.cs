/*
 * Holds a log message and its EventLogEntryType level behind plain getter and setter methods, with
 * no validation or defaults beyond the language's.
 */
using System.Diagnostics;

internal sealed class LogEntryInfo
{
    private string _mensagem;
    private EventLogEntryType _nivel;

    public string GetMessage()
    {
        return _mensagem;
    }

    public void SetMessage(string mensagem)
    {
        _mensagem = mensagem;
    }

    public EventLogEntryType GetLevel()
    {
        return _nivel;
    }

    public void SetLevel(EventLogEntryType nivel)
    {
        _nivel = nivel;
    }
}
