/*
 * Wraps a shared search-lookup filter in a user control so a chart-of-accounts account can be
 * picked from rows returned by one fixed stored procedure. The constructor builds the inner
 * filter, adds its four columns, docks it to fill and places it in Controls. After that, every
 * property and method passes through to the inner filter. Conta_Contabil converts between the
 * editor's EditValue and a clsConta_Contabil that carries only that key as its ID.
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
using System.ComponentModel;
using System.Security.Cryptography;
using System.Security.Policy;
using System.Windows.Forms;


namespace BriveVan.Componentes.Filtros
{
  public partial class CALTARIXFiltro_Conta_Contabil_searchLookUpEdit : UserControl
  {
    /// <summary>
    /// The inner filter is created in the constructor, and every member below reads it, so none of
    /// them works before construction finishes.
    /// </summary>
    private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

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
    public clsConta_Contabil Conta_Contabil
    {
      // Returns null when nothing is selected. Otherwise it builds a new object on each read from
      // the current session and sets its ID to the key's text, so an EditValue of 42 gives ID
      // "42".
      get
      {
        if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
          return null;
        else
        {
          // In design mode the getter returns null, so GlobalUtil.Sessao is never read while the
          // designer hosts the control.
          if (!DesignTimeHelper.IsInDesignMode(this))
          {
            clsConta_Contabil myConta_Contabil = new clsConta_Contabil(GlobalUtil.Sessao.Sessao_Atual);
            myConta_Contabil.ID = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();
            return myConta_Contabil;
          }
          else
            return null;
        }
      }
      // Null clears the selection. Otherwise value.ID becomes the key, and nothing here checks
      // that a loaded row has that key.
      set
      {
        if (value == null)
          myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
        else
          myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
      }
    }

    public CALTARIXFiltro_Conta_Contabil_searchLookUpEdit() : base()
    {
      InitializeComponent();

      myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Conta_Contabil_searchLookUpEdit_Carregar", Idiomas.Idioma.CALTARIXFiltro_Conta_Contabil_searchLookUpEdit_NoSel);
      // The field names must match columns returned by
      // sp_CALTARIXFiltro_Conta_Contabil_searchLookUpEdit_Carregar.
      myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Natureza", "plcnt_descricao");
      myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Classificação", "plcta_classificacao_aglutinada");
      myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código Reduzido", "plcta_codigo_reduzido");
      myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "plcta_nome");
      myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
      // The control is added only after its columns and docking are set.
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
  }
}
