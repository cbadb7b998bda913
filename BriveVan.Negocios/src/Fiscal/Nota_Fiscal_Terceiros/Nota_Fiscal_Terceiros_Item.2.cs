/*
 * Wraps one third-party invoice item so a grid can show and edit it, and sets the item's tax
 * situation codes from its movement type or product. Every property reads or writes through the
 * wrapped Nota_Fiscal_Item, so that object must exist before any property is used. The CST setters
 * turn a plain code string into a new CST object bound to the session. Carregar swaps in a freshly
 * loaded item by key. Ajustar_CST then fills the four CST codes, with the movement type's codes
 * taking precedence over the product's.
 */
using CALTARIX;
using Atmos = BriveVan;
using AtmosObj = BriveVan.Objetos;
using AtmosGlb = BriveVan.Global;

namespace BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros
{
  public class Nota_Fiscal_Terceiros_Item : BriveVan.Objetos.ClasseBaseConexao
  {
    /// <summary>
    /// Every wrapper property forwards to this object, and Carregar replaces it outright, so
    /// references taken before a load keep pointing at the old item.
    /// </summary>
    public BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item Nota_Fiscal_Item;

    public BriveVan.Objetos.clsProduto Produto
    {
      get { return Nota_Fiscal_Item.Produto; }
      set { Nota_Fiscal_Item.Produto = value; }
    }
    public BriveVan.Objetos.clsTipo_Movimento Tipo_Movimento
    {
      get { return Nota_Fiscal_Item.TipoMovimento; }
      set { Nota_Fiscal_Item.TipoMovimento = value; }
    }
    public string GridCol_Codigo
    {
      // Reads through Produto with no null check, so an item without a product throws here.
      get { return Produto.Codigo; }
    }
    public string GridCol_Descricao
    {
      get { return Produto.Descricao; }
    }
    public string GridCol_CST_ICMS
    {
      get
      {
        // Returns an empty string instead of null when no CST is assigned, so the grid cell shows
        // blank.
        if (Nota_Fiscal_Item.CST_ICMS != null) return Nota_Fiscal_Item.CST_ICMS.ID;
        else return string.Empty;
      }
      set
      {
        // Each set builds a new CST object that carries only the typed ID and replaces whatever
        // CST object the item held before.
        Nota_Fiscal_Item.CST_ICMS = new AtmosObj.clsCST_ICMS(mySessao) { ID = value };
      }
    }
    public string GridCol_CST_IPI
    {
      get
      {
        if (Nota_Fiscal_Item.CST_IPI != null) return Nota_Fiscal_Item.CST_IPI.ID;
        else return string.Empty;
      }
      set
      {
        Nota_Fiscal_Item.CST_IPI = new AtmosObj.clsCST_IPI(mySessao) { ID = value };
      }
    }
    public string GridCol_CST_PIS
    {
      get
      {
        if (Nota_Fiscal_Item.CST_PIS != null) return Nota_Fiscal_Item.CST_PIS.ID;
        else return string.Empty;
      }
      set
      {
        Nota_Fiscal_Item.CST_PIS = new AtmosObj.clsCST_PIS(mySessao) { ID = value };
      }
    }
    public string GridCol_CST_COFINS
    {
      get
      {
        if (Nota_Fiscal_Item.CST_COFINS != null) return Nota_Fiscal_Item.CST_COFINS.ID;
        else return string.Empty;
      }
      set
      {
        Nota_Fiscal_Item.CST_COFINS = new AtmosObj.clsCST_COFINS(mySessao) { ID = value };
      }
    }
    public decimal GridCol_Total_Produto 
    {
      get
      {
        return Nota_Fiscal_Item.Total_Produto;
      }
    }

    /// <summary>
    /// Kept only on this wrapper, not on Nota_Fiscal_Item, so it is neither loaded nor saved with
    /// the item and starts at 0.
    /// </summary>
    public int GridCol_Sequencia { get; set; } = 0;

    public Nota_Fiscal_Terceiros_Item(Atmos.Objetos.clsSessao objSessao)
        : base(objSessao)
    {
      // The base class supplies myConexao here, so the item shares the wrapper's connection.
      Nota_Fiscal_Item = new BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item(objSessao, myConexao);
    }
    public Nota_Fiscal_Terceiros_Item(AtmosObj.clsSessao objSessao, string sString_Conexao)
        : base(objSessao, sString_Conexao)
    {
      Nota_Fiscal_Item = new BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item(objSessao, myConexao);
    }
    public Nota_Fiscal_Terceiros_Item(Atmos.Objetos.clsSessao objSessao, ConexaoSqlClient objConexao)
        : base(objSessao, objConexao)
    {
      Nota_Fiscal_Item = new BriveVan.Objetos.clsNota_Fiscal_Terceiros_Item(objSessao, objConexao);
    }

    public void Carregar(string sID)
    {
      // The new item is built with the global current session rather than mySessao, and any
      // unsaved edits on the previous item are dropped.
      Nota_Fiscal_Item = new AtmosObj.clsNota_Fiscal_Terceiros_Item(AtmosGlb.GlobalUtil.Sessao.Sessao_Atual, myConexao);
      Nota_Fiscal_Item.Pkey = sID;
      Nota_Fiscal_Item.Carregar();
    }
    public void Ajustar_CST()
    {
      // Without a movement type, all four CSTs are left exactly as they are.
      if (this.Tipo_Movimento != null)
      {
        // For each tax, a non-null movement-type code wins, otherwise the product's code is copied
        // even if it is null. For example, a movement type with only CST_PIS set gives PIS from
        // the movement and COFINS, ICMS and IPI from the product.
        if (this.Tipo_Movimento.CST_PIS != null) Nota_Fiscal_Item.CST_PIS = this.Tipo_Movimento.CST_PIS;
        else Nota_Fiscal_Item.CST_PIS = Nota_Fiscal_Item.Produto.CST_PIS;

        if (this.Tipo_Movimento.CST_COFINS != null) Nota_Fiscal_Item.CST_COFINS = this.Tipo_Movimento.CST_COFINS;
        else Nota_Fiscal_Item.CST_COFINS = Nota_Fiscal_Item.Produto.CST_COFINS;

        if (this.Tipo_Movimento.CST_ICMS != null) Nota_Fiscal_Item.CST_ICMS = this.Tipo_Movimento.CST_ICMS;
        else Nota_Fiscal_Item.CST_ICMS = Nota_Fiscal_Item.Produto.CST_ICMS;

        if (this.Tipo_Movimento.CST_IPI != null) Nota_Fiscal_Item.CST_IPI = this.Tipo_Movimento.CST_IPI;
        else Nota_Fiscal_Item.CST_IPI = Nota_Fiscal_Item.Produto.CST_IPI;
      }
    }
  }
}
