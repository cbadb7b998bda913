using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using static BriveVan.Global.GlobalUtil;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using System;
using System.Linq;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using static BriveVan.Componentes.Extensoes.ExtXtraForm;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    public partial class frmGenerico_GridView : XtraForm
    {
        private GridView CALTARIX_GridView => gridView_Itens;

        /// <summary>
        /// Set only on a confirmed selection, alongside DialogResult OK.
        /// </summary>
        public object CALTARIX_Chave { get; private set; }
        public string CALTARIX_Valor { get; private set; }

        private string myCampoChave;
        private string myCampoValor;
        private bool myModo_Informativo;

        public frmGenerico_GridView(GridView_Atributos gridview_ui, string campo_chave, string campo_valor) : this(gridview_ui, campo_chave, campo_valor, false, string.Empty) { }
        /// <summary>
        /// Informative mode has no key or value field, and only the exit button is added.
        /// </summary>
        public frmGenerico_GridView(GridView_Atributos gridview_ui, string instrucoes) : this(gridview_ui, string.Empty, string.Empty, true, instrucoes) { }

        private frmGenerico_GridView(GridView_Atributos gridview_ui, string campo_chave, string campo_valor, bool modo_informativo, string instrucoes)
        {
            //Definir os campos chave e valor
            myCampoChave = campo_chave;
            myCampoValor = campo_valor;
            myModo_Informativo = modo_informativo;

            //Inicializar o designer e componentes da tela
            InitializeComponent();
            // Runs after the mode field is set, since it picks the buttons by that mode.
            Inicializar_Componentes();
            // Double-click selects only in selection mode. In informative mode the key and value
            // fields are empty strings.
            if (!myModo_Informativo)
            {
                //Ao selecionar duplo clique em um registro do grid, fechar o formulario e atribuir o registro
                gridView_Itens.DoubleClick += (s, e) =>
                {
                    Salvar();
                };
            }
            // Whitespace-only instructions leave the label hidden, as the designer sets it.
            if (!string.IsNullOrWhiteSpace(instrucoes))
            {
                //Exibir instrucoes caso nao seja nula ou vazia
                labelControl_Instrucoes.Text = instrucoes;
                labelControl_Instrucoes.Visible = true;
            }
            //Ajustar a UI do grid view
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, gridview_ui);

            //Focar no campo de pesquisa na inicialização
            Shown += rt;
            // Shown runs once the form is visible, so focus can move then. The find panel's editor
            // is looked up by control name, and if no such control exists the null check skips the
            // focus.
            void rt(object s, EventArgs e) =>
            (gridView_Itens.GridControl.Controls.Find("FindControlCore", true).FirstOrDefault()
                  as DevExpress.XtraLayout.Custom.FindControlCore)?.FindEdit.Focus();
        }

        private void Inicializar_Componentes()
        {
            if (myModo_Informativo)
            {
                //Inicializar tela alreraa com apenas o botão de sair
                ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16
                    (this, false);
            }
            else
            {
                //Inicializar tela alreraa com botões de selecionar e cancelar
                ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16
                    (this, eTP_Conf.Selecionar, Salvar, false);
            }
            //Definir icone pela imagem do SVG                
            ExtXtraForm.CALTARIX_Ajustar_Icone(this, svgImageCollection["actions_zoom"]);
        }

        /// <summary>
        /// Carregar o Grid com DataSet enviado
        /// </summary>
        /// <param name="ds">DataSet</param>
        public void CALTARIX_Carregar(DataSet ds) =>
            gridControl_Itens.DataSource = ds.Tables[0];

        /// <summary>
        /// Carregar o Grid com DataTable enviado
        /// </summary>
        /// <param name="dt">DataTable</param>
        public void CALTARIX_Carregar(DataTable dt) =>
            gridControl_Itens.DataSource = dt;

        /// <summary>
        /// Adicionar Coluna a GridView
        /// </summary>
        /// <param name="FieldName">Nome do Campo no DataSet</param>
        /// <param name="Caption">Cabeçalho da coluna</param>
        /// <param name="DisplayFormat">Formatar Coluna (default = [""])</param>
        /// <param name="FormatType">Tipo de Formatação (default = [DevExpress.Utils.FormatType.Numeric])</param>
        /// <param name="ExibirSoma">Exibir soma no rodapé (default = [false])</param>
        public GridColumn CALTARIX_Adicionar_Coluna(string FieldName, string Caption, string DisplayFormat = "", FormatType FormatType = FormatType.Numeric, bool ExibirSoma = false)
        {
            return
                CALTARIX_Adicionar_Coluna_Interna(FieldName, Caption, null, DisplayFormat, FormatType, ExibirSoma);
        }

        /// <summary>
        /// Adicionar Coluna a GridView
        /// </summary>
        /// <param name="FieldName">Nome do Campo no DataSet</param>
        /// <param name="Caption">Cabeçalho da coluna</param>
        /// <param name="Largura">Largura da coluna em píxeis (default = [nulo]). Nulo = BestFit()</param>
        /// <param name="DisplayFormat">Formatar Coluna (default = [""])</param>
        /// <param name="FormatType">Tipo de Formatação (default = [DevExpress.Utils.FormatType.Numeric])</param>
        /// <param name="ExibirSoma">Exibir soma no rodapé (default = [false])</param>
        public GridColumn CALTARIX_Adicionar_Coluna(string FieldName, string Caption, int Largura, string DisplayFormat = "", FormatType FormatType = FormatType.Numeric, bool ExibirSoma = false)
        {
            return
                CALTARIX_Adicionar_Coluna_Interna(FieldName, Caption, Largura, DisplayFormat, FormatType, ExibirSoma);
        }

        private GridColumn CALTARIX_Adicionar_Coluna_Interna(string FieldName, string Caption, int? Largura, string DisplayFormat, FormatType FormatType, bool ExibirSoma)
        {
            var column = new GridColumn()
            {
                FieldName = FieldName,
                Caption = Caption,
                Visible = true
            };

            // The column joins the view before sizing, so BestFit below measures it inside this
            // grid.
            CALTARIX_GridView.Columns.Add(column);

            if (Largura != null)
            {
                // FixedWidth keeps the grid's automatic sizing from changing the given width.
                column.OptionsColumn.FixedWidth = true;
                column.Width = Largura.Value;
            }
            else
                column.BestFit();

            // FormatType applies only with a format string, so without one the column keeps its
            // default formatting.
            if (!string.IsNullOrEmpty(DisplayFormat))
            {
                column.DisplayFormat.FormatType = FormatType;
                column.DisplayFormat.FormatString = DisplayFormat;
            }

            if (ExibirSoma)
            {
                // Once any column asks for a sum, the footer stays on for the whole grid.
                CALTARIX_GridView.OptionsView.ShowFooter = true;
                // Wraps the column format for the footer sum, e.g. "N0" gives "{0:N0}". Without a
                // format the sum shows two decimals.
                string summaryDisplayFormat = string.IsNullOrEmpty(DisplayFormat) ? "{0:N2}" : "{0:" + DisplayFormat + "}";
                column.Summary.Add(SummaryItemType.Sum, FieldName, summaryDisplayFormat);
            }

            return column;
        }

        private void Salvar()
        {
            // A negative handle means no data row is focused. The warning keeps the dialog open
            // and leaves the key and value unchanged.
            if (gridView_Itens.FocusedRowHandle < 0)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Selecione um item primeiro.", this);
                return;
            }

            CALTARIX_Chave = gridView_Itens.GetFocusedRowCellValue(myCampoChave);
            CALTARIX_Valor = gridView_Itens.GetFocusedRowCellValue(myCampoValor).ToString();
            // OK tells the caller that the key and value were filled.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
