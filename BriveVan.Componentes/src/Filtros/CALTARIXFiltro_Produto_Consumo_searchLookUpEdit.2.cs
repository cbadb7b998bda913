/*
 * Wraps the shared search-lookup filter so a consumption product can be picked, with code,
 * description and unit columns. An EditValueChanged handler reads the unit from the selected
 * loaded row and caches it, and the Produto getter attaches that cached unit to the product it
 * returns. Rows load in one of two ways. The first runs the inner filter's own procedure. The
 * second runs the same procedure with a warehouse key and passes the first result table to the
 * inner filter.
 */
using CALTARIX;
using CALTARIX.IO.Std;
using CALTARIX.Resources.Std;
using CALTARIX.Winforms.Std.Componentes;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.ComponentModel;
using System.Data;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Windows.Forms;
using static BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Consumo_searchLookUpEdit;


namespace BriveVan.Componentes.Filtros
{
  public partial class CALTARIXFiltro_Produto_Consumo_searchLookUpEdit : UserControl
  {
    private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;
    /// <summary>
    /// Written only by the EditValueChanged handler. It is null when nothing is selected or when
    /// the key has no loaded row.
    /// </summary>
    private clsUnidade_Medida myUnidade_Medida_Selecionada;

    [Description("Retorna o controle SearchLookUpEdit interno")]
    [Browsable(false)]
    public SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit { get => myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit; }

    [Browsable(true)]
    [Category("CALTARIX")]
    [DefaultValue(true)]
    [Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
    public bool CALTARIX_Permitir_Opcao_Todos
    {
      get
      {
        return myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
      }
      set
      {
        myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
      }
    }

    [Browsable(false)]
    public clsProduto Produto
    {
      // Returns null with no selection or in design mode. Otherwise it returns a new clsProduto
      // whose Pkey is the key's text and whose unit is the cached value.
      get
      {
        if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
          return null;
        else
        {
          if (!DesignTimeHelper.IsInDesignMode(this)) 
          {
            clsProduto myProduto = new clsProduto(GlobalUtil.Sessao.Sessao_Atual) { Pkey = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString() };
            myProduto.Unidade_Medida = myUnidade_Medida_Selecionada;
            return myProduto;
          }
          else
            return null;
        }
      }
      // value.Unidade_Medida is never read here; the unit comes from the loaded rows through the
      // EditValueChanged handler.
      set
      {
        if (value == null)
          myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
        else
          myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.Pkey;
      }
    }

    public CALTARIXFiltro_Produto_Consumo_searchLookUpEdit() : base()
    {
      InitializeComponent();

      myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Produto_Consumo_searchLookUpEdit_Carregar", Idiomas.Idioma.CALTARIXFiltro_Produto_searchLookUpEdit_NoSel);
      myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "prod_bar__code");
      myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Descrição", "prod_desc");
      // This overload also fixes the column width at 50 and centers its text.
      myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("UN", "prod_unit", 50, DevExpress.Utils.HorzAlignment.Center);
      myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
      // Wired before the control is added, so the cached unit follows every later change to the
      // selection.
      myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
      {
        SearchLookUpEdit myControle = s as SearchLookUpEdit;
        if (myControle.EditValue == null)
          myUnidade_Medida_Selecionada = null;
        else
        {
          // The unit is read from the loaded row holding the current key; with no such row it is
          // null. "prod_unit" must match the column added above.
          int myIndex = myControle.Properties.GetIndexByKeyValue(myControle.EditValue);
          object myValor = myIndex < 0 ? null : myControle.Properties.View.GetRowCellValue(myIndex, "prod_unit");
          myUnidade_Medida_Selecionada = myValor == null ? null : new clsUnidade_Medida(GlobalUtil.Sessao.Sessao_Atual) { ID = myValor.ToString() };
        }
      };

      this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
    }

    public void CALTARIX_Limpar()
    {
      myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
    }
    public void CALTARIX_Carregar(ConexaoSqlClient objConexao)
    {
      myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
    }
    /// <summary>
    /// When no warehouse is given, or its Pkey is blank, this falls back to the plain load.
    /// Otherwise Pkey must parse as a Guid, because new Guid throws FormatException on any other
    /// text.
    /// </summary>
    public void CALTARIX_Carregar(ConexaoSqlClient objConexao, clsAlmoxarifado objAlmoxarifado)
    {
      if (objAlmoxarifado == null || string.IsNullOrWhiteSpace(objAlmoxarifado.Pkey))
        CALTARIX_Carregar(objConexao);
      else
      {
        // This uses a local procedure object, so the inner filter's Stored_Procedure is left
        // unchanged.
        Stored_Procedure mySP = new Stored_Procedure("sp_CALTARIXFiltro_Produto_Consumo_searchLookUpEdit_Carregar");
        mySP.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, new Guid(objAlmoxarifado.Pkey));
        objConexao.Carregar_Stored_Procedure(mySP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
        // Only the first table of the returned DataSet is used.
        myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(mySP.Retorno_DataSet.Tables[0]);
      }
    }
  }
}
