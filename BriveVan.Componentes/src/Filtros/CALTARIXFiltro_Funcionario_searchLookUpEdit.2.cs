/*
 * Wraps the shared search-lookup filter so an employee can be picked, showing code, name and
 * department columns. The inner filter's Stored_Procedure is state that persists between calls.
 * Carregar_Todos and Carregar_Especial overwrite it before loading, and Carregar_Ativos loads with
 * whatever value it holds at that moment. The control's height is held to the inner editor's
 * height, both at creation and on every resize. Funcionario converts between EditValue and a
 * clsFuncionario that carries only the key as its ID.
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
  public partial class CALTARIXFiltro_Funcionario_searchLookUpEdit : UserControl
  {
    /// <summary>
    /// Special subsets of active employees. Each value selects its own stored procedure in
    /// CALTARIX_Carregar_Especial.
    /// </summary>
    public enum Esp
    {
      Nao_Vendedores_e_Ativos,
      Nao_Usuarios_e_Ativos,
      Nao_Operadores_e_Ativos
    }

    /// <summary>
    /// Besides holding the rows, its Stored_Procedure property is what the load methods change, so
    /// later loads depend on the earlier ones.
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
    public clsFuncionario Funcionario
    {
      // Returns null with no selection or in design mode. Otherwise it returns a new
      // clsFuncionario whose ID is the key's text, rebuilt on each read.
      get
      {
        if (myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue == null)
          return null;
        else
        {
          if (!DesignTimeHelper.IsInDesignMode(this))
          {
            clsFuncionario myFuncionario = new clsFuncionario(GlobalUtil.Sessao.Sessao_Atual);
            myFuncionario.ID = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString();
            return myFuncionario;
          }
          else
            return null;
        }
      }
      // Null clears the selection. Otherwise value.ID becomes the key, whether or not a loaded row
      // has that key.
      set
      {
        if (value == null)
          myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
        else
          myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.EditValue = value.ID;
      }
    }

    public CALTARIXFiltro_Funcionario_searchLookUpEdit() : base()
    {
      InitializeComponent();

      // The inner filter starts on the active-employees procedure, which is the only reason
      // Carregar_Ativos loads active employees on a fresh control.
      myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar", Idiomas.Idioma.CALTARIXFiltro_Funcionario_searchLookUpEdit_NoSel);
      myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Código", "empl_code");
      myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Nome", "empl_desc");
      myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Departamento", "dept_desc");
      myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
      this.Controls.Add(myCALTARIXFiltro_SearchLookUp);
      // This replaces the 75-pixel height set in InitializeComponent, so the control takes the
      // inner editor's single-line height.
      this.Height = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Height;
      // Runs on every resize, so any layout that stretches the control vertically has its height
      // set back to the editor's height.
      this.Resize += (s, e) => {
        this.Height = myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit.Height;
      };
    }

    public void CALTARIX_Limpar()
    {
      myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
    }
    public void CALTARIX_Carregar_Ativos(ConexaoSqlClient objConexao)
    {
      // Uses whatever procedure is set at the time. After CALTARIX_Carregar_Todos or
      // CALTARIX_Carregar_Especial has run, this no longer loads only active employees, because
      // those calls replace the procedure on the inner filter.
      myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
    }
    public void CALTARIX_Carregar_Todos(ConexaoSqlClient objConexao)
    {
      // The change outlasts this call, so a later Carregar_Ativos also loads all employees.
      myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Todos";
      myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
    }
    public void CALTARIX_Carregar_Especial(ConexaoSqlClient objConexao, CALTARIXFiltro_Funcionario_searchLookUpEdit.Esp tipo)
    {
      // A tipo outside the three named values, such as an integer cast to Esp, sets no procedure,
      // and the load below then uses whichever one was set last.
      if (tipo == CALTARIXFiltro_Funcionario_searchLookUpEdit.Esp.Nao_Vendedores_e_Ativos)
        myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Nao_Vend_Ativos";
      else if (tipo == CALTARIXFiltro_Funcionario_searchLookUpEdit.Esp.Nao_Usuarios_e_Ativos)
        myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Nao_User_Ativos";
      else if (tipo == CALTARIXFiltro_Funcionario_searchLookUpEdit.Esp.Nao_Operadores_e_Ativos)
        myCALTARIXFiltro_SearchLookUp.Stored_Procedure = "sp_CALTARIXFiltro_Funcionario_searchLookUpEdit_Carregar_Nao_Oper_Ativos";

      myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
    }
  }
}
