/*
 * Contract for the business layer of stores. It covers counts of balancas and of active stores,
 * database checks, store selection, copying data between stores and the handling of linked
 * servers. The per-store count of balancas can be stepped up or down by one, or set directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ILojaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable   
    {
        LojaTO FLojaTO { get; set; }

        int QuantidadeTotalDeBalancas();
        int QuantidadeTotalDeLojasAtivas();
        bool BancoLojaEhSQLExpress();
        string ConsultaVersaoBD();

        /// <summary>
        /// Incrementa em 1 a quantidade de balancas da loja de codigo informado.
        /// </summary>
        /// <param name="codigoLoja">Codigo da loja</param>
        void IncrementaQuantidadeBalancas(int codigoLoja);

        /// <summary>
        /// Counterpart of IncrementaQuantidadeBalancas for the same store code.
        /// </summary>
        void DecrementaQuantidadeBalancas(int codigoLoja);
        /// <summary>
        /// Sets the count to qtde directly instead of stepping it.
        /// </summary>
        void AtualizaQtdeBalancasLoja(int codigoLoja, int qtde);

        List<LojaTO> SelecionaLojasNoBDComWebService();
        int SelecionaLojaPorDipSequencial(string dipSequencial);

        /// <summary>
        /// Called with no arguments, both apenas flags are false and respeitaLimitacao is true.
        /// </summary>
        List<LojaTO> SelecionaLojasNoBD(bool apenasBaseCentral = false, bool apenasBasesMGV = false, bool respeitaLimitacao = true);


        LojaTO SelecionaPorCodigo(int codigo);

        /// <summary>
        /// Copies the part chosen by lojaEnum from lojaCopiada into lojaSelecionada. lstLog is a
        /// dictionary keyed by the same enum.
        /// </summary>
        void ColarDadosLoja(LojaTO lojaCopiada, LojaTO lojaSelecionada, EntidadeLojaEnum lojaEnum, Dictionary<EntidadeLojaEnum, string> lstLog);

        void CopiarDadosAcessoPerfil(LojaTO lojaCopiada, LojaTO lojaSelecionada);

        /// <summary>
        /// Creating and removing both take the LojaTO and return success as a bool.
        /// </summary>
        bool CriarLinkedServer(LojaTO lojaTO);
        bool RemoverLinkedServer(LojaTO lojaTO);
        System.Data.DataSet CarregaListaLinkedServers();
        
        void VerificaLinkedServers(List<LojaTO> lstLojas);
    }
}
