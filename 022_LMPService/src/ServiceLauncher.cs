/*
 * Sets the log file path and trace setting, then runs LmpService directly under a debugger or
 * through ServiceBase.Run otherwise.
 */
using System.ServiceProcess;
using System.Diagnostics;
using System.IO;
using cloud.zalvivik.comuns.portable.Static;
using talnevan.lmp.comuns;
using Alnolor.Componentes;

static class ServiceLauncher
{
	static void Main()
	{
		// Joins the common data folder with two path segments that eg returns for fixed keys.
		MetodosShared.ArquivoLog = Path.Combine(InfoProduto.AreaSalvacaoDadosComumInterop(), CallerCheck.eg(-1853393418), CallerCheck.eg(-1853393428));
		MetodosShared.GeraLogTrace = LMPIni.GeraLogDebug;
		if (Debugger.IsAttached)
		{
			using (LmpService s = new LmpService())
			{
				s.InitializeService(false); // DEBUG
			}
		}
		else
		{
			ServiceBase.Run(new ServiceBase[] { new LmpService() }); // RELEASE
		}
	}
}
