/*
 * Holds one own-issued invoice as a header plus its attachments and loads both from the database
 * through a single connection. Carregar copies the invoice's ID and Pkey, lets the header object
 * reload the invoice, reads several of its properties while the connection is open, then loads the
 * attachment list, and in finally closes the connection and detaches it from the loaded objects.
 * Failures are returned as Exception values with null meaning success, except in the static number
 * helpers, which return null and let failures propagate as exceptions. Those static helpers run
 * stored procedures on a connection the caller supplies, and the attachments class can copy every
 * attachment to a local folder through Repositorio.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using CALTARIX.IO;

namespace BriveVan.Negocios.DFe.Nota_Fiscal_Propria
{
  /// <summary>
  /// Carregado becomes true only when both the header and the attachments have loaded without
  /// error.
  /// </summary>
  public class Nota_Fiscal_Propria : INotifyPropertyChanged
  {

    #region Atributos

    private Nota_Fiscal_Propria_Cabecalho myCabecalho;
    private Nota_Fiscal_Propria_Anexos myAnexos;

    #endregion

    public event PropertyChangedEventHandler PropertyChanged;

    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #region Propriedades

    public Nota_Fiscal_Propria_Cabecalho Cabecalho
    {
      get => myCabecalho;
      // Carregar and Novo assign myCabecalho directly and raise Cabecalho themselves, so this
      // setter is bypassed there.
      private set 
      {
        myCabecalho = value;
        NotifyPropertyChanged("Cabecalho");
      }
    }

    public Nota_Fiscal_Propria_Anexos Anexos
    {
      get => myAnexos;
      private set 
      {
        myAnexos = value;
        NotifyPropertyChanged("Anexos");
      }
    }

    public bool Carregado { get; private set; } = false;

    #endregion

    #region Construtor

    /// <summary>
    /// Novo first builds an empty header; its invoice is then replaced by the given one, whose ID
    /// and Pkey Carregar later uses.
    /// </summary>
    public Nota_Fiscal_Propria(clsNota_Fiscal_Propria Nota_Fiscal)
    {
      Novo();
      myCabecalho.Nota_Fiscal = Nota_Fiscal;
    }

    public Nota_Fiscal_Propria()
    {
      Novo();
    }

    #endregion

    #region Métodos Globais

    public Exception Carregar()
    {

      ConexaoSqlClient objConexao = null;
      // Only ID and Pkey are copied, and before myCabecalho is replaced below, because the new
      // header starts with a fresh invoice object that no longer holds them.
      clsNota_Fiscal_Propria objNota = new clsNota_Fiscal_Propria(null)
                                       { ID = myCabecalho.Nota_Fiscal.ID,
                                         Pkey = myCabecalho.Nota_Fiscal.Pkey };

      Carregado = false;

      try
      {

        // One connection is shared by header and attachments and closed in finally.
        objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

        // Cabeçalho da nota fiscal
        myCabecalho = new Nota_Fiscal_Propria_Cabecalho(GlobalUtil.Sessao.Sessao_Atual, objConexao);

        // A false result becomes an informative exception returned to the caller; the header
        // reports success without reading the database when the ID is int.MinValue.
        if(myCabecalho.Carregar(objNota) == false)
        {
          Carregado = false;

          return new MensagemInformativa_Exception("A nota fiscal informada não foi encontrada.");
        }

        // Each value is read and discarded, so only what its getter does matters; the reads happen
        // here, while objConexao is still open, before finally detaches the connections.
        _ = myCabecalho.Nota_Fiscal.Filial;
        _ = myCabecalho.Nota_Fiscal.Usuario_Alteracao;
        _ = myCabecalho.Nota_Fiscal.Usuario_Criacao;
        _ = myCabecalho.Nota_Fiscal.Vendedor;
        _ = myCabecalho.Nota_Fiscal.Vendedor_2;
        _ = myCabecalho.Nota_Fiscal.Vendedor_Efetivo;
        _ = myCabecalho.Nota_Fiscal.Serie_Fiscal;
        _ = myCabecalho.Nota_Fiscal.Tipo_Movimento;

        // Raised by hand because myCabecalho was assigned directly instead of through the
        // Cabecalho setter.
        NotifyPropertyChanged("Cabecalho");

        // Anexos
        myAnexos = new Nota_Fiscal_Propria_Anexos(GlobalUtil.Sessao.Sessao_Atual, objConexao);

        // An attachment error is returned after the header has been kept and Anexos notified, with
        // Carregado left false.
        Exception exAnexos = myAnexos.Carregar(objNota);

        NotifyPropertyChanged("Anexos");

        if (exAnexos != null)
          return exAnexos;

        Carregado = true;

        return null;

      }
      catch (Exception ex)
      {
        // Any exception is handed back instead of thrown, and Carregado stays false.
        return ex;
      }
      finally
      {

        if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
          objConexao.Fechar();

        // Detaches the now-closed connection from the header and its invoice; Filial is reached
        // only when Carregado is true, that is, after it was read above while the connection was
        // open.
        myCabecalho.Conexao = null;

        if (myCabecalho.Nota_Fiscal != null)
        {

          myCabecalho.Nota_Fiscal.Conexao = null;

          if(Carregado)
          {
            if (myCabecalho.Nota_Fiscal.Filial != null)
              myCabecalho.Nota_Fiscal.Filial.Conexao = null;
          }

        }

      }

    }

    /// <summary>
    /// Resets to an empty header without a connection and no attachments; Anexos goes through its
    /// setter and raises its own change event.
    /// </summary>
    public void Novo()
    {
      myCabecalho = new Nota_Fiscal_Propria_Cabecalho(GlobalUtil.Sessao.Sessao_Atual);
      myCabecalho.Novo();
      NotifyPropertyChanged("Cabecalho");

      Anexos = null;

      Carregado = false;
    }

    /// <summary>
    /// Runs on the caller's connection; any failure propagates as an exception.
    /// </summary>
    public static void Ordenar_Itens_Por_Descricao(ConexaoSqlClient objConexao, int iFiou_ID)
    {
      Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Ordenar_Itens");
      
      objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);

      objConexao.Executar_Stored_Procedure(objSP);
    }

    /// <summary>
    /// Returns null whenever it returns; failures are rethrown after sNumero is set to empty.
    /// </summary>
    public static Exception Atribuir_Proximo_Numero(ConexaoSqlClient objConexao, int iFiou_ID, out string sNumero)
    {

      try
      {

        Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Atribuir_Proximo_Numero");

        objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);
        // Declares the @NumeroGerado output parameter; after execution sNumero is taken from
        // objSP.Retorno_Valor, so a value of 1234 becomes "1234".
        objSP.Adicionar_Parametro_Retorno("@NumeroGerado", SqlDbType.Int, 10);

        objConexao.Executar_Stored_Procedure(objSP);

        sNumero = objSP.Retorno_Valor.ToString();

        return null;

      }
      catch (Exception)
      {

        sNumero = string.Empty;
        throw;

      }

    }

    public static Exception Propagar_Numero_Nota_Fiscal(ConexaoSqlClient objConexao, int iFiou_ID)
    {
      // int.MinValue and an empty key mark an argument as absent; the ID overload sends only
      // @fiou_id.
      return _Propagar_Numero_Nota_Fiscal(objConexao, iFiou_ID, string.Empty);
    }

    public static Exception Propagar_Numero_Nota_Fiscal(ConexaoSqlClient objConexao, string sFiou_Pkey)
    {
      // Here int.MinValue suppresses @fiou_id, so only @fiou_pkey is sent.
      return _Propagar_Numero_Nota_Fiscal(objConexao, int.MinValue, sFiou_Pkey);
    }

    private static Exception _Propagar_Numero_Nota_Fiscal(ConexaoSqlClient objConexao, int iFiou_ID, string sFiou_Pkey)
    {
      try
      {

        Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Nota_Fiscal_Propria_Propagar_Numero_Nota_Fiscal");

        if (iFiou_ID != int.MinValue)
          objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, iFiou_ID, false);

        // A null, empty or whitespace-only key is treated as absent.
        if (!sFiou_Pkey.IsNullOrWhiteSpace())
          objSP.Adicionar_Parametro("@fiou_pkey", SqlDbType.VarChar, sFiou_Pkey, false);

        objConexao.Executar_Stored_Procedure(objSP);

        return null;

      }
      catch (Exception)
      {
        // Rethrown as is, so the returned value is only ever null.
        throw;
      }
    }

    #endregion

  }

  public class Nota_Fiscal_Propria_Anexos : ClasseBaseConexao, INotifyPropertyChanged
  {

    #region Atributos

    /// <summary>
    /// Stays null until Carregar runs; Download_Anexos iterates this list.
    /// </summary>
    private List<clsNota_Fiscal_Propria_Anexo> myAnexos;

    #endregion

    public event PropertyChangedEventHandler PropertyChanged;

    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #region Propriedades

    public List<clsNota_Fiscal_Propria_Anexo> Anexos
    {
      get => myAnexos;
      private set
      {
        myAnexos = value;
        NotifyPropertyChanged("Anexos");
      }
    }

    #endregion

    #region Construtores

    public Nota_Fiscal_Propria_Anexos(clsSessao objSessao) : base(objSessao) { }
    public Nota_Fiscal_Propria_Anexos(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
    public Nota_Fiscal_Propria_Anexos(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    #endregion

    #region Métodos Globais

    /// <summary>
    /// Reads attachment rows for the invoice ID and loads each attachment through its own
    /// connection built from the logon string. The list is assigned directly, so no Anexos change
    /// is raised here, and an exception partway leaves it holding only the attachments added before
    /// the failure.
    /// </summary>
    public Exception Carregar(clsNota_Fiscal_Propria objNota_Fiscal)
    {

      try
      {

        Stored_Procedure objSP = new Stored_Procedure("sp_Nota_Fiscal_Propria_Anexos_Carregar");

        objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota_Fiscal.ID, false);

        myConexao.Carregar_Stored_Procedure(objSP);

        myAnexos = new List<clsNota_Fiscal_Propria_Anexo>();

        foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
        {

          clsNota_Fiscal_Propria_Anexo objAnexo = new clsNota_Fiscal_Propria_Anexo(GlobalUtil.Sessao.Sessao_Atual,
                                                                                   GlobalUtil.Logon.String_Conexao)
          {
            ID = objRow["fioux_id"].ToString()
          };

          objAnexo.Carregar();

          // Closes and clears each attachment's own connection so the loaded objects keep no
          // connection reference.
          objAnexo.Conexao.Fechar();
          objAnexo.Conexao = null;

          myAnexos.Add(objAnexo);

        }

        return null;

      }
      catch (Exception ex)
      {
        return ex;
      }

    }

    /// <summary>
    /// Stops at the first failed download and returns its exception; listArquivos_Baixados then
    /// holds only the full paths of files copied before it. Each attachment gets a connection from
    /// Repositorio based on myConexao and its Caminho.
    /// </summary>
    public Exception Download_Anexos(string sCaminho_Local_Destino, out List<string> listArquivos_Baixados)
    { 
    
      listArquivos_Baixados = new List<string>();
      Exception Retorno = null;

      // Appends a backslash unless CALTARIX_Pegar_Direita(1) already returns one, so "C:\Temp"
      // becomes "C:\Temp\" and file names can be concatenated directly.
      if (sCaminho_Local_Destino.CALTARIX_Pegar_Direita(1) != @"\")
        sCaminho_Local_Destino += @"\";

      foreach (clsNota_Fiscal_Propria_Anexo objAnexo in myAnexos)
      {

        ConexaoSqlClient objConexao = null;

        try
        {

          objConexao = Repositorio.Pegar_Conexao_Por_Caminho_Completo(myConexao, objAnexo.Caminho);

          Retorno = Repositorio.Download_Arquivo(objConexao, objAnexo.Caminho, objAnexo.Arquivo + objAnexo.Extensao, sCaminho_Local_Destino);

          if(Retorno == null)
          {
            // Local path is folder plus Arquivo plus Extensao, the same name passed to
            // Download_Arquivo.
            listArquivos_Baixados.Add(sCaminho_Local_Destino + objAnexo.Arquivo + objAnexo.Extensao);
          }
          else
          {
            break;
          }

        }
        catch (Exception ex)
        {

          Retorno = ex;

          break;
        }
        finally
        {

          // Errors from closing are swallowed so they never replace the download result in
          // Retorno.
          try
          {
            objConexao.Fechar();
          }
          catch { }

        }

      }

      return Retorno;

    }

    #endregion

  }

  public class Nota_Fiscal_Propria_Cabecalho : ClasseBaseConexao, INotifyPropertyChanged
  {

    #region Atributos

    private clsNota_Fiscal_Propria myNota_Fiscal;

    #endregion

    public event PropertyChangedEventHandler PropertyChanged;

    private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
    {
      PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    #region Propriedades

    public clsNota_Fiscal_Propria Nota_Fiscal
    {
      get => myNota_Fiscal;
      set 
      {
        myNota_Fiscal = value;
        NotifyPropertyChanged("Nota_Fiscal");
      }
    }

    #endregion

    #region Construtores

    public Nota_Fiscal_Propria_Cabecalho(clsSessao objSessao) : base(objSessao) { }
    public Nota_Fiscal_Propria_Cabecalho(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
    public Nota_Fiscal_Propria_Cabecalho(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    #endregion

    #region Métodos Globais

    /// <summary>
    /// Creates a blank invoice bound to this header's connection; the field is assigned directly,
    /// so no Nota_Fiscal change is raised.
    /// </summary>
    public void Novo()
    {
      myNota_Fiscal = new clsNota_Fiscal_Propria(GlobalUtil.Sessao.Sessao_Atual, myConexao);
    }

    /// <summary>
    /// Always replaces the current invoice with a fresh one on this header's connection. With an ID
    /// of int.MinValue nothing is read and true is returned; otherwise ID and Pkey are copied,
    /// Carregar_Colecoes is set to false, and the invoice's own Carregar result is returned.
    /// </summary>
    public bool Carregar(clsNota_Fiscal_Propria objNota_Fiscal)
    {

      myNota_Fiscal = new clsNota_Fiscal_Propria(GlobalUtil.Sessao.Sessao_Atual, myConexao);

      if(objNota_Fiscal.ID != int.MinValue)
      { 

        myNota_Fiscal.ID = objNota_Fiscal.ID;
        myNota_Fiscal.Pkey = objNota_Fiscal.Pkey;
        myNota_Fiscal.Carregar_Colecoes = false;

        return myNota_Fiscal.Carregar();

      }
      else
        return true;

    }

    #endregion

  }

}
