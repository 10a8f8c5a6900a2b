namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// MITCastPro device; ListaSenha keeps its last ticket by Codigo.
    /// </summary>
    public class MitCastProVO : PadraoVO
    {
        public string Codigo { get; set; }
    }
}
