using System;
using System.Collections.Generic;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Text protocol printer: adds the STX framing and turns $name$ codes into escape sequences.
    /// </summary>
    public class ImpBematech : Protocolo
    {
        /// <summary>
        /// Caso ocorra algum erro durante o funcionamento do protocolo
        /// um evento de erro é gerado pela classe
        /// </summary>
        public event ErroProtocoloEventHandler OnErroProtocolo;

        private readonly Dictionary<string, string> caracteresEspeciais = new Dictionary<string, string>();


        /// <summary>
        /// Constructor da classe
        /// </summary>
        public ImpBematech()
        {
            // Each code maps to a format pattern filled with ESC (27) command pairs; the number of
            // arguments must match the placeholders in each pattern.
            caracteresEspeciais.Add(PriraLixCaracInicWide.cod, string.Format(PriraLixCaracInicWide.sq, (char)27, (char)14, (char)27, (char)53, (char)27, (char)80, (char)27, (char)20));
            caracteresEspeciais.Add(PriraLixLineSpace24.cod, string.Format(PriraLixLineSpace24.sq, (char)27, (char)51));
            caracteresEspeciais.Add(PriraLixLineSpace30.cod, string.Format(PriraLixLineSpace30.sq, (char)27, (char)50));
            caracteresEspeciais.Add(PriraLixLineSpace36.cod, string.Format(PriraLixLineSpace36.sq, (char)27, (char)49));
            caracteresEspeciais.Add(PriraLixLineSpaceDefault.cod, string.Format(PriraLixLineSpaceDefault.sq, (char)27, (char)51, (char)27, (char)50, (char)27, (char)49));
            caracteresEspeciais.Add(PriraLixRetornaWide.cod, string.Format(PriraLixRetornaWide.sq, (char)27, (char)14));
            caracteresEspeciais.Add(PriraLixSublinha.cod, string.Format(PriraLixSublinha.sq, (char)27, (char)89));
            caracteresEspeciais.Add(PriraLixSublinhaDois.cod, string.Format(PriraLixSublinhaDois.sq, (char)27, (char)52));
            caracteresEspeciais.Add(PriraLixRetornaSublinha.cod, string.Format(PriraLixRetornaSublinha.sq, (char)27, (char)15));
        }

        /// <summary>
        /// Constroi a mensagem, como se trata de um protocolo
        /// de texto não é necessario ser preocupar em criar
        /// pacotes, apenas transformar o texto em bytes, adicionar
        /// STX e, caso falte, CR LF no final.
        /// </summary>
        /// <param name="Mensagem">Texto para impressão</param>
        /// <returns>Retorna o tamanho da mensagem pronta para ser enviada</returns>
        public override int GeraMensagem(byte[] Mensagem, out byte[] Retorno)
        {
            int ret = 0;
            Retorno = new byte[0];
            try
            {
                // Special codes are expanded before framing, so the STX and CR LF checks apply to
                // the final bytes.
                byte[] temp = this.VarreCaracteresEspeciais(Mensagem);
                Array.Resize<byte>(ref Retorno, temp.Length + 1);
                Retorno[0] = 0x02;
                Buffer.BlockCopy(temp, 0, Retorno, 1, temp.Length);
                // A message shorter than 2 bytes after expansion cannot end in CR LF, so it gets
                // one added.
                if (temp.Length < 2 || temp[temp.Length - 2] != '\r' || temp[temp.Length - 1] != '\n')
                {
                    // Example: "AB" becomes STX, 'A', 'B', CR, LF, a length of 5.
                    Array.Resize<byte>(ref Retorno, Retorno.Length + 2);
                    Retorno[Retorno.Length - 2] = (byte)'\r';
                    Retorno[Retorno.Length - 1] = (byte)'\n';
                }
                ret = Retorno.Length;
            }
            catch (Exception e)
            {
                if (this.OnErroProtocolo != null)
                {
                    ErroProtocoloEventArgs ev;
                    ev = new ErroProtocoloEventArgs();
                    ev.TipoErro = TipoErroProtocolo.Desconhecido;
                    ev.ExcecaoGerada = e;
                    this.OnErroProtocolo(this, ev);
                }
                ret = 0;
            }
            return ret;
        }


        private byte[] VarreCaracteresEspeciais(byte[] temp)
        {

            string mensagem = Metodos.ConvertByteListToString(temp);
            string nova = string.Empty;
            for (int i = 0; i < mensagem.Length; )
            {
                // A $ starts a code that runs until the next $; an unmatched $ takes the rest of
                // the message as the code.
                if (mensagem[i] == '$')
                {
                    i++;
                    string valor = string.Empty;
                    for (; i < mensagem.Length && mensagem[i] != '$'; i++)
                    {
                        valor += mensagem[i].ToString();
                    }
                    // Unknown codes expand to an empty string, so they are removed from the output
                    // and never printed literally.
                    nova += this.VarreCaracteresEspeciais(valor);
                    i++;
                }
                else
                {
                    nova += mensagem[i].ToString();
                    i++;
                }
            }
            return Metodos.ConvertStringToByteList(nova);
        }

        private string VarreCaracteresEspeciais(string valor)
        {
            if (this.caracteresEspeciais.ContainsKey(valor))
            {
                return this.caracteresEspeciais[valor];
            }
            return string.Empty;
        }
    }
}
