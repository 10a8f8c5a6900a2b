// The MGV6 types that stand once, as their MGV7 twins, in Alnolor.MGV7.Comuns (045) and Alnolor.MGV7.Comunicacao (038).
global using EstadoComunicacaoBalancaEnum = Alnolor.MGV7.Comuns.Enums.EstadoComunicacaoBalancaEnum;
global using TipoDadoEnum = Alnolor.MGV7.Comuns.Enums.TipoDadoEnum;
global using OpcoesComunicacaoEnum = Alnolor.MGV7.Comuns.Enums.OpcoesComunicacaoEnum;
global using TipoBalancaEnum = Alnolor.MGV7.Comuns.Enums.TipoBalancaEnum;
global using MeioComunicacaoEnum = Alnolor.MGV7.Comuns.Enums.MeioComunicacaoEnum;
global using AbstractTO = Alnolor.MGV7.Comuns.TOs.AbstractTO;
global using DadosParaRedeFastTO = Alnolor.MGV7.Comuns.TOs.DadosParaRedeFastTO;
global using FrameProtocol = Alnolor.MGV7.Comunicacao.ProtocoloGerenciadorRede;
