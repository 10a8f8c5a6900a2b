/*
 * Builds scale objects for the communication layer. A lazily created shared instance exposes
 * CriaBalanca, which hands off to a switch that maps each TipoBalancaEnum value to a concrete
 * BalancaPrix subclass. After construction the same method copies the caller's code, type,
 * address, port, key, network manager and mode onto the object, and maps the requested medium to
 * TCP/IP or serial. It then lets the object's runtime type override that medium for the FTP, Midle
 * and Aclas classes. A type with no case yields null, with no settings applied.
 */
using System;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.Componentes;


namespace Alnolor.MGV6.Comunicacao.Balancas
{
    /// <summary>
    /// Implementa a classe FabricaBalanca.
    /// </summary>
    public class FabricaBalanca
    {
        #region Métodos Singleton
        
        /// <summary>
        /// Created on the first read of Instancia and reused by every later read.
        /// </summary>
        private static FabricaBalanca instance;
        /// <summary>
        /// Creation is lazy, so no factory exists until something reads this property.
        /// </summary>
        public static FabricaBalanca Instancia
        {
            get {
                if (instance == null)
                {
                    instance = new FabricaBalanca();
                }
                return instance;
            }
        }

        #endregion Métodos Singleton

        #region  Construtor
        /// <summary>
        /// The constructor is public and the class keeps no instance state, so separate factories
        /// behave the same as the shared one.
        /// </summary>
        public FabricaBalanca()
        {
        }
        #endregion

        /// <summary>
        /// Returns whatever MetodoCriaBalanca builds, which is null when tipoBalanca has no
        /// matching case.
        /// </summary>
        public BalancaPrix CriaBalanca(int codigoBal , MeioComunicacaoEnum meio, string enderecoIP, int portaTCP, string chaveCripto, GerenciadorRede gerenciador, TipoBalancaEnum tipoBalanca, bool comunicaOpera)
        {
            BalancaPrix objBalanca= MetodoCriaBalanca(codigoBal , meio, enderecoIP, portaTCP, chaveCripto, gerenciador, tipoBalanca, comunicaOpera);
            return objBalanca;
        }
        /// <summary>
        /// Cria a nova instância da balança pelo tipo.
        /// </summary>
        /// <param name="meio"></param>
        /// <param name="enderecoIP"></param>
        /// <param name="portaTCP"></param>
        /// <param name="tipoBalanca"></param>
        /// <returns></returns>
        private BalancaPrix MetodoCriaBalanca(int codigoBal, MeioComunicacaoEnum meio, string enderecoIP, int portaTCP, string chaveCripto, GerenciadorRede gerenciador, TipoBalancaEnum tipoBalanca, bool comunicaOpera)
        {
            BalancaPrix balanca = null;
            try
            {
                // Several enum values share one class. prix4Flex and prix4FlexPlus both give
                // BalancaPrix4Flex, and prix3Flex, prix3Fit and prix3W all give BalancaPrix5. Note
                // that prix4WFlex maps to BalancaPrix4W while prix4W maps to BalancaPrix4WPlus.
                switch (tipoBalanca)
                {
                    case TipoBalancaEnum.prix4N:
                        balanca = new BalancaPrix4N();
                        break;
                    case TipoBalancaEnum.prix4Flex: // Prix4 FLEX
                    case TipoBalancaEnum.prix4FlexPlus:
                        balanca = new BalancaPrix4Flex();
                        break;
                    case TipoBalancaEnum.prix4WFlex: // Prix4 FLEX + Full Wireless
                        balanca = new BalancaPrix4W();
                        break;
                    case TipoBalancaEnum.prix4Plus: // Prix4 Plus
                        balanca = new BalancaPrix4Plus();
                        break;
                    case TipoBalancaEnum.prix4W: // Prix4 Wireless
                        balanca = new BalancaPrix4WPlus();
                        break;
                    case TipoBalancaEnum.prix3Flex: //Prix3 FLEX
                    case TipoBalancaEnum.prix3Fit: //Prix3 FIT
                    case TipoBalancaEnum.prix3W:
                        balanca = new BalancaPrix5();
                        break;
                    case TipoBalancaEnum.prix3Plus:
                        balanca = new BalancaPrix5Plus();
                        break;
                    case TipoBalancaEnum.prix4Uno: //Prix 4 UNO
                        balanca = new BalancaPrix4Uno();
                        break;
                    case TipoBalancaEnum.prix4Due: //Prix 4 DUE DUAL
                        balanca = new BalancaPrix4Due();
                        break;
                    case TipoBalancaEnum.prix3Fit20kg: //Prix 3 FIT 20kg
                        balanca = new BalancaPrix5_20k();
                        break;
                    case TipoBalancaEnum.prix6Neo: //Prix-6 NEO
                        // Only the NEO case calls ConfiguraPacoteParaPrix6 at creation. Every
                        // BalancaPrix6 instance, including subclasses, also gets
                        // DefineTamanhoPacote further down.
                        balanca = new BalancaPrix6();
                        //Configura o tipo do pacote da balança 6
                        ( (BalancaPrix6)balanca ).ConfiguraPacoteParaPrix6(comunicaOpera);
                        break;
                    case TipoBalancaEnum.prix6Touch: //Prix 6 Touch
                        balanca = new BalancaPrix6Touch();
                        break;
                    case TipoBalancaEnum.prix6Midle: //Prix 6 Midle
                        balanca = new BalancaPrix6Midle();
                        break;
                    case TipoBalancaEnum.prix6Due:
                        balanca = new BalancaPrix6DuploDisplay();
                        break;
                    case TipoBalancaEnum.prix4WDue:
                        balanca = new BalancaPrix4WDue();
                        break;
                    case TipoBalancaEnum.prix4UnoExportacao:
                        balanca = new BalancaPrix4UnoExportacao();
                        break;
                    case TipoBalancaEnum.prix4UnoLight1Linha: //Prix 4 UNO Light 1 Linha
                        balanca = new BalancaPrix4UnoLight1Linha();
                        break;
                    case TipoBalancaEnum.prix4UnoLight2Linhas: //Prix 4 UNO Light 2 Linhas
                        balanca = new BalancaPrix4UnoLight2Linhas();
                        break;
                    case TipoBalancaEnum.aclasTS5X: //Balança Aclas TS5X
                        balanca = new BalancaAclasTS5X();
                        break;
					case TipoBalancaEnum.prix5LC:
						balanca = new BalancaPrix5PlusLC();
						break;
					case TipoBalancaEnum.prix4DueV8: //Prix 4 DUE V8.9
						balanca = new BalancaPrix4DueV8();
						break;
					case TipoBalancaEnum.prix5V88:
						balanca = new BalancaPrix5PlusV88();
						break;
					case TipoBalancaEnum.prixWv87:
						balanca = new BalancaPrixWv87();
						break;
					case TipoBalancaEnum.prixWv88:
						balanca = new BalancaPrixWv88();
						break;
				}
                // All settings below are skipped when no case matched, so callers must check the
                // result for null.
                if (balanca != null)
                {
                    // Codigo is the caller's scale number, while CodigoTipoBalanca stores the
                    // enum's integer value, so the object keeps both identities.
                    balanca.Codigo = codigoBal;
                    balanca.CodigoTipoBalanca = (int)tipoBalanca;
                    // Both TCP/IP variants map to the component's TCPIP medium, and every other
                    // value falls back to Serial. The type checks that follow may still overwrite
                    // this choice.
                    switch (meio)
                    {
                        case Alnolor.MGV6.Comuns.Enums.MeioComunicacaoEnum.TCPIP:
                        case Alnolor.MGV6.Comuns.Enums.MeioComunicacaoEnum.TCPIPTemporaria:
                            balanca.MeioComunicacao = Alnolor.Componentes.MeioComunicacao.TCPIP;
                            break;
                        default:
                            balanca.MeioComunicacao = Alnolor.Componentes.MeioComunicacao.Serial;
                            break;
                    }
                    balanca.ModoComunicaEOpera = comunicaOpera;
                    // Every new scale starts with transceiver 0. The address, port, key and
                    // manager are copied as given, with no validation.
                    balanca.Transceptor = 0;
                    balanca.IP = enderecoIP;
                    balanca.PortaEthernet = portaTCP;
                    balanca.ChaveCripto = chaveCripto;
                    balanca.GerenciadorRede = gerenciador;
                    // Tested by runtime type, so this applies to BalancaPrix6 and any subclass of
                    // it, with the packet size chosen from comunicaOpera.
                    if (balanca is BalancaPrix6)
                    {
                        ((BalancaPrix6)balanca).DefineTamanhoPacote(comunicaOpera);
                    }
                    // For FTP-based scales, the TCP address given by the caller also becomes the
                    // FTP server address, and the medium chosen above is replaced by FTP.
                    if (balanca is BalancaPrixFTP)
                    {
                        //Define o IP do Servidor Ftp
                        balanca.IpServidorFTP = enderecoIP;
                        balanca.MeioComunicacao = MeioComunicacao.FTP;
                    }
                    // Runs after the FTP test, so a class that passes both tests ends with
                    // FTPMidle, because that assignment comes last.
                    if (balanca is BalancaPrix6Midle)
                    {
                        //Define que a comunicação (no MGV) será via FTP (TCPIP)
                        balanca.MeioComunicacao = MeioComunicacao.FTPMidle;
                    }
                    // Aclas scales use their own medium value. As the last check, it overrides any
                    // earlier assignment for a class that matches more than one test.
                    if (balanca is BalancaAclas)
                    {
                        balanca.MeioComunicacao = MeioComunicacao.AclasTS5X;
                    }
                }
            }
            catch(Exception ex)
            {
                throw ex;
            }
            return balanca;
        }
    }
}
