/*
 * Keeps registries of entities in XML files under the shared data folder, using a DataTable as the
 * bridge between files and in-memory objects. CarregaDados rebuilds the table schema, reads the
 * file, and then lets the subclass turn rows into entities in its Hashtable Dados. Salva goes the
 * other way: it rebuilds the schema, lets the subclass write Dados back into Tabela, and writes
 * the file. The table is the only state shared between these steps, and both file operations retry
 * up to five times, with a 200 ms pause after each failure. IdiomaXML and TextoIdiomaXML are the
 * two concrete registries, keyed by Codigo and by Tag.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using Alnolor.Componentes.XML;

namespace Alnolor.Componentes.XML

{

  public abstract class CadastroBaseXML

  {
    private string _ArquivoXML;

    

    public string ArquivoXML { get => _ArquivoXML; set => _ArquivoXML = value; }

    private string _CampoChave;

    public string CampoChave { get => _CampoChave; set => _CampoChave = value; }

    private DataTable _Tabela;

    public DataTable Tabela { get => _Tabela; set => _Tabela = value; }

    protected CadastroBaseXML()
    {
    }

    /// <summary>
    /// Salva as informações de entidades em nivel de memoria para o xml
    /// </summary>
    /// <param name="ForcaCriarEstruturaTabela">Força a crição dos campos da tabela, caso tenha alterado algo... (quando TRUE exlui qualquer conteudo!!!)</param>
    public virtual bool Salva(bool ForcaCriarEstruturaTabela = true)
    {
      bool retorno = false;
      try
      {
        // With the default true, Tabela is replaced by an empty table from CriaEstruturaTabela.
        // With false, the existing Tabela is reused, so CarregaDados or an earlier Salva must
        // already have set it.
        if (ForcaCriarEstruturaTabela) { 
          Tabela = CriaEstruturaTabela();
        }
        PreparaDadosParaSalvar();
        retorno = FinalizaSalvar();

      }
      catch
      {
        retorno = false;
      }

      return retorno;
    }


    private bool FinalizaSalvar()
    {
      bool ret = false;
      // Up to five attempts. On a failure it sleeps 200 ms and tries again, so the result is false
      // only after all five attempts fail, which also costs about one second of sleeping.
      for (int i = 1; i <= 5; i++)
      {
        try
        {
          // The old file is deleted before writing, so an attempt that fails between the delete
          // and the write leaves no file until a later attempt succeeds.
          if (File.Exists(InfoProduto.AreaSalvacaoDadosComum() + "\\" + ArquivoXML))
          {
            File.Delete(InfoProduto.AreaSalvacaoDadosComum() + "\\" + ArquivoXML);
          }

          Tabela.WriteXml(InfoProduto.AreaSalvacaoDadosComum() + "\\" + ArquivoXML);
          ret = true;
        }
        catch
        {
          ret = false;
          Thread.Sleep(200);
          continue;
        }
        break;
      }
      return ret;
    }

    public bool CarregaDados(bool montaLista = true,bool criaSeNaoExistir = false)
    {
      bool ret = false;
      string nomeXML = InfoProduto.AreaSalvacaoDadosComum() + "\\" + this.ArquivoXML;
      // The schema is built before reading so that ReadXml fills typed columns that match the
      // entity properties.
      Tabela = CriaEstruturaTabela();
      for (int i = 1; i <= 5; i++)
      {
        try
        {
          if (File.Exists(nomeXML))
          {
            Tabela.ReadXml(nomeXML);
          }
          else
          {
            if (criaSeNaoExistir)
            {
              CriaTabelaVaziaComEsquema();
            }
          }
          // A missing file counts as success even when criaSeNaoExistir is false, and Tabela then
          // stays empty.
          ret = true;
        }
        catch
        {
          Thread.Sleep(200);
          continue;
        }
        break;
      }

      // The base MontaDadosEmLista returns false, so with montaLista true a subclass that does not
      // override it always gets false here.
      if ((ret) && (montaLista))
        ret = MontaDadosEmLista();
      return ret;
    }

    public abstract void Novo();

    public virtual T ConverDatarowParaVO<T>(DataRow registro) where T : EBase
    {
      Type tipo = typeof(T);
      // The instance comes from CreateInstance on the type's assembly, which uses the public
      // parameterless constructor. Only writable properties whose names match a column are copied,
      // and each value passes through DBNullAsNull.
      T retorno =
                    (T)tipo.Assembly.CreateInstance(tipo.FullName);
      foreach (PropertyInfo prop in tipo.GetProperties())
      {
        if ((registro.Table.Columns.Contains(prop.Name))
              && (prop.CanWrite))
        {
          prop.SetValue(retorno, registro[prop.Name].DBNullAsNull(), null);
        }
      }
      return retorno;
    }

    public DataTable CriaTabelaVaziaComEsquema()
    {
      string arq = ArquivoXML;
      // The path is built from the same folder as the load and save paths, and the schema is
      // embedded in the file, so a later ReadXml gets the column types.
      arq = InfoProduto.AreaSalvacaoDadosComum() + System.IO.Path.DirectorySeparatorChar + ArquivoXML;
      DataTable retorno = CriaEstruturaTabela();
      retorno.WriteXml(arq, XmlWriteMode.WriteSchema);
      return retorno;
    }

    protected virtual bool MontaDadosEmLista()
    {
      return false;
    }

    protected DataTable GeraListaCampos(Type type)
    {
      // Produces one column per public property, using the property's name and type, and names the
      // table after ArquivoXML.
      DataTable retorno = new DataTable();
      retorno.TableName = ArquivoXML;
      DataColumn dcFun;
      foreach (PropertyInfo prop in type.GetProperties())
      {
        dcFun = new DataColumn();
        dcFun.DataType = prop.PropertyType;
        dcFun.ColumnName = prop.Name;
        retorno.Columns.Add(dcFun);
      }

      return retorno;
    }

    public void AtribuiParaDataTable(EBase entidade, DataRow registro)
    {
      foreach (PropertyInfo prop in entidade.GetType().GetProperties())
      {
        if (registro.Table.Columns.Contains(prop.Name))
        {
          // Properties with no matching column are skipped, so extra entity properties never raise
          // an error here.
          registro[prop.Name] = prop.GetValue(entidade, null);
        }
      }
    }

    protected virtual DataTable CriaEstruturaTabela()
    {
      return new DataTable();
    }


    protected virtual void PreparaDadosParaSalvar()
    {
    }

    public abstract bool AdicionaEntidadeAtual();
  }

 

  public class IdiomaXML : CadastroBaseXML
  {
    /// <summary>
    /// Maps each key value to its EIdioma entity and is filled by MontaDadosEmLista and
    /// AdicionaEntidadeAtual.
    /// </summary>
    public Hashtable Dados;
    public EIdioma EntidadeAtual;

    public IdiomaXML() : base()
    {
      Dados = new Hashtable();
      EntidadeAtual = new EIdioma();
      CampoChave = "Codigo";
      ArquivoXML = "Idioma.xml";
    }

    protected override void PreparaDadosParaSalvar()
    {
      Tabela.Rows.Clear();
      DataRow linha;
      EIdioma item;
      // Rows are written in the Hashtable's enumeration order, not in the order the entities were
      // added. Each property is written to the column of the same name, which relies on Tabela
      // having come from CriaEstruturaTabela.
      foreach (object obj in Dados.Values)
      {
        item = (EIdioma)obj;
        linha = Tabela.NewRow();
        foreach (PropertyInfo prop in item.GetType().GetProperties())
        {
          linha[prop.Name] = prop.GetValue(item, null);
        }
        Tabela.Rows.Add(linha);
      }
    }

    protected override DataTable CriaEstruturaTabela()
    {
      return GeraListaCampos(EntidadeAtual.GetType());
    }

    public override bool AdicionaEntidadeAtual()
    {
      bool retorno = false;
      try
      {
        if (Dados.ContainsKey(EntidadeAtual.Codigo))
        {
          // The reference itself is stored, so later changes to EntidadeAtual change the stored
          // entry too; Novo must be called before preparing the next entity.
          Dados[EntidadeAtual.Codigo] = EntidadeAtual;
        }
        else
        {
          Dados.Add(EntidadeAtual.Codigo, EntidadeAtual);
        }
        retorno = true;
      }
      catch
      {
        retorno = false;
      }
      return retorno;
    }

    protected override bool MontaDadosEmLista()
    {
      bool retorno = false;

      try
      {

        Dados.Clear();

        foreach (DataRow registro in this.Tabela.Rows)
        {

          // This local hides the field of the same name, so loading never changes the field
          // EntidadeAtual.
          EIdioma EntidadeAtual;

          object chave = null;

          EntidadeAtual = new EIdioma();

          foreach (PropertyInfo prinfo in EntidadeAtual.GetType().GetProperties())
          {
            // Empty cells, including DBNull, whose ToString is empty, are skipped and keep the
            // property's default value.
            if (!string.IsNullOrEmpty(registro[prinfo.Name].ToString()))
            {
              prinfo.SetValue(EntidadeAtual, registro[prinfo.Name], null);

              if (prinfo.Name == CampoChave)
              {
                chave = registro[prinfo.Name];
              }
            }
          }

          // If the key cell was empty, chave stays null and Add throws; a duplicate key also
          // throws. Either way the catch makes the load return false, leaving Dados partly filled.
          Dados.Add(chave, EntidadeAtual);
        }

        retorno = true;
      }
      catch
      {
        retorno = false;
      }

      return retorno;
    }

    public override void Novo()
    {
      EntidadeAtual = new EIdioma();
    }
  }

  /// <summary>
  /// Registry of translated texts, stored in TextoIdioma.xml and keyed by the Tag column name.
  /// </summary>
  public class TextoIdiomaXML : CadastroBaseXML
  {
    public Hashtable Dados;
    public ETextoIdioma EntidadeAtual;

    public TextoIdiomaXML() : base()
    {
      Dados = new Hashtable();
      EntidadeAtual = new ETextoIdioma();
      // This must match the property Tag exactly, because MontaDadosEmLista compares the names
      // with ==.
      CampoChave = "Tag";
      ArquivoXML = "TextoIdioma.xml";
    }

    public override void Novo()
    {
      EntidadeAtual = new ETextoIdioma();
    }

    protected override void PreparaDadosParaSalvar()
    {
      Tabela.Rows.Clear();
      DataRow linha;
      ETextoIdioma item;
      foreach (object obj in Dados.Values)
      {
        item = (ETextoIdioma)obj;
        linha = Tabela.NewRow();
        foreach (PropertyInfo prop in item.GetType().GetProperties())
        {
          linha[prop.Name] = prop.GetValue(item, null);
        }
        Tabela.Rows.Add(linha);
      }
    }

    protected override DataTable CriaEstruturaTabela()
    {
      return GeraListaCampos(EntidadeAtual.GetType());
    }

    public override bool AdicionaEntidadeAtual()
    {
      // The key is the boxed int Tag. MontaDadosEmLista reads the key from the int Tag column, so
      // keys from both paths compare equal in Dados.
      bool retorno = false;
      try
      {
        if (Dados.ContainsKey(EntidadeAtual.Tag))
        {
          Dados[EntidadeAtual.Tag] = EntidadeAtual;
        }
        else
        {
          Dados.Add(EntidadeAtual.Tag, EntidadeAtual);
        }
        retorno = true;
      }
      catch
      {
        retorno = false;
      }
      return retorno;
    }

    protected override bool MontaDadosEmLista()
    {
      bool retorno = false;

      try
      {

        Dados.Clear();

        foreach (DataRow registro in this.Tabela.Rows)
        {

          ETextoIdioma EntidadeAtual;

          object chave = null;

          EntidadeAtual = new ETextoIdioma();

          foreach (PropertyInfo prinfo in EntidadeAtual.GetType().GetProperties())
          {
            if (!string.IsNullOrEmpty(registro[prinfo.Name].ToString()))
            {
              prinfo.SetValue(EntidadeAtual, registro[prinfo.Name], null);

              if (prinfo.Name == CampoChave)
              {
                chave = registro[prinfo.Name];
              }
            }
          }

          Dados.Add(chave, EntidadeAtual);
        }

        retorno = true;
      }
      catch
      {
        retorno = false;
      }

      return retorno;
    }

    /// <summary>
    /// Combines a language and a tag into one number, for example tag 25 in language 2 gives 2 *
    /// 1000000 + 25 = 2000025.
    /// </summary>
    public int ObtemTagNoIdioma(int tag, int idioma)
    {
      return ((idioma * 1000000) + tag);
    }
    /// <summary>
    /// Reverses ObtemTagNoIdioma, for example 2000025 in language 2 gives 25.
    /// </summary>
    public int RetornaTagDoIdioma(int tag, int idioma)
    {
      return (tag - (idioma * 1000000));
    }


  }

  public class EIdioma : EBase
  {

  }

  public class ETextoIdioma : EBase
  {
    private int _Tag;

    public int Tag { get => _Tag; set => _Tag = value; }

    private int _Idioma;

    public int Idioma { get => _Idioma; set => _Idioma = value; }

    private string _Texto;

    public string Texto { get => _Texto; set => _Texto = value; }
  }

}
