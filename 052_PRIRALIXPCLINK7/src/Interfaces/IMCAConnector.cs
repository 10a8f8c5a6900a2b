using System;
using System.Runtime.InteropServices;
using PRIRALIX.PCLINK7.Enums;

namespace PRIRALIX.PCLINK7.Interfaces
{
    /// <summary>
    /// This GUID is the COM identity of the connector interface, and it must stay fixed for
    /// registered clients.
    /// </summary>
    [Guid("027097A4-C151-4F9F-89A2-B6D0362E7016")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IMCAConnector
    {
        /// <summary>
        /// Member order sets the vtable layout of this dual interface, so inserting or reordering
        /// members breaks early-bound clients.
        /// </summary>
        int Inicializa(int portaMCA, string ipLMP, int portaLMP, string chave);
        int Encerra();

        bool AdicionaMCA(string IP);
        int RemoveMCA(string IP);
        /// <summary>
        /// The result crosses to COM as an interface pointer to IDadosMCA, so that interface must
        /// also be visible to COM.
        /// </summary>
        IDadosMCA RealizaLeitura(string IP);

        int AbrirCancelaA(string IP);
        int FecharCancelaA(string IP);

        int AbrirCancelaB(string IP);
        int FecharCancelaB(string IP);

        int AcenderVerdeSemaforoInternoA(string IP);
        int AcenderVermelhoSemaforoInternoA(string IP);
        int AcenderVerdeSemaforoInternoB(string IP);
        int AcenderVermelhoSemaforoInternoB(string IP);

        int AcenderVerdeSemaforoExternoA(string IP);
        int AcenderVermelhoSemaforoExternoA(string IP);
        int AcenderVerdeSemaforoExternoB(string IP);
        int AcenderVermelhoSemaforoExternoB(string IP);

        string ObtemVersao();

        /// <summary>
        /// Envia a mensagem para ser escrita no visor da balança
        /// </summary>
        /// <param name="mensagem">Mensagem a ser escrita</param>
        /// <param name="tempoApresentacao">Tempo que a mensagem ficará na tela</param>
        /// <param name="acao">Indica se a mensagem deverá ser escrita e deslocada pela tela ou apenas escrita no visor</param>
        int EscreveNoDisplayA(string IP, string mensagem, int tempoApresentacao, AcaoMensagem acao);
        int EscreveNoDisplayB(string IP, string mensagem, int tempoApresentacao, AcaoMensagem acao);

        /// <summary>
        /// The default value of tempoAcionamento is exported to the type library, so COM clients
        /// may leave it out and get zero.
        /// </summary>
        int AcionaSaidaIO(string IP, int saida, bool ligado, int tempoAcionamento = 0);
        int AcionaSaidasIO(string IP, string saidas, int tempoAcionamento = 0);

        bool GetInicializado();
    }
}
