/*
 * Turns a scale type code into a concrete BalancaPrix subclass and fills it with the connection
 * data the caller supplies. CriaBalanca hands every argument to the private CriaBalancaPrix. That
 * method first picks the class in a switch on tipoBalanca, then sets the code, communication
 * medium, address, port, key, network manager, log handler and store code. The medium is first
 * derived from meio, and then some concrete types override it. Instancia gives callers one shared
 * factory, but the public constructor still allows separate instances.
 */
using System;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    /// <summary>
    /// Fabrica de Balancas
    /// </summary>
    public class FabricaBalanca
    {
        /// <summary>
        /// Backing field for Instancia; it stays null until Instancia is first read.
        /// </summary>
        static FabricaBalanca _instancia;

        /// <summary>
        /// Construtor da Fabrica da Balanca
        /// </summary>
        public FabricaBalanca()
        {
        }

        /// <summary>
        /// Instancia da Fabrica 
        /// </summary>
        public static FabricaBalanca Instancia
        {
            get
            {
                // The first read creates the factory, and every later read returns that same
                // object.
                if (_instancia == null)
                {
                    _instancia = new FabricaBalanca();
                }

                return _instancia;
            }
        }

        /// <summary>
        /// Cria a implementação da Balança correta para o tipo enviado
        /// </summary>
        /// <returns></returns>
        public BalancaPrix CriaBalanca(int codigoBal,
                                       MeioComunicacaoEnum meio,
                                       string enderecoIP,
                                       int portaTCP,
                                       string chaveCripto,
                                       GerenciadorRede gerenciador,
                                       TipoBalancaEnum tipoBalanca,
                                       bool comunicaOpera,
                                       Comunicacao.Handlers.LogComunicacaoHandler logComunicacao,
                                       int codigoLoja)
        {
            // Passes the arguments through unchanged and in the same order. The result is null
            // when tipoBalanca has no matching case below.
            return CriaBalancaPrix(codigoBal, meio, enderecoIP, portaTCP, chaveCripto, gerenciador, tipoBalanca, comunicaOpera, logComunicacao, codigoLoja);            

        }

        /// <summary>
        /// Cria a instancia da Balanca Prix
        /// </summary>
        /// <param name="codigoBal"></param>
        /// <param name="meio"></param>
        /// <param name="enderecoIP"></param>
        /// <param name="portaTCP"></param>
        /// <param name="chaveCripto"></param>
        /// <param name="gerenciador"></param>
        /// <param name="tipoBalanca"></param>
        /// <returns></returns>
        private BalancaPrix CriaBalancaPrix(int codigoBal,
                                       MeioComunicacaoEnum meio,
                                       string enderecoIP,
                                       int portaTCP,
                                       string chaveCripto,
                                       GerenciadorRede gerenciador,
                                       TipoBalancaEnum tipoBalanca,
                                       bool comunicaOpera,
                                       Comunicacao.Handlers.LogComunicacaoHandler logComunicacao,
                                       int codigoLoja)
        {

            // Stays null when no case matches tipoBalanca. In that case the whole configuration
            // block is skipped and the method returns null instead of throwing.
            BalancaPrix balanca = null;

            try
            {

                switch (tipoBalanca)
                {
                    //4N
                    case TipoBalancaEnum.BALANCA_4N:

                        balanca = new BalancaPrix4N();
                        break;

                    //4Flex
                    case TipoBalancaEnum.BALANCA_U4:
                    // U4 and V4 share one implementation class, so both codes produce a
                    // BalancaPrix4Flex.
                    case TipoBalancaEnum.BALANCA_V4:

                        balanca = new BalancaPrix4Flex();
                        break;

                    //4W
                    case TipoBalancaEnum.BALANCA_4W:

                        balanca = new BalancaPrix4W();
                        break;

                    //4Plus
                    case TipoBalancaEnum.BALANCA_4PLUS:

                        balanca = new BalancaPrix4Plus();
                        break;

                    //4W Plus
                    case TipoBalancaEnum.BALANCA_4W_PLUS:

                        balanca = new BalancaPrix4WPlus();
                        break;

                    //5
                    case TipoBalancaEnum.BALANCA_Bull:
                    // Bull, W5 and W5CHINA all fall through to the same BalancaPrix5 construction.
                    case TipoBalancaEnum.BALANCA_W5:
                    case TipoBalancaEnum.BALANCA_W5CHINA:

                        balanca = new BalancaPrix5();
                        break;


                    //5 Plus
                    case TipoBalancaEnum.BALANCA_5PLUS:

                        balanca = new BalancaPrix5Plus();
                        break;

                    //4UNo
                    case TipoBalancaEnum.BALANCA_4UNO:

                        balanca = new BalancaPrix4Uno();

                        break;

                    //4Due
                    case TipoBalancaEnum.BALANCA_4DUE:

                        balanca = new BalancaPrix4Due();

                        break;


                    //5 20k
                    case TipoBalancaEnum.BALANCA_W5_20K:
                        balanca = new BalancaPrix5_20k();

                        break;

                    //6 com metal cinza
                    case TipoBalancaEnum.BALANCA_CORUJAO:
                        // Only this case calls DefineTamanhoPacote. It runs right after
                        // construction with the caller's comunicaOpera flag, before the common
                        // setup below also stores that flag in ModoComunicaEOpera.
                        balanca = new BalancaPrix6();
                        (balanca as BalancaPrix6).DefineTamanhoPacote(comunicaOpera);
                        break;

                    //6 touch com metal preto
                    case TipoBalancaEnum.BALANCA_CORUJAO_TOUCH:
                        balanca = new BalancaPrix6Touch();
                        break;

                    //6 Média
                    case TipoBalancaEnum.BALANCA_6_MIDLE:
                        balanca = new BalancaPrix6Midle();
                        break;

                    //6 Duplo Display
                    case TipoBalancaEnum.BALANCA_4U_C_EXPORT:
                        balanca = new BalancaPrix6DuploDisplay();
                        break;

                    //4WDue
                    case TipoBalancaEnum.BALANCA_4W_DUE:
                        balanca = new BalancaPrix4WDue();
                        break;

                    //4UnoExportacao
                    case TipoBalancaEnum.BALANCA_4UNO_EXPORTACAO:
                        balanca = new BalancaPrix4UnoExportacao();
                        break;

                    //4UnoLight1Linha
                    case TipoBalancaEnum.BALANCA_4UNO_LIGHT_1LINHA:
                        balanca = new BalancaPrix4UnoLight1Linha();
                        break;

                    //4UnoLight2Linhas
                    case TipoBalancaEnum.BALANCA_4UNO_LIGHT_2LINHAS:
                        balanca = new BalancaPrix4UnoLight2Linhas();
                        break;

                    //Aclas TS 5X
                    case TipoBalancaEnum.BALANCA_ACLAS_TS5X:
                        balanca = new BalancaAclasTS5X();
                        break;

                    //5 plus LC
                    case TipoBalancaEnum.BALANCA_5PLUS_LC:
                        // The plain 5 Plus LC type uses BalancaPrix5PlusLC directly.
                        // BALANCA_4UNO_LC below uses a subclass of it instead.
                        balanca = new BalancaPrix5PlusLC();
                        break;

                    //4Due
                    case TipoBalancaEnum.BALANCA_4DUE_V8:

                        balanca = new BalancaPrix4DueV8();

                        break;

                    //5 Plus 3R
                    case TipoBalancaEnum.BALANCA_5PLUS_V8:
                        balanca = new BalancaPrix5PlusV88();
                        break;

                    //4U LC
                    case TipoBalancaEnum.BALANCA_4UNO_LC:

                        // BalancaPrixWv87 derives from BalancaPrix5PlusLC, and its constructor
                        // only changes DivisorPesoBalanca to 100.
                        balanca = new BalancaPrixWv87();

                        break;

                    //5 Plus 3R
                    case TipoBalancaEnum.BALANCA_WV_5PLUS_V8:
                        // BalancaPrixWv88 derives from BalancaPrix5PlusV88 and sets
                        // DivisorPesoBalanca to 100. So WV_5PLUS_V8 differs from BALANCA_5PLUS_V8
                        // only in that divisor.
                        balanca = new BalancaPrixWv88();
                        break;

                    //7T
                    case TipoBalancaEnum.BALANCA_7T:
                        balanca = new BalancaPrix7T();
                        break;

                    //4UnoV9
                    case TipoBalancaEnum.BALANCA_4UNO_V9:
                        balanca = new BalancaPrix4UnoV9();

                        break;

                        //5V9
                    case TipoBalancaEnum.BALANCA_5RV9:
                        balanca = new BalancaPrix5V89();
                        break;

                        //5R WV
                    case TipoBalancaEnum.BALANCA_5R_WV:
                        // BalancaPrixWv89 derives from BalancaPrix5V89 and sets DivisorPesoBalanca
                        // to 100, in the same way as the BALANCA_5RV9 case above.
                        balanca = new BalancaPrixWv89();
                        break;

                        //4Trend
                    case TipoBalancaEnum.BALANCA_4TREND:
                        balanca = new BalancaPrix4Trend();
                        break;

                    //4UnoV9Exportacao
                    case TipoBalancaEnum.BALANCA_4UNOV9_EXPORTACAO:
                        balanca = new BalancaPrix4UnoV9Exportacao();
                        break;

                    //4DueV9
                    case TipoBalancaEnum.BALANCA_4DUEV9:
                        balanca = new BalancaPrix4DueV9();
                        break;

                    //7E
                    case TipoBalancaEnum.BALANCA_7E:
                        balanca = new BalancaPrix7E();
                        break;

                }

                if (balanca != null)
                {

                    // The caller's scale code is assigned before any other property, once a class
                    // has been chosen.
                    balanca.Codigo = codigoBal;


                    // SOCKET and WIFI both map to a socket connection. Every other meio value,
                    // including ones not listed, goes through the network manager. The type checks
                    // further down may still replace this default.
                    switch (meio)
                    {
                        case MeioComunicacaoEnum.SOCKET:
                        case MeioComunicacaoEnum.WIFI:
                            balanca.MeioComunicacao = Componentes.MeioComunicacao.SOCKET;
                            break;
                        default:
                            balanca.MeioComunicacao = Componentes.MeioComunicacao.GERENCIADOR_REDE;
                            break;

                    }

                    // The same comunicaOpera flag is stored on every created scale, whatever its
                    // type.
                    balanca.ModoComunicaEOpera = comunicaOpera;

                    // Transceptor is always set to 0 here, whatever arguments are passed.
                    balanca.Transceptor = 0;
                    balanca.IP = enderecoIP;
                    balanca.PortaEthernet = portaTCP;
                    balanca.ChaveCripto = chaveCripto;

                    balanca.GerenciadorRede = gerenciador;
                    // Stores the numeric enum value, so the scale object keeps the type code it
                    // was created from.
                    balanca.CodigoTipoBalanca = (int)tipoBalanca;

                    //Comunicacao nova com Log
                    balanca.OnLogComunicacao -= logComunicacao;
                    // Removing the handler before adding it keeps the same delegate from being
                    // subscribed twice. In C#, removing a handler that was never added does
                    // nothing, and a null handler is ignored by both operators.
                    balanca.OnLogComunicacao += logComunicacao;

                    // The store code is set last among the plain properties, just before the
                    // type-specific adjustments.
                    balanca.CodigoDaLoja = codigoLoja;

                    // When the scale's protocol is a ProtocoloPrix5Plus or a subclass, the key is
                    // also copied into the protocol. Other protocols only get it through
                    // ChaveCripto above.
                    if ((balanca.ProtocoloComunicacao as Protocolos.ProtocoloPrix5Plus) != null)
                        (balanca.ProtocoloComunicacao as Protocolos.ProtocoloPrix5Plus).Chave = chaveCripto;

                    // FTP-based scales reuse enderecoIP as the FTP server address and replace the
                    // medium chosen from meio with BIDIRECIONAL.
                    if (balanca as BalancaPrixFTP != null)
                    {
                        balanca.IpServidorFTP = enderecoIP;
                        balanca.MeioComunicacao = Componentes.MeioComunicacao.BIDIRECIONAL;
                    }

                    // These checks run in order, so the last match sets the medium. For example,
                    // BALANCA_7T with meio SOCKET first gets SOCKET, and then this check turns it
                    // into REMOTO.
                    if ((balanca as BalancaPrix6Midle != null) ||
                        (balanca as BalancaPrix7T != null))
                    {
                        balanca.MeioComunicacao = Componentes.MeioComunicacao.REMOTO;
                    }

                    // Aclas scales always end with SOCKET_FTP_ACLAS. This check is the last one,
                    // so it wins over any earlier medium assignment.
                    if (balanca as BalancaAclas != null)
                    {
                        balanca.MeioComunicacao = Componentes.MeioComunicacao.SOCKET_FTP_ACLAS;
                    }

                }

            }
            catch (Exception e)
            {
                // Any exception from a constructor or setter reaches the caller, and no scale is
                // returned.
                throw e;
            }

            // Returns the configured scale, or null when the type code matched no case.
            return balanca;
        }

    }
}
