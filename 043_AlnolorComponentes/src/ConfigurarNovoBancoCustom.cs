/*
 * Delegate taking a connection string, a database name, and mdf and ldf file paths.
 */
namespace Alnolor.Componentes;

public delegate void ConfigurarNovoBancoCustom(string stringConexao, string nomeBanco, string mdfPath, string ldfPath);
