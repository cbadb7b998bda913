/*
 * Declares two property-only classes with no behaviour of their own: a filter holding a branch
 * object, a date range and one flag, and a row shape holding identifiers, descriptive texts, three
 * decimal amounts and several dates.
 */
using System;


using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Global;
using BriveVan.Objetos;

namespace BriveVan.Negocios.Financeiro.Movimentacao_Financeira
{
   public class Movimentacao_Financeira_Filtro
   {
      public clsFilial Filial { get; set; }

      /// <summary>
      /// Both bounds start at DateTime.MinValue, not null, so an unset bound can be told apart from
      /// a set one only by comparing it with MinValue.
      /// </summary>
      public DateTime Data_Inicial { get; set; } = DateTime.MinValue;
      public DateTime Data_Final   { get; set; } = DateTime.MinValue;

      public bool Apenas_Moviment_Quitacao_Estorno { get; set; } = false;
   }

   public class Movimentacao_Financeira_GridCol
   {
      /// <summary>
      /// Numeric IDs default to int.MinValue and every text field defaults to an empty string, so a
      /// freshly built row never carries null strings.
      /// </summary>
      public int GridCol_ID { get; set; } = int.MinValue;
      public string GridCol_Pkey { get; set; } = string.Empty;

      public int GridCol_Titulo_ID { get; set; } = int.MinValue;
      public string GridCol_Titulo_Pkey { get; set; } = string.Empty;

      public string GridCol_Filial { get; set; } = string.Empty;
      public string GridCol_Mofi_Desc { get; set; } = string.Empty;

      public decimal GridCol_Valor { get; set; } = 0m;
      public decimal GridCol_Valor_Quitacao { get; set; } = 0m;
      public decimal GridCol_Valor_Estorno { get; set; } = 0m;

      public string GridCol_Documento { get; set; } = string.Empty;
      public string GridCol_Fantasia { get; set; } = string.Empty;
      public System.DateTime GridCol_Data_Movimento { get; set; } = DateTime.MinValue;

      public System.DateTime GridCol_Data_Registro { get; set; } = DateTime.MinValue;
      /// <summary>
      /// The statement date is the only nullable date; the other dates use DateTime.MinValue as
      /// their empty value.
      /// </summary>
      public DateTime? GridCol_Data_Extrato { get; set; } = null;

      public string GridCol_Banco { get; set; } = string.Empty;
      public string GridCol_Banco_Conta { get; set; } = string.Empty;

      public string GridCol_Plano_Conta { get; set; } = string.Empty;

      public DateTime GridCol_Emissao { get; set; } = DateTime.MinValue;

   }
}
