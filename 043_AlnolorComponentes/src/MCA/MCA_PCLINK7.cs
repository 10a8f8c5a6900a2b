using System;

namespace Alnolor.Componentes.MCA
{
    /// <summary>
    /// Classe destinada a tratar o comprotamento PCLINK7
    /// </summary>
    public class MCA_PCLINK7 : MCA_ARM
    {
        public MCA_PCLINK7()
        {

        }

        #region Efetua as ações de abrir e fechar o dosador, no caso do ARM não efetua qualquer ação.
        protected override bool AbreDosador()
        {
            return true;
        }

        protected override bool FechaDosador()
        {
            return true;
        }
        #endregion
        /// <summary>
        /// Same layout as the ARM version, but always uses marker "C" and the word "PCLINK7", which
        /// gives 1 + 7*2 = 15 characters.
        /// </summary>
        protected override string ObtemMensagemAutenticacao()
        {
            if (random == null)
            {
                random = new Random();
            }
            // This value is never used in this override. Only the filler characters below consume
            // random numbers.
            byte networkNumber = (byte)random.Next();
            string segundaParte = string.Empty;
            string mensagemAtutenticacao = string.Empty;
            segundaParte = "C";
            mensagemAtutenticacao = "PCLINK7";
            //Preenche a mensagem com bytes corruto para  avaliar se o ARM só lê o tamanho de uma mensagem.
            for (int counter = 0; counter < mensagemAtutenticacao.Length; counter++)
            {
                char componenteRandonico = (char)(byte)random.Next(0, 255);
                segundaParte = segundaParte + componenteRandonico + mensagemAtutenticacao[counter];
            }
            return segundaParte;
        }
    }
}
