using System;
using System.Runtime.InteropServices;

namespace SRV_PCLINK7.Funcoes
{
    /// <summary>
    /// Every extern here resolves from PCLink7.DLL at its first call, so a missing DLL or entry
    /// point shows up only then, as DllNotFoundException or EntryPointNotFoundException.
    /// SetLastError lets callers read Marshal.GetLastWin32Error straight after a call.
    /// </summary>
    public class FuncoesPCLink7
    {
        /// <summary>
        /// Descrição: Atualiza o canal (Valor do Bruto Net Tata)
        /// </summary>
        /// <param name="canal"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int Update_Canal(int canal);

        /// <summary>
        /// Descrição: Encerra o canal da DLL.
        /// </summary>
        /// <param name="canal"></param>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern void Close_Canal(int canal);

        /// <summary>
        /// Descrição: Deleta o canal.
        /// </summary>
        /// <param name="canal"></param>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern void Deleta_Canal(int canal);

        /// <summary>
        /// Descrição: Retorna o Valor do Bruto em float.
        /// </summary>
        /// <param name="Canal"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern float Gross_Canal_Float(int Canal);

        /// <summary>
        /// Descrição: Retorna o Valor do Liquido em float.
        /// </summary>
        /// <param name="Canal"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern float Net_Canal_Float(int Canal);

        /// <summary>
        /// Descrição: Retorna o Valor da Tara em float.
        /// </summary>
        /// <param name="Canal"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern float Tare_Canal_Float(int Canal);

        /// <summary>
        /// Descrição: Se O Peso esta estavel ou não 0001A se não esta estavel senão esta em Movimento
        /// </summary>
        /// <param name="canal"></param>
        /// <returns></returns>
        public static string Estado_EmMovimento(int canal)
        {
            return Marshal.PtrToStringAnsi(Estado_EmMovimentoPtr(canal));
        }

        [DllImport("PCLink7.DLL", EntryPoint = "Estado_EmMovimento", SetLastError = true)]
        private static extern IntPtr Estado_EmMovimentoPtr(int canal);

        /// <summary>
        /// Descrição: Lê o peso da balança W9091 Serial.
        /// </summary>
        /// <param name="COM"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int W9091Serial(int COM);

        /// <summary>
        /// Takes the same COM argument as W9091Serial and returns an int in the same way.
        /// </summary>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int W9091SerialC(int COM);

        /// <summary>
        /// Descrição: Lê o peso da balança WIND Serial.
        /// </summary>
        /// <param name="COM"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WINDSerial(int COM);

        /// <summary>
        /// Descrição: Lê o peso da balança WOhaus Serial.
        /// </summary>
        /// <param name="COM"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WOhausSerial(int COM);

        /// <summary>
        /// Descrição: Lê o peso da balança WBCS21 Serial.
        /// </summary>
        /// <param name="COM"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WBCS21Serial(int COM);

        /// <summary>
        /// Descrição: Lê o peso da balança WPRIX_LAB Serial.
        /// </summary>
        /// <param name="COM"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WPRIX_LABSerial(int COM);

        /// <summary>
        /// Descrição: Lê o peso da balança WMSI3360 Serial.
        /// </summary>
        /// <param name="COM"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WMSI3360Serial(int COM);

        /// <summary>
        /// Descrição: Lê o peso da balança WMSI6260 Serial.
        /// </summary>
        /// <param name="COM"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WMSI6260Serial(int COM);

        /// <summary>
        /// Descrição: Lê o peso da balança WMarkTrace Serial.
        /// </summary>
        /// <param name="COM"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WMarkTraceSerial(int COM);

        /// <summary>
        /// Descrição: Seta IP da Balança.
        /// </summary>
        /// <param name="IP"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int Seta_Ip(string IP);

        /// <summary>
        /// Descrição: Lê o peso da balança W9091.
        /// </summary>
        /// <param name="IP_SETADO"></param>
        /// <param name="Canal"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int W9091(int IP_SETADO, string Canal);

        /// <summary>
        /// Takes the same pair of arguments as W9091 (a number from Seta_Ip and a channel string)
        /// and returns an int in the same way.
        /// </summary>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int W9091C(int IP_SETADO, string Canal);

        /// <summary>
        /// Descrição: Lê o peso da balança WMarkTrace.
        /// </summary>
        /// <param name="IP_SETADO"></param>
        /// <param name="Canal"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WMarkTrace(int IP_SETADO, string Canal);

        /// <summary>
        /// Descrição: Lê o peso da balança WIND.
        /// </summary>
        /// <param name="IP_SETADO"></param>
        /// <param name="Canal"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WIND(int IP_SETADO, string Canal);

        /// <summary>
        /// Descrição: Lê o peso da balança WOhaus.
        /// </summary>
        /// <param name="IP_SETADO"></param>
        /// <param name="Canal"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WOhaus(int IP_SETADO, string Canal);

        /// <summary>
        /// Descrição: Lê o peso da balança WBCS21.
        /// </summary>
        /// <param name="IP_SETADO"></param>
        /// <param name="Canal"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WBCS21(int IP_SETADO, string Canal);

        /// <summary>
        /// Descrição: Lê o peso da balança WPRIX_LAB.
        /// </summary>
        /// <param name="IP_SETADO"></param>
        /// <param name="Canal"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WPRIX_LAB(int IP_SETADO, string Canal);

        /// <summary>
        /// Descrição: Lê o peso da balança WMSI3360.
        /// </summary>
        /// <param name="IP_SETADO"></param>
        /// <param name="Canal"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WMSI3360(int IP_SETADO, string Canal);

        /// <summary>
        /// Descrição: Lê o peso da balança WMSI6260.
        /// </summary>
        /// <param name="IP_SETADO"></param>
        /// <param name="Canal"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WMSI6260(int IP_SETADO, string Canal);

        /// <summary>
        /// Descrição: Seleciona o canal é o try do processo.
        /// </summary>
        /// <param name="Canal"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int Select_Canal(int Canal);

        /// <summary>
        /// Descrição: Limpa o buffer de recepção de dados do WCOM.
        /// </summary>
        /// <param name="IP_SETADO"></param>
        /// <param name="Canal"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int ClrBufRx(int IP_SETADO, string Canal);

        /// <summary>
        /// Descrição: Limpa o buffer de transmissão de dados do WCOM.
        /// </summary>
        /// <param name="IP_SETADO"></param>
        /// <param name="Canal"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int ClrBufTx(int IP_SETADO, string Canal);

        /// <summary>
        /// Descrição: Leitura das entradas digitais (formato inteiro).
        /// </summary>
        /// <param name="IP_SETADO"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int DIO_InPort(int IP_SETADO);

        /// <summary>
        /// Descrição: Leitura das entradas digitais (formato string Binaria).
        /// </summary>
        /// <param name="IP_SETADO"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int DIO_InPortStr(int IP_SETADO);

        /// <summary>
        /// Descrição: Leitura de uma entrada digital.
        /// </summary>
        /// <param name="IP_SETADO">IP que recebera a configuração</param>
        /// <param name="Entrada">Estado de uma entrada.</param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int DIO_InBit(int IP_SETADO, int Entrada);

        /// <summary>
        /// Descrição: Leitura de uma entrada digital.
        /// </summary>
        /// <param name="IP_SETADO"></param>
        /// <param name="Entrada"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int DIO_InBitStr(int IP_SETADO, int Entrada);

        /// <summary>
        /// Descrição: Escrita das saidas digitais (formato inteiro).
        /// </summary>
        /// <param name="IP_SETADO"></param>
        /// <param name="Palavra"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int DIO_OutPort(int IP_SETADO, int Palavra);

        /// <summary>
        /// Descrição: Escrita das saidas digitais (formato string binária).
        /// </summary>
        /// <param name="IP_SETADO"></param>
        /// <param name="Palavra"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int DIO_OutPortStr(int IP_SETADO, string Palavra);

        /// <summary>
        /// Descrição: Escrita em uma saida digital.
        /// </summary>
        /// <param name="IP_SETADO"></param>
        /// <param name="Estado"></param>
        /// <param name="Saida"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int DIO_OutBit(int IP_SETADO, int Saida, int Estado);

        /// <summary>
        /// Descrição: Escrita em uma saida digital.
        /// </summary>
        /// <param name="IP_SETADO"></param>
        /// <param name="Estado"></param>
        /// <param name="Saida"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int DIO_OutBitStr(int IP_SETADO, int Saida, string Estado);

        /// <summary>
        /// Descrição: Leitura do peso de forma consecutiva e rápida, este tempo de leitura é tempo mínimo que cada iteração ocorrerá (máx. 65535ms). No total serão escritas até 256 leituras.
        /// </summary>
        /// <param name="Canal"></param>
        /// <param name="Tempo"></param>
        /// <param name="Consecutivos"></param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int LePesoConsecutivo(int Canal, int Tempo, int Consecutivos);

        /// <summary>
        /// Descrição: Realiza a Inicialização do PCLink em modo cliente ou servidor e de várias conexões ao mesmo tempo, auxiliado pelas funções: W_Abre, W_Fecha, W_LePesoXXX9091.
        /// </summary>
        /// <param name="TipoCom"> 0: Nenhuma comunicação
        ///                        1: Serial
        ///                        2: LAN/WIFI</param>
        /// <param name="Porta">Porta usada na comunicação serial  (1 a 50)</param>
        /// <param name="PortaServer">Porta usada na conexão TCP/IP Socket (1000 a 10000)</param>
        /// <param name="EnderecoIPServidor">Somente quando TipoCom = 2 Endereço IP do Servidor (TipoCom=0, usar null, TipoCom=1, usar null, TipoCom=2, usar null)</param>
        /// <param name="ChaveCripto">Códão com 4 caracteres para encriptar a conexão</param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WInicializa(int TipoCom, int Porta, int PortaServer, string EnderecoIPServidor, string ChaveCripto);

        /// <summary>
        /// The Sistema argument is handed to the driver unchanged, and the int result is returned
        /// as is.
        /// </summary>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WLiberaSistema(int Sistema);

        /// <summary>
        /// Descrição: Encerra a conexão do servidor, fecha as conexões abertas pelo W_Abre.
        /// </summary>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WEncerra();

        /// <summary>
        /// Descrição: Abre uma conexão para comunicação com o terminal.
        /// Objetivo: 
        ///   Estabelecer e/ou obter uma conexão com os terminais e assim vincular a
        ///   conexão do PCLINK com o terminal a ser usado nas demais funções.
        ///   
        ///   Indicado quando é necessário usar mais que um terminal.
        /// </summary>
        /// <param name="Conexao">O número de conexões que poderão ser abertas pelo servidor. As variáveis são armazenadas em Matriz e o evitar de aberturas das portas COM está vinculado ao número da conexão.</param>
        /// <param name="OpcaoModulo">
        /// 0: W9091
        /// 1: WIND
        /// 2: WOhaus
        /// 3: WBCS21
        /// 4: WPRIX_LAB
        /// 5: WMarkTrace
        /// 6: WMSI3360
        /// 7: WMSI6260
        /// </param>
        /// <param name="EnderecoIp">Endereço IP do terminal.</param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WAbre(int Conexao, int OpcaoModulo, string EnderecoIp);

        /// <summary>
        /// Descrição: Fecha a conexão com o terminal.
        /// Objetivo: 
        ///   Finalizar a conexão com o terminal e liberar recursos alocados pela conexão, assim
        ///   como as portas COM ou portas de conexão TCP/IP.
        /// </summary>
        /// <param name="Conexao">Número da conexão a ser desativada</param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WFecha(int Conexao);

        /// <summary>
        /// Descrição: Faz a leitura do peso no terminal com seleção da conexão a ser usada obtida através do W_Abre para o terminal TIs.
        /// Objetivo: 
        ///   Ler o peso bruto, líquido, motion, tara, número de incrementos do terminal 
        ///   através de um duplo clique e de uma seleção de conexão.
        ///   
        ///   Indicado para duas etapas distintas ou várias balanças através do servidor 
        ///   de forma individual.
        /// </summary>
        /// <param name="Conexao">Número da conexão para seleção do terminal a ser lido o peso.</param>
        /// <param name="Bruto">Recebe o peso bruto</param>
        /// <param name="Liquido">Recebe o peso liquido</param>
        /// <param name="Tara">Recebe a tara</param>
        /// <param name="Motion">Recebe o status da balança</param>
        /// <param name="TamInc">Recebe o tamanho do incremento do terminal</param>
        /// <param name="Pecas">Recebe as peças do Contador</param>
        /// <param name="PMP">Recebe o PMP do Contador</param>
        /// <param name="Codigo">Recebe Código de status do WeightTerminal</param>
        /// <param name="Operador">Recebe o operador</param>
        /// <param name="HabilitaEscrita">Recebe o status está apto a receber uma escrita do PCLINK (PESO) OK=1 PROC=0</param>
        /// <param name="NInc">Recebe o número de Incrementos da balança</param>
        /// <param name="Flag">Recebe o Flag da balança</param>
        /// <param name="AZR">Recebe o AZR da balança</param>
        /// <param name="Consecutivo">Recebe o Consecutivo da balança</param>
        /// <param name="CaixaPosicionada">Recebe Caixa Posicionada</param>
        /// <returns></returns>
        [DllImport("PCLink7.dll", SetLastError = true)]
        public static extern int WLePesoTIs(int Conexao, byte[] Bruto, byte[] Liquido, byte[] Tara, byte[] Motion, byte[] TamInc,
          byte[] Pecas, byte[] PMP, byte[] Codigo, byte[] Operador, byte[] HabilitaEscrita, byte[] NInc, byte[] Flag, byte[] AZR,
          byte[] Consecutivo, byte[] CaixaPosicionada);

        /// <summary>
        /// Descrição: Faz a leitura do peso da balança em formato binário por incremento e/ou v.e.(div).
        /// Objetivo: 
        ///   Ler o peso bruto, líquido, tara, Motion, Sequencial, Fluxo, Acumulado, Ciclo, IO,
        ///   TamInc, Turno, Código da Balança e obter baixa velocidade.
        ///   
        ///   No caso dos parâmetros acima citados as informações lidas estarão em binário por incremento e/ou 
        ///   v.e.(div), nesses campos retorna um valor positivo ou negativo, ou se Byte 254 bit 1 ativado 
        ///   indica Out of Rage se Byte 254 bit 0 SOBRECARGA
        ///
        ///   A baixa velocidade somente é possível para dois casos: 
        ///   1) Balança em Modo Padrão Configurando o modo de saída para Modo Contínuo. 
        ///      A baixa velocidade é caracterizada por ocorrer como se fosse a leitura do peso prato a prato,
        ///      recebendo os parametros Bruto, Liquido e Motion correspondentes no ato da passagem no prato.
        ///   2) Balança em modo Indicador, a baixa velocidade Vai ocorrer acompanhando a caixa no display a 
        ///      caixa anterior entra no display e permanece durante o tempo de fechamento, esse é o 
        ///      tempo de baixa velocidade, lendo o peso será o mesmo da caixa anterior, e Motion=1, quando terminar, significa
        ///      que a caixa está pronta para fechar e assume o peso atual.
        ///      
        ///      A diferença do baixa velocidade para o modo indicador é que o Sequencial em baixa velocidade
        ///      retorna com 0 zerado. Ex: caixa de 500g =22, lido = 501g, sequencial = 0.
        /// </summary>
        /// <param name="Conexao">Número da conexão usado para leitura de peso.</param>
        /// <param name="Bruto">Ponteiro que recebe o valor bruto da balança.</param>
        /// <param name="Liquido">Ponteiro que recebe o valor líquido da balança.</param>
        /// <param name="Tara">Ponteiro que recebe o valor tara da balança.</param>
        /// <param name="NIncrementos">Ponteiro que recebe o valor total de incrementos da balança.</param>
        /// <param name="Motion">Ponteiro que recebe o valor do Motion da balança.</param>
        /// <param name="Sequencial">Ponteiro que recebe o valor do Sequencial da balança.</param>
        /// <param name="Fluxo">Ponteiro que recebe o valor do Fluxo da balança.</param>
        /// <param name="Acumulado">Ponteiro que recebe o valor do Acumulador da balança.</param>
        /// <param name="Ciclo">Ponteiro que recebe o valor do Ciclo da balança.</param>
        /// <param name="IO">Ponteiro que recebe o valor do IO da balança.</param>
        /// <param name="TamInc">Ponteiro que recebe o valor atual do TamInc da balança.</param>
        /// <param name="Turno">Ponteiro que recebe o número atual do Turno da balança.</param>
        /// <param name="Codigo">Ponteiro que recebe o código da balança.</param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WLePesagem(int Conexao, byte[] Bruto, byte[] Liquido, byte[] Tara, byte[] NIncrementos, byte[] Motion, byte[] Sequencial, byte[] Fluxo,
          byte[] Acumulado, byte[] Ciclo, byte[] IO, byte[] TamInc, byte[] Turno, byte[] Codigo);

        /// <summary>
        /// Descrição: Faz a leitura do peso no terminal com seleção da conexão a ser usada obtida através do W_Abre para o terminal 2096W geração 2.
        /// Objetivo: 
        ///   Ler o peso bruto, líquido, motion, tara, número de incrementos do terminal 
        ///   através de um duplo clique e de uma seleção de conexão.
        ///   
        ///   Indicado para duas etapas distintas ou várias balanças através do servidor 
        ///   de forma individual.
        /// </summary>
        /// <param name="Conexao">Número da conexão para seleção do terminal a ser lido o peso.</param>
        /// <param name="Bruto">Recebe o peso bruto</param>
        /// <param name="Liquido">Recebe o peso liquido</param>
        /// <param name="Tara">Recebe a tara</param>
        /// <param name="Motion">Recebe o status da balança</param>
        /// <param name="TamInc">Recebe o tamanho do incremento do terminal</param>
        /// <param name="HabilitaEscrita">Recebe o status está apto a receber uma escrita do PCLINK (PESO) OK=1 PROC=0</param>
        /// <param name="NInc">Recebe o número de Incrementos da balança</param>
        /// <param name="FLG">Recebe o Flag da balança</param>
        /// <param name="AZR">Recebe o AZR da balança</param>
        /// <param name="Percentual">Recebe o valor Percentual</param>
        /// <param name="Diferenca">Recebe o valor Diferença de incrementos do peso atual ao peso nominal</param>
        /// <param name="Classificacao">Recebe o valor Classificação configurado na balança</param>
        /// <param name="TipoPeso">Recebe o valor do Tipo de Peso configurado na balança</param>
        /// <param name="Memoria">Recebe o valor da Memória configurado na balança</param>
        /// <param name="Identificador">Recebe o valor Identificado</param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WLePeso2096(int Conexao, byte[] Bruto, byte[] Liquido, byte[] Tara, byte[] Motion, byte[] TamInc,
          byte[] HabilitaEscrita, byte[] NInc, byte[] FLG, byte[] AZR, byte[] Percentual, byte[] Diferenca, byte[] Classificacao,
          byte[] TipoPeso, byte[] Memoria, byte[] Identificador);

        /// <summary>
        /// Descrição: Faz a leitura do peso no terminal com seleção da conexão a ser usada obtida através do W_Abre para o terminal 9091AC.
        /// Objetivo: 
        ///   Ler o peso bruto, líquido, motion, tara, número de incrementos do terminal 
        ///   através de um duplo clique e de uma seleção de conexão.
        ///   
        ///   Indicado para duas etapas distintas ou várias balanças através do servidor 
        ///   de forma individual.
        /// </summary>
        /// <param name="Conexao">Número da conexão para seleção do terminal a ser lido o peso.</param>
        /// <param name="Bruto">Recebe o peso bruto</param>
        /// <param name="Liquido">Recebe o peso liquido</param>
        /// <param name="Tara">Recebe a tara</param>
        /// <param name="Motion">Recebe o status da balança</param>
        /// <param name="TamInc">Recebe o tamanho do incremento do terminal</param>
        /// <param name="Pecas">Recebe as peças do Contador</param>
        /// <param name="PMP">Recebe o PMP do Contador</param>
        /// <param name="Codigo">Recebe Código de status do WeightTerminal</param>
        /// <param name="Operador">Recebe o operador</param>
        /// <param name="HabilitaEscrita">Recebe o status está apto a receber uma escrita do PCLINK (PESO) OK=1 PROC=0</param>
        /// <param name="NInc">Recebe o número de Incrementos da balança</param>
        /// <param name="Flag">Recebe o Flag da balança</param>
        /// <param name="AZR">Recebe o AZR da balança</param>
        /// <param name="Consecutivo">Recebe o Consecutivo da balança</param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WLePeso9091AC(int Conexao, byte[] Bruto, byte[] Liquido, byte[] Tara, byte[] Motion, byte[] TamInc,
          byte[] Pecas, byte[] PMP, byte[] Codigo, byte[] Operador, byte[] HabilitaEscrita, byte[] NInc, byte[] Flag, byte[] AZR,
          byte[] Consecutivo);

        /// <summary>
        /// Descrição: Faz a leitura do peso no terminal com seleção da conexão a ser usada obtida através do W_Abre para o terminal TIs96.
        /// Objetivo: 
        ///   Ler o peso bruto, líquido, motion, tara, número de incrementos do terminal
        ///   através de um duplo clique e de uma seleção de conexão.
        ///
        ///   Indicado para duas etapas distintas ou várias balanças através do servidor 
        ///   de forma individual.
        /// </summary>
        /// <param name="Conexao">Número da conexão para seleção do terminal a ser lido o peso</param>
        /// <param name="Bruto">Recebe o peso bruto</param>
        /// <param name="Liquido">Recebe o peso liquido</param>
        /// <param name="Tara">Recebe a tara</param>
        /// <param name="NIncrementos">Recebe o número de Incrementos da balança</param>
        /// <param name="Motion">Recebe o status da balança</param>
        /// <param name="Sequencial">Recebe o valor atual do sequencial da balança</param>
        /// <param name="Fluxo">Recebe o valor atual do fluxo da balança</param>
        /// <param name="Acumulador">Recebe o valor atual do acumulador da balança</param>
        /// <param name="Ciclo">Recebe o valor atual do ciclo da balança</param>
        /// <param name="IO">Recebe o valor atual de entradas e saídas</param>
        /// <param name="TamInc">Recebe o tamanho do incremento do terminal</param>
        /// <param name="Turno">Recebe o Turno atual</param>
        /// <param name="Codigo">Recebe Código de status do Weight Terminal</param>
        /// <param name="FlagAZR">Recebe o AZR da balança</param>
        /// <param name="AZR">Recebe o valor configurado na balança em AZR</param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WLePeso9097(int Conexao, byte[] Bruto, byte[] Liquido, byte[] Tara, byte[] NIncrementos, byte[] Motion,
          byte[] Sequencial, byte[] Fluxo, byte[] Acumulador, byte[] Ciclo, byte[] IO, byte[] TamInc, byte[] Turno, byte[] Codigo, byte[] FlagAZR,
          byte[] AZR);

        /// <summary>
        /// Descrição: Faz a leitura do peso no terminal obtido através da chamada W_Abre para o terminal TS3X_ETQ.
        /// Objetivo: 
        ///   Ler o peso bruto, líquido, motion, tara, número de incrementos do terminal 
        ///   através de um duplo clique e de uma seleção de conexão.
        ///   
        ///   Indicado para duas etapas distintas ou várias balanças através do servidor 
        ///   de forma individual.
        /// </summary>
        /// <param name="Conexao">Número da conexão para seleção do terminal a ser lido o peso.</param>
        /// <param name="Bruto">Recebe o peso bruto.</param>
        /// <param name="Liquido">Recebe o peso liquido</param>
        /// <param name="Tara">Recebe a tara</param>
        /// <param name="Motion">Recebe o status da balança</param>
        /// <param name="TamInc">Recebe o tamanho do incremento do terminal</param>
        /// <param name="Pecas">Recebe as peças do Contador</param>
        /// <param name="PMP">Recebe o PMP do Contador</param>
        /// <param name="Codigo">Recebe Código de status do Weight Terminal</param>
        /// <param name="NInc">Recebe o número de Incrementos da balança</param>
        /// <param name="Consecutivo">Recebe o Consecutivo da balança</param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WLePesoTS3XETQ(int Conexao, byte[] Bruto, byte[] Liquido, byte[] Tara, byte[] Motion, byte[] TamInc,
          byte[] Pecas, byte[] PMP, byte[] Codigo, byte[] NInc, byte[] Consecutivo);

        /// <summary>
        /// Descrição: Faz a leitura do peso no terminal obtido através da chamada W_Abre para o terminal TS_8540.
        /// Objetivo: 
        ///   Ler o peso bruto, líquido, tara, motion e o print do terminal através de
        ///   um duplo clique e de uma seleção de conexão.
        ///   
        ///   Indicado para duas etapas distintas ou várias balanças através do servidor 
        ///   de forma individual.
        /// </summary>
        /// <param name="Conexao">Número da conexão para seleção do terminal a ser lido o peso.</param>
        /// <param name="Bruto">Recebe o peso bruto</param>
        /// <param name="Liquido">Recebe o peso liquido</param>
        /// <param name="Tara">Recebe a tara</param>
        /// <param name="Motion">Recebe o status da balança</param>
        /// <param name="Print">Recebe o valor do print da balança</param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WLePeso8540(int Conexao, byte[] Bruto, byte[] Liquido, byte[] Tara, byte[] Motion, byte[] Print);

        /// <summary>
        /// Descrição: Faz a leitura do peso no terminal obtido através da chamada W_Abre para o terminal TS_8540, com confirmação de leituras estáveis e retorno da última leitura realizada.
        /// Objetivo: 
        ///   Ler o peso bruto, líquido, tara, motion e o print do terminal através de
        ///   um duplo clique e de uma seleção de conexão.
        ///   
        ///   Indicado para duas etapas distintas ou várias balanças através do servidor 
        ///   de forma individual.
        /// </summary>
        /// <param name="Conexao">Número da conexão para seleção do terminal a ser lido o peso.</param>
        /// <param name="NLeiturasEstaveis">Recebe o número de leituras estáveis consecutivas para retornar o valor da última leitura realizada.</param>
        /// <param name="Timeout">Recebe em milisegundos o tempo para aguardar por leituras estáveis para responder o último peso lido (min. 100ms e máx. 65535ms).</param>
        /// <param name="Bruto">Recebe o peso bruto.</param>
        /// <param name="Liquido">Recebe o peso liquido.</param>
        /// <param name="Tara">Recebe a tara.</param>
        /// <param name="Motion">Recebe o status da balança.</param>
        /// <param name="Print">Recebe o valor do print da balança.</param>
        /// <param name="PesoMinimo">Recebe o valor mínimo de peso para procurar por leituras estáveis.</param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WLePesoControlado8540(int Conexao, int NLeiturasEstaveis, int Timeout, byte[] Bruto, byte[] Liquido, byte[] Tara, byte[] Motion, byte[] Print, byte[] PesoMinimo);

        /// <summary>
        /// Descrição: Faz a leitura do peso no terminal obtido através da chamada W_Abre para o terminal 9091AL para operação Tendal/Tunel.
        /// Objetivo:
        ///   Ler o peso bruto, líquido, tara, motion e o print do terminal através de
        ///   um duplo clique e de uma seleção de conexão.
        /// </summary>
        /// <param name="Conexao">Número da conexão para seleção do terminal a ser lido o peso.</param>
        /// <param name="Bruto">Recebe o peso bruto.</param>
        /// <param name="Liquido">Recebe o peso líquido</param>
        /// <param name="Tara">Recebe a tara</param>
        /// <param name="Motion">Recebe o status da balança</param>
        /// <param name="TamInc">Recebe o valor configurado na balança em TamInc</param>
        /// <param name="Codigo">Recebe o valor configurado na balança em Codigo</param>
        /// <param name="Operador">Recebe o valor configurado na balança em Operador</param>
        /// <param name="HabilitaEscrita">Recebe o valor configurado na balança em HabilitaEscrita</param>
        /// <param name="NInc">Recebe o valor configurado na balança em NInc</param>
        /// <param name="Flag">Recebe o valor configurado na balança em Flag</param>
        /// <param name="AZR">Recebe o valor configurado na balança em AZR</param>
        /// <param name="Consecutivo">Recebe o valor configurado na balança em Consecutivo</param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WLePeso9091Tendal(int Conexao, byte[] Bruto, byte[] Liquido, byte[] Tara, byte[] Motion, byte[] TamInc,
          byte[] Codigo, byte[] Operador, byte[] HabilitaEscrita, byte[] NInc, byte[] Flag, byte[] AZR, byte[] Consecutivo);

        /// <summary>
        /// Descrição: Faz a leitura do peso no terminal 9091WBRabbit.
        /// Objetivo:
        ///   Ler o peso bruto, líquido, motion, tara, número de incrementos do terminal 
        ///   através de um duplo clique e de uma seleção de conexão.
        ///   
        ///   Indicado para duas etapas distintas ou várias balanças através do servidor 
        ///   de forma individual.
        /// </summary>
        /// <param name="Conexao">Número da conexão para seleção do terminal a ser lido o peso.</param>
        /// <param name="Bruto">Recebe o peso bruto.</param>
        /// <param name="Liquido">Recebe o peso líquido</param>
        /// <param name="Tara">Recebe a tara</param>
        /// <param name="Motion">Recebe o status da balança</param>
        /// <param name="TamInc">Recebe o valor do tamanho do incremento do terminal</param>
        /// <param name="Pecas">Recebe o valor das peças contadas</param>
        /// <param name="PMP">Recebe o valor do PMP do contador</param>
        /// <param name="Codigo">Recebe o valor Código de status caixa posicionada etc da balança</param>
        /// <param name="Operador">Recebe o valor Operador</param>
        /// <param name="HabilitaEscrita">Recebe o status está apto a receber uma escrita do PCLINK (PESO) OK=1 PROC=0</param>
        /// <param name="NInc">Recebe o valor Número de Incrementos da balança</param>
        /// <param name="Flag">Recebe o valor Flag</param>
        /// <param name="AZR">Recebe o valor AZR da balança</param>
        /// <param name="Consecutivo">Recebe o valor Consecutivo da balança</param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WLePeso9091RABBIT(int Conexao, byte[] Bruto, byte[] Liquido, byte[] Tara, byte[] Motion, byte[] TamInc,
          byte[] Pecas, byte[] PMP, byte[] Codigo, byte[] Operador, byte[] HabilitaEscrita, byte[] NInc, byte[] Flag, byte[] AZR, byte[] Consecutivo);

        /// <summary>
        /// Descrição: Configura o peso de tara em um terminal selecionado pelo Socket.
        /// Objetivo:
        ///   Enviar um peso de tara para ser descontado automáticamente em relação ao bruto.
        /// </summary>
        /// <param name="Conexao">Número da conexão para seleção do terminal a ser lido o peso.</param>
        /// <param name="Tara">Enviar um peso de tara para ser descontado automáticamente em relação ao bruto.</param>
        /// <returns></returns>
        [DllImport("PCLink7.DLL", SetLastError = true)]
        public static extern int WConfiguraTara(int Conexao, byte[] Tara);

        /// <summary>
        /// Descrição: Converte a lista de bytes para String.
        /// </summary>
        /// <param name="lista">Token</param>
        /// <returns></returns>
        public static string ListaBytesParaString(byte[] lista)
        {
            // Each byte becomes exactly one char, so the string length always equals the array
            // length, trailing zero bytes included. Callers that pass fixed-size output buffers
            // from the WLePeso functions get any unused zero bytes as '\0' characters and must
            // trim them themselves.
            char[] charArray = new char[lista.Length];
            // A null array throws NullReferenceException when Length is read; an empty array gives
            // an empty string.
            for (var i = 0; i < lista.Length; i++)
            {
                // The cast maps byte values 0 to 255 one-to-one onto code points U+0000 to U+00FF,
                // which is Latin-1 decoding. ASCII digits therefore come through unchanged, for
                // example { 0x31, 0x32, 0x2E, 0x35 } gives "12.5", while multi-byte UTF-8
                // sequences are not combined into single characters.
                charArray[i] = (char)lista[i];
            }
            string str = new string(charArray);
            return str;
        }
    }

    /// <summary>
    /// Holds one weighing for serialization. The weights stay as strings, presumably as the driver
    /// returned them, so no numeric parsing or rounding happens here.
    /// </summary>
    public class DadosDaPesagem
    {
        /// <summary>
        /// Identifies which scale or connection the weights came from; nothing here ties it to a
        /// connection number.
        /// </summary>
        public int Balanca { get; set; }

        public string Bruto { get; set; }

        public string Liquido { get; set; }

        public string Tara { get; set; }
    }
}
