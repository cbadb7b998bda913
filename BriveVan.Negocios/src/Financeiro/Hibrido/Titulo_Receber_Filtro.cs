/*
 * Holds the filter values a caller sets before the receivable-title grid query runs. Defaults are
 * Exibir_Todos, Emissao, no date range, empty texts, cleared flags and null lookups.
 */
using System;
using BriveVan.Objetos;


namespace BriveVan.Negocios.Financeiro.Hibrido
  {
  public class Titulo_Receber_Filtro
    {
    #region Enums
    /// <summary>
    /// These numbers are what the query sends. Exibir_Todos is -1 and the others run from 1 to 4,
    /// so no member has the value 0.
    /// </summary>
    public enum eDesdobramento
      {
      Exibir_Todos = -1,
      Exibir_Apenas_Titulos_Finais = 1,
      Exibir_Apenas_Titulos_Foram_Desdobrados = 2,
      Exibir_Apenas_Titulos_Oriundos_Desdobramento = 3,
      Exibir_Apenas_Titulos_Nunca_Desdobrados = 4,
      }

    public enum eTipoData
      {
      Vencimento = 0,
      Emissao = 1,
      Quitacao = 2,
      }
    #endregion

    #region Desdobramento
    public eDesdobramento Desdobramento { get; set; } = eDesdobramento.Exibir_Todos;
    /// <summary>
    /// Read-only cast of Desdobramento; for example, Exibir_Apenas_Titulos_Finais gives 1.
    /// </summary>
    public int Desdobramento_Int
      {
      get { return (int)Desdobramento; }
      }
    #endregion
    #region Tipo_Data
    public eTipoData Tipo_Data { get; set; } = eTipoData.Emissao;
    #endregion
    #region Data_Inicial, Data_Final
    /// <summary>
    /// Data_Inicial and Data_Final reach the query only when this flag is true, so setting the
    /// dates alone is not enough.
    /// </summary>
    public bool Data_Preenchida { get; set; } = false;
    public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
    public DateTime Data_Final { get; set; } = DateTime.MinValue;
    #endregion
    #region Texto_Parcial_Documento
    public string Texto_Parcial_Documento { get; set; } = string.Empty;
    #endregion
    #region Texto_Parcial_Descricao
    public string Texto_Parcial_Descricao { get; set; } = string.Empty;
    #endregion
    #region Texto_Parcial_Observacoes
    public string Texto_Parcial_Observacoes { get; set; } = string.Empty;
    #endregion
    #region Texto_Parcial_Pagador
    public string Texto_Parcial_Pagador { get; set; } = string.Empty;
    #endregion
    #region Apenas_Posicao_Parcial, Apenas_Posicao_Pendentes, Apenas_Posicao_Liquidado
    public bool Apenas_Posicao_Parcial { get; set; } = false;
    public bool Apenas_Posicao_Pendentes { get; set; } = false;
    public bool Apenas_Posicao_Liquidado { get; set; } = false;
    #endregion
    #region Filial
    /// <summary>
    /// For each of the three lookups, null means its parameter is sent as DBNull; otherwise only
    /// its ID is used.
    /// </summary>
    public clsFilial Filial { get; set; }
    #endregion
    #region Carteira
    public clsCarteira_Titulo Carteira { get; set; }
    #endregion
    #region Tipo_Pagamento
    public clsTipo_Pagamento Tipo_Pagamento { get; set; }
    #endregion
    }
  }
