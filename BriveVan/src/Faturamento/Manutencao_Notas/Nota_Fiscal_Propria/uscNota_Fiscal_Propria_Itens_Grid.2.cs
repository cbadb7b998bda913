/*
 * Loads the items of one invoice through a stored procedure keyed by its ID and binds them to the
 * grid. Each row is coloured by its category: a skin colour is blended with the row background,
 * and the same colours paint the legend labels, which are repainted whenever the skin changes.
 * After loading, the footer boxes show the row count, a total of the DESCARTAVEL rows summed here,
 * and two totals read from the invoice object. Detalhar_Item is shared by the button and the grid
 * double-click and opens a modal form for the focused row's item key.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.Utils.Menu;

using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using Util;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Itens_Grid : DevExpress.XtraEditors.XtraUserControl
    {
        //---- CONSTANTES ----
        private const string myGrid_Layout_ID = "0AA5058C-BBBC-45BB-A0DD-8801A65EEB3D";
        //---- CONSTANTES (CATEGORIA DO ITEM) ----
        private const string cntCategoria_Inativo = "INATIVO";
        /// <summary>
        /// These category strings must match the GridCol_Categoria values returned by the stored
        /// procedure exactly, because both the switch and the == comparison are ordinal and
        /// case-sensitive.
        /// </summary>
        private const string cntCategoria_Descartavel = "DESCARTAVEL";
        private const string cntCategoria_Ficha_Tecnica = "FICHA_TECNICA";
        /// <summary>
        /// Weight of the skin colour in the blend, so 0.25 gives 25% skin colour and 75% row
        /// background.
        /// </summary>
        private const double cntIntensidade_Cor = 0.25;
        //---- CONSTRUTORES ----
        public uscNota_Fiscal_Propria_Itens_Grid()
        {
            // Must run first, because Inicializar_Componentes uses the controls and columns that
            // InitializeComponent creates.
            InitializeComponent();

            //---- INICIALIZAR COMPONENTES ----
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            //---- GRIDVIEW ----
            gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
            });

            // The preview line under each row shows GridCol_Inf_Adicional even though that column
            // has no VisibleIndex and is hidden by default.
            gridView_Itens.PreviewFieldName = gridColumn_Inf_Adicional.FieldName;   // informação adicional no painel de visualização
            gridView_Itens.OptionsView.ShowPreview = true;

            //---- CPDOPCOESGRIDVIEW ----
            caltarixOpcoesGridView_Itens.CALTARIX_GridView_Controlado = gridView_Itens;
            caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Itens.CALTARIX_Exibir_Botao_Recolher = false;
            caltarixOpcoesGridView_Itens.CALTARIX_Carregar_Layouts(new Guid(myGrid_Layout_ID), Logon.Usuario_Logado);

            //---- TEXTBOXS ----
            foreach(DevExpress.XtraEditors.TextEdit myTextEdit in new DevExpress.XtraEditors.TextEdit[] { textEdit_Total_Descartaveis, textEdit_Total_Produtos, textEdit_Total_Servicos})
                myTextEdit.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");

            //---- MENU [AVANÇADO] ----
            myMenu_Avancado.Items.Add(myMenuItem_Adicionar_Item);
            myMenu_Avancado.Items.Add(myMenuItem_Importar_Itens);
            myMenu_Avancado.Items.Add(myMenuItem_Livro_Fiscal);
            dropDownButton_Avancado.DropDownControl = myMenu_Avancado;
            // Clicking the button's main area also opens the menu, so the menu does not depend on
            // the arrow part alone.
            dropDownButton_Avancado.Click += new EventHandler((s, e) => dropDownButton_Avancado.ShowDropDown());
            
            //---- DETALHAR ITEM ----
            simpleButton_Detalhar_Item.Click += new EventHandler((s, e) => Detalhar_Item());
            // Both triggers call the same method, which does its own check for a focused row.
            gridView_Itens.DoubleClick += new EventHandler((s, e) => Detalhar_Item());

            //---- EVENTOS ----
            gridView_Itens.OptionsView.ColumnAutoWidth = false;
            // The handler runs each time a row is styled, so colours are recomputed from the
            // current skin on every paint.
            gridView_Itens.RowStyle += GridView_Itens_RowStyle;

            //---- LEGENDAS ----
            labelControl_Legenda_Mascara.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Information;
            labelControl_Legenda_Mascara.Appearance.FontStyleDelta = FontStyle.Bold;
            // The masked-item legend gets no background; its fore colour and bold style set above
            // match what GridView_Itens_RowStyle applies to masked rows.
            Pintar_Legendas();
            // Legend colours depend on the active skin and the row background, so they must be
            // refreshed when the style changes.
            LookAndFeel.StyleChanged += new EventHandler((s, e) => Pintar_Legendas());
        }

        /// <summary>
        /// Returns Color.Empty for any text outside the three categories, including the empty
        /// string that Convert.ToString gives for null or DBNull, and callers treat Empty as "keep
        /// the default".
        /// </summary>
        private Color Pegar_Cor_Categoria(string sCategoria)
        {
            Color objPalette;
            Color objCor;
            Color objFundo;
            //---------------------------
            switch (sCategoria)
            {
                case cntCategoria_Ficha_Tecnica: objPalette = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success; break;
                case cntCategoria_Descartavel: objPalette = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger; break;
                case cntCategoria_Inativo: objPalette = DevExpress.LookAndFeel.DXSkinColors.FillColors.Question; break;
                default: return Color.Empty;
            }

            //---- COR DO TEMA ----
            objCor = DevExpress.Utils.Colors.DXSkinColorHelper.GetDXSkinColor(objPalette, LookAndFeel.ActiveSkinName, LookAndFeel.ActiveSvgPaletteName);

            //---- FUNDO ----
            objFundo = gridView_Itens.PaintAppearance.Row.BackColor;
            // An empty colour has R, G and B of 0, so blending with it would darken the result
            // instead of tinting it.
            if (objFundo.IsEmpty) objFundo = SystemColors.Window; // Fallback caso a linha esteja vazia

            //---- MISTURAR ----
            return Misturar(objCor, objFundo, cntIntensidade_Cor);
        }

        /// <summary>
        /// Linear blend per channel, truncated by the int cast, with alpha 255. Example: colour
        /// R=200, background R=255, intensity 0.25 gives 50 + 191.25 = 241. With an intensity
        /// between 0 and 1 each channel stays within 0..255.
        /// </summary>
        private static Color Misturar(Color objCor, Color objFundo, double dIntensidade)
        {
            return Color.FromArgb(
                    (int)(objCor.R * dIntensidade + objFundo.R * (1 - dIntensidade)),
                    (int)(objCor.G * dIntensidade + objFundo.G * (1 - dIntensidade)),
                    (int)(objCor.B * dIntensidade + objFundo.B * (1 - dIntensidade))
                );
        }

        private void Pintar_Legendas()
        {
            Pintar_Legenda(labelControl_Legenda_Ficha_Tecnica, Pegar_Cor_Categoria(cntCategoria_Ficha_Tecnica));
            Pintar_Legenda(labelControl_Legenda_Descartavel, Pegar_Cor_Categoria(cntCategoria_Descartavel));
            Pintar_Legenda(labelControl_Legenda_Inativo, Pegar_Cor_Categoria(cntCategoria_Inativo));
        }

        private void Pintar_Legenda(DevExpress.XtraEditors.LabelControl objLegenda, Color objCor)
        {
            objLegenda.Appearance.BackColor = objCor;
            objLegenda.Appearance.Options.UseBackColor = true;
        }

        private void GridView_Itens_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            object objValor;
            Color objCor;
            //------------------------------
            if (e.RowHandle < 0) return;

            //---- COR DA CATEGORIA ----
            objCor = Pegar_Cor_Categoria(Convert.ToString(gridView_Itens.GetRowCellValue(e.RowHandle, gridColumn_Categoria.FieldName)));
            // Rows with no known category keep the grid's own background.
            if (objCor != Color.Empty) e.Appearance.BackColor = objCor;

            //--- ITENS COM MÁSCARA ----
            objValor = gridView_Itens.GetRowCellValue(e.RowHandle, gridColumn_Mascara.FieldName);
            // DBNull is tested first because Convert.ToBoolean throws on DBNull.
            if (objValor != null && objValor != DBNull.Value && Convert.ToBoolean(objValor))
            {
                e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Information;
                e.Appearance.FontStyleDelta = FontStyle.Bold;
            }
        }

        /// <summary>
        /// If the procedure call throws, the connection is still closed, the exception propagates,
        /// and the grid and totals keep their previous values.
        /// </summary>
        public void Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            DataTable objDT_Nota_Fiscal_Propria_Itens;
            ConexaoSqlClient objCon;
            Stored_Procedure objSP;
            //--------------------------
            objCon = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                objSP = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Itens_Atualizar_Grid");
                objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota_Fiscal_Propria.ID, false);
                objCon.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.eRetorna_DataSet);
                objDT_Nota_Fiscal_Propria_Itens = objSP.Retorno_DataSet.Tables[0];
                gridControl_Itens.DataSource = objDT_Nota_Fiscal_Propria_Itens;
            }
            finally
            {
                // Fechar is called only when the connection is open, so a failure before it opens
                // does not cause a second error here.
                if (objCon.Estado_Conexao == ConnectionState.Open) objCon.Fechar();
            }

            //---- TOTAL PRODUTOS DESCARTÁVEIS ----
            decimal dTotalDescartaveis = 0;
            foreach (DataRow objLinha in objDT_Nota_Fiscal_Propria_Itens.Rows)
            {
                // A DBNull category becomes an empty string and is never counted. A row that does
                // match must have a non-null GridCol_Total, because Convert.ToDecimal throws on
                // DBNull.
                if (objLinha["GridCol_Categoria"].ToString() == cntCategoria_Descartavel)
                {
                    dTotalDescartaveis += Convert.ToDecimal(objLinha["GridCol_Total"]);
                }
            }

            //---- GERAIS ----
            textEdit_Quantidade_Itens.Text = objDT_Nota_Fiscal_Propria_Itens.Rows.Count.ToString();
            // This total is summed from the loaded rows, while the product and service totals are
            // copied unchanged from the invoice object.
            textEdit_Total_Descartaveis.EditValue = dTotalDescartaveis;
            textEdit_Total_Produtos.EditValue = objNota_Fiscal_Propria.Total_Produtos;
            textEdit_Total_Servicos.EditValue = objNota_Fiscal_Propria.Total_Servicos;
        }

        private void Detalhar_Item()
        {
            string sPKey;
            //-----------
            if (gridView_Itens.FocusedRowHandle < 0) return;
            // The key is read from a column that is hidden by default, so it works whatever the
            // user has chosen to show.
            sPKey = Convert.ToString(gridView_Itens.GetRowCellValue(gridView_Itens.FocusedRowHandle, gridColumn_Item_Pkey.FieldName));
            // A blank or missing key ends the method silently, without opening the form.
            if (string.IsNullOrWhiteSpace(sPKey)) return;

            Trabalho.Iniciar(true);
            // The using block disposes the form once the modal dialog closes, or at once if
            // Carregar fails.
            using (frmNota_Fiscal_Propria_Item objNota_Fiscal_Propria_Item = new frmNota_Fiscal_Propria_Item())
            {
                if (objNota_Fiscal_Propria_Item.Carregar(sPKey))
                {
                    // Reached only when Carregar returns true, and always before the modal dialog
                    // opens.
                    Trabalho.Descansar();
                    objNota_Fiscal_Propria_Item.ShowDialog(this);
                }
            }
        }
    }
}
