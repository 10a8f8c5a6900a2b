/*
 * Groups a MIT queue under one Assinatura value: a list of FilaAtendimentoMITDadosTO entries, two
 * permission flags and a device id. The list stays null until assigned.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FilaAtendimentoMITTO
    {
        private int fAssinatura;
        private List<FilaAtendimentoMITDadosTO> fdados;
        private bool fPermissaoAtrasar;
        private bool fPermissaoDesistir;
        private string fDeviceId;

        public FilaAtendimentoMITTO() { }

        public int Assinatura { get => fAssinatura; set => fAssinatura = value; }
        /// <summary>
        /// This member is spelled dados in lower case, and that exact name is what any
        /// reflection-based mapping sees, so renaming it changes that name.
        /// </summary>
        public List<FilaAtendimentoMITDadosTO> dados { get => fdados; set => fdados = value; }
        public bool PermissaoAtrasar { get => fPermissaoAtrasar; set => fPermissaoAtrasar = value; }
        public bool PermissaoDesistir { get => fPermissaoDesistir; set => fPermissaoDesistir = value; }
        public string DeviceId { get => fDeviceId; set => fDeviceId = value; }
    }
}
