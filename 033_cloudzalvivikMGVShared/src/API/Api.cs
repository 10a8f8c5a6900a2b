/*
 * Plain data classes with only auto-properties and no behavior: a recursive tree node, a settings
 * bundle with preset defaults, and two single-field payloads.
 */
using System.Collections.Generic;
using System.Text.Json;
using cloud.zalvivik.MGV.Shared.Integracao;

namespace cloud.zalvivik.MGV.Shared.API
{    
    public class BootstrapTreeViewNivel
    {
        public string Text { get; set; }
        public string Icon { get; set; }
        public bool Selectable { get; set; }
        public List<string> Tags { get; set; }
        public string tipoRegistro { get; set; }
        public string id { get; set; }
        public string OrganizacaoId { get; set; }
        public bool Marcado { get; set; }
        /// <summary>
        /// Children are of the same type, so the tree can nest to any depth; nothing here creates
        /// the list, so it stays null until assigned.
        /// </summary>
        public List<BootstrapTreeViewNivel> Nodes { get; set; }
        public int Nivel { get; set; }
        public string mgvParams { get; set; }        
        public bool exibeCadastroOperador { get; set; }
    }

    public class DadosCfgCargaCommandLine
    {
        public string Login { get; set; }
        public List<int> lojas { get; set; }
        /// <summary>
        /// Unlike the other members, portaGW, tentativas and gwLigado start at 9000, 5 and true, so
        /// a new instance holds these until overwritten.
        /// </summary>
        public int portaGW { get; set; } = 9000;
        public int tentativas { get; set; } = 5;
        public bool simultaneo { get; set; }
        public int assinaturaId { get; set; }
        public string identificacaoDispositivo { get; set; }
        public bool gwLigado { get; set; } = true;
        public int tipoEnvioCargaAutomatica { get; set; }
        public string IpGW { get; set; }
    }


    public class LoginData
    {
        public string Login { get; set; }
    }
    
    
    public class RetornoData
    {
        public bool Sucesso { get; set; }
    }
}
