namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public class frCadConfigurarAplicacao : System.Windows.Forms.Form { public Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoAplicacaoNegocio GetConfiguracaoAplicacaoNegocio; }
    public class frEtiquetasLoja : System.Windows.Forms.Form { public frEtiquetasLoja() { } public frEtiquetasLoja(object modeloBalanca, bool mostraApenasEtiquetasImpressor = false) { } public System.Collections.Generic.IList<Alnolor.MGV7.Comuns.TOs.EtiquetaTO> FListaEtiqueta; }
}
