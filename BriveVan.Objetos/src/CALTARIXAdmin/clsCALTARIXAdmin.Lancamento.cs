/*
 * Represents one entry whose properties mirror the columns of a single record. Carregar, Inserir,
 * Atualizar and Excluir move it between the object and the database through stored procedures,
 * rethrowing failures through Erros.Traduzir_Erro. Carregar, Atualizar and Excluir need ID set
 * first and otherwise throw a translated CampoNaoPreenchido_Exception, while Inserir sets ID from
 * the returned row. Inserir and Atualizar share _Adicionar_Parametros_Campos, so both send the
 * same fields under the same blank-to-null rules. The Pegar_ methods, Calcular_Horas and
 * Lancar_Deslocamento work only from their arguments (plus the session ID where bound) and leave
 * the properties unchanged.
 */
using System;
using System.Data;

using CALTARIX;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos.CALTARIXAdmin
{
  public class clsCALTARIX_Admin_Lancamento : ClasseBase
  {
    /// <summary>
    /// Identifiers are kept as strings and bound to Int parameters when sent. A blank optional ID
    /// (every one except Contrato_ID) is sent as DBNull.
    /// </summary>
    public string ID { get; set; } = string.Empty;
    public string Contrato_ID { get; set; } = string.Empty;
    public string Evento_ID { get; set; } = string.Empty;
    public string Contrato_Evento_ID { get; set; } = string.Empty;
    /// <summary>
    /// A new entry defaults to today's date and a quantity of 1 until Carregar or the caller
    /// overwrites them.
    /// </summary>
    public DateTime Data { get; set; } = DateTime.Today;
    public decimal Quantidade { get; set; } = decimal.One;
    public decimal Unitario { get; set; }
    public string Observacoes { get; set; } = string.Empty;
    public string Observacoes_Internas { get; set; } = string.Empty;
    /// <summary>
    /// Lote, Fatura_ID and the two hour figures have private setters and are filled only by
    /// Carregar; Inserir and Atualizar never send them.
    /// </summary>
    public string Lote { get; private set; } = string.Empty;
    public string Fatura_ID { get; private set; } = string.Empty;

    // Técnico e horário
    public string Tecnico_ID { get; set; } = string.Empty;
    /// <summary>
    /// Times are held as text in hh:mm form. Carregar writes them that way, and
    /// _Adicionar_Parametros_Campos parses them back with TimeSpan.Parse.
    /// </summary>
    public string Hora_Inicio { get; set; } = string.Empty;
    public string Hora_Fim { get; set; } = string.Empty;
    public string Local_ID { get; set; } = string.Empty;
    public bool Exige_Horario { get; set; }
    public bool Exige_Tecnico { get; set; }
    public decimal Horas_Minimo { get; private set; }
    public decimal Horas_Deslocamento { get; private set; }

    public clsCALTARIX_Admin_Lancamento(clsSessao objSessao) : base(objSessao) { }
    public clsCALTARIX_Admin_Lancamento(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
    public clsCALTARIX_Admin_Lancamento(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

    /// <summary>
    /// Returns false when no row matches ID, leaving the properties as they were. Otherwise it
    /// overwrites the loaded properties from the first row and marks the object loaded.
    /// </summary>
    public bool Carregar()
    {
      if (string.IsNullOrWhiteSpace(ID))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Lancamento_Carregar_ID");

      objProcedure.Adicionar_Parametro("@clanc_id", System.Data.SqlDbType.Int, ID, false);

      try
      {
        myConexao.Carregar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcecao)
      {
        throw Erros.Traduzir_Erro(objExcecao);
      }

      if (objProcedure.Retorno_DataSet.Tables[0].Rows.Count == 0) return false;

      DataRow objLinha = objProcedure.Retorno_DataSet.Tables[0].Rows[0];

      ID = objLinha["clanc_id"].ToString();
      Contrato_ID = objLinha["clanc_conts_id"].ToString();
      Evento_ID = objLinha["clanc_cevcb_id"].ToString();
      Contrato_Evento_ID = objLinha["clanc_cctev_id"].ToString();
      Data = Convert.ToDateTime(objLinha["clanc_data"]);
      Quantidade = Convert.ToDecimal(objLinha["clanc_quantidade"]);
      Unitario = Convert.ToDecimal(objLinha["clanc_unitario"]);
      Observacoes = objLinha["clanc_observacoes"].ToString().Trim();
      Observacoes_Internas = objLinha["clanc_observacoes_internas"].ToString().Trim();
      Fatura_ID = objLinha["clanc_fatura_id"].ToString();

      Tecnico_ID = objLinha["clanc_empl_fkey"].ToString().Trim();
      // A null time column becomes an empty string. Otherwise the TimeSpan is formatted as
      // two-digit hours and minutes, so 8 h 5 min gives "08:05".
      Hora_Inicio = objLinha["clanc_hora_inicio"] == DBNull.Value ? string.Empty : ((TimeSpan)objLinha["clanc_hora_inicio"]).ToString(@"hh\:mm");
      Hora_Fim = objLinha["clanc_hora_fim"] == DBNull.Value ? string.Empty : ((TimeSpan)objLinha["clanc_hora_fim"]).ToString(@"hh\:mm");
      Local_ID = objLinha["clanc_cclcl_id"].ToString();
      Lote = objLinha["clanc_lote"].ToString();
      Horas_Minimo = Convert.ToDecimal(objLinha["clanc_horas_minimo"]);
      Horas_Deslocamento = Convert.ToDecimal(objLinha["clanc_horas_deslocamento"]);

      // Disposed only after every needed value has been copied into the properties as strings or
      // numbers.
      objProcedure.Retorno_DataSet.Dispose();

      myCarregado = true;

      return true;
    }

    /// <summary>
    /// Needs no ID. It sends the session ID followed by the shared field parameters, then takes the
    /// new ID from the clanc_id column of the first returned row and marks the object loaded. Lote,
    /// Fatura_ID and the hour figures keep their previous values, because only the ID is read back.
    /// </summary>
    public void Inserir()
    {
      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Lancamento_Inserir");

      objProcedure.Adicionar_Parametro("@clanc_sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);
      _Adicionar_Parametros_Campos(objProcedure);

      try
      {
        myConexao.Carregar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcpcao)
      {
        throw Erros.Traduzir_Erro(objExcpcao);
      }

      ID = objProcedure.Retorno_DataSet.Tables[0].Rows[0]["clanc_id"].ToString();

      objProcedure.Retorno_DataSet.Dispose();

      myCarregado = true;
    }

    /// <summary>
    /// Sends ID first and then the same fields Inserir sends. The private-set properties such as
    /// Fatura_ID are not refreshed here; Carregar reloads them.
    /// </summary>
    public void Atualizar()
    {
      if (string.IsNullOrWhiteSpace(ID))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Lancamento_Atualizar");

      objProcedure.Adicionar_Parametro("@clanc_id", System.Data.SqlDbType.Int, ID, false);
      _Adicionar_Parametros_Campos(objProcedure);

      try
      {
        myConexao.Executar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExceacao)
      {
        throw Erros.Traduzir_Erro(objExceacao);
      }

      myCarregado = true;
    }

    /// <summary>
    /// Deletes by ID only, leaving the object's properties, ID and loaded flag as they were.
    /// </summary>
    public void Excluir()
    {
      if (string.IsNullOrWhiteSpace(ID))
        throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID"));

      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Lancamento_Excluir");

      objProcedure.Adicionar_Parametro("@clanc_id", System.Data.SqlDbType.Int, ID, false);

      try
      {
        myConexao.Executar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcecao)
      {
        throw Erros.Traduzir_Erro(objExcecao);
      }
    }

    public DataTable Pegar_Contratos()
    {
      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Lancamento_Pegar_Contratos");

      try
      {
        myConexao.Carregar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcecao)
      {
        throw Erros.Traduzir_Erro(objExcecao);
      }

      return objProcedure.Retorno_DataSet.Tables[0];
    }

    /// <summary>
    /// Returns the first result table for the contract and date. dData is bound as a Date
    /// parameter, so its time part does not reach the procedure.
    /// </summary>
    public DataTable Pegar_Eventos(string sContrato_ID, DateTime dData)
    {
      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Lancamento_Pegar_Eventos");

      objProcedure.Adicionar_Parametro("@conts_id", System.Data.SqlDbType.Int, sContrato_ID, false);
      objProcedure.Adicionar_Parametro("@Data", System.Data.SqlDbType.Date, dData, false);

      try
      {
        myConexao.Carregar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcecao)
      {
        throw Erros.Traduzir_Erro(objExcecao);
      }

      return objProcedure.Retorno_DataSet.Tables[0];
    }

    /// <summary>
    /// A blank or null technician ID is sent as DBNull rather than as an empty Char value.
    /// </summary>
    public DataTable Pegar_Tecnicos(string sTecnico_ID)
    {
      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Lancamento_Pegar_Tecnicos");

      objProcedure.Adicionar_Parametro(
        "@empl_pkey",
        System.Data.SqlDbType.Char,
        !string.IsNullOrWhiteSpace(sTecnico_ID) ? (object)sTecnico_ID : DBNull.Value,
        false
      );

      try
      {
        myConexao.Carregar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcecao)
      {
        throw Erros.Traduzir_Erro(objExcecao);
      }

      return objProcedure.Retorno_DataSet.Tables[0];
    }

    public DataTable Pegar_Locais(string sContrato_ID)
    {
      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Lancamento_Pegar_Locais");

      objProcedure.Adicionar_Parametro("@conts_id", System.Data.SqlDbType.Int, sContrato_ID, false);

      try
      {
        myConexao.Carregar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcecao)
      {
        throw Erros.Traduzir_Erro(objExcecao);
      }

      return objProcedure.Retorno_DataSet.Tables[0];
    }

    /// <summary>
    /// Works from its arguments alone, not from the properties. Blank optional IDs and times go out
    /// as DBNull, and non-blank times must parse with TimeSpan.Parse: "08:30" becomes 8 h 30 min,
    /// while "8h30" throws FormatException before the procedure runs.
    /// </summary>
    public DataRow Calcular_Horas(string sContrato_ID, string sEvento_ID, string sContrato_Evento_ID, string sLocal_ID, string sHora_Inicio, string sHora_Fim)
    {
      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Lancamento_Calcular_Horas");

      objProcedure.Adicionar_Parametro("@conts_id", System.Data.SqlDbType.Int, sContrato_ID, false);
      objProcedure.Adicionar_Parametro("@cevcb_id", System.Data.SqlDbType.Int, !string.IsNullOrWhiteSpace(sEvento_ID) ? (object)sEvento_ID : DBNull.Value, false);
      objProcedure.Adicionar_Parametro("@cctev_id", System.Data.SqlDbType.Int, !string.IsNullOrWhiteSpace(sContrato_Evento_ID) ? (object)sContrato_Evento_ID : DBNull.Value, false);
      objProcedure.Adicionar_Parametro("@cclcl_id", System.Data.SqlDbType.Int, !string.IsNullOrWhiteSpace(sLocal_ID) ? (object)sLocal_ID : DBNull.Value, false);
      objProcedure.Adicionar_Parametro("@Hora_Inicio", System.Data.SqlDbType.Time, string.IsNullOrWhiteSpace(sHora_Inicio) ? DBNull.Value : (object)TimeSpan.Parse(sHora_Inicio), false);
      objProcedure.Adicionar_Parametro("@Hora_Fim", System.Data.SqlDbType.Time, string.IsNullOrWhiteSpace(sHora_Fim) ? DBNull.Value : (object)TimeSpan.Parse(sHora_Fim), false);

      try
      {
        myConexao.Carregar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcecao)
      {
        throw Erros.Traduzir_Erro(objExcecao);
      }

      // This indexes Rows[0] directly, unlike the lookups here that return null, so an empty
      // result throws IndexOutOfRangeException.
      return objProcedure.Retorno_DataSet.Tables[0].Rows[0];
    }

    /// <summary>
    /// Passes the contract, location and date as given and maps blank technician and note arguments
    /// to DBNull. The notes are not trimmed here, unlike in _Adicionar_Parametros_Campos. It adds
    /// the session ID and reads nothing back.
    /// </summary>
    public void Lancar_Deslocamento(string sContrato_ID, string sLocal_ID, DateTime dData, string sTecnico_ID, string sObservacoes, string sObservacoes_Internas)
    {
      Stored_Procedure objProcedure = new Stored_Procedure("sp_clsCALTARIX_Admin_Lancamento_Lancar_Deslocamento");

      objProcedure.Adicionar_Parametro("@conts_id", System.Data.SqlDbType.Int, sContrato_ID, false);
      objProcedure.Adicionar_Parametro("@cclcl_id", System.Data.SqlDbType.Int, sLocal_ID, false);
      objProcedure.Adicionar_Parametro("@Data", System.Data.SqlDbType.Date, dData, false);
      objProcedure.Adicionar_Parametro("@empl_pkey", System.Data.SqlDbType.Char, !string.IsNullOrWhiteSpace(sTecnico_ID) ? (object)sTecnico_ID : DBNull.Value, false);
      objProcedure.Adicionar_Parametro("@Observacoes", System.Data.SqlDbType.VarChar, !string.IsNullOrWhiteSpace(sObservacoes) ? (object)sObservacoes : DBNull.Value, false);
      objProcedure.Adicionar_Parametro("@Observacoes_Internas", System.Data.SqlDbType.VarChar, !string.IsNullOrWhiteSpace(sObservacoes_Internas) ? (object)sObservacoes_Internas : DBNull.Value, false);
      objProcedure.Adicionar_Parametro("@sessa_id", System.Data.SqlDbType.Int, mySessao.ID, false);

      try
      {
        myConexao.Executar_Stored_Procedure(objProcedure);
      }
      catch (Exception objExcecao)
      {
        throw Erros.Traduzir_Erro(objExcecao);
      }
    }

    /// <summary>
    /// Adds the field parameters that Inserir and Atualizar share, after each method's own leading
    /// parameter. Optional IDs, notes and times go out as DBNull when blank, and notes are trimmed.
    /// Contrato_ID, Data, Quantidade and Unitario are always sent as they are. A non-blank time
    /// that TimeSpan.Parse rejects throws before any procedure call.
    /// </summary>
    private void _Adicionar_Parametros_Campos(Stored_Procedure objSP)
    {
      objSP.Adicionar_Parametro("@clanc_empl_fkey", System.Data.SqlDbType.Char, !string.IsNullOrWhiteSpace(Tecnico_ID) ? (object)Tecnico_ID : DBNull.Value, false);
      objSP.Adicionar_Parametro("@clanc_conts_id", System.Data.SqlDbType.Int, Contrato_ID, false);
      objSP.Adicionar_Parametro("@clanc_cevcb_id", System.Data.SqlDbType.Int, !string.IsNullOrWhiteSpace(Evento_ID) ? (object)Evento_ID : DBNull.Value, false);
      objSP.Adicionar_Parametro("@clanc_cctev_id", System.Data.SqlDbType.Int, !string.IsNullOrWhiteSpace(Contrato_Evento_ID) ? (object)Contrato_Evento_ID : DBNull.Value, false);
      objSP.Adicionar_Parametro("@clanc_data", System.Data.SqlDbType.Date, Data, false);
      objSP.Adicionar_Parametro("@clanc_quantidade", System.Data.SqlDbType.Decimal, Quantidade, false);
      objSP.Adicionar_Parametro("@clanc_unitario", System.Data.SqlDbType.Decimal, Unitario, false);
      objSP.Adicionar_Parametro("@clanc_observacoes", System.Data.SqlDbType.VarChar, !string.IsNullOrWhiteSpace(Observacoes) ? (object)Observacoes.Trim() : DBNull.Value, false);
      objSP.Adicionar_Parametro("@clanc_observacoes_internas", System.Data.SqlDbType.VarChar, !string.IsNullOrWhiteSpace(Observacoes_Internas) ? (object)Observacoes_Internas.Trim() : DBNull.Value, false);
      objSP.Adicionar_Parametro("@clanc_hora_inicio", System.Data.SqlDbType.Time, string.IsNullOrWhiteSpace(Hora_Inicio) ? DBNull.Value : (object)TimeSpan.Parse(Hora_Inicio), false);
      objSP.Adicionar_Parametro("@clanc_hora_fim", System.Data.SqlDbType.Time, string.IsNullOrWhiteSpace(Hora_Fim) ? DBNull.Value : (object)TimeSpan.Parse(Hora_Fim), false);
      objSP.Adicionar_Parametro("@clanc_cclcl_id", System.Data.SqlDbType.Int, !string.IsNullOrWhiteSpace(Local_ID) ? (object)Local_ID : DBNull.Value, false);
    }
  }
}
