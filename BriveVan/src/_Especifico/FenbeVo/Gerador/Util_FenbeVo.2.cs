/*
 * Opens a product-generator dialog and turns an Info_Produto definition into a saved product with
 * fiscal data, a technical sheet of raw-material items and a price. The two Conector_* entry
 * points log on, store the order's branch in a static field, then open the dialog through Novo or
 * Carregar. Gerar_Produto fills in code and description only for new products, saves the product
 * inside a transaction, rebuilds the sheet items from def.Itens, and logs the generator
 * parameters. After the commit it sets the price from the summed item subtotals.
 */
using CALTARIX.Extensions;
using BriveVan.Objetos;
using BriveVan.Objetos.SPED;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan._Especifico.FenbeVo.Gerador
{
  public class Util_FenbeVo
  {
    /// <summary>
    /// Static, so one value is shared by all callers in the process; each Conector_* call
    /// overwrites it before opening the dialog.
    /// </summary>
    private static string sFilial_Pedido;
    public static string Pegar_Filial_Pedido()
    {
      return sFilial_Pedido;
    }

    /// <summary>
    /// Returns null when the dialog is not closed with OK, so callers must treat null as cancelled.
    /// </summary>
    public static clsProduto Novo()
    {
      clsProduto oProduto = null;
      frmZALTAZO_Gerador oZALTAZO_Gerador = new frmZALTAZO_Gerador();
      if (oZALTAZO_Gerador.ShowDialog() == DialogResult.OK)
        oProduto = oZALTAZO_Gerador.CALTARIX_Produto_Gerado;
      oZALTAZO_Gerador.Close();
      return oProduto;
    }
    
    /// <summary>
    /// The catch only rethrows, so this returns null on success and otherwise propagates the
    /// exception instead of returning it.
    /// </summary>
    public static Exception Carregar(string sProd_Pkey)
    {
      try
      {
        frmZALTAZO_Gerador oZALTAZO_Gerador = new frmZALTAZO_Gerador();
        oZALTAZO_Gerador.Carregar(sProd_Pkey);
        oZALTAZO_Gerador.ShowDialog();
        oZALTAZO_Gerador.Close();
        return null;
      }
      catch
      {
        throw;
      }
    }

    /// <summary>
    /// When objProduto is null a new product is created and handed back through ref; otherwise the
    /// existing product keeps its code and description, but its fiscal fields and sheet items are
    /// overwritten from def.
    /// </summary>
    public static void Gerar_Produto(CALTARIX.ConexaoSqlClient objConexao, Info_Produto def, ref clsProduto objProduto )
    {
      #region Produto
      bool bNovo = (objProduto == null);
      if(bNovo)
      {
        // The [ALTURA] placeholder uses the combined height of both sheets, not sheet 1 alone.
        decimal decAltura_Total = (def.Chapa_1_Altura + def.Chapa_2_Altura);

        string Descricao_Gerada = def.Perfil_Padrao_Descricao;
        // Formatting with N3 and then removing both '.' and ',' gives a digit-only token whatever
        // the culture's separators: a length of 2.1 becomes "2.100" or "2,100", then "2100";
        // 1234.5 becomes "1234500".
        Descricao_Gerada = Descricao_Gerada.Replace("[COMPR]", def.Chapa_1_Comprimento.ToString("N3").Replace(".", "").Replace(",", ""));
        Descricao_Gerada = Descricao_Gerada.Replace("[ALTURA]", decAltura_Total.ToString("N3").Replace(".", "").Replace(",", ""));

        string Codigo_Inicial = def.Perfil_Padrao_Codigo;
        Codigo_Inicial = Codigo_Inicial.Replace("[COMPR]", def.Chapa_1_Comprimento.ToString("N3").Replace(".", "").Replace(",", ""));
        Codigo_Inicial = Codigo_Inicial.Replace("[ALTURA]", decAltura_Total.ToString("N3").Replace(".", "").Replace(",", ""));
        // Cuts the code at the position of the first "[SEQ(" marker, so the search below runs on
        // the fixed prefix only.
        Codigo_Inicial = Codigo_Inicial.CALTARIX_Pegar_Esquerda(Codigo_Inicial.IndexOf("[SEQ("));

        // Criar Produto
        objProduto = new clsProduto(BriveVan.Util.Sessao.Sessao_Atual, objConexao);
        objProduto.Descricao = Descricao_Gerada;
        objProduto.Descricao_Tecnica_PT = Descricao_Gerada;
        objProduto.Apelido = Descricao_Gerada;

        // Single quotes are doubled because the prefix is concatenated into the LIKE text; the
        // count covers every bar code that starts with the prefix.
        string sSQL_Codigo_Maior = "(SELECT COUNT(0) FROM Product WHERE prod_bar__code LIKE '" + Codigo_Inicial.Replace("'", "''") + "%')";

        // The next sequence is the count plus one: with 3 matching codes and a [SEQ(4) template
        // the suffix becomes "0004".
        int iCodigo_Maior = Convert.ToInt32(objConexao.Pegar_Campo(sSQL_Codigo_Maior)) + 1;

        string sSQL_Extensao_Codigo = string.Empty;
        // The width is read from the original template, and only widths 4 to 8 are recognised; any
        // other template leaves the suffix empty, so the code is the bare prefix.
        if (def.Perfil_Padrao_Codigo.IndexOf("[SEQ(4)") >= 0)
          sSQL_Extensao_Codigo = iCodigo_Maior.ToString().CALTARIX_Preencher_Zeros(4);
        else if (def.Perfil_Padrao_Codigo.IndexOf("[SEQ(5)") >= 0)
          sSQL_Extensao_Codigo = iCodigo_Maior.ToString().CALTARIX_Preencher_Zeros(5);
        else if (def.Perfil_Padrao_Codigo.IndexOf("[SEQ(6)") >= 0)
          sSQL_Extensao_Codigo = iCodigo_Maior.ToString().CALTARIX_Preencher_Zeros(6);
        else if (def.Perfil_Padrao_Codigo.IndexOf("[SEQ(7)") >= 0)
          sSQL_Extensao_Codigo = iCodigo_Maior.ToString().CALTARIX_Preencher_Zeros(7);
        else if (def.Perfil_Padrao_Codigo.IndexOf("[SEQ(8)") >= 0)
          sSQL_Extensao_Codigo = iCodigo_Maior.ToString().CALTARIX_Preencher_Zeros(8);

        objProduto.Codigo = Codigo_Inicial + sSQL_Extensao_Codigo;

      }

      // Unit and SPED item type are fixed values here, not taken from def.
      objProduto.Unidade_Medida = new clsUnidade_Medida() { ID = "PC" };
      objProduto.Familia_Nivel_3 = new clsFamilia_Nivel_3() { ID = def.Perfil_fal3_fkey };
      objProduto.Fabricante = new clsFabricante() { ID = def.Perfil_fact_fkey };
      objProduto.SPED_Tipo_Item = new clsSPED_Tipo_Item() { ID = "04" };                        // Informar que é Produto Acabado
      objProduto.Eh_Servico = false;
      objProduto.Ativo = true;

      // Info Fiscal
      objProduto.NCM = def.Perfil_NCM;
      objProduto.CST_Origem = new clsCST_ICMS_Origem() { ID = def.Perfil_CST_origem };
      objProduto.CST_ICMS = new clsCST_ICMS() { ID = def.Perfil_CST_ICMS };
      objProduto.ICMS_Aliquota = def.Perfil_Aliquota_ICMS;
      // The ICMS base is fixed at 100 while the rate comes from the profile.
      objProduto.ICMS_Base_Calculo = 100;
      objProduto.CST_PIS = new clsCST_PIS() { ID = def.Perfil_CST_PIS };
      objProduto.PIS_Aliquota = def.Perfil_Aliquota_PIS;
      objProduto.CST_COFINS = new clsCST_COFINS() { ID = def.Perfil_CST_COFINS };
      objProduto.COFINS_Aliquota = def.Perfil_Aliquota_COFINS;
      objProduto.CST_IPI = new clsCST_IPI() { ID = def.Perfil_CST_IPI };
      objProduto.IPI_Aliquota = def.Perfil_Aliquota_IPI;


      // All in-memory fields are set before the transaction opens, so only the save, the sheet and
      // item inserts and the creation log run inside it.
      objConexao.Transacao_Begin();

      objProduto.Salvar();

      clsProduto_Ficha_Tecnica objFicha_Tecnica;
      if (bNovo)
      {
        #region Cadastrar Ficha Técnica
        // Criar Ficha Técnica
        objFicha_Tecnica = new clsProduto_Ficha_Tecnica(BriveVan.Util.Sessao.Sessao_Atual, objConexao);
        objFicha_Tecnica.Fantasma = false;
        objFicha_Tecnica.Inserir();

        // Criar Associação entre Produto e Ficha Técnica
        objProduto.Associar_Ficha_Tecnica(objFicha_Tecnica);
        #endregion
      }
      else
      {
        #region Atualizar Ficha Técnica
        // For an existing product the linked sheet is reused and emptied first, so the item list
        // ends up exactly matching def.Itens.
        objFicha_Tecnica = objProduto.Ficha_Tecnica;
        objFicha_Tecnica.Excluir_Itens();
        #endregion
      }

      decimal decCusto = 0;
      int iOrdem = 1;
      // Items with a blank prod_Pkey are skipped and neither consume an order number nor add cost:
      // items A, blank, B get orders 1 and 2.
      foreach (Info_Produto_Item item in def.Itens)
      {
        if (!item.prod_Pkey.IsNullOrWhiteSpace())
        {
          _Registrar_MP(objConexao, objFicha_Tecnica, item, iOrdem);
          decCusto = decCusto + item.SubTotal;
          iOrdem++;
        }
      }

      _Registrar_Criacao(objConexao, def, objProduto, string.Empty);

      objConexao.Transacao_Commit(false);

      // Runs after the commit, outside the transaction; cost is rounded to cents away from zero,
      // so 10.005 becomes 10.01.
      objProduto.Atualizar_Preco(1, Math.Round(decCusto, 2, MidpointRounding.AwayFromZero), 
        "Util_FenbeVo.Gerar_Produto()", "CR Portas Gerador de Produtos", BriveVan.Util.Sessao.Sessao_Atual.Build); 

      #endregion

    }

    /// <summary>
    /// Maps one definition item to one sheet item; the product is referenced through a new
    /// clsProduto carrying only its key, and Altura_01 is stored as Largura.
    /// </summary>
    private static void _Registrar_MP(CALTARIX.ConexaoSqlClient objConexao, clsProduto_Ficha_Tecnica Produto_Ficha_Tecnica, Info_Produto_Item item, int iOrdem)
    {
      clsProduto_Ficha_Tecnica_Item itemMP = new clsProduto_Ficha_Tecnica_Item(BriveVan.Util.Sessao.Sessao_Atual, objConexao);
      itemMP.Ordem = iOrdem;
      itemMP.Produto_Ficha_Tecnica = Produto_Ficha_Tecnica;
      itemMP.Produto = new clsProduto() { Pkey = item.prod_Pkey };
      itemMP.Quantidade = item.Quantidade;
      itemMP.Comprimento = item.Comprimento_01;
      itemMP.Largura = item.Altura_01;
      itemMP.Preco_Venda_Unitario = item.Unitario;
      itemMP.Coringa_Texto_01 = item.Crpgmp_tag_unidade;
      itemMP.Coringa_Texto_02 = item.Crpgmp_ID;
      itemMP.Coringa_Numero_01 = item.UND;
      itemMP.Coringa_Numero_02 = item.MTS;
      itemMP.Coringa_Numero_03 = item.Acrescimo_Perc;
      itemMP.Coringa_Numero_04 = item.Desconto_Perc;
      itemMP.Inserir();
    }

    /// <summary>
    /// Deleting by product key before inserting leaves a single creation record per product, which
    /// is replaced each time the product is regenerated.
    /// </summary>
    private static void _Registrar_Criacao(CALTARIX.ConexaoSqlClient objConexao, Info_Produto def, BriveVan.Objetos.clsProduto produto, string sTAG)
    {
      // Opens its own Transacao_Begin/Commit pair even though Gerar_Produto has already opened one
      // around this call.
      objConexao.Transacao_Begin();

      objConexao.Executar_Sql("DELETE FROM FenbeVo_Gerador_Produto WHERE crgerador_prod_fkey = '" + (produto.Pkey ?? string.Empty).Replace("'", "''") + "'");

      CALTARIX.SQLEdit oSQL = new CALTARIX.SQLEdit();
      oSQL.AddNew("FenbeVo_Gerador_Produto",CALTARIX.SQLEdit.eType.Inserir);

      oSQL.Fd("crgerador_prod_fkey",          produto.Pkey,                       CALTARIX.SQLEdit.eSQLEdit_DataType.Texto);
      oSQL.Fd("crgerador_sessa_id",           BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual.ID, CALTARIX.SQLEdit.eSQLEdit_DataType.Numero);
      // Passed with the SQL data type so GETDATE() goes into the statement unquoted and the date
      // comes from the database server.
      oSQL.Fd("crgerador_data",               "GETDATE()",                        CALTARIX.SQLEdit.eSQLEdit_DataType.SQL);
      oSQL.Fd("crgerador_crpgpf_id",          def.Crpgpf_ID,                      CALTARIX.SQLEdit.eSQLEdit_DataType.Texto);
      oSQL.Fd("crgerador_chapa01_comprimento", def.Chapa_1_Comprimento,           CALTARIX.SQLEdit.eSQLEdit_DataType.Numero);
      oSQL.Fd("crgerador_chapa01_altura",      def.Chapa_1_Altura,                CALTARIX.SQLEdit.eSQLEdit_DataType.Numero);
      oSQL.Fd("crgerador_chapa02_comprimento", def.Chapa_2_Comprimento,           CALTARIX.SQLEdit.eSQLEdit_DataType.Numero);
      oSQL.Fd("crgerador_chapa02_altura",      def.Chapa_2_Altura,                CALTARIX.SQLEdit.eSQLEdit_DataType.Numero);

      oSQL.CreateSQL();

      objConexao.Executar_Sql(oSQL.SQL);

      objConexao.Transacao_Commit(false);

    }

    /// <summary>
    /// On logon failure the out key is empty and an exception object is returned rather than
    /// thrown.
    /// </summary>
    public static Exception Conector_Exibir_Gerador(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sCuse_Pkey, string sFilial, out string sProd_Pkey)
    {
      // Logar no ATMOS
      if (!BriveVan.Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
      {
        sProd_Pkey = string.Empty;
        return new Exception("Não foi possível registrar logon no conector.");
      }
      // Stored before the dialog opens, so Pegar_Filial_Pedido returns this branch while the
      // dialog runs.
      sFilial_Pedido = sFilial;
      clsProduto objProduto = BriveVan._Especifico.FenbeVo.Gerador.Util_FenbeVo.Novo();
      if (objProduto != null)
      {
        sProd_Pkey = objProduto.Pkey;
      }
      else
      {
        sProd_Pkey = string.Empty;
      }
      // Returns null even when the dialog is cancelled; the caller detects cancellation by an
      // empty sProd_Pkey.
      return null;
    }

    public static Exception Conector_Carregar_Gerador(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sCuse_Pkey, string sFilial, string sProd_Pkey)
    {
      // Logar no ATMOS
      if (!BriveVan.Util.Logon.Registrar_Logon_Conector(sSQL_Banco_Dados, sSQL_Servidor, sSQL_Usuario, sSQL_Senha, sCuse_Pkey, true))
      {
        sProd_Pkey = string.Empty;
        return new Exception("Não foi possível registrar logon no conector.");
      }
      // Same order as in Conector_Exibir_Gerador: logon first, then the branch is stored, then the
      // dialog opens.
      sFilial_Pedido = sFilial;

      Exception ex = BriveVan._Especifico.FenbeVo.Gerador.Util_FenbeVo.Carregar(sProd_Pkey);
      return ex;
    }
  }

  /// <summary>
  /// Holds one generator run: a profile with code and description templates, fiscal codes and
  /// rates, two sheets' dimensions and the item list. Strings default to empty and numbers to zero,
  /// and Itens starts as an empty list, so an untouched instance yields blank fiscal codes and zero
  /// rates.
  /// </summary>
  public class Info_Produto
  {
    public string Crpgpf_ID { get; set; } = string.Empty;
    public string Perfil_Nome { get; set; } = string.Empty;


    public string Perfil_Padrao_Codigo { get; set; } = string.Empty;
    public string Perfil_Padrao_Descricao { get; set; } = string.Empty;

    public string Perfil_fact_fkey { get; set; } = string.Empty;
    public string Perfil_fal3_fkey { get; set; } = string.Empty;
    public string Perfil_NCM { get; set; } = string.Empty;
    public string Perfil_CST_origem { get; set; } = string.Empty;
    public string Perfil_CST_ICMS { get; set; } = string.Empty;
    public string Perfil_CST_IPI { get; set; } = string.Empty;
    public string Perfil_CST_PIS { get; set; } = string.Empty;
    public string Perfil_CST_COFINS { get; set; } = string.Empty;

    public string Perfil_CSOSN { get; set; } = string.Empty;
    public decimal Perfil_Aliquota_ICMS { get => _Perfil_Aliquota_ICMS; set => _Perfil_Aliquota_ICMS = value; }
    public decimal Perfil_Aliquota_IPI { get => _Perfil_Aliquota_IPI; set => _Perfil_Aliquota_IPI = value; }
    public decimal Perfil_Aliquota_PIS { get => _Perfil_Aliquota_PIS; set => _Perfil_Aliquota_PIS = value; }
    public decimal Perfil_Aliquota_COFINS { get => _Perfil_Aliquota_COFINS; set => _Perfil_Aliquota_COFINS = value; }


    public decimal Chapa_1_Comprimento { get => _Chapa_1_Comprimento; set => _Chapa_1_Comprimento = value; }
    public decimal Chapa_1_Altura { get => _Chapa_1_Altura; set => _Chapa_1_Altura = value; }
    /// <summary>
    /// Computed on every read from sheet 1, for example 2.1 × 0.9 = 1.89; it is not stored.
    /// </summary>
    public decimal M2_1
    {
      get => Chapa_1_Comprimento * Chapa_1_Altura;
    }

    public decimal Chapa_2_Comprimento { get => _Chapa_2_Comprimento; set => _Chapa_2_Comprimento = value; }
    public decimal Chapa_2_Altura { get => _Chapa_2_Altura; set => _Chapa_2_Altura = value; }
    public decimal M2_2
    {
      get => Chapa_2_Comprimento * Chapa_2_Altura;
    }

    /// <summary>
    /// The attribute hides only the backing fields from the debugger; the public properties above
    /// remain visible.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    decimal _Perfil_Aliquota_ICMS = 0;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    decimal _Perfil_Aliquota_IPI = 0;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    decimal _Perfil_Aliquota_PIS = 0;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    decimal _Perfil_Aliquota_COFINS = 0;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    decimal _Chapa_1_Comprimento = 0;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    decimal _Chapa_1_Altura = 0;

    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    decimal _Chapa_2_Comprimento = 0;
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    decimal _Chapa_2_Altura = 0;
    public List<Info_Produto_Item> Itens { get; set; } = new List<Info_Produto_Item>();
    
  }

}
