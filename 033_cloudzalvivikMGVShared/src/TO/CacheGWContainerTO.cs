/*
 * Holds a cache of GW settings: a list of signatures, two dictionaries keyed by string that map to
 * scale and MIT locations, a NAT flag, a port and two other flags. Clone gives a shallow copy.
 */
using System;
using System.Collections.Generic;


namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Classe que representa o cache de configurações do GW.
    /// </summary>
    public class CacheGWContainerTO : ICloneable
    {
        //Parametros do cache
        public List<AssinaturaGWContainerTO> ListadeAssinaturas = new List<AssinaturaGWContainerTO>();

        bool _utilizaCFGServidorNAT;
        /// <summary>
        /// PortaGW reads 9000 until a caller sets another port.
        /// </summary>
        int _portaGW = 9000;
        /// <summary>
        /// Starts true, so GWLigado reads as on before any value is assigned.
        /// </summary>
        bool _gwLigado = true; //Eu comecei confiando na balança, por isso TRUE.
        bool _assinaturaLinhaProducaoAlnolor;

        public System.Collections.Generic.Dictionary<string, LocalizacaoBalancaTO> DicBalancasIP = new System.Collections.Generic.Dictionary<string, LocalizacaoBalancaTO>();

        public System.Collections.Generic.Dictionary<string, LocalizacaoMITTO> DicMITIP = new System.Collections.Generic.Dictionary<string, LocalizacaoMITTO>();

        public bool UtilizaCFGServidorNAT
        {
            get { return _utilizaCFGServidorNAT; }
            set { _utilizaCFGServidorNAT = value; }
        }

        public int PortaGW
        {
            get { return _portaGW; }
            set { _portaGW = value; }
        }

        public bool GWLigado
        {
            get { return _gwLigado; }
            set { _gwLigado = value; }
        }

        public bool AssinaturaLinhaProducaoAlnolor
        {
            get { return _assinaturaLinhaProducaoAlnolor; }
            set { _assinaturaLinhaProducaoAlnolor = value; }
        }

        //Métodos - INICIO

        public object Clone()
        {
            // MemberwiseClone copies field values only, so the clone shares the same list and
            // dictionary instances with the original, and edits to their contents show in both.
            return MemberwiseClone();
        }
        //Métodos - FIM
    }



}
