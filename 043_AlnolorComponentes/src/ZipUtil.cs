/*
 * Builds, extends, verifies and extracts ZIP archives with SharpZipLib, optionally protected by a
 * password. ZipFiles packs a folder tree listed by GenerateFileList. The AddToZipFile overloads
 * either append to an archive through ZipFile updates or rewrite it through a ZipOutputStream.
 * When testing is requested, TestarZipGerado lists the archive with ListZipFiles and returns the
 * input paths it cannot match, so an empty list means either all matched or no test was run.
 * UnZipFiles counts the entries first so its progress callback can report a total, then extracts
 * only entries whose resolved paths stay inside the output folder.
 */
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Alnolor.Componentes.Enum;

namespace Alnolor.Componentes
{
  public static class ZipUtil
  {
    /// <summary>
    /// Progress callback receives the current file, its 1-based position and the total count.
    /// </summary>
    public delegate void AtualizaProgressBarDelegate(string arquivo, int indiceAtual, int total);

    public static List<string> ZipFiles(string inputFolderPath,
      string outputPathAndFile,
      string password,
      bool recursive = true,
      CompactacaoEnum compactacao = CompactacaoEnum.baixa,
      bool testarZip = false,
      bool permitirZiparArquivosVazios = false)
    {
      ArrayList ar = GenerateFileList(inputFolderPath, recursive);
      // Entry names are made relative to the parent of the input folder, so the folder's own name
      // is kept. For example, parent C:\dados has length 8, plus 1 for the separator gives 9, and
      // C:\dados\backup\a.txt becomes backup\a.txt.
      int TrimLength = (Directory.GetParent(inputFolderPath).ToString()).Length;
      TrimLength += 1;

      ZipOutputStream ZipOutPutStream = new ZipOutputStream(File.Create(outputPathAndFile));
      try
      {
        ZipOutPutStream.UseZip64 = UseZip64.Dynamic;
        if (password != null && password != string.Empty)
          ZipOutPutStream.Password = password;

        // The enum value is passed straight to SetLevel as the compression level.
        ZipOutPutStream.SetLevel((int)compactacao);

        foreach (string Fil in ar)
        {
          bool adicionar = false;

          if (File.Exists(Fil))
          {
            FileInfo file = new FileInfo(Fil);
            // Empty files are left out unless permitirZiparArquivosVazios is true.
            adicionar = (file.Length > 0) || (permitirZiparArquivosVazios);
          }
          else
          {
            // A path that is not a file is one of the empty-directory markers ending in a
            // backslash from GenerateFileList, and it is added as an entry with no data.
            adicionar = true;
          }

          if (adicionar)
          {
            ZipEntry Entry = new ZipEntry(Fil.Remove(0, TrimLength));
            ZipOutPutStream.PutNextEntry(Entry);

            if (!Fil.EndsWith("\\"))//não compacta as pastas
            {
              byte[] buffer = new byte[4096];
              int BytesRead = 0;
              using (FileStream fs = File.OpenRead(Fil))
              {
                BytesRead = fs.Read(buffer, 0, buffer.Length);
                while (BytesRead > 0)
                {
                  ZipOutPutStream.Write(buffer, 0, BytesRead);
                  BytesRead = fs.Read(buffer, 0, buffer.Length);
                }
              }
            }
          }
        }

        ZipOutPutStream.Finish();
      }
      finally
      {
        ZipOutPutStream.Dispose();
      }

      if (testarZip)
      {
        List<string> lstArq = new List<string>();
        foreach (string arq in ar)
        {
          lstArq.Add(arq);
        }
        return TestarZipGerado(outputPathAndFile, password, lstArq.ToArray());
      }
      else
      {
        return new List<string>();
      }
    }

    public static List<string> AddToZipFile(string ZipOrigem, List<string> Arquivos, string password, AtualizaProgressBarDelegate metodo, bool testarZip = false)
    {
      return AddToZipFile(ZipOrigem, Arquivos, password, metodo, true, testarZip);
    }

    /// <summary>
    /// Opens the archive if it exists, or creates it, and adds files in one update, so existing
    /// entries are kept. With AddFullPath false the entry name is just the file name.
    /// </summary>
    public static List<string> AddToZipFile(string arquivoZip, List<string> Arquivos, string password, AtualizaProgressBarDelegate metodo, bool AddFullPath, bool testarZip = false)
    {
      ZipFile ztirar = null;
      try
      {
        if (File.Exists(arquivoZip))
        {
          ztirar = new ZipFile(arquivoZip);
        }
        else
        {
          ztirar = ZipFile.Create(arquivoZip);
        }
        ztirar.Password = password;
        ztirar.BeginUpdate();
        for (int i = 0; i < Arquivos.Count; i++)
        {
          if (metodo != null)
          {
            // The callback runs before each file is added, with a 1-based index.
            metodo(Arquivos[i], i + 1, Arquivos.Count);
          }
          if (AddFullPath)
            ztirar.Add(Arquivos[i]);
          else
            ztirar.Add(Arquivos[i], Path.GetFileName(Arquivos[i]));
        }

        ztirar.CommitUpdate();
      }
      finally
      {
        if (ztirar != null)
          ztirar.Close();
      }

      if (testarZip)
        return TestarZipGerado(arquivoZip, password, Arquivos.ToArray());
      else
        return new List<string>();
    }

    public static List<string> AddToZipFile(string arquivoZip, List<string> Arquivos, string password, AtualizaProgressBarDelegate metodo, bool AddFullPath, CompactacaoEnum compactacao, bool testarZip = false)
    {
      // File.Create truncates any existing archive, so unlike the ZipFile overload this one
      // replaces the archive's contents.
      ZipOutputStream ZipOutPutStream = new ZipOutputStream(File.Create(arquivoZip));
      try
      {
        if (password != null && password != string.Empty)
          ZipOutPutStream.Password = password;

        ZipOutPutStream.SetLevel((int)compactacao);
        byte[] buffer;
        int BytesRead;
        FileStream fs;
        int i = 0;
        ZipEntry Entry;
        foreach (string Fil in Arquivos)
        {
          i++;
          if (metodo != null)
          {
            metodo(Fil, i, Arquivos.Count);
          }
          // Missing files are skipped without an error but still counted in the progress. With
          // testarZip they come back in the returned list.
          if (File.Exists(Fil))
          {
            if (AddFullPath)
              Entry = new ZipEntry(Fil);
            else
              Entry = new ZipEntry(Path.GetFileName(Fil));

            ZipOutPutStream.PutNextEntry(Entry);

            buffer = new byte[4096];
            BytesRead = 0;
            using (fs = File.OpenRead(Fil))
            {
              BytesRead = fs.Read(buffer, 0, buffer.Length);
              while (BytesRead > 0)
              {
                ZipOutPutStream.Write(buffer, 0, BytesRead);
                BytesRead = fs.Read(buffer, 0, buffer.Length);
              }
            }
          }
        }

        ZipOutPutStream.Finish();
      }
      finally
      {
        ZipOutPutStream.Dispose();
      }

      if (testarZip)
        return TestarZipGerado(arquivoZip, password, Arquivos.ToArray());
      else
        return new List<string>();
    }

    private static List<string> TestarZipGerado(string zip, string senha, string[] arquivos)
    {
      List<string> retorno = new List<string>();
      List<string> ArquivosZip = ZipUtil.ListZipFiles(zip, senha);
      foreach (string arquivoTest in arquivos)
      {
        // A source path counts as present when some archive entry name matches it under
        // TESTAR_NOME.
        if (!ArquivosZip.Exists((arquivoZip) => { return TESTAR_NOME(arquivoTest, arquivoZip); }))
        {
          retorno.Add(arquivoTest);
        }
      }
      return retorno;
    }

    private static bool TESTAR_NOME(string nome_Arquivo_Full, string nome_Arquivo_Empacotado)
    {
      // Upper-cases both names and strips all slashes, then accepts the match when the full path
      // contains the entry name. For example, C:\dados\a.txt becomes C:DADOSA.TXT and dados/a.txt
      // becomes DADOSA.TXT, which matches.
      nome_Arquivo_Full = nome_Arquivo_Full.ToUpper().Replace(@"\", string.Empty).Replace(@"/", string.Empty);
      nome_Arquivo_Empacotado = nome_Arquivo_Empacotado.ToUpper().Replace(@"\", string.Empty).Replace(@"/", string.Empty);
      return (nome_Arquivo_Full.Contains(nome_Arquivo_Empacotado));
    }

    public static void ZipArquivo(string arquivoZip,
      string arquivoParaZipar,
      string password,
      bool AddFullPath,
      bool apagaArquivoOriginal,
      CompactacaoEnum compactacao)
    {
      List<string> Arquivos = new List<string>();
      Arquivos.Add(arquivoParaZipar);
      AddToZipFile(arquivoZip, Arquivos, password, null, AddFullPath, compactacao, false);
      // The source file is deleted only when the archive file exists after the write.
      if ((apagaArquivoOriginal) && (File.Exists(arquivoZip)))
      {
        File.Delete(arquivoParaZipar);
      }
    }



    public static ArrayList GenerateFileList(string Dir, bool recursive = true)
    {
      ArrayList fils = new ArrayList();
      bool Empty = true;
      foreach (string file in Directory.GetFiles(Dir)) // add the files in the directory
      {
        fils.Add(file);
        Empty = false;
      }

      if (!recursive)
      {
        return fils;
      }

      // Only a directory with neither files nor subdirectories gets its own entry, marked by a
      // trailing backslash. A directory that holds only subdirectories appears through its
      // children.
      if (Empty && Directory.GetDirectories(Dir).Length == 0) // if the directory is completely empty, then add it to the zip
      {
        fils.Add(Dir + "\\"); // make sure you add "\" to the end so ziplib knows that it is a directory
      }

      foreach (string dirs in Directory.GetDirectories(Dir)) // recursive
      {
        foreach (object obj in GenerateFileList(dirs, recursive)) fils.Add(obj);
      }

      return fils;
    }

    public static void UnZipFiles(string zipPathAndFile,
      string outputFolder,
      string password,
      bool deleteZipFile,
      bool ReplaceFiles,
      bool ExtractFullPath,
      AtualizaProgressBarDelegate metodo)
    {
      ZipInputStream s = new ZipInputStream(File.OpenRead(zipPathAndFile));
      try
      {
        if (password != null && password != string.Empty)
          s.Password = password;

        string folderName;
        outputFolder = outputFolder.Trim();
        string StrippedFolder = outputFolder;

        ZipEntry theEntry;
        int size;
        FileStream streamWriter;
        bool GravarArq;
        string strdirectory;
        int TotalArquivos;

        if (!StrippedFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
          StrippedFolder = StrippedFolder + Path.DirectorySeparatorChar;
        }

        // Opens the archive a second time just to count the entries, so the progress total is
        // known before extraction starts.
        TotalArquivos = ListaQuantidadeArquivosZip(zipPathAndFile, password);

        int i = 0;
        while ((theEntry = s.GetNextEntry()) != null)
        {

          if (metodo != null)
          {
            // The counter advances only when a callback is given.
            i++;
            metodo(theEntry.Name, i, TotalArquivos);
          }
          // This holds the file-name part of the entry; an empty value means the entry is a
          // directory, and nothing is written for it.
          string directoryName = Path.GetFileName(theEntry.Name);

          if (StrippedFolder != string.Empty) Directory.CreateDirectory(StrippedFolder);

          if (directoryName != string.Empty)
          {
            if (ExtractFullPath)
            {
              folderName = StrippedFolder + theEntry.Name;
            }
            else
            {
              folderName = StrippedFolder + Path.GetFileName(theEntry.Name);
            }


            // Normalizes slashes and collapses doubled backslashes, then restores the leading
            // backslash of a UNC path. For example, \\srv\share\ plus a/b.txt becomes
            // \srv\share\a\b.txt after collapsing, and \\srv\share\a\b.txt after the prefix is
            // restored.
            folderName = folderName.Replace("/", @"\");
            bool caminhoUnc = StrippedFolder.Replace("/", @"\").StartsWith(@"\\");
            folderName = folderName.Replace(@"\\", @"\");
            if (caminhoUnc)
            {
              folderName = @"\" + folderName;
            }


            // Entries whose resolved path falls outside the output folder are not written.
            // Existing files are also kept unless ReplaceFiles is true.
            GravarArq = EstaDentroDaPasta(folderName, StrippedFolder);
            if ((!ReplaceFiles) && (File.Exists(folderName)))
            {
              GravarArq = false;
            }

            if (GravarArq)
            {
              strdirectory = Path.GetDirectoryName(folderName);
              if (!Directory.Exists(strdirectory))
              {
                Directory.CreateDirectory(strdirectory);
              }

              using (streamWriter = File.Create(folderName))
              {
                size = 2048;
                byte[] data = new byte[2048];
                while (true)
                {
                  // Read returns data of the current entry only, so the loop ends at that entry's
                  // end.
                  size = s.Read(data, 0, data.Length);
                  if (size > 0)
                  {
                    streamWriter.Write(data, 0, size);
                  }
                  else
                  {
                    break;
                  }
                }
                streamWriter.Close();
              }
            }
          }
        }
        // The stream is closed before the optional delete so the archive file is no longer held
        // open.
        s.Close();

        if (deleteZipFile)
          File.Delete(zipPathAndFile);
      }
      finally
      {
        s.Dispose();
      }
    }

    private static bool EstaDentroDaPasta(string caminho, string pasta)
    {
      string baseCompleta = Path.GetFullPath(pasta);
      // The trailing separator keeps a sibling folder from matching. For example, C:\output\x does
      // not start with C:\out\.
      if (!baseCompleta.EndsWith(Path.DirectorySeparatorChar.ToString()))
      {
        baseCompleta += Path.DirectorySeparatorChar;
      }
      return Path.GetFullPath(caminho).StartsWith(baseCompleta, StringComparison.OrdinalIgnoreCase);
    }

    public static List<string> ListZipFiles(string zipPathAndFile, string password)

    {
      List<string> Retorno = new List<string>();

      ZipInputStream s = new ZipInputStream(File.OpenRead(zipPathAndFile));
      try
      {
        if (password != null && password != string.Empty)
          s.Password = password;

        ZipEntry theEntry;
        while ((theEntry = s.GetNextEntry()) != null)
        {
          // Names are collected in archive order and include directory entries.
          Retorno.Add(theEntry.Name);
        }
        s.Close();


      }
      finally
      {
        s.Dispose();
      }

      return Retorno;
    }

    private static int ListaQuantidadeArquivosZip(string zipPathAndFile, string password)

    {
      ZipInputStream s = new ZipInputStream(File.OpenRead(zipPathAndFile));
      try
      {
        if (password != null && password != string.Empty)
          s.Password = password;

        int Retorno = 0;
        while (s.GetNextEntry() != null)
        {
          Retorno++;
        }
        s.Close();
        return Retorno;
      }
      finally
      {
        s.Dispose();
      }
    }

  }


}
