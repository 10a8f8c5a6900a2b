namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public class frCadConfigurarAplicacao : System.Windows.Forms.Form { public Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoAplicacaoNegocio GetConfiguracaoAplicacaoNegocio; }
    public class frEtiquetasLoja : System.Windows.Forms.Form { }
    public class frCadBalanca : System.Windows.Forms.Form { public frCadBalanca(bool b) { } }
}
