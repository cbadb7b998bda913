/*
 * Extends DevExpress GridView with helpers for reading and restoring selections, building SQL IN
 * lists, adding columns, applying display options, and copying grid rows into ADO.NET tables.
 * CALTARIX_Pegar_Chaves is the base for CALTARIX_Pegar_Chaves_SQL_IN, and CALTARIX_Marcar_Chaves
 * compares keys in the same ToString form, so keys read before a reload can be used to reselect
 * rows afterwards. Two method groups read a dictionary table and add one hidden column per
 * dictionary row, choosing a format from markers in the stored field name.
 * CALTARIX_Definir_Campos_Editaveis and CALTARIX_Ajustar_UI subscribe event handlers, so each call
 * on the same view adds another set of handlers.
 */
using CALTARIX.Funcoes;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Componentes.Extensoes
{

    public static class ExtGridView
    {

        /// <summary>
        /// Chooses the dictionary table and column prefix used by
        /// CALTARIX_Gerar_Colunas_Extensao_Cadastral. Nenhum matches no branch there, so the table
        /// name and prefix stay empty.
        /// </summary>
        public enum eExt : int
        {
            Ferramentas,
            Produto,
            Ordem_Servico,
            Fornecedor,
            Funcionario,
            Condicao_Pagamento,
            Nenhum
        }

        /// <summary>
        /// Chooses the query in CALTARIX_Carregar_Dicionario_Personalizado, and Ordem_Servico is
        /// its only value.
        /// </summary>
        public enum eTipoExtensao
        {

            Ordem_Servico

        }

        /// <summary>
        /// Same as the overload below with DestacarCampos set to true, so the listed columns are
        /// also shaded.
        /// </summary>
        public static void CALTARIX_Definir_Campos_Editaveis(
      this GridView objGridView,
      params string[] Campos)
        {
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(objGridView, true, Campos);
        }

        /// <summary>
        /// Campos holds the FieldNames whose cells may open an editor. ShowingEditor cancels the
        /// editor for every other focused column, so an empty list leaves the view read-only even
        /// when Editable is true. Each handler assigns e.Cancel outright, so after several calls
        /// the list from the most recent call decides which columns can be edited. Shading from
        /// earlier calls stays in place.
        /// </summary>
        public static void CALTARIX_Definir_Campos_Editaveis(
          this GridView objGridView,
          bool DestacarCampos,
          params string[] Campos)
        {
            // Editable is checked at paint time, so the gray shading appears and disappears as
            // OptionsBehavior.Editable is switched later, without calling this method again.
            if (DestacarCampos)
                objGridView.RowCellStyle += (RowCellStyleEventHandler)((s, e) =>
                {
                    if (!objGridView.OptionsBehavior.Editable || !((IEnumerable<string>)Campos).Contains<string>(e.Column.FieldName))
                        return;
                    e.Appearance.BackColor = System.Drawing.Color.LightGray;
                });
            ((ColumnView)objGridView).ShowingEditor += (CancelEventHandler)((s, e) => e.Cancel = !((IEnumerable<string>)Campos).Contains<string>(((ColumnView)objGridView).FocusedColumn.FieldName));
        }
        /// <summary>
        /// Returns the ToString text of sCampo_ID for each selected row, in GetSelectedRows order.
        /// With no selection it falls back to the focused row, unless bApenasMarcadas is true. For
        /// example, selected handles {3, -1, 5} give the keys of rows 3 and 5. With nothing
        /// selected and row 2 focused, the result is [key of row 2], or an empty list when
        /// bApenasMarcadas is set. Each row read must have a non-null value in sCampo_ID, because
        /// ToString is called on it.
        /// </summary>
        public static List<string> CALTARIX_Pegar_Chaves(
         this GridView objGridView,
         string sCampo_ID,
         bool bApenasMarcadas = false)
        {
            int[] selectedRows = ((ColumnView)objGridView).GetSelectedRows();
            List<string> stringList = new List<string>();
            if (selectedRows.Length != 0)
            {
                for (int index = 0; index < selectedRows.Length; ++index)
                {
                    // Negative handles belong to group rows and other non-data rows, which have no
                    // key to read.
                    if (selectedRows[index] >= 0)
                        stringList.Add(((ColumnView)objGridView).GetRowCellValue(selectedRows[index], sCampo_ID).ToString());
                }
            }
            else if (!bApenasMarcadas && ((BaseView)objGridView).FocusedRowHandle >= 0)
                stringList.Add(((ColumnView)objGridView).GetFocusedRowCellValue(sCampo_ID).ToString());
            return stringList;
        }

        /// <summary>
        /// Selection is cleared first, so afterwards only rows whose key is in chaves are selected.
        /// Keys are compared as ToString text, the same form CALTARIX_Pegar_Chaves returns. Rows
        /// with a null key are never selected.
        /// </summary>
        public static void CALTARIX_Marcar_Chaves(
        this GridView objGridView,
        string sCampo_ID,
        List<string> chaves)
        {
            ((ColumnView)objGridView).ClearSelection();

            for (int i = 0; i < ((BaseView)objGridView).RowCount; i++)
            {
                object value = ((ColumnView)objGridView).GetRowCellValue(i, sCampo_ID);

                // List.Contains compares strings ordinally and case-sensitively, so "a1" does not
                // match "A1". Duplicate entries in chaves have no effect.
                if (value != null && chaves.Contains(value.ToString()))
                {
                    ((ColumnView)objGridView).SelectRow(i);
                }
            }
        }


        /// <summary>
        /// Follows the same selection and fallback rules as CALTARIX_Pegar_Chaves, but returns row
        /// handles.
        /// </summary>
        public static List<int> CALTARIX_Pegar_RowHandles(
    this GridView objGridView,
    bool bApenasMarcadas = false)
        {
            int[] selectedRows = ((ColumnView)objGridView).GetSelectedRows();
            List<int> intList = new List<int>();
            if (selectedRows.Length != 0)
            {
                for (int index = 0; index < selectedRows.Length; ++index)
                {
                    // Handles are returned unchanged, so callers can pass them straight back to
                    // GetRowCellValue or DeleteRow.
                    if (selectedRows[index] >= 0)
                        intList.Add(selectedRows[index]);
                }
            }
            else if (!bApenasMarcadas && ((BaseView)objGridView).FocusedRowHandle >= 0)
                intList.Add(((BaseView)objGridView).FocusedRowHandle);
            return intList;
        }


        /// <summary>
        /// Returns the distinct ToString values of sFieldName across the selected rows, in
        /// first-seen order. For example, selected values A, B, A give [A, B]. Unlike
        /// CALTARIX_Pegar_Chaves, there is no option to skip the focused-row fallback when nothing
        /// is selected.
        /// </summary>
        public static List<string> CALTARIX_Pegar_Ocorrencias_Selecionadas(
         this GridView objGridView,
         string sFieldName)
        {
            int[] selectedRows = ((ColumnView)objGridView).GetSelectedRows();
            List<string> stringList = new List<string>();
            if (selectedRows.Length != 0)
            {
                for (int index = 0; index < selectedRows.Length; ++index)
                {
                    if (selectedRows[index] >= 0)
                    {
                        string str = ((ColumnView)objGridView).GetRowCellValue(selectedRows[index], sFieldName).ToString();
                        // This linear Contains keeps first-seen order but makes the cost grow with
                        // the square of the selection size.
                        if (!stringList.Contains(str))
                            stringList.Add(str);
                    }
                }
            }
            else if (((BaseView)objGridView).FocusedRowHandle >= 0)
                stringList.Add(((ColumnView)objGridView).GetFocusedRowCellValue(sFieldName).ToString());
            return stringList;
        }
        /// <summary>
        /// Joins the keys from CALTARIX_Pegar_Chaves, focused-row fallback included, into a comma
        /// list. The caller adds the surrounding IN ( ). For example, keys ["7", "a'b"] give
        /// '7','a''b', and with bAdicionar_Aspa false they give 7,a'b. An empty string comes back
        /// when no row is selected or focused.
        /// </summary>
        public static string CALTARIX_Pegar_Chaves_SQL_IN(
        this GridView objGridView,
        string sCampo_ID,
        bool bAdicionar_Aspa = true)
        {
            List<string> chaves = objGridView.CALTARIX_Pegar_Chaves(sCampo_ID, false);
            if (chaves.Count == 0)
                return string.Empty;
            string str1 = string.Empty;
            string str2 = string.Empty;
            if (bAdicionar_Aspa)
                str2 = "'";
            for (int index = 0; index < chaves.Count; ++index)
            {
                // Embedded quotes are doubled only when quoting is on; unquoted keys are inserted
                // exactly as read.
                str1 = str1 + str2 + (bAdicionar_Aspa ? chaves[index].Replace("'", "''") : chaves[index]) + str2;
                if (index < chaves.Count - 1)
                    str1 += ",";
            }
            return str1;
        }
        /// <summary>
        /// Scans data rows from handle 0 and stops at the first match. Comparison uses ToUpper in
        /// the current culture, so searching "abc" finds "ABC" at handle 4 and returns true with
        /// iRowHandle 4. When nothing matches, it returns false with iRowHandle -1. sID_Procurado
        /// and every scanned cell must be non-null, because ToUpper and ToString are called on
        /// them.
        /// </summary>
        public static bool CALTARIX_Procurar_ID(
          this GridView objGridView,
          string sCampo_ID_FieldName,
          string sID_Procurado,
          out int iRowHandle)
        {
            bool flag = false;
            iRowHandle = -1;
            for (int index = 0; index <= objGridView.DataRowCount - 1; ++index)
            {
                if (((ColumnView)objGridView).GetRowCellValue(index, sCampo_ID_FieldName).ToString().ToUpper() == sID_Procurado.ToUpper())
                {
                    flag = true;
                    iRowHandle = index;
                    break;
                }
            }
            return flag;
        }


        /// <summary>
        /// Appends a visible column and applies only the options that differ from their defaults.
        /// An iWidth of 0 or less keeps automatic width, Default alignment leaves the appearance
        /// untouched, and FormatType.None ignores FormatString.
        /// </summary>
        public static void CALTARIX_Adicionar_Coluna(
          this GridView objGridView,
          string sCaption,
          string sFieldName,
          int iWidth = 0,
          HorzAlignment Alignment = HorzAlignment.Default,
          FormatType FormatType = FormatType.None,
          string FormatString = "")
        {
            GridColumn gridColumn = new GridColumn();
            gridColumn.Visible = true;
            gridColumn.Caption = sCaption;
            gridColumn.FieldName = sFieldName;
            if (iWidth > 0)
            {
                gridColumn.OptionsColumn.FixedWidth = true;
                gridColumn.Width = iWidth;
            }
            if (Alignment != HorzAlignment.Default)
            {
                gridColumn.AppearanceHeader.Options.UseTextOptions = true;
                gridColumn.AppearanceHeader.TextOptions.HAlignment = Alignment;
                gridColumn.AppearanceCell.Options.UseTextOptions = true;
                gridColumn.AppearanceCell.TextOptions.HAlignment = Alignment;
            }
            if (FormatType != FormatType.None)
            {
                gridColumn.DisplayFormat.FormatType = FormatType;
                gridColumn.DisplayFormat.FormatString = FormatString;
            }
            objGridView.Columns.Add(gridColumn);
        }

        /// <summary>
        /// Reports failure by returning the exception, not throwing it, and returns null on
        /// success. Columns added before a failure stay in the view. Each dictionary row becomes a
        /// hidden column named sPrefixo_FieldName plus osexd_campo, with a caption of * followed by
        /// osexd_campo_nome. For example, osexd_campo "x_numeric_1" gives FieldName
        /// "GridCol_x_numeric_1" with two-decimal, right-aligned formatting.
        /// </summary>
        public static Exception CALTARIX_Carregar_Dicionario_Personalizado(
          this GridView gridview,
          ExtGridView.eTipoExtensao tipo,
          string sPrefixo_FieldName = "GridCol_")
        {
            CALTARIX.ConexaoSqlClient objConexao = (CALTARIX.ConexaoSqlClient)null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                string str = string.Empty;
                if (tipo == ExtGridView.eTipoExtensao.Ordem_Servico)
                    str = "SELECT * FROM OS_Extensao_Dicionario ORDER BY osexd_campo";
                DataTable table = objConexao.Carregar_DataSet(str).Tables[0];
                foreach (DataRow row in (InternalDataCollectionBase)table.Rows)
                {
                    GridColumn gridColumn = new GridColumn();
                    gridColumn.Caption = string.Format("*{0}", row["osexd_campo_nome"]);
                    gridColumn.FieldName = string.Format("{0}{1}", (object)sPrefixo_FieldName, row["osexd_campo"]);
                    gridColumn.Visible = false;
                    // The "_varchar_" marker is checked first, so a name that carries it stays
                    // plain text even if it also contains another marker. After that, datetime
                    // wins over numeric, and numeric wins over bit.
                    if (!row["osexd_campo"].ToString().Contains("_varchar_"))
                    {
                        if (row["osexd_campo"].ToString().Contains("_datetime_"))
                        {
                            gridColumn.DisplayFormat.FormatType = FormatType.DateTime;
                            gridColumn.DisplayFormat.FormatString = "dd/MM/yyyy";
                            gridColumn.OptionsColumn.FixedWidth = true;
                            gridColumn.Width = gridColumn.GetBestWidth();
                            gridColumn.AppearanceHeader.Options.UseTextOptions = true;
                            gridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                            gridColumn.AppearanceCell.Options.UseTextOptions = true;
                            gridColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                        }
                        else if (row["osexd_campo"].ToString().Contains("_numeric_"))
                        {
                            gridColumn.DisplayFormat.FormatType = FormatType.Numeric;
                            gridColumn.DisplayFormat.FormatString = "{0:N2}";
                            gridColumn.OptionsColumn.FixedWidth = true;
                            gridColumn.Width = gridColumn.GetBestWidth();
                            gridColumn.AppearanceHeader.Options.UseTextOptions = true;
                            gridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
                            gridColumn.AppearanceCell.Options.UseTextOptions = true;
                            gridColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                        }
                        else if (row["osexd_campo"].ToString().Contains("_bit_"))
                        {
                            gridColumn.OptionsColumn.FixedWidth = true;
                            gridColumn.Width = gridColumn.GetBestWidth();
                            gridColumn.AppearanceCell.Options.UseTextOptions = true;
                            gridColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                        }
                    }
                    gridview.Columns.Add(gridColumn);
                }
                // On success the connection is closed here. On failure the catch closes it only if
                // it is still open.
                objConexao.Fechar();
                return (Exception)null;
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                return ex;
            }
        }

        /// <summary>
        /// Builds a table from every column of the view, hidden ones included, and from data row
        /// handles 0 to DataRowCount-1 in the view's current order.
        /// </summary>
        public static DataSet CALTARIX_Pegar_DataSet(this GridView gridView)
        {
            DataSet dataSet = new DataSet();
            DataTable table = new DataTable();
            foreach (GridColumn gridColumn in (CollectionBase)gridView.Columns)
            {
                // DataColumn cannot be of a Nullable<T> type. The FullName of a Nullable<int>
                // column starts with "System.Nullable`1", whose first 15 characters match, so the
                // underlying type int is used instead.
                if (Texto.Pegar_Esquerda(gridColumn.ColumnType.FullName.ToString(), 15) == "System.Nullable")
                    table.Columns.Add(gridColumn.FieldName, Nullable.GetUnderlyingType(gridColumn.ColumnType));
                else
                    table.Columns.Add(gridColumn.FieldName, gridColumn.ColumnType);
            }
            // Each cell is read by the DataTable column's name, which is the grid FieldName. Two
            // grid columns with the same FieldName would already have failed at Columns.Add above
            // with DuplicateNameException.
            for (int rowHandle = 0; rowHandle < gridView.DataRowCount; ++rowHandle)
            {
                object[] values = new object[table.Columns.Count];
                for (int index = 0; index < table.Columns.Count; ++index)
                    values[index] = gridView.GetRowCellValue(rowHandle, table.Columns[index].ColumnName);
                table.Rows.Add(values);
            }
            dataSet.Tables.Add(table);
            return dataSet;
        }

        /// <summary>
        /// Options for CALTARIX_Ajustar_UI. For most DefaultBoolean fields, Default leaves the
        /// grid's current setting alone. Editavel and Exibir_Painel_Agrupamento treat Default as
        /// false.
        /// </summary>
        public class GridView_Atributos
        {
            /// <summary>
            /// Applied to the AllowFilter of every column present when CALTARIX_Ajustar_UI runs;
            /// columns added afterwards are not affected.
            /// </summary>
            public bool Permitir_Filtrar_Coluna { get; set; } = true;
            public GridView_Atributos()
            {
                Editavel = DefaultBoolean.Default;
                Quebrar_Linha_Header = DefaultBoolean.Default;
                Quebrar_Linha_Row = false;
                Exibir_Auto_Filtro = DefaultBoolean.Default;
                Exibir_Painel_Agrupamento = DefaultBoolean.Default;
                Exibir_Rodape = DefaultBoolean.Default;
                Exibir_Linhas_Verticais = DefaultBoolean.Default;
                Exibir_Linhas_Horizontais = DefaultBoolean.Default;
                Exibir_Indicador_Registro = DefaultBoolean.Default;
                Exibir_Linhas_Zebradas = DefaultBoolean.Default;
                Exibir_Checkbox_Selecao = false;
                Exibir_Foco_Na_Selecao = true;
                Permitir_Filtrar_Coluna = true;
            }

            public DefaultBoolean Editavel { get; set; }

            /// <summary>
            /// Passed straight through to ColumnHeaderAutoHeight, so Default resets the view to its
            /// own default instead of keeping the current value. Exibir_Linhas_Verticais and
            /// Exibir_Linhas_Horizontais behave the same way.
            /// </summary>
            public DefaultBoolean Quebrar_Linha_Header { get; set; }

            /// <summary>
            /// A plain bool that is always written to RowAutoHeight.
            /// </summary>
            public bool Quebrar_Linha_Row { get; set; }

            public DefaultBoolean Exibir_Auto_Filtro { get; set; }

            public DefaultBoolean Exibir_Painel_Agrupamento { get; set; }

            public DefaultBoolean Exibir_Rodape { get; set; }

            public DefaultBoolean Exibir_Linhas_Verticais { get; set; }

            public DefaultBoolean Exibir_Linhas_Horizontais { get; set; }

            public DefaultBoolean Exibir_Indicador_Registro { get; set; }

            public DefaultBoolean Exibir_Linhas_Zebradas { get; set; }

            /// <summary>
            /// When false, the view's existing MultiSelect mode is left as it was; it is not turned
            /// off.
            /// </summary>
            public bool Exibir_Checkbox_Selecao { get; set; }

            public bool Exibir_Foco_Na_Selecao { get; set; }

            /// <summary>
            /// Has no effect while Exibir_Painel_Agrupamento is True, because the find panel is
            /// then always forced visible.
            /// </summary>
            public bool Exibir_Painel_Busca { get; set; }
        }
        /// <summary>
        /// Applies the option values to the view in one pass and adds a Ctrl+C handler. Repeated
        /// calls add more handlers, and the ones after the first overwrite the same clipboard text.
        /// CALTARIX_Pegar_Atributos supplies a starting options object.
        /// </summary>
        public static void CALTARIX_Ajustar_UI(
          this GridView objGridView,
          ExtGridView.GridView_Atributos Propriedades)
        {
            objGridView.OptionsBehavior.Editable = Propriedades.Editavel == DefaultBoolean.True;
            objGridView.OptionsView.ShowGroupPanel = Propriedades.Exibir_Painel_Agrupamento == DefaultBoolean.True;
            // Showing the group panel also pins the find panel open, whatever Exibir_Painel_Busca
            // says.
            if (objGridView.OptionsView.ShowGroupPanel)
                objGridView.OptionsFind.AlwaysVisible = true;
            else
                objGridView.OptionsFind.AlwaysVisible = Propriedades.Exibir_Painel_Busca;
            objGridView.OptionsView.ColumnHeaderAutoHeight = Propriedades.Quebrar_Linha_Header;
            objGridView.OptionsView.RowAutoHeight = Propriedades.Quebrar_Linha_Row;
            if (Propriedades.Exibir_Auto_Filtro != DefaultBoolean.Default)
                objGridView.OptionsView.ShowAutoFilterRow = Propriedades.Exibir_Auto_Filtro == DefaultBoolean.True;
            if (Propriedades.Exibir_Rodape != DefaultBoolean.Default)
                objGridView.OptionsView.ShowFooter = Propriedades.Exibir_Rodape == DefaultBoolean.True;
            objGridView.OptionsView.ShowVerticalLines = Propriedades.Exibir_Linhas_Verticais;
            objGridView.OptionsView.ShowHorizontalLines = Propriedades.Exibir_Linhas_Horizontais;
            if (Propriedades.Exibir_Indicador_Registro != DefaultBoolean.Default)
                objGridView.OptionsView.ShowIndicator = Propriedades.Exibir_Indicador_Registro == DefaultBoolean.True;
            if (Propriedades.Exibir_Linhas_Zebradas != DefaultBoolean.Default)
                objGridView.OptionsView.EnableAppearanceEvenRow = Propriedades.Exibir_Linhas_Zebradas == DefaultBoolean.True;
            // Checkbox selection turns on multi-select with a 30-pixel selector column. The
            // selector also appears in group rows, is left out of print and export, and clicking
            // outside the checkbox keeps the current selection.
            if (Propriedades.Exibir_Checkbox_Selecao)
            {
                objGridView.OptionsSelection.MultiSelect = true;
                objGridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
                objGridView.OptionsSelection.ResetSelectionClickOutsideCheckboxSelector = false;
                objGridView.OptionsSelection.EnableAppearanceFocusedRow = true;
                objGridView.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
                objGridView.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DefaultBoolean.True;
                objGridView.OptionsSelection.ShowCheckBoxSelectorInPrintExport = DefaultBoolean.False;
            }
            // Applied after the checkbox block, so this value decides the focused-row appearance
            // in both modes.
            objGridView.OptionsSelection.EnableAppearanceFocusedRow = Propriedades.Exibir_Foco_Na_Selecao;
            objGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            objGridView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
            objGridView.OptionsView.HeaderFilterButtonShowMode = FilterButtonShowMode.SmartTag;
            foreach (GridColumn gridColumn in (CollectionBase)objGridView.Columns)
                gridColumn.OptionsFilter.AllowFilter = Propriedades.Permitir_Filtrar_Coluna;
            // Ctrl+C copies the trimmed text of the focused cell only. e.Handled is set even when
            // the cell is null or empty, so the grid's own copy never runs. Clipboard failures,
            // for example when another process holds the clipboard, are ignored.
            objGridView.KeyDown += (KeyEventHandler)((s, e) =>
           {
               GridView gridView = s as GridView;
               if (e.Control && e.KeyCode == Keys.C)
               {
                   if (gridView.GetRowCellValue(gridView.FocusedRowHandle, gridView.FocusedColumn) != null && gridView.GetRowCellValue(gridView.FocusedRowHandle, gridView.FocusedColumn).ToString() != string.Empty)
                   {
                       try
                       {
                           Clipboard.SetText(gridView.GetRowCellValue(gridView.FocusedRowHandle, gridView.FocusedColumn).ToString().Trim());
                       }
                       catch
                       {
                       }
                   }
                   e.Handled = true;
               }
           });
        }

        /// <summary>
        /// Returns an options object holding the constructor defaults, ready for the caller to
        /// change and pass to CALTARIX_Ajustar_UI.
        /// </summary>
        public static ExtGridView.GridView_Atributos CALTARIX_Pegar_Atributos(this GridView objGridView) => new ExtGridView.GridView_Atributos();

        /// <summary>
        /// Opens a connection from the logged-on connection string, delegates to the overload
        /// below, and closes the connection in finally. Any exception is swallowed, so the caller
        /// gets no signal and the view keeps whatever columns were added before the error.
        /// </summary>
        public static void CALTARIX_Gerar_Colunas_Extensao_Cadastral(
          this GridView gridView,
          ExtGridView.eExt Extensao,
          string CaptionPrefixo = "",
          string FieldNamePrefixo = "")
        {
            CALTARIX.ConexaoSqlClient objConexao = (CALTARIX.ConexaoSqlClient)null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                gridView.CALTARIX_Gerar_Colunas_Extensao_Cadastral(objConexao, Extensao, CaptionPrefixo, FieldNamePrefixo);
            }
            catch
            {
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }
        /// <summary>
        /// Maps Extensao to a dictionary table and its column prefix. For Produto the query is
        /// "SELECT * FROM Product_Extensao_Dicionario ORDER BY prexd_campo". Each row becomes a
        /// hidden column named FieldNamePrefixo plus &lt;prefix&gt;_campo, with a caption of
        /// CaptionPrefixo plus &lt;prefix&gt;_campo_nome plus *. The connection is owned by the
        /// caller and stays open here, and errors are swallowed after partial column creation.
        /// </summary>
        public static void CALTARIX_Gerar_Colunas_Extensao_Cadastral(
          this GridView gridView,
          CALTARIX.ConexaoSqlClient objConexao,
          ExtGridView.eExt Extensao,
          string CaptionPrefixo = "",
          string FieldNamePrefixo = "")
        {
            string str1 = string.Empty;
            string str2 = string.Empty;
            if (Extensao == ExtGridView.eExt.Ferramentas)
            {
                str1 = "Ferramentas_Extensao_Dicionario";
                str2 = "fexdc";
            }
            else if (Extensao == ExtGridView.eExt.Produto)
            {
                str1 = "Product_Extensao_Dicionario";
                str2 = "prexd";
            }
            else if (Extensao == ExtGridView.eExt.Ordem_Servico)
            {
                str1 = "OS_Extensao_Dicionario";
                str2 = "osexd";
            }
            else if (Extensao == ExtGridView.eExt.Fornecedor)
            {
                str1 = "Distributor_Extensao_Dicionario";
                str2 = "dsexd";
            }
            else if (Extensao == ExtGridView.eExt.Funcionario)
            {
                str1 = "Employee_Extensao_Dicionario";
                str2 = "empxd";
            }
            else if (Extensao == ExtGridView.eExt.Condicao_Pagamento)
            {
                str1 = "Installmenting_Extensao_Dicionario";
                str2 = "talxd";
            }
            try
            {
                string sql = "SELECT * FROM " + str1 + " ORDER BY " + str2 + "_campo";
                DataTable table = objConexao.Carregar_DataSet(sql).Tables[0];
                foreach (DataRow row in (InternalDataCollectionBase)table.Rows)
                {
                    string str3 = row[str2 + "_campo"].ToString();
                    GridColumn gridColumn = new GridColumn();
                    gridColumn.FieldName = FieldNamePrefixo + str3;
                    gridColumn.Caption = string.Format("{0}{1}*", (object)CaptionPrefixo, row[str2 + "_campo_nome"]);
                    gridColumn.Visible = false;
                    // Markers are tested in the order numeric, datetime, bit. Names with none of
                    // them, such as "_varchar_" fields, get no formatting or alignment.
                    if (str3.Contains("_numeric_"))
                    {
                        gridColumn.DisplayFormat.FormatType = FormatType.Numeric;
                        gridColumn.DisplayFormat.FormatString = "N2";
                        gridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
                        gridColumn.AppearanceHeader.Options.UseTextOptions = true;
                        gridColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                        gridColumn.AppearanceCell.Options.UseTextOptions = true;
                    }
                    else if (str3.Contains("_datetime_"))
                    {
                        gridColumn.DisplayFormat.FormatType = FormatType.Numeric;
                        gridColumn.DisplayFormat.FormatString = "dd/MM/yyyy";
                        gridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                        gridColumn.AppearanceHeader.Options.UseTextOptions = true;
                        gridColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                        gridColumn.AppearanceCell.Options.UseTextOptions = true;
                    }
                    else if (str3.Contains("_bit_"))
                    {
                        gridColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                        gridColumn.AppearanceHeader.Options.UseTextOptions = true;
                        gridColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                        gridColumn.AppearanceCell.Options.UseTextOptions = true;
                    }
                    gridView.Columns.Add(gridColumn);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the rows exposed by the grid's DataView, in the DataView's order, into an empty
        /// clone of the source table's schema. Misuse raises an exception instead of returning
        /// null: a null view, a view with no GridControl, a DataSource that is not a DataTable, or
        /// a ListSource that is not a DataView. ImportRow keeps each row's values and RowState, and
        /// the source table is left unchanged.
        /// </summary>
        public static DataTable CALTARIX_Pegar_DataTable_Filtrado(
         this GridView view)
        {
            if (view == null)
                throw new ArgumentNullException(nameof(view));
            GridControl gridControl = view.GridControl;
            if (gridControl == null)
                throw new InvalidOperationException("O GridView não está associado a um GridControl.");
            DataTable dataSource = gridControl.DataSource as DataTable;
            if (dataSource == null)
                throw new InvalidOperationException("O DataSource do GridControl precisa ser um DataTable.");
            DataView listSource = view.DataController != null ? view.DataController.ListSource as DataView : (DataView)null;
            if (listSource == null)
                throw new InvalidOperationException("Não foi possível obter o DataView filtrado do GridView (ListSource não é DataView).");
            DataTable table = dataSource.Clone();
            table.TableName = dataSource.TableName;
            foreach (DataRowView dataRowView in listSource)
                table.ImportRow(dataRowView.Row);
            return table;
        }
    }
}
