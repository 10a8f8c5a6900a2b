using System;
using Alnolor.Componentes;
using talnevan.lmp.comuns;

namespace LMPService.Controllers
{
    /// <summary>
    /// Opções do serviço lidas do LMP.ini, seção [LMP].
    /// </summary>
    public class INIReader
    {
        private static readonly INIReader _instancia = new INIReader();

        private readonly bool _permitirHostname;

        private INIReader()
        {
            INI ini = new INI(Metodos.CompositeFullPath(InfoProduto.AreaSalvacaoDadosComum(), LMPIni.ARQUIVO_INI));
            _permitirHostname = Convert.ToBoolean(int.Parse(ini.LeINI("LMP", "PermitirHostname", "0")));
        }

        public static INIReader GetInstancia()
        {
            return _instancia;
        }

        /// <summary>
        /// Indica se os clientes são identificados pelo nome do host em vez do IP (PermitirHostname=1).
        /// </summary>
        public bool PermitirHostname()
        {
            return _permitirHostname;
        }
    }
}
