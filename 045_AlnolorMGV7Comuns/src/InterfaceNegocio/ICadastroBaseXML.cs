/*
 * Contract for a record store kept in an XML file. It loads into a DataTable keyed by CampoChave,
 * maps between EBase entities and DataRows, and offers Novo, AdicionaEntidadeAtual and Salva to
 * edit and persist it.
 */
using System.Data;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ICadastroBaseXML
    {
        string ArquivoXML { get; set; }

        string CampoChave { get; set; }
        
        DataTable Tabela { get; set; }

        bool AdicionaEntidadeAtual();

        void AtribuiParaDataTable(EBase entidade, DataRow registro);

        bool CarregaDados(bool montaLista = true, bool criaSeNaoExistir = false);
        
        /// <summary>
        /// T is constrained to EBase, so only EBase-derived types can be built from a row.
        /// </summary>
        T ConverDatarowParaVO<T>(DataRow registro) where T : EBase;

        DataTable CriaTabelaVaziaComEsquema();

        void Novo();

        bool Salva(bool ForcaCriarEstruturaTabela = true);
    }
}
