/*
 * Controls one Windows service by name through ServiceController: stop, start, restart,
 * conditional start or stop, and status reads. Every operation creates its own controller and
 * disposes it in a finally block, so no handle survives between calls. Waits call WaitForStatus
 * without a timeout, so they block until the target status is reached. Failures inside the action
 * methods are rethrown as a new Exception whose message ends with the service name and whose inner
 * exception is the original.
 */
using System;
using System.ServiceProcess;

public class WindowsServicesExecucaoController
{
    /// <summary>
    /// Name handed to each new ServiceController; it is not validated here, so a bad name shows up
    /// only when an operation runs.
    /// </summary>
    readonly string _servicename; 
    public WindowsServicesExecucaoController(string serviceName)
    {
        _servicename = serviceName;
    }

    /// <summary>
    /// Stops, waits for Stopped, then starts and waits for Running; on a service that is already
    /// stopped, Stop throws and Start is never reached.
    /// </summary>
    public void Restart()
    {
        ServiceController service = new ServiceController(_servicename);
        try
        {
            service.Stop();
            service.WaitForStatus(ServiceControllerStatus.Stopped);

            // Inicializa e espera pelo Serviço entrar em estado "Em execução"
            service.Start();
            service.WaitForStatus(ServiceControllerStatus.Running);
        }
        catch (Exception ex)
        {
            // Errors from Stop, Start or either wait end up here, wrapped with the service name
            // appended and the original kept as InnerException.
            throw new Exception("C\x9A\xA2\xA2\xA1\xA3\xA4\xA0\x8E\xB6\x93\x98\xB5\xB6\x87\x8FΔⲶⲻ⳨⵭㴡㷥䶱䶲䴶䦽䅯䆌 \x89˕ڞڜࡖࢌࡌࡦࡥ࡚ࡑࢃ\x8D\x91" + _servicename, ex);
        }
        finally
        {
            service.Dispose();
        }
    }

    /// <summary>
    /// Calls Stop without checking the status, unlike StopIfRunning, so an already stopped service
    /// makes it throw the wrapped exception.
    /// </summary>
    public void Stop()
    {
        ServiceController service = new ServiceController(_servicename);
        try
        {
            service.Stop();
            service.WaitForStatus(ServiceControllerStatus.Stopped);
        }
        catch (Exception ex)
        {
            throw new Exception("\x8E\x9C\x9E\x9F\x9D\x99\x9A\x9E\xB2\x89⺼㶺㴤㵿ДⲳⲴ⳥⵰㴢㶻䴱䶴䴽䣼䄾倇倄\x8F\x89˛Ԟ۸ܨܞܘܺܛϵϴϦϺ\u03a2ρ" + _servicename, ex);
        }
        finally
        {
            service.Dispose();
        }
    }

    /// <summary>
    /// Starts without checking the status; on a service that is already running, Start fails and
    /// the wrapped exception is thrown.
    /// </summary>
    public void Start()
    {
        ServiceController service = new ServiceController(_servicename);
        try
        {
            // Inicializa e espera pelo Serviço entrar em estado "Em execução"
            service.Start();
            service.WaitForStatus(ServiceControllerStatus.Running);
        }
        catch (Exception ex)
        {
            throw new Exception("\x8B\x99\x9B\x9C\x9A\x9E\x9F\x9D\xB7\x8Ѿϛϙϟ㶣㴫㴹㯘䶲䶵䴳りⲶⲼ倀倁\x8F\x89˙ڸܵܯܸܿݱܧݰݶ݄\u0379Ρϴῠ" + _servicename, ex);
        }
        finally
        {
            service.Dispose();
        }
    }

    /// <summary>
    /// Running leads to Restart and Stopped leads to Start; any other status, such as a pending
    /// one, does nothing. Each read of Status queries the service again, so the two comparisons can
    /// see different values.
    /// </summary>
    public void StartOrRestart()
    {
        if (Status == ServiceControllerStatus.Running)
        {
            Restart();
            return;
        }
        else if (Status == ServiceControllerStatus.Stopped)
            Start();
    }

    /// <summary>
    /// Returns without acting unless Status is Running; the early return still passes through
    /// finally, so the controller created above is disposed.
    /// </summary>
    public void StopIfRunning()
    {
        ServiceController service = new ServiceController(_servicename);
        try
        {
            if (Status != ServiceControllerStatus.Running)
                return;

            // Para o serviço e espera pelo status "Parado"
            service.Stop();
            service.WaitForStatus(ServiceControllerStatus.Stopped);
        }
        catch (Exception ex)
        {
            throw new Exception("\x8E\x9C\x9E\x9F\x9D\x99\x9A\x9E\xB2\x89Ⳡⳣⳏ⵰㴢㶻䴱䶴䴽䣼䄾倇倄\x8F\x89˛Ԟ۸ܨܞܘܺܛϵϴϦϺ\u03a2ρ" + _servicename, ex);
        }
        finally
        {
            service.Dispose();
        }
    }
    
    /// <summary>
    /// Queries through a fresh controller on every read, so the value is current rather than
    /// cached; the controller is disposed even if the read throws, and that error is not wrapped.
    /// </summary>
    public ServiceControllerStatus Status
    {
        get
        {
            ServiceController service = new ServiceController(_servicename);
            try
            {
                return service.Status;
            }
            finally
            {
                service.Dispose();
            }
        }
    }

}
