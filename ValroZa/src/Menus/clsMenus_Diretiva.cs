using System;
using System.Collections.Generic;
using System.Linq;

namespace ValroZa.Menus
{
  // Uma linha de CALTARIX_Admin_ATMOS_Menu_Diretiva.
  internal class clsMenus_Diretiva
  {
    internal const string cntRotulo_Menu = "Menu";

    internal string ID { get; set; } = string.Empty;

    // Null quando a coluna está NULL no banco: a diretiva não ficou amarrada a item nenhum.
    internal Guid? Menu_ID { get; set; }

    internal string Nome { get; set; } = string.Empty;

    internal string Descricao { get; set; } = string.Empty;

    // null = vale em qualquer contrato; não é 0 (que é o contrato da própria CALTARIX).
    internal int? Contrato_ID { get; set; }

    internal static clsMenus_Diretiva De_Linha(System.Data.DataRow row)
    {
      // The ID is trimmed on read, so Descrever matches the typed ID even if the column pads it.
      clsMenus_Diretiva objDiretiva = new clsMenus_Diretiva() { ID = row["atmdr_id"].ToString().Trim() };

      // Guid.Parse throws if the column holds something that is not a Guid.
      objDiretiva.Menu_ID = row["atmdr_atmnu_id"] != DBNull.Value ? Guid.Parse(row["atmdr_atmnu_id"].ToString()) : (Guid?)null;
      objDiretiva.Nome = row["atmdr_nome"].ToString();
      objDiretiva.Descricao = row["atmdr_descricao"].ToString();
      objDiretiva.Contrato_ID = row["atmdr_especifico_conts_id"] != DBNull.Value ? Convert.ToInt32(row["atmdr_especifico_conts_id"]) : (int?)null;

      return objDiretiva;
    }

    // O que fica no histórico e serve para comparar a linha com o banco.
    internal string Descrever()
    {
      return string.Join("\r\n", Campos().Select(c => c.Key + ": " + c.Value));
    }

    /// <summary>
    /// Compares by position. This relies on both lists coming from Campos in the same order.
    /// </summary>
    internal static string Diferencas(clsMenus_Diretiva objAntes, clsMenus_Diretiva objDepois)
    {
      List<KeyValuePair<string, string>> lstAntes = objAntes.Campos();
      List<KeyValuePair<string, string>> lstDepois = objDepois.Campos();
      List<string> lstMudanca = new List<string>();

      for (int i = 0; i < lstAntes.Count; i++)
      {
        if (lstAntes[i].Value != lstDepois[i].Value)
        {
          lstMudanca.Add(lstAntes[i].Key + ": " + Exibir(lstAntes[i].Value) + " => " + Exibir(lstDepois[i].Value));
        }
      }

      return lstMudanca.Count > 0 ? string.Join("\r\n", lstMudanca) : "Nenhum campo mudou.";
    }

    private static string Exibir(string sValor)
    {
      return string.IsNullOrEmpty(sValor) ? "(vazio)" : sValor;
    }

    // Mesma lista serve ao Descrever e ao Diferencas e segue a ordem do formulário.
    private List<KeyValuePair<string, string>> Campos()
    {
      return new List<KeyValuePair<string, string>>
      {
        new KeyValuePair<string, string>("ID", ID),
        new KeyValuePair<string, string>("Nome", (Nome ?? string.Empty).Trim()),
        new KeyValuePair<string, string>(cntRotulo_Menu, Menu_ID != null ? Menu_ID.Value.ToString().ToUpper() : string.Empty),
        new KeyValuePair<string, string>("Só no contrato", Contrato_ID != null ? Contrato_ID.Value.ToString() : string.Empty),
        new KeyValuePair<string, string>("Descrição", (Descricao ?? string.Empty).Trim())
      };
    }
  }
}
