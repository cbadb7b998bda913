using BriveVan.Componentes.Idiomas;
using BriveVan.Componentes.Util;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

// Namespaces específicos
namespace BriveVan.Componentes.Filtros
{
  /// <summary>
  /// Classe CALTARIXFiltro_Nota_Fiscal_searchLookUpEdit
  /// </summary>
  public class CALTARIXFiltro_Nota_Fiscal_searchLookUpEdit : UserControl
  {
    #region Campos

    /// <summary>
    /// Usado para preencher campos específicos
    /// </summary>
    private _CALTARIXFiltro_searchLookUpEdit myCALTARIXFiltro_SearchLookUp;

    /// <summary>
    /// Componentes do designer
    /// </summary>
    private IContainer components = null;

    #endregion Campos

    #region Propriedades

    /// <summary>
    /// Retorna o controle SearchLookUpEdit interno
    /// </summary>
    [Browsable(false), Description("Retorna o controle SearchLookUpEdit interno")]
    public DevExpress.XtraEditors.SearchLookUpEdit CALTARIX_Controle_SearchLookUpEdit
    {
      // The inner filter is created in the constructor, not in InitializeComponent, so this
      // property and everything built on it only work once the constructor has run.
      get { return this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Controle_SearchLookUpEdit; }
    }

		/// <summary>
		/// Indica se o controle permitirá a opção [Todos] na seleção ou não
		/// </summary>
		[Browsable(true), Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."), Category("CALTARIX"), DefaultValue(true)]
    public Boolean CALTARIX_Permitir_Opcao_Todos
    { 
      get
      {
        return this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos;
      } 
      set
      {
        this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Permitir_Opcao_Todos = value;
      }
    }
    
    /// <summary>
    /// Próprio ID
    /// </summary>
    public String CALTARIX_Pkey
    {
      get;
      private set;
    } = String.Empty;

    /// <summary>
    /// ID de nota fiscal própria
    /// </summary>
    [Browsable(false)]
    public clsNota_Fiscal_Propria Nota_Fiscal_Propria
    {
      get
      {
        // EditValue holds a one-letter prefix followed by the numeric ID: "P" for own invoices and
        // "T" for third-party ones. For example, "P123" yields an own invoice with ID 123, and
        // then Nota_Fiscal_Terceiros returns null.
        if (this.CALTARIX_Controle_SearchLookUpEdit.EditValue is null == true)
        {
          return null;
        }
        else
        {
          // In the designer this returns null without building an object, so no session is
          // touched.
          if (DesignTimeHelper.IsInDesignMode(this) == false)
          {
            if (this.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString().StartsWith("P"))
            {
              clsNota_Fiscal_Propria objNota_Fiscal_Propria = new clsNota_Fiscal_Propria(GlobalUtil.Sessao.Sessao_Atual);
              // Substring(1) drops the prefix. Convert.ToInt32 throws if the rest is not an
              // integer.
              objNota_Fiscal_Propria.ID = Convert.ToInt32(this.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString().Substring(1));
              // A new object is returned on every read, with only ID set.
              return objNota_Fiscal_Propria;
            }
            else
            {
              return null;
            }
          }
          else
          {
            return null;
          }
        }
      }
      set
      {
        if (value is null == true)
        {
          this.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
        }
        else
        {
          // This writes the shared EditValue, so setting one invoice type replaces any selection
          // of the other type.
          this.CALTARIX_Controle_SearchLookUpEdit.EditValue = String.Format("P{0}", value.ID);
        }
      }
    }

    /// <summary>
    /// ID de nota fiscal de terceiros
    /// </summary>
    [Browsable(false)]
    public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros
    {
      get
      {
        if (this.CALTARIX_Controle_SearchLookUpEdit.EditValue is null == true)
        {
          return null;
        }
        else
        {
          if (DesignTimeHelper.IsInDesignMode(this) == false)
          {
            if (this.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString().StartsWith("T"))
            {
              clsNota_Fiscal_Terceiros objNota_Fiscal_Terceiros = new clsNota_Fiscal_Terceiros(GlobalUtil.Sessao.Sessao_Atual);
              objNota_Fiscal_Terceiros.ID = Convert.ToInt32(this.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString().Substring(1));
              return objNota_Fiscal_Terceiros;
            }
            else
            {
              return null;
            }
          }
          else
          {
            return null;
          }
        }
      }
      set
      {
        if (value is null == true)
        {
          this.CALTARIX_Controle_SearchLookUpEdit.EditValue = null;
        }
        else
        {
          // This uses the same EditValue as Nota_Fiscal_Propria. The "T" prefix is what tells the
          // getters apart.
          this.CALTARIX_Controle_SearchLookUpEdit.EditValue = String.Format("T{0}", value.ID);
        }
      }
    }

    /// <summary>
    /// ID de nota fiscal própria ou de terceiros
    /// </summary>
    public Int32 CALTARIX_ID
    {
      // Int32.MinValue means no invoice is selected. _Preencher_Campos restores it whenever
      // EditValue becomes null.
      get;
      private set;
    } = Int32.MinValue;

    /// <summary>
    /// Número da nota
    /// </summary>
    public String CALTARIX_Numero
    {
      get;
      private set;
    } = String.Empty;

    /// <summary>
    /// Tipo de da nota selecionada
    /// </summary>
    public String CALTARIX_Tipo
    {
      get;
      private set;
    } = String.Empty;
    
    /// <summary>
    /// Série da nota selecionada
    /// </summary>
    public String CALTARIX_Serie
    {
      get;
      private set;
    } = String.Empty;

    /// <summary>
    /// Emissão da nota selecionada
    /// </summary>
    public DateTime CALTARIX_Emissao
    {
      get;
      private set;
    } = DateTime.MinValue;

    /// <summary>
    /// Emitente/destinatário da nota selecionada
    /// </summary>
    public String CALTARIX_Emitente_Destinatario
    {
      get;
      private set;
    } = String.Empty;

    /// <summary>
    /// Valor total da nota selecionada
    /// </summary>
    public Double CALTARIX_Total
    {
      get;
      private set;
    } = 0;

    #endregion Propriedades

    #region Construtores

    /// <summary>
    /// Construtor padrão
    /// </summary>
    public CALTARIXFiltro_Nota_Fiscal_searchLookUpEdit()
    {
      this.InitializeComponent();

      // The field names given here must match the cell names read in _Preencher_Campos.
      this.myCALTARIXFiltro_SearchLookUp = new _CALTARIXFiltro_searchLookUpEdit("sp_CALTARIXFiltro_Nota_Fiscal_searchLookUpEdit_Carregar", Idioma.CALTARIXFiltro_Nota_Fiscal_searchLookUpEdit);
      this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Tipo", "Tipo");
      this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Série", "Serie");
      this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Emissão", "Emissao");
      this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Número", "Numero");
      this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Destinatário / Emitente", "Destinatario_Emitente");
      this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Total", "Total");
      this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Adicionar_Coluna("Pkey", "Pkey");
      // Pkey is loaded so _Preencher_Campos can read it, but it is hidden from the user. This must
      // come after the column is added above.
      this.CALTARIX_Controle_SearchLookUpEdit.Properties.View.Columns["Pkey"].Visible = false;
      // Every change of EditValue re-derives all the read-only selection properties from the
      // selected row. A null value resets them.
      this.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += (s, e) =>
      {
        if (this.CALTARIX_Controle_SearchLookUpEdit.EditValue is null == true)
        {
          this._Preencher_Campos(null);
        }
        else
        {
          this._Preencher_Campos(this.CALTARIX_Controle_SearchLookUpEdit.Properties.View);
        }
      };
      this.myCALTARIXFiltro_SearchLookUp.Dock = DockStyle.Fill;
      // The inner filter is docked and added only after its columns and handler are set up.
      this.Controls.Add(this.myCALTARIXFiltro_SearchLookUp);
    }

    #endregion Construtores

    #region Métodos
    #region Métodos Públicos

    /// <summary>
    /// Limpar o controle
    /// </summary>
    public void CALTARIX_Limpar()
    {
      this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Limpar();
    }

    /// <summary>
    /// Carregar o controle
    /// </summary>
    /// <param name="objConexao"></param>
    public void CALTARIX_Carregar(CALTARIX.ConexaoSqlClient objConexao)
    {
      this.myCALTARIXFiltro_SearchLookUp.CALTARIX_Carregar(objConexao);
    }

    #endregion Métodos Públicos

    #region Métodos Privados

    /// <summary>
    /// Preencher campos da nota selecionada
    /// </summary>
    private void _Preencher_Campos(GridView View)
    {
      if (View is null == false)
      {
        // The ID comes from the prefixed EditValue; the other fields come from the data source
        // row whose key matches it, so they hold whether or not the popup was ever opened.
        this.CALTARIX_ID = Convert.ToInt32(this.CALTARIX_Controle_SearchLookUpEdit.EditValue.ToString().Substring(1));
        System.Data.DataRowView myLinha = this.CALTARIX_Controle_SearchLookUpEdit.Properties.GetRowByKeyValue(this.CALTARIX_Controle_SearchLookUpEdit.EditValue) as System.Data.DataRowView;
        this.CALTARIX_Pkey = Convert.ToString(myLinha?["Pkey"]);
        this.CALTARIX_Numero = Convert.ToString(myLinha?["Numero"]);
        this.CALTARIX_Tipo = Convert.ToString(myLinha?["Tipo"]);
        this.CALTARIX_Serie = Convert.ToString(myLinha?["Serie"]);
        this.CALTARIX_Emissao = Convert.ToDateTime(myLinha?["Emissao"]);
        this.CALTARIX_Emitente_Destinatario = Convert.ToString(myLinha?["Destinatario_Emitente"]);
        this.CALTARIX_Total = Convert.ToDouble(myLinha?["Total"]);
      }
      else
      {
        // These reset values match the property initializers, so "cleared" and "never selected"
        // look the same.
        this.CALTARIX_ID = Int32.MinValue;
        this.CALTARIX_Pkey = String.Empty;
        this.CALTARIX_Numero = String.Empty;
        this.CALTARIX_Tipo = String.Empty;
        this.CALTARIX_Serie = String.Empty;
        this.CALTARIX_Emissao = DateTime.MinValue;
        this.CALTARIX_Emitente_Destinatario = String.Empty;
        this.CALTARIX_Total = 0;
      }
    }

    #endregion Métodos Privados

    #region Designer

    /// <summary>
    /// Liberar os recursos utilizados
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Inicializar os componentes do designer
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScaleDimensions = new SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Margin = new Padding(2);
      this.Name = "CALTARIXFiltro_Veiculo_ComboBoxEdit";
      this.Size = new Size(361, 75);
      this.ResumeLayout(false);
    }

    #endregion Designer
    #endregion Métodos
  }
}
