/*
 * Declares the backup-configuration business contract. It covers editing and validating the
 * settings, running a backup, backing up stores into a folder with a progress delegate, and moving
 * the file table between a temporary database and the official one.
 */
using System.Data;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ICfgBackupNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        CfgBackupTO FCfgBackupTO { get; set; }

        void AtualizaDados(DataTable dados);

        void ValidaSalvar();

        CfgBackupTO ValorPadrao();

        bool EfetuaBackup(CfgBackupTO cfg, bool salvaDataHoraBkp);

        /// <summary>
        /// The caller supplies a BackupDelegate that the implementation receives along with the
        /// target folder.
        /// </summary>
        void EfetuaBackupLojasParaSuporte(string pastaParaBkp, BackupDelegate metodoDelegate, bool apenasBcoGlobal);

        bool MoveTabelaArquivosParaBancoTemp(string strCon, int codigoLoja);

        /// <summary>
        /// Takes a connection string and a store code and reports the outcome as a bool.
        /// </summary>
        bool CopiaTabelaArquivosParaBancoOficial(string strCon, int codigoLoja);
    }
}
