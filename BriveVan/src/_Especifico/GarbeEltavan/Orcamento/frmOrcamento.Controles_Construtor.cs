/*
 * Declares the controls of a DevExpress form and builds them in a fixed order: header editors, a
 * tab control with product and service grids that each have their own ribbon and lookup templates,
 * and a data layout page of numeric cost, tier and target fields. The constructor calls
 * InitializeComponent before Inicializar_Componentes, so the second call finds every control
 * already created. The ID property and the _id field share one value that the setter copies into
 * textEdit_Numero, which is why ID can be assigned only once the controls exist.
 */
using CALTARIX;
using CALTARIX.Winforms;
using BriveVan._Especifico.GarbeEltavan.Orcamento;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan._Especifico.GarbeEltavan.Orcamento
{
    public partial class frmOrcamento : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// These controls are null until InitializeComponent runs, so no member of this form may
        /// touch them before that call. The ID setter is one such member.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// A LayoutControl keeps its items in a tree of groups that starts at a root group. Root
        /// has that group type and is declared right after layoutControl1, and the groups that
        /// follow it are of the same type.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        /// <summary>
        /// An EmptySpaceItem holds no control and stores no value. It only takes up room, so
        /// removing one moves the neighbouring items and loses no data.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        /// <summary>
        /// A DateEdit's EditValue can be null when the box is cleared, so code that reads the issue
        /// date should check for null before it casts to DateTime.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
        /// <summary>
        /// A LayoutControlItem is the slot that holds one control and its caption. The editor is a
        /// separate field, so removing an editor also means removing or emptying the item that
        /// hosts it. Setting an item's visibility to Never frees its space in the layout.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        /// <summary>
        /// A ComboBoxEdit accepts typed text unless its properties restrict input to the listed
        /// entries. Code that reads the chosen type should not assume the text matches a list entry
        /// unless that restriction is set.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Orcamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        /// <summary>
        /// Hiding or collapsing a layout group hides every item inside it together, so a whole
        /// block of editors can be shown or hidden by one group.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Cliente;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup7;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup8;
        /// <summary>
        /// Any control placed inside a PanelControl moves and hides with the panel.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        /// <summary>
        /// SvgImageBox draws a vector image, which scales with the box and does not blur.
        /// </summary>
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Cliente_Persistencia_Single uscFiltro_Cliente_Persistencia_Simples1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// MemoEdit text can hold line breaks, so anything that writes this description to a
        /// single-line output has to handle them.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit memoEdit_Descricao;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        /// <summary>
        /// An XtraTabControl shows one page at a time. Controls on the hidden pages still exist and
        /// keep their values, so switching tabs loses no edits.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        /// <summary>
        /// The product and service pages mirror each other. Each has a ribbon with add and remove
        /// buttons, a GridControl, a GridView and lookup templates, so keep the two sets in step
        /// wherever they should behave alike.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Produtos;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Servicos;
        /// <summary>
        /// Like the issue date, this DateEdit's EditValue can be null when it is empty.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEdit_Entrega;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        /// <summary>
        /// A bar item belongs to the ribbon whose item collection holds it. The product and service
        /// ribbons therefore each declare their own add and remove buttons and do not share them.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Produto;
        /// <summary>
        /// A BarButtonItem raises ItemClick when pressed. Until a handler is attached, pressing it
        /// has no effect.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover_Produto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        /// <summary>
        /// A RibbonPage holds RibbonPageGroups, and the groups hold links to bar items. A button
        /// appears on the ribbon through a link in one of these groups.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Servico;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar_Servico;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover_Servico;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        /// <summary>
        /// The GridControl hosts the grid, while the GridView owns its columns, focus and editing
        /// state. Row events such as FocusedRowChanged come from the view, not from the control.
        /// </summary>
        private DevExpress.XtraGrid.GridControl GridControl_Produto;
        /// <summary>
        /// GridView row handles are positions in the view, not indexes into the data source. After
        /// a sort or filter the two differ, so read a row with GetRow or convert with
        /// GetDataSourceRowIndex.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView GridView_Produto;
        /// <summary>
        /// A GridColumn binds to data through its FieldName. If no property of the row matches that
        /// name, the column shows no data.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        /// <summary>
        /// Repository items are editor templates that grid columns point to. One instance can serve
        /// several columns, so changing its settings changes every column that uses it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Tipo_Materiais_Precos;
        /// <summary>
        /// A search lookup template shows its choices in a GridView used as its popup view. The
        /// GridView fields declared next to each template below are of that type.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        /// <summary>
        /// A lookup cell stores the ValueMember of the chosen row and displays its DisplayMember.
        /// If a stored value has no matching row in the lookup source, the cell has no display text
        /// to show for it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Tipo_Propriedades;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        /// <summary>
        /// The templates for Chile and Peru are separate instances, so each one's data source and
        /// settings are set on its own.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Usuario_Chile;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Usuario_Peru;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        /// <summary>
        /// The numbers in these column names do not follow display order. A column's position comes
        /// from its VisibleIndex, and a negative VisibleIndex hides the column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        /// <summary>
        /// The service grid has its own control and view, so focus, selection and editing state
        /// there are separate from the product grid.
        /// </summary>
        private DevExpress.XtraGrid.GridControl GridControl_Servico;
        private DevExpress.XtraGrid.Views.Grid.GridView GridView_Servico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
        /// <summary>
        /// A search lookup template can serve any column whose ColumnEdit points to it, so a change
        /// to its data source reaches each of those columns.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Tipo_Servicos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
        /// <summary>
        /// Declaring a repository item attaches it to nothing. It affects a column only once that
        /// column's ColumnEdit refers to it.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit4;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
        /// <summary>
        /// This tab page holds the data layout control with the cost, tier and target figures.
        /// </summary>
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Orcamento;
        /// <summary>
        /// A DataLayoutControl can generate layout items from the fields of a bound data source.
        /// The numeric editors below are declared as fields of their own, so code can reach them by
        /// name.
        /// </summary>
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// The cost fields below come in a group of materials, supplies, services and total. If you
        /// add a cost kind, give it a matching field here and a slot in the total.
        /// </summary>
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEdit_Custo_Materiais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEdit_Custos_Insumos;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEdit_Custo_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        /// <summary>
        /// A SimpleSeparator draws a line between layout items. It holds no control and stores no
        /// value.
        /// </summary>
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEdit_Custo_Servicos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup11;
        /// <summary>
        /// The tax and commission percentages sit apart from the tiers below. Each tier has its own
        /// tax and commission value fields.
        /// </summary>
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Percentual_Imposto;
        /// <summary>
        /// The names layoutControlItem_Imposto and its numbered copies say nothing about which
        /// field each item hosts. To find an item, check its Control rather than its name.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Imposto;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Percentual_Comissao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Imposto1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup12;
        /// <summary>
        /// The sale tiers come in three levels: Desejavel, Bom and Aceitavel. Each level has a
        /// matching percentage, added value, tax value, commission value, profit value and profit
        /// percentage field. Adding or removing a level means touching each of those six field
        /// sets, or the columns stop lining up.
        /// </summary>
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Perc_Venda_Desejavel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Imposto2;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Perc_Venda_Bom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Imposto3;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Perc_Venda_Aceitavel;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Valor_Acre_Desejavel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Imposto4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Imposto5;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Valor_Acre_Aceitavel;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Valor_Acre_Bom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Valor_Imp_Desejavel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Valor_Imp_Bom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Valor_Comi_Desejavel;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Valor_Imp_Aceitavel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Valor_Comi_Bom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Valor_Lucro_Desejavel;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Valor_Comi_Aceitavel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Valor_Lucro_Bom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Valor_Lucro_Aceitavel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        /// <summary>
        /// A LabelControl shows text and takes no input, so these labels act as captions in the
        /// tier grid.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem29;
        /// <summary>
        /// Profit percentage fields complete the six field sets of the three tiers.
        /// </summary>
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Perc_Lucro_Desejavel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Perc_Lucro_Bom;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem31;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Perc_Lucro_Aceitavel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem32;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem33;
        /// <summary>
        /// These empty space items fill out rows and columns of the tier block so the fields line
        /// up.
        /// </summary>
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem10;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem34;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem35;
        /// <summary>
        /// repositoryItemGridLookUpEdit_Composicao and repositoryItemSearchLookUpEdit_Composicao
        /// share a suffix but differ in type. The search variant adds a search box to its popup,
        /// and the grid lookup does not, so which one a column uses changes how users find an
        /// entry.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit_Composicao;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        /// <summary>
        /// This template has its own popup view and columns, which are independent of the grid
        /// lookup template above.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Composicao;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit3View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        /// <summary>
        /// The target fields share a naming pattern with the cost fields: material, supply,
        /// service, tax, profit and total. radioGroup_Tipo_Target sits alongside them as one more
        /// input.
        /// </summary>
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Target_Lucro;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem30;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Target_Insumo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem36;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Target_Servico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem37;
        /// <summary>
        /// A RadioGroup's EditValue is the Value of the selected item. When nothing is selected,
        /// SelectedIndex is -1, so code that reads the target type has to handle that case.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo_Target;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem38;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem12;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEdit_Target_Total;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem39;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Target_Imposto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem40;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Target_Material;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        /// <summary>
        /// This group, its empty space item and the recalculation button's item finish the layout
        /// tree of the data layout page.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem13;
        /// <summary>
        /// This button triggers the recalculation of the quote figures.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_Recalcula_Orcamento;
        /// <summary>
        /// The order of these declarations has no effect on where items appear. Placement comes
        /// from the layout tree, not from where a field is declared.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem41;

        //Codigos
        public string ID
        {
            // The getter reads the backing field, not the text box. It returns the last value
            // assigned through the setter, even if the box's text has since changed.
            get { return _id; }
            // Assigning ID writes straight into textEdit_Numero. That control is null before
            // InitializeComponent, so setting ID from a field initializer or before that call
            // would throw NullReferenceException. Assigning null stores null here as well, and the
            // getter will then return null.
            set { _id = value; textEdit_Numero.Text = _id; }
        }
        /// <summary>
        /// Starts as an empty string, so ID is never null unless a caller assigns null.
        /// </summary>
        string _id = string.Empty;


        #region [ Codigos Gerados pelo Assistente ]

        /// <summary>
        /// This is the designer's container for non-visual components. It stays null unless
        /// something creates it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Takes no arguments. After construction, ID returns the empty string _id starts with
        /// unless Inicializar_Componentes assigns it.
        /// </summary>
        public frmOrcamento()
        {
            // This call must come first. It builds every control the fields above refer to, and
            // anything that reads or writes them depends on that having happened.
            InitializeComponent();

            // This call runs only after the designer controls exist, so it can use them. Swapping
            // the two calls would leave every field it reaches still null.
            Inicializar_Componentes();
        }

        #endregion // // [ Codigos Gerados pelo Assistente ] 
    }
}
