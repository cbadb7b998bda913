/*
 * Loads the rows of a billing monitor grid by running one stored procedure and turning its DataSet
 * into Monitor_GridCol items through Monitor_GridCol.Preencher_Itens. The two public overloads
 * funnel into one private method: a filtered refresh sends branch, date range and date type from a
 * Filtro, while a forced-ID refresh sends only a null @Filial and passes the ID list to
 * Preencher_Itens instead. A busy flag, CALTARIX_Trabalhando, is set around each refresh so
 * overlapping calls return an empty list, and every change of the flag raises
 * CALTARIX_Trabalho_Changed. The procedure runs on a thread-pool task over its own connection.
 */
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace BriveVan.Negocios.DFe.Monitor
{
  public class Monitor : ClasseBaseNegocios
  {

    #region Evento Alteração propriedade CALTARIX_Trabalhando
    // https://msdn.microsoft.com/en-us/library/wkze6zbh%28v=vs.110%29.aspx?f=255&MSPPError=-2147217396

    public class CALTARIX_Trabalho_EventArgs : EventArgs
    {
      public bool CALTARIX_Trabalhando { get; private set; }

      public CALTARIX_Trabalho_EventArgs(bool trabalhando)
      {
        CALTARIX_Trabalhando = trabalhando;
      }
    }

    /// <summary>
    /// Raised only from the CALTARIX_Trabalhando setter when the value really changes, carrying the
    /// new value, on whatever thread performed the set.
    /// </summary>
    public event EventHandler<CALTARIX_Trabalho_EventArgs> CALTARIX_Trabalho_Changed;
    #endregion

    /// <summary>
    /// Starts false so the first refresh is allowed to run.
    /// </summary>
    private bool myCALTARIX_Trabalhando = false;

    #region Construtor

    public Monitor(string sID_Sessao, string sString_Conexao) : base(sID_Sessao, sString_Conexao) { }

    #endregion

    public bool CALTARIX_Trabalhando
    {
      get { return myCALTARIX_Trabalhando; }
      set
      {

        // Setting the same value again raises no event, so listeners see exactly one true followed
        // by one false per refresh.
        if (myCALTARIX_Trabalhando == value) return;

        myCALTARIX_Trabalhando = value;

        // https://docs.microsoft.com/pt-br/dotnet/api/system.eventhandler?view=netframework-4.8
        CALTARIX_Trabalho_Changed?.Invoke(this, new CALTARIX_Trabalho_EventArgs(myCALTARIX_Trabalhando));
      }
    }

    #region Métodos Globais

    /// <summary>
    /// Atualizar grid sem filtro (atualizar os pedidos em específico)
    /// </summary>
    /// <param name="Forcar_ID"></param>
    /// <returns></returns>
    public async Task<List<Monitor_GridCol>> Atualizar_Grid(List<int> Forcar_ID)
    {
      // Passes null filters; the private overload takes its forced-ID branch whenever the list
      // holds at least one ID.
      return await Atualizar_Grid(null, Forcar_ID);
    }

    /// <summary>
    /// Atualizar grid com filtro (atualize os pedidos de acordo com os filtros)
    /// </summary>
    /// <param name="filtros"></param>
    /// <returns></returns>
    public async Task<List<Monitor_GridCol>> Atualizar_Grid(Filtro filtros)
    {
      // A null ID list makes the private overload build every parameter from filtros.
      return await Atualizar_Grid(filtros, null);
    }

    #endregion

    private async Task<List<Monitor_GridCol>> Atualizar_Grid(Filtro filtros, List<int> Forcar_ID)
    {
      // A call arriving while another refresh is in flight gets an empty list at once, not the
      // other call's result.
      if (CALTARIX_Trabalhando) return new List<Monitor_GridCol>();

      CALTARIX_Trabalhando = true;

      Stored_Procedure objSP = new Stored_Procedure("sp_Negocios_Faturamento_Monitor_Atualizar_Grid");

      // In this branch only @Filial is added, as DBNull, and the date parameters are not added at
      // all; the IDs themselves go to Preencher_Itens, not to the procedure.
      if (Forcar_ID != null && Forcar_ID.Count > 0)
      {
        objSP.Adicionar_Parametro("@Filial", System.Data.SqlDbType.VarChar, DBNull.Value, false);
      }
      else
      {
        if (filtros.Filial != null) objSP.Adicionar_Parametro("@Filial", System.Data.SqlDbType.VarChar, filtros.Filial.ID, false);
        else objSP.Adicionar_Parametro("@Filial", System.Data.SqlDbType.VarChar, DBNull.Value, false);

        // DateTime.MinValue is Filtro's default and means no date range; Data_Final is sent as it
        // stands even if it was left at MinValue.
        if (filtros.Data_Inicial != DateTime.MinValue)
        {
          objSP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, filtros.Data_Inicial, false);
          objSP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, filtros.Data_Final, false);

          // Emissao maps to "E" and Faturamento_Programado to "P"; any other enum value falls back
          // to "E".
          if (filtros.Tipo_Data == Filtro.eTipoData.Emissao) objSP.Adicionar_Parametro("@Tipo_Data", System.Data.SqlDbType.Char, "E", false);
          else if (filtros.Tipo_Data == Filtro.eTipoData.Faturamento_Programado) objSP.Adicionar_Parametro("@Tipo_Data", System.Data.SqlDbType.Char, "P", false);
          // padrão, emissão
          else objSP.Adicionar_Parametro("@Tipo_Data", System.Data.SqlDbType.Char, "E", false);
        }
        else
        {
          objSP.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, DBNull.Value, false);
          objSP.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, DBNull.Value, false);

          objSP.Adicionar_Parametro("@Tipo_Data", System.Data.SqlDbType.Char, DBNull.Value, false);
        }
      }

      try
      {
        // Task.Run moves the blocking database call off the caller's thread; after the await,
        // objSP.Retorno_DataSet holds the result.
        await Task.Run(() => _Carregar_Stored_Procedure(objSP));

        // Sendo assíncrono, nunca pode ser a própria "myConexao" que recebeu a "Stored_Procedure", assim eu
        // evito conflitos, então eu estou usando uma nova conexão aqui, "_Carregar_Stored_Procedure".
        List<Monitor_GridCol> Itens = Monitor_GridCol.Preencher_Itens(objSP.Retorno_DataSet, Forcar_ID);

        return Itens;
      }
      finally
      {
        // Clearing the flag in finally means an exception from the procedure or from
        // Preencher_Itens still releases the guard and raises the change event.
        CALTARIX_Trabalhando = false;
      }

    }

    /// <summary>
    /// Builds a fresh connection from myString_Conexao on every call and closes it afterwards only
    /// if it is still open.
    /// </summary>
    private void _Carregar_Stored_Procedure(Stored_Procedure objSP)
    {

      ConexaoSqlClient objConexao = null;

      try
      {
        objConexao = new ConexaoSqlClient(myString_Conexao);

        objConexao.Carregar_Stored_Procedure(objSP);
      }
      finally
      {
        if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
          objConexao.Fechar();
      }

    }

    #region Classes

    public class Filtro
    {

      public enum eTipoData
      {
        Emissao,
        Faturamento_Programado
      }

      public eTipoData Tipo_Data { get; set; } = eTipoData.Emissao;
      public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
      public DateTime Data_Final { get; set; } = DateTime.MinValue;
      public clsFilial Filial { get; set; } = null;

    }

    #endregion

  }
}
