namespace cloud.zalvivik.comuns.portable.ViewModel
{
    /// <summary>
    /// Endereço informado pelo usuário no cadastro de endereço de transporte (FormularioCadastroEnderecoTransporteTO).
    /// </summary>
    public class EnderecoInformadoUsuarioVM
    {
    }
}
