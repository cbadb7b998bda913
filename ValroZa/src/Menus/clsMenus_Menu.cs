/*
 * Holds one menu item row in memory. The page column packs the item type into its first character:
 * De_Linha splits it into Tipo and Tela, and Pagina joins them back. Descrever and Diferencas both
 * build on Campos to produce the text compared and stored as history. ID and Esquema_ID are not
 * part of that text, so the comparison and the history never show them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ValroZa.Menus
{
  internal class clsMenus_Menu
  {
    internal Guid ID { get; set; }

    internal Guid Esquema_ID { get; set; }

    /// <summary>
    /// Derived from the page prefix when loaded, and written back only through Pagina.
    /// </summary>
    internal eMenus_Tipo Tipo { get; set; }

    internal string Classificacao { get; set; } = string.Empty;

    internal string Nome_PT { get; set; } = string.Empty;

    internal string Nome_EN { get; set; } = string.Empty;

    internal string Nome_ES { get; set; } = string.Empty;

    internal string Nome_DE { get; set; } = string.Empty;

    internal string Namespace { get; set; } = string.Empty;

    internal string Tela { get; set; } = string.Empty;

    internal bool CRUD { get; set; }

    internal bool Impressao { get; set; }

    internal string Icone { get; set; } = string.Empty;

    // A pagina é como a coluna atmnu_pagina guarda: o prefixo marca o tipo.
    internal string Pagina
    {
      // Round trip with De_Linha: Tela "Cad" as Tela_Cheia gives "!Cad". Rota_Web adds nothing
      // because Tela already keeps its leading '/'. Grupo falls to default and has no page.
      get
      {
        string sTela = (Tela ?? string.Empty).Trim();

        switch (Tipo)
        {
          case eMenus_Tipo.Tela:
            return sTela;

          case eMenus_Tipo.Tela_Cheia:
            return '!' + sTela;

          case eMenus_Tipo.Fora_ATMOS:
            return '*' + sTela;

          case eMenus_Tipo.Painel_Controle:
            return '#' + sTela;

          case eMenus_Tipo.Rota_Web:
            return sTela;

          default:
            return string.Empty;
        }
      }
    }

    internal string ID_Pagina
    {
      get
      {
        // Groups have no page ID.
        return Tipo != eMenus_Tipo.Grupo ? ID_Pagina_De(ID) : string.Empty;
      }
    }

    /// <summary>
    /// Takes the first 8 hexadecimal digits of the GUID in uppercase. For example,
    /// 3f2504e0-4f89-11d3-9a0c-0305e82c3301 becomes "3F2504E0".
    /// </summary>
    internal static string ID_Pagina_De(Guid gID)
    {
      return gID.ToString().Substring(0, 8).ToUpper();
    }

    internal static clsMenus_Menu De_Linha(System.Data.DataRow row)
    {
      clsMenus_Menu objMenu = new clsMenus_Menu();

      // Guid.Parse throws on a NULL or malformed value, so a row without IDs cannot be loaded.
      objMenu.ID = Guid.Parse(row["atmnu_id"].ToString());
      objMenu.Esquema_ID = Guid.Parse(row["atmnu_atmes_id"].ToString());
      objMenu.Classificacao = row["atmnu_classificacao"].ToString().Trim();
      objMenu.Nome_PT = row["atmnu_pt_BR"].ToString();
      objMenu.Nome_EN = row["atmnu_en"].ToString();
      objMenu.Nome_ES = row["atmnu_es"].ToString();
      objMenu.Nome_DE = row["atmnu_de"].ToString();
      objMenu.Namespace = row["atmnu_namespace"].ToString();
      // A NULL flag reads as false.
      objMenu.CRUD = row["atmnu_crud"] != DBNull.Value && Convert.ToBoolean(row["atmnu_crud"]);
      objMenu.Impressao = row["atmnu_impressao"] != DBNull.Value && Convert.ToBoolean(row["atmnu_impressao"]);
      objMenu.Icone = row["atmnu_icon_id"].ToString();

      // Trimmed first, so a page of only spaces becomes a group.
      string sPagina = row["atmnu_pagina"].ToString().Trim();

      objMenu.Tipo = Tipo_Da_Pagina(sPagina);
      // Only the three prefixed types lose their first character: "!Cad" becomes "Cad", while
      // "/fat/vale" stays unchanged as a web route.
      objMenu.Tela = objMenu.Tipo == eMenus_Tipo.Tela_Cheia || objMenu.Tipo == eMenus_Tipo.Fora_ATMOS ||
        objMenu.Tipo == eMenus_Tipo.Painel_Controle ? sPagina.Substring(1) : sPagina;

      return objMenu;
    }

    // O prefixo marca o tipo: '!' tela cheia, '*' fora do ATMOS,
    // '#' painel de controle, '/' rota web.
    internal static eMenus_Tipo Tipo_Da_Pagina(string sPagina)
    {
      // Null or empty means a group item with no page.
      if (string.IsNullOrEmpty(sPagina))
      {
        return eMenus_Tipo.Grupo;
      }

      // Any first character without a prefix meaning makes a plain screen.
      switch (sPagina[0])
      {
        case '!':
          return eMenus_Tipo.Tela_Cheia;

        case '*':
          return eMenus_Tipo.Fora_ATMOS;

        case '#':
          return eMenus_Tipo.Painel_Controle;

        case '/':
          return eMenus_Tipo.Rota_Web;

        default:
          return eMenus_Tipo.Tela;
      }
    }

    internal static string Nome_Do_Tipo(eMenus_Tipo eTipo)
    {
      switch (eTipo)
      {
        case eMenus_Tipo.Tela:
          return "Tela";

        case eMenus_Tipo.Tela_Cheia:
          return "Tela cheia (!)";

        case eMenus_Tipo.Fora_ATMOS:
          return "Fora da janela do ATMOS (*)";

        case eMenus_Tipo.Painel_Controle:
          return "Painel de Controle (#)";

        case eMenus_Tipo.Rota_Web:
          return "Rota web (/)";

        // Also covers Grupo and any value not listed.
        default:
          return "Grupo";
      }
    }

    internal string Descrever()
    {
      return string.Join("\r\n", Campos().Select(c => c.Key + ": " + c.Value));
    }

    /// <summary>
    /// Pairs fields by position, which holds because both lists come from the same Campos. Changing
    /// the type from Tela to Tela_Cheia on "Cad" yields two lines: "Tipo: Tela =&gt; Tela cheia
    /// (!)" and "Página: Cad =&gt; !Cad".
    /// </summary>
    internal static string Diferencas(clsMenus_Menu objAntes, clsMenus_Menu objDepois)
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

    /// <summary>
    /// Empty values show as "(vazio)", so a change to or from empty stays readable.
    /// </summary>
    private static string Exibir(string sValor)
    {
      return string.IsNullOrEmpty(sValor) ? "(vazio)" : sValor;
    }

    // Os campos na ordem em que aparecem no formulário: a mesma lista serve ao Descrever e ao Diferencas.
    private List<KeyValuePair<string, string>> Campos()
    {
      // Classificacao is not trimmed here; De_Linha has already trimmed it when loading.
      return new List<KeyValuePair<string, string>>
      {
        new KeyValuePair<string, string>("Classificação", Classificacao),
        new KeyValuePair<string, string>("Nome em português", (Nome_PT ?? string.Empty).Trim()),
        new KeyValuePair<string, string>("Nome em inglês", (Nome_EN ?? string.Empty).Trim()),
        new KeyValuePair<string, string>("Nome em espanhol", (Nome_ES ?? string.Empty).Trim()),
        new KeyValuePair<string, string>("Nome em alemão", (Nome_DE ?? string.Empty).Trim()),
        new KeyValuePair<string, string>("Tipo", Nome_Do_Tipo(Tipo)),
        new KeyValuePair<string, string>("Namespace", (Namespace ?? string.Empty).Trim()),
        new KeyValuePair<string, string>("Página", Pagina),
        new KeyValuePair<string, string>("CRUD", CRUD ? "SIM" : "NÃO"),
        new KeyValuePair<string, string>("Impressão", Impressao ? "SIM" : "NÃO"),
        new KeyValuePair<string, string>("Ícone", (Icone ?? string.Empty).Trim())
      };
    }
  }
}
