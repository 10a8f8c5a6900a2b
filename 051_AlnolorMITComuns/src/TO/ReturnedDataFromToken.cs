/*
 * Token request result; DadosCacheTokenTO treats it as expired whenever Succeeded is false.
 */
namespace Alnolor.MIT.Comuns.TO
{
    public class ReturnedDataFromToken
    {
        public bool Succeeded { get; set; }
        public string TokenType { get; set; }
        public string Token { get; set; }
        public string ChaveMd5 { get; set; }
    }
}
