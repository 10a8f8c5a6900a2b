// The MGV6 types these tests name that stand once, as their MGV7 twins, in 045 and 047.
global using AbstractTO = Alnolor.MGV7.Comuns.TOs.AbstractTO;
global using LojaTO = Alnolor.MGV7.Comuns.TOs.LojaTO;
global using ConfiguracaoLojaPrincipalTO = Alnolor.MGV7.Comuns.TOs.ConfiguracaoLojaPrincipalTO;
global using LojaReplicacaoTO = Alnolor.MGV7.Comuns.TOs.LojaReplicacaoTO;
global using TransacaoBalancaTO = Alnolor.MGV7.Comuns.TOs.TransacaoBalancaTO;
global using ConfiguracaoLojaPrincipalNegocio = Alnolor.MGV7.Negocio.Persistencia.ConfiguracaoLojaPrincipalNegocio;
global using LojaNegocio = Alnolor.MGV7.Negocio.Persistencia.LojaNegocio;
global using LojasReplicacaoNegocio = Alnolor.MGV7.Negocio.Persistencia.LojasReplicacaoNegocio;
global using GerenciadorWebNegocio = Alnolor.MGV7.Negocio.GerenciadorWeb.GerenciadorWebNegocio;
global using EstruturasGW = Alnolor.MGV7.Negocio.GerenciadorWeb.Estrutura.EstruturasGW;
