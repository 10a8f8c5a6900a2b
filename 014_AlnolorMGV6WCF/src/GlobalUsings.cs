// The MGV6 types that stand once, as their MGV7 twins, in Alnolor.MGV7.Comuns (045).
global using TecladoTO = Alnolor.MGV7.Comuns.TOs.TecladoTO;
global using SolicitaCargaTO = Alnolor.MGV7.Comuns.SolicitaCargaTO;
global using LojaTransacaoTO = Alnolor.MGV7.Comuns.TOs.LojaTransacaoTO;
global using ComandaTO = Alnolor.MGV7.Comuns.TOs.ComandaTO;
global using CampoExtra1TO = Alnolor.MGV7.Comuns.TOs.CampoExtra1TO;
global using CampoExtra2TO = Alnolor.MGV7.Comuns.TOs.CampoExtra2TO;
global using CampoExtra3TO = Alnolor.MGV7.Comuns.TOs.CampoExtra3TO;
global using ImagemTO = Alnolor.MGV7.Comuns.TOs.ImagemTO;
global using DepartamentoTO = Alnolor.MGV7.Comuns.TOs.DepartamentoTO;
global using FornecedorTO = Alnolor.MGV7.Comuns.TOs.FornecedorTO;
global using ConservacaoTO = Alnolor.MGV7.Comuns.TOs.ConservacaoTO;
global using FracionadorTO = Alnolor.MGV7.Comuns.TOs.FracionadorTO;
