/*
 * Declares the contingency-configuration contract. It is a flat set of properties for folders,
 * backup and restore times, FTP and logon credentials, database server and schedules, plus a save
 * call and a check of whether the server is in contingency.
 */
using System;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IConfiguracaoContingencia
    {
        String PastaDados { get; set; }
        String PastaBackup { get; set; }
        String PastaRestore { get; set; }
        Boolean ModoContingencia { get; set; }
        /// <summary>
        /// A plain Int32 whose unit is not given by the contract.
        /// </summary>
        Int32 IntervaloBackup { get; set; }
        DateTime UltimoBackup { get; set; }
        String ModoCom { get; set; }
        String IPFtp { get; set; }
        String UsuarioFtp { get; set; }
        String SenhaFtp { get; set; }
        DateTime UltimoRestore { get; set; }
        String ModoOperacao { get; set; }
        /// <summary>
        /// The FTP port is typed as Decimal, unlike the int ports used in other configuration
        /// contracts.
        /// </summary>
        Decimal PortaFtp { get; set; }
        String UsuarioLogon { get; set; }
        String SenhaLogon { get; set; }
        String ServidorBD { get; set; }
        String HorariosBackup { get; set; }
        String InformacoesAdicionais { get; set; }


        /// <summary>
        /// Takes no arguments, so it works from the property values set on the instance.
        /// </summary>
        void Salva();
        bool ServidorEmContingencia();

    }
}
