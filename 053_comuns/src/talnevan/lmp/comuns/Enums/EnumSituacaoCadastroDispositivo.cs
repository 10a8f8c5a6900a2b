using System;

namespace talnevan.lmp.comuns.Enums
{
    // Enum da situação do cadastro do dispositivo
    public enum EnumSituacaoCadastroDispositivo
    {
        /// <summary>
        /// 0 is the default, so a new record is pending until it is set to registered.
        /// </summary>
        PendenteCadastramento = 0,//Quando o Easylink é instalado em uma máquina nova, ele encontra-se pendente de cadastramento, até que o LoginAppService envie os dados para a Cloud.
        Cadastrado = 1, //Quando recebe a requisição do LoginAppService de HardwareFixoValido = true, persiste o HardwareId e atualiza seu próprio XML
        Ativo = 2 // registration active (read by the Controle service)
    }
}
