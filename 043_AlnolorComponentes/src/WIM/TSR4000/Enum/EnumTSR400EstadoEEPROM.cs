using System;
using Alnolor.Componentes.Atributos;

namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    /// <summary>
    /// Enum com os estados disponíveis da EEPROM no TSR400
    /// </summary>
    /// //!Não alterar por causa do parse
    public enum EnumTSR400EstadoEEPROM: int
    {
        /// <summary>
        /// Os parâmetros configurados na TSR400(“Negativa a erro” e “Não negativa a erro”) são armazenados 
        /// normalmente na EEPROM e, no momento de uma eventual ocorrência de falta de energia, são lidos 
        /// corretamente e com sucesso para o funcionamento da toletip. Isso caracteriza uma EEPROM 
        /// funcionando normalmente.
        /// </summary>
        [Flag('0')]
        Funcionando = 0,

        /// <summary>
        /// Na hipótese da toletip estar com problema na proteção contra escrita, no momento em que o terminal
        /// TSR400 enviar a solicitação para o armazenamento dos parâmetros na EEPROM, apesar do aparelho 
        /// enviar uma mensagem de confirmação de que conseguiu armazenar as informações, as informações 
        /// na realidade não são armazenadas na memória da toletip. Por não conseguir armazenar a informação, 
        /// após uma eventual ocorrência de falta de energia, no momento em que vai utilizar a configuração 
        /// armazenada de “Negativa a erro” ou “Não Negativa a erro”, ela não terá a informação e utilizará as
        /// configurações de “Fábrica” como padrão de “Negativa a erro = Sim e Não negativa a erro = Não”.
        /// </summary>
        [Flag('W')]
        FuncionandoSemProtecaoEscrita = 1,

        /// <summary>
        /// Na hipótese da toletip estar com problema na proteção contra escrita e de não estar conseguindo 
        /// escrever nenhuma informação na própria memória ou estiver apresentando algum defeito eletrônico na
        /// EEPROM e não conseguir escrever ou ler nenhuma informação de configuração de “Negativa a erro” 
        /// ou “Não Negativa a erro” na sua memória, o sistema NÃO irá solicitar para o aparelho realizar a 
        /// verificação da proteção contra escrita da EEPROM em um primeiro momento, mas, quando o sistema 
        /// tentar realizar o ajuste dos parâmetros de “Negativa a erro” ou “Não Negativa a erro”, nesta hora irá 
        /// testar o “Controle de Escrita do SRAM” e o “Controle de Escrita da EEPROM do TSR400”, detectar o 
        /// problema apresentado e gerar uma NC de “TSR400 Travado!”.
        /// </summary>
        [Flag('1')]
        NaoFuncionando = 2
    }
}
