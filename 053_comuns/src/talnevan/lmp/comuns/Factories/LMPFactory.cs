/*
 * Returns LMPServiceMock only when mock is true and a debugger is attached. In every other case it
 * builds LMPService from the connection string and cloudLocal flag, so mock has no effect in a
 * normal run.
 */
using talnevan.lmp.comuns.Interfaces;
using talnevan.lmp.comuns.Mock;
using talnevan.lmp.comuns.Services;

namespace talnevan.lmp.comuns.Factories
{
    public class LMPFactory
    {
        public static ILMPService FabricaLMPService(string stringConexao, bool mock = false, bool cloudLocal = false)
        {
            ILMPService service;

            if (System.Diagnostics.Debugger.IsAttached && mock)
            {
                service = new LMPServiceMock();
            }
            else
            {
                service = new LMPService(stringConexao, cloudLocal);
            }

            return service;
        }
    }
}
