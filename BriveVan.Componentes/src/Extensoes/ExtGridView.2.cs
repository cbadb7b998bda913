/*
 * Extension methods that configure DevExpress GridView instances and read data back out of them.
 * The selection helpers turn selected row handles into keys, handles, distinct values or a
 * comma-separated SQL IN list, falling back to the focused row when nothing is selected, and
 * CALTARIX_Marcar_Chaves turns a key list back into a selection. The column builders add plain
 * columns or hidden columns generated from extension dictionary tables, which are read through
 * ConexaoSqlClient and the global connection string. CALTARIX_Ajustar_UI applies a
 * GridView_Atributos options object and attaches a Ctrl+C handler, and two exporters copy grid
 * rows into a new DataSet or DataTable. Several methods subscribe event handlers that are never
 * detached, so calling them twice on the same view adds the handlers twice.
 */
using System.Collections;
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.IO;
using BriveVan.Global;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Componentes.Extensoes
{
    public static class ExtGridView
    {
        /// <summary>
        /// Garantir que somente os campos editaveis podem ser alterados
        /// </summary>
        /// <param name="objGridView">Onde esses campos estarão</param>
        /// <param name="Campos">Passar uma lista de campos que serão editáveis</param>
        public static void CALTARIX_Definir_Campos_Editaveis(this GridView objGridView, params string[] Campos)
        {
            // Delegates with DestacarCampos set to true, so the listed fields become the only
            // editable ones and are also painted light gray.
            CALTARIX_Definir_Campos_Editaveis(objGridView, true, Campos);
        }

        /// <summary>
        /// Garantir que somente os campos editaveis podem ser alterados
        /// </summary>
        /// <param name="objGridView">Onde esses campos estarão</param>
        /// <param name="Campos">Passar uma lista de campos que serão editáveis</param>
        public static void CALTARIX_Definir_Campos_Editaveis(this GridView objGridView, bool DestacarCampos, params string[] Campos)
        {
            // Highlighting is optional, but the editing restriction below is always attached. Each
            // call adds new handlers, and since every ShowingEditor handler writes e.Cancel, the
            // last handler subscribed decides whether an editor opens.
            if (DestacarCampos)
            {
                objGridView.RowCellStyle += (s, e) =>
                {
                    // Checked on every paint rather than once, so toggling
                    // OptionsBehavior.Editable later turns the gray highlight on or off without
                    // calling this method again.
                    if (objGridView.OptionsBehavior.Editable)
                    {
                        // Matching uses the array's default string equality, so it is
                        // case-sensitive: "Valor" does not match a column whose FieldName is
                        // "valor".
                        if (Campos.Contains(e.Column.FieldName))
                            e.Appearance.BackColor = System.Drawing.Color.LightGray;
                    }
                };
            }

            ((ColumnView)objGridView).ShowingEditor += (s, e) => e.Cancel = !Campos.Contains(((ColumnView)objGridView).FocusedColumn.FieldName);
        }

        /// <summary>
        /// Pegar a chave dos registros selecionados
        /// </summary>
        /// <param name="objGridView"></param>
        /// <param name="sCampo_ID"></param>
        /// <param name="bApenasMarcadas"></param>
        /// <returns></returns>
        public static List<string> CALTARIX_Pegar_Chaves(this GridView objGridView, string sCampo_ID, bool bApenasMarcadas = false)
        {
            // GetSelectedRows returns row handles, and group rows have negative handles that are
            // skipped below. A selection of [-1, 3, 5] returns the key values of rows 3 and 5, in
            // selection order and with duplicates kept.
            int[] linhas = ((ColumnView)objGridView).GetSelectedRows();
            List<string> chaves = new List<string>();

            if (linhas.Length > 0)
            {
                for (int i = 0; i < linhas.Length; i++)
                {
                    if (linhas[i] < 0)
                        continue;

                    //Adiciona o codigo da referencia
                    chaves.Add(((ColumnView)objGridView).GetRowCellValue(linhas[i], sCampo_ID).ToString());
                }
            }
            else
            {
                // The focused row is used only when nothing is selected and the caller did not ask
                // for marked rows only; with bApenasMarcadas true, an empty selection yields an
                // empty list.
                if (!bApenasMarcadas)
                {
                    //Verifica se ha uma linha focada
                    if (((ColumnView)objGridView).FocusedRowHandle >= 0)
                    {
                        //Pega o codigo da referencia
                        chaves.Add(((ColumnView)objGridView).GetFocusedRowCellValue(sCampo_ID).ToString());
                    }
                }
            }

            return chaves;
        }

        /// <summary>
        /// Marcar a chave (ID) de um registro
        /// </summary>
        /// <param name="objGridView"></param>
        /// <param name="sCampo_ID"></param>
        /// <param name="chaves"></param>
        public static void CALTARIX_Marcar_Chaves(this GridView objGridView, string sCampo_ID, List<string> chaves)
        {
            ((ColumnView)objGridView).ClearSelection(); // Limpa a seleção antes

            // The selection was cleared just above, so only rows whose key matches end up
            // selected. A list returned by CALTARIX_Pegar_Chaves can be passed back here to
            // reselect the same records after the grid data is reloaded.
            for (int i = 0; i < objGridView.RowCount; i++)
            {
                object valor = ((ColumnView)objGridView).GetRowCellValue(i, sCampo_ID);

                // Cell values are compared as strings with exact, case-sensitive List.Contains.
                // Null cells never match, and an empty key list leaves the grid with no selection.
                if (valor != null && chaves.Contains(valor.ToString()))
                {
                    ((ColumnView)objGridView).SelectRow(i);
                }
            }
        }

        /// <summary>
        /// Pegar o Handle dos registros selecionados
        /// </summary>
        /// <param name="objGridView"></param>
        /// <param name="bApenasMarcadas"></param>
        /// <returns></returns>
        public static List<int> CALTARIX_Pegar_RowHandles(this GridView objGridView, bool bApenasMarcadas = false)
        {
            // Same rule as CALTARIX_Pegar_Chaves: selected data rows first, focused row only when
            // the selection is empty and bApenasMarcadas is false.
            int[] linhas = ((ColumnView)objGridView).GetSelectedRows();
            // Holds handles rather than values, so callers can read any column of the chosen rows
            // later through GetRowCellValue; the handles refer to positions in the view's current
            // sort and filter.
            List<int> rowHandles = new List<int>();

            if (linhas.Length > 0)
            {
                for (int i = 0; i < linhas.Length; i++)
                {
                    // Negative handles belong to group rows, which carry no data row, so they are
                    // left out.
                    if (linhas[i] < 0)
                        continue;

                    //Adiciona o handle da linha
                    rowHandles.Add(linhas[i]);
                }
            }
            else
            {
                if (!bApenasMarcadas)
                {
                    //Verifica se ha uma linha focada
                    if (((ColumnView)objGridView).FocusedRowHandle >= 0)
                    {
                        //Pega o handle da linha focada
                        rowHandles.Add(((ColumnView)objGridView).FocusedRowHandle);
                    }
                }
            }

            return rowHandles;
        }

        /// <summary>
        /// Pegar a ocorrência (FieldName) dos registros selecionados
        /// </summary>
        /// <param name="objGridView"></param>
        /// <param name="sFieldName"></param>
        /// <returns></returns>
        public static List<string> CALTARIX_Pegar_Ocorrencias_Selecionadas(this GridView objGridView, string sFieldName)
        {
            // Unlike CALTARIX_Pegar_Chaves this always falls back to the focused row and removes
            // duplicate values.
            int[] linhas = ((ColumnView)objGridView).GetSelectedRows();
            List<string> listaStr = new List<string>();

            if (linhas.Length > 0)
            {
                for (int i = 0; i < linhas.Length; i++)
                {
                    if (linhas[i] < 0)
                        continue;

                    string ocorrencia = ((ColumnView)objGridView).GetRowCellValue(linhas[i], sFieldName).ToString();
                    
                    // List.Contains keeps the first occurrence of each value in its original
                    // position, so selected rows holding A, B, A give [A, B]. The comparison is
                    // case-sensitive, so "a" and "A" both stay.
                    if (!listaStr.Contains(ocorrencia))
                        listaStr.Add(ocorrencia);
                }
            }
            else
            {
                //Pega a descrição da linha focada
                if (((ColumnView)objGridView).FocusedRowHandle >= 0)
                {
                    //Pega o codigo da referencia
                    listaStr.Add(((ColumnView)objGridView).GetFocusedRowCellValue(sFieldName).ToString());
                }
            }

            return listaStr;
        }

        /// <summary>
        /// Pegar a chave dos registros selecionados no formato SQL IN. Ex: 'GA0001','GA0002'
        /// </summary>
        /// <param name="objGridView"></param>
        /// <param name="sCampo_ID"></param>
        /// <param name="bAdicionar_Aspa"></param>
        /// <returns></returns>
        public static string CALTARIX_Pegar_Chaves_SQL_IN(this GridView objGridView, string sCampo_ID, bool bAdicionar_Aspa = true)
        {
            // Passing false means the focused row is used when nothing is selected, so a single
            // focused record still yields a one-item list.
            List<string> listaStr = CALTARIX_Pegar_Chaves(objGridView, sCampo_ID, false);

            // An empty string, not "''", signals that no row was selected or focused, so callers
            // can test for it before building an IN clause.
            if (listaStr.Count == 0)
                return string.Empty;

            string filtroStr = string.Empty;
            string sAspa = string.Empty;

            if (bAdicionar_Aspa)
                sAspa = "'";

            for (int i = 0; i < listaStr.Count; i++)
            {
                // With quotes enabled, each embedded single quote is doubled as SQL literals
                // require; for example, keys GA0001 and O'X produce 'GA0001','O''X'. Without
                // quotes, values are copied as they are (for example 1,2), which suits numeric
                // keys.
                string valor = bAdicionar_Aspa ? listaStr[i].Replace("'", "''") : listaStr[i];
                filtroStr = filtroStr + sAspa + valor + sAspa;

                // A comma follows every item except the last, so a single key gives 'GA0001' with
                // no trailing separator.
                if (i < listaStr.Count - 1)
                    filtroStr += ",";
            }

            return filtroStr;
        }

        /// <summary>
        /// Pesquisar por um ID
        /// </summary>
        /// <param name="objGridView"></param>
        /// <param name="sCampo_ID_FieldName"></param>
        /// <param name="sID_Procurado"></param>
        /// <param name="iRowHandle"></param>
        /// <returns></returns>
        public static bool CALTARIX_Procurar_ID(this GridView objGridView, string sCampo_ID_FieldName, string sID_Procurado, out int iRowHandle)
        {
            // The flag becomes true only when a match is found, and it is the method's return
            // value.
            bool Gerou_Exceção = false;
            // When no row matches, iRowHandle stays -1 and the method returns false.
            iRowHandle = -1;

            // Only data row handles 0 to DataRowCount - 1 are scanned, which are the rows passing
            // the current filter; the loop stops at the first match.
            for (int i = 0; i <= objGridView.DataRowCount - 1; i++)
            {
                // Both sides are upper-cased, so the match ignores letter case: searching "ga0001"
                // finds a cell holding "GA0001" and returns its handle in iRowHandle.
                if (((ColumnView)objGridView).GetRowCellValue(i, sCampo_ID_FieldName).ToString().ToUpper() == sID_Procurado.ToUpper())
                {
                    Gerou_Exceção = true;
                    iRowHandle = i;
                    break;
                }
            }
            return Gerou_Exceção;
        }

        /// <summary>
        /// Inserir uma coluna (vai pra última PosiçÃo)
        /// </summary>
        /// <param name="objGridView"></param>
        /// <param name="sCaption"></param>
        /// <param name="sFieldName"></param>
        /// <param name="iWidth"></param>
        public static void CALTARIX_Adicionar_Coluna(this GridView objGridView,
                                                string sCaption,
                                                string sFieldName,
                                                int iWidth = 0,
                                                HorzAlignment Alignment = HorzAlignment.Default,
                                                FormatType FormatType = FormatType.None,
                                                string FormatString = "")
        {
            // The column is appended at the end of the Columns collection and made visible, so it
            // shows after every existing visible column.
            GridColumn coluna = new GridColumn();
            coluna.Visible = true;
            coluna.Caption = sCaption;
            coluna.FieldName = sFieldName;

            // A positive width is fixed so that auto-width layout and the user cannot change it; a
            // width of 0 or less keeps the grid's default sizing.
            if (iWidth > 0)
            {
                coluna.OptionsColumn.FixedWidth = true;
                coluna.Width = iWidth;
            }

            // HorzAlignment.Default leaves alignment alone. Any other value is applied to both
            // header and cell, and UseTextOptions must be true or the appearance ignores
            // TextOptions.HAlignment.
            if (Alignment != HorzAlignment.Default)
            {
                coluna.AppearanceHeader.Options.UseTextOptions = true;
                coluna.AppearanceHeader.TextOptions.HAlignment = Alignment;

                coluna.AppearanceCell.Options.UseTextOptions = true;
                coluna.AppearanceCell.TextOptions.HAlignment = Alignment;
            }

            // FormatString is applied only together with a FormatType other than None, so passing
            // a format string alone has no effect.
            if (FormatType != FormatType.None)
            {
                coluna.DisplayFormat.FormatType = FormatType;
                coluna.DisplayFormat.FormatString = FormatString;
            }

            objGridView.Columns.Add(coluna);
        }

        /// <summary>
        /// Adiciona as colunas de uma extenção uma abaixo da outra
        /// O ID do campo será baseado no campo cadastrado. Ex: osexd_varchar_1
        /// </summary>
        /// <param name="gridview"></param>
        /// <param name="tipo"></param>
        /// <param name="sPrefixo_FieldName"></param>
        public static Exception CALTARIX_Carregar_Dicionario_Personalizado(this GridView gridview, eTipoExtensao tipo, string sPrefixo_FieldName = "GridCol_")
        {
            // Declared outside the try so the catch block can close the connection if it was
            // opened before the failure. Errors are not thrown: the method returns null on success
            // and the caught exception otherwise, so callers must inspect the return value.
            ConexaoSqlClient objCon = null;
            try
            {
                objCon = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                string sqlVch = string.Empty;
                string sCampo = string.Empty;

                // Only Ordem_Servico selects a dictionary table and column prefix. The prefix is
                // then used to build every column name read from the result, for example "osexd" +
                // "_campo".
                if (tipo == eTipoExtensao.Ordem_Servico)
                {
                    sqlVch = "SELECT * FROM OS_Extensao_Dicionario ORDER BY osexd_campo";
                    sCampo = "osexd";
                }

                DataSet dados = objCon.Carregar_DataSet(sqlVch);

                foreach (DataRow dr in dados.Tables[0].Rows)
                {
                    GridColumn gridCol = new GridColumn();
                    // The caption is the stored name with a leading asterisk. FieldName joins
                    // sPrefixo_FieldName with the stored column, so "GridCol_" + "osexd_varchar_1"
                    // gives "GridCol_osexd_varchar_1", and the data source must expose fields
                    // named that way for cells to fill.
                    gridCol.Caption = string.Format("*{0}", dr[sCampo + "_campo_nome"]);
                    gridCol.FieldName = string.Format("{0}{1}", sPrefixo_FieldName, dr[sCampo + "_campo"]);
                    // Generated columns start hidden, so the user or calling code decides which
                    // ones to show.
                    gridCol.Visible = false;

                    //Varchar
                    if (dr[sCampo + "_campo"].ToString().Contains("_varchar_"))
                    {
                    }

                    //Date
                    else if (dr[sCampo + "_campo"].ToString().Contains("_datetime_"))
                    {
                        // Dates are formatted day/month/year, locked to their best width, and
                        // centered in both header and cell.
                        gridCol.DisplayFormat.FormatType = FormatType.DateTime;
                        gridCol.DisplayFormat.FormatString = "dd/MM/yyyy";
                        gridCol.OptionsColumn.FixedWidth = true;
                        gridCol.Width = gridCol.GetBestWidth();

                        gridCol.AppearanceHeader.Options.UseTextOptions = true;
                        gridCol.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                        gridCol.AppearanceCell.Options.UseTextOptions = true;
                        gridCol.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                    }

                    //Numeric
                    else if (dr[sCampo + "_campo"].ToString().Contains("_numeric_"))
                    {
                        gridCol.DisplayFormat.FormatType = FormatType.Numeric;
                        // Numeric values show two decimals with group separators from the current
                        // culture and are right-aligned (Far); under an en-US culture, 1234.5
                        // shows as 1,234.50.
                        gridCol.DisplayFormat.FormatString = "{0:N2}";
                        gridCol.OptionsColumn.FixedWidth = true;
                        gridCol.Width = gridCol.GetBestWidth();

                        gridCol.AppearanceHeader.Options.UseTextOptions = true;
                        gridCol.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
                        gridCol.AppearanceCell.Options.UseTextOptions = true;
                        gridCol.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                    }

                    //Bit
                    else if (dr[sCampo + "_campo"].ToString().Contains("_bit_"))
                    {
                        // Bit columns get a fixed best width and right-aligned cells, while the
                        // header keeps its default alignment.
                        gridCol.OptionsColumn.FixedWidth = true;
                        gridCol.Width = gridCol.GetBestWidth();

                        gridCol.AppearanceCell.Options.UseTextOptions = true;
                        gridCol.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                    }

                    // Every dictionary row adds a column, even when no type marker matched.
                    gridview.Columns.Add(gridCol);
                }

                // On success the connection is closed here; in the catch it is closed only if it
                // reports Open.
                objCon.Fechar();
                return null;
            }
            catch (Exception ex)
            {
                if (objCon != null)
                    if (objCon.Estado_Conexao == ConnectionState.Open)
                        objCon.Fechar();

                // The exception is returned, not rethrown, so columns added before the failure
                // stay in the grid.
                return ex;
            }
        }

        /// <summary>
        /// Cria um DataTable contendo especificamente os dados presentes em um controle DevExpress.XtraGrid.GridView, provenientes de um DataSet vinculado como fonte de dados, respeitando os filtros aplicados na interface. As colunas são criadas de acordo com os campos configurados no GridView, enquanto os registros apresentados correspondem aos linhas visíveis (filtradas) na grade, sem alterar a fonte de dados original
        /// </summary>
        /// <param name="gridView"></param>
        /// <returns></returns>
        public static DataSet CALTARIX_Pegar_DataSet(this GridView gridView)
        {
            // The table is built from the grid's columns rather than from the DataSource schema,
            // so unbound columns are included and the original source is not touched.
            DataSet ds = new DataSet();

            //Construindo a tabela, de acordo com o que está no grid
            DataTable dt = new DataTable();

            // Every column in the Columns collection is copied, hidden ones included, in
            // collection order.
            foreach (GridColumn coluna in gridView.Columns)
            {
                // DataTable columns cannot be typed as Nullable<T>, so nullable column types are
                // unwrapped to their underlying type; for example, Nullable<decimal> becomes
                // decimal.
                if (Texto.Pegar_Esquerda(coluna.ColumnType.FullName.ToString(), 15) == "System.Nullable")
                    dt.Columns.Add(coluna.FieldName, Nullable.GetUnderlyingType(coluna.ColumnType));
                else
                    dt.Columns.Add(coluna.FieldName, coluna.ColumnType);
            }

            // Coletar os dados a partir do Grid View
            for (int i = 0; i < gridView.DataRowCount; i++)
            {
                // Values are read through the view by data row handle 0 to DataRowCount - 1, so
                // only rows passing the grid filter are copied, in the grid's current sort order.
                object[] dr = new object[dt.Columns.Count];
                
                for (int x = 0; x < dt.Columns.Count; x++)
                    dr[x] = gridView.GetRowCellValue(i, dt.Columns[x].ColumnName);

                dt.Rows.Add(dr);
            }

            ds.Tables.Add(dt);
            return ds;
        }

        /// <summary>
        /// Applies a GridView_Atributos object to the view's options in one pass and attaches a
        /// Ctrl+C copy handler. The column filter setting reaches only columns present at call
        /// time, and each call adds another KeyDown handler.
        /// </summary>
        public static void CALTARIX_Ajustar_UI (this GridView objGridView, GridView_Atributos Propriedades)
        {
            //Controla se o campo é editável
            objGridView.OptionsBehavior.Editable = Propriedades.Editavel == DefaultBoolean.True;

            //Exibir ou não um box para agrupar
            objGridView.OptionsView.ShowGroupPanel = Propriedades.Exibir_Painel_Agrupamento == DefaultBoolean.True;

            // With the default options, Editavel and Exibir_Painel_Agrupamento are Default, which
            // is not True, so the grid becomes read-only with no group panel; only
            // DefaultBoolean.True turns these on. A visible group panel forces the find panel on
            // regardless of Exibir_Painel_Busca.
            if (objGridView.OptionsView.ShowGroupPanel)
            {
                //Se for exibir a área de agrupamento, passar a opção de busca como padrão
                objGridView.OptionsFind.AlwaysVisible = true;
            }
            else
            {
                //Passando a opção de busca mesmo não mostrando a área de agrupamento
                objGridView.OptionsFind.AlwaysVisible = Propriedades.Exibir_Painel_Busca;
            }

            //Habilitar a quebra de linha no cabeçalho
            objGridView.OptionsView.ColumnHeaderAutoHeight = Propriedades.Quebrar_Linha_Header;

            //Habilitar a quebra de linha na linha de grid
            objGridView.OptionsView.RowAutoHeight = Propriedades.Quebrar_Linha_Row;
            
            //Exibir o campo de autofiltro
            if (Propriedades.Exibir_Auto_Filtro != DefaultBoolean.Default)
                objGridView.OptionsView.ShowAutoFilterRow = Propriedades.Exibir_Auto_Filtro == DefaultBoolean.True;

            //Mostrar o rodapé
            if (Propriedades.Exibir_Rodape != DefaultBoolean.Default)
                objGridView.OptionsView.ShowFooter = Propriedades.Exibir_Rodape == DefaultBoolean.True;

            //Exibir linhar verticais no grid
            objGridView.OptionsView.ShowVerticalLines = Propriedades.Exibir_Linhas_Verticais;

            //Exibir linhar horizontais no grid
            objGridView.OptionsView.ShowHorizontalLines = Propriedades.Exibir_Linhas_Horizontais;

            //Exibir indicador de registro
            if (Propriedades.Exibir_Indicador_Registro != DefaultBoolean.Default)
                objGridView.OptionsView.ShowIndicator = Propriedades.Exibir_Indicador_Registro == DefaultBoolean.True;

            //Exibir Zebrado no Grid
            if (Propriedades.Exibir_Linhas_Zebradas != DefaultBoolean.Default)
                objGridView.OptionsView.EnableAppearanceEvenRow = Propriedades.Exibir_Linhas_Zebradas == DefaultBoolean.True;

            //Exibir check no inicio do grid referente a seleção
            if (Propriedades.Exibir_Checkbox_Selecao)
            {
                // Checkbox mode turns on multi-select with a 30-pixel checkbox column. Clicking
                // outside the checkboxes keeps the checked rows, and checkboxes appear in group
                // rows but not in print or export.
                objGridView.OptionsSelection.MultiSelect = true;
                objGridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
                objGridView.OptionsSelection.ResetSelectionClickOutsideCheckboxSelector = false;
                // This value is overwritten a few lines below by Exibir_Foco_Na_Selecao.
                objGridView.OptionsSelection.EnableAppearanceFocusedRow = true;
                
                objGridView.OptionsSelection.CheckBoxSelectorColumnWidth = 30;

                objGridView.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DefaultBoolean.True;
                objGridView.OptionsSelection.ShowCheckBoxSelectorInPrintExport = DefaultBoolean.False;

            }
            // Applied after the checkbox block, so it decides the focused-row appearance in both
            // modes. The focused cell is never highlighted on its own, and RowFullFocus draws the
            // focus rectangle around the whole row.
            objGridView.OptionsSelection.EnableAppearanceFocusedRow = Propriedades.Exibir_Foco_Na_Selecao;
            objGridView.OptionsSelection.EnableAppearanceFocusedCell = false;

            //Estilo do retângulo de foco
            objGridView.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;

            //Mostrar no cabecalho um botao para abrir o Header Filter
            objGridView.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;

            foreach (GridColumn coluna in objGridView.Columns)
            {
                // Only columns already in the collection get this setting; columns added after
                // this call keep their own AllowFilter.
                coluna.OptionsFilter.AllowFilter = Propriedades.Permitir_Filtrar_Coluna;
            }

            //Evento que pega o que esta na posição do cursor
            objGridView.KeyDown += (s, e) => {
                GridView view = s as GridView;
                // Ctrl+C copies only the focused cell's text, trimmed, and null or empty cells
                // copy nothing.
                if (e.Control && e.KeyCode == Keys.C)
                {
                    if (view.GetRowCellValue(view.FocusedRowHandle, view.FocusedColumn) != null)
                        if (view.GetRowCellValue(view.FocusedRowHandle, view.FocusedColumn).ToString() != string.Empty)
                        {
                            // Clipboard.SetText can throw when another process holds the
                            // clipboard; such failures are ignored so the key press never raises
                            // an error.
                            try
                            {
                                Clipboard.SetText(view.GetRowCellValue(view.FocusedRowHandle, view.FocusedColumn).ToString().Trim());
                            }
                            catch { }
                        }

                    // Every Ctrl+C is marked handled, even when nothing was copied, so the grid's
                    // built-in copy never runs.
                    e.Handled = true;
                } };
        }

        public static GridView_Atributos CALTARIX_Pegar_Atributos(this GridView objGridView)
        {
            // Returns constructor defaults only; nothing is read from objGridView, so the result
            // does not reflect the grid's current settings.
            return new GridView_Atributos();
        }

        /// <summary>
        /// Options for CALTARIX_Ajustar_UI; DefaultBoolean.Default means "leave as is" for the
        /// properties checked against Default.
        /// </summary>
        public class GridView_Atributos
        {
            public GridView_Atributos()
            {
                // With these defaults, the properties that CALTARIX_Ajustar_UI checks against
                // Default leave their grid option untouched. Editavel and
                // Exibir_Painel_Agrupamento end up off, Default for the line and header-wrap
                // settings is passed straight to the grid, and column filtering and focus
                // appearance start enabled.
                this.Editavel = DefaultBoolean.Default;
                this.Quebrar_Linha_Header = DefaultBoolean.Default;
                this.Quebrar_Linha_Row = false;
                this.Exibir_Painel_Busca = false;
                this.Exibir_Auto_Filtro = DefaultBoolean.Default;
                this.Exibir_Painel_Agrupamento = DefaultBoolean.Default;
                this.Exibir_Rodape = DefaultBoolean.Default;
                this.Exibir_Linhas_Verticais = DefaultBoolean.Default;
                this.Exibir_Linhas_Horizontais = DefaultBoolean.Default;
                this.Exibir_Indicador_Registro = DefaultBoolean.Default;
                this.Exibir_Linhas_Zebradas = DefaultBoolean.Default;
                this.Exibir_Checkbox_Selecao = false;
                this.Exibir_Foco_Na_Selecao = true;
                this.Permitir_Filtrar_Coluna = true;
            }

            public DefaultBoolean Editavel { get; set; }
            public DefaultBoolean Quebrar_Linha_Header { get; set; }
            public Boolean Quebrar_Linha_Row { get; set; }
            public Boolean Exibir_Painel_Busca { get; set; }
            public DefaultBoolean Exibir_Auto_Filtro { get; set; }
            public DefaultBoolean Exibir_Painel_Agrupamento { get; set; }
            public DefaultBoolean Exibir_Rodape { get; set; }
            public DefaultBoolean Exibir_Linhas_Verticais { get; set; }
            public DefaultBoolean Exibir_Linhas_Horizontais { get; set; }
            public DefaultBoolean Exibir_Indicador_Registro { get; set; }
            public DefaultBoolean Exibir_Linhas_Zebradas { get; set; }
            public Boolean Exibir_Checkbox_Selecao { get; set; }
            public Boolean Exibir_Foco_Na_Selecao { get; set; }
            public Boolean Permitir_Filtrar_Coluna { get; set; }
        }
        
        /// <summary>
        /// Selects the dictionary read by CALTARIX_Carregar_Dicionario_Personalizado.
        /// </summary>
        public enum eTipoExtensao
        {
            Ordem_Servico,
        }

        /// <summary>
        /// Selects which dictionary table and column prefix
        /// CALTARIX_Gerar_Colunas_Extensao_Cadastral reads; each member has its own branch there.
        /// </summary>
        public enum eExt
        {
            Ferramentas,
            Produto,
            Ordem_Servico,
            Fornecedor,
            Funcionario,
            Condicao_Pagamento
        }

        /// <summary>
        /// Opens its own connection from GlobalUtil.Logon.String_Conexao, delegates to the overload
        /// below, and closes the connection in finally when it is open. Every error, including a
        /// failed connection, is swallowed, so the caller gets no signal and the grid may end up
        /// with no generated columns.
        /// </summary>
        public static void CALTARIX_Gerar_Colunas_Extensao_Cadastral(this GridView gridView, eExt Extensao, string CaptionPrefixo = "", string FieldNamePrefixo = "")
        {
            ConexaoSqlClient objCon = null;
            try
            {
                objCon = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                CALTARIX_Gerar_Colunas_Extensao_Cadastral(gridView, objCon, Extensao, CaptionPrefixo, FieldNamePrefixo);
            }
            catch { } 
            finally 
            {
                if (objCon != null)
                    if (objCon.Estado_Conexao == ConnectionState.Open)
                        objCon.Fechar();
            }; 
        }

        /// <summary>
        /// Uses the caller's connection and never closes it, so the caller owns its lifetime and
        /// can generate columns for several extensions over one connection.
        /// </summary>
        public static void CALTARIX_Gerar_Colunas_Extensao_Cadastral(this GridView gridView, ConexaoSqlClient objConexao, eExt Extensao, string CaptionPrefixo = "", string FieldNamePrefixo = "")
        {
            string sFrom = string.Empty;
            string sCampo = string.Empty;

            if (Extensao == eExt.Ferramentas)
            {
                sFrom = "Ferramentas_Extensao_Dicionario";
                sCampo = "fexdc";
            }
            else if (Extensao == eExt.Produto)
            {
                sFrom = "Product_Extensao_Dicionario";
                sCampo = "prexd";
            }
            else if (Extensao == eExt.Ordem_Servico)
            {
                sFrom = "OS_Extensao_Dicionario";
                sCampo = "osexd";
            }
            else if (Extensao == eExt.Fornecedor)
            {
                sFrom = "Distributor_Extensao_Dicionario";
                sCampo = "dsexd";
            }
            else if (Extensao == eExt.Funcionario)
            {
                sFrom = "Employee_Extensao_Dicionario";
                sCampo = "empxd";
            }
            else if (Extensao == eExt.Condicao_Pagamento)
            {
                sFrom = "Installmenting_Extensao_Dicionario";
                sCampo = "talxd";
            }

            try
            {
                // The query is built only from the table and prefix names fixed above, never from
                // caller text. Rows are ordered by the stored column name, which sets the column
                // order in the grid.
                string sqlvch = "SELECT * FROM " + sFrom + " ORDER BY " + sCampo + "_campo";
                DataSet dados = objConexao.Carregar_DataSet(sqlvch);

                foreach (DataRow dr in dados.Tables[0].Rows)
                {
                    // The stored column name serves as both the data field and the source of the
                    // type marker; with FieldNamePrefixo "", "osexd_varchar_1" binds to the field
                    // osexd_varchar_1.
                    string sCampoCompleto = dr[sCampo + "_campo"].ToString();

                    // The caption puts the asterisk after the name, unlike the leading asterisk in
                    // CALTARIX_Carregar_Dicionario_Personalizado: CaptionPrefixo "OS " with name
                    // "Cliente" gives "OS Cliente*". Columns start hidden.
                    GridColumn gridCol = new GridColumn
                    {
                        FieldName = FieldNamePrefixo + sCampoCompleto,
                        Caption = $"{CaptionPrefixo}{dr[sCampo + "_campo_nome"]}*",
                        Visible = false
                    };

                    //Numeric
                    if (sCampoCompleto.Contains("_numeric_"))
                    {
                        gridCol.DisplayFormat.FormatType = FormatType.Numeric;
                        // N2 shows two decimals, and header and cell are right-aligned; no width
                        // is fixed here.
                        gridCol.DisplayFormat.FormatString = "N2";
                        gridCol.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
                        gridCol.AppearanceHeader.Options.UseTextOptions = true;

                        gridCol.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                        gridCol.AppearanceCell.Options.UseTextOptions = true;
                    }

                    //Date
                    else if (sCampoCompleto.Contains("_datetime_"))
                    {
                        // Dates get FormatType.Numeric with a date pattern here, unlike the
                        // DateTime type used in CALTARIX_Carregar_Dicionario_Personalizado.
                        gridCol.DisplayFormat.FormatType = FormatType.Numeric;
                        gridCol.DisplayFormat.FormatString = "dd/MM/yyyy";
                        gridCol.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                        gridCol.AppearanceHeader.Options.UseTextOptions = true;

                        gridCol.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                        gridCol.AppearanceCell.Options.UseTextOptions = true;
                    }

                    //Bit
                    else if (sCampoCompleto.Contains("_bit_"))
                    {
                        // Bit columns are centered in both header and cell; varchar columns fall
                        // through with default formatting.
                        gridCol.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                        gridCol.AppearanceHeader.Options.UseTextOptions = true;

                        gridCol.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                        gridCol.AppearanceCell.Options.UseTextOptions = true;
                    }

                    // Columns are added one at a time, so an exception partway through is
                    // swallowed by the catch below and the columns already added stay in the view.
                    gridView.Columns.Add(gridCol);
                }
            }
            catch { }
        }

        public static DataTable CALTARIX_Pegar_DataTable_Filtrado(this GridView view)
        {
            // Guards run in order: a missing view, a missing GridControl, then a DataSource that
            // is not a DataTable, and each throws instead of returning an empty table.
            if (view == null)
                throw new ArgumentNullException(nameof(view));

            GridControl grid = view.GridControl;
            if (grid == null)
                throw new InvalidOperationException("O GridView não está associado a um GridControl.");

            DataTable original = grid.DataSource as DataTable;
            if (original == null)
                throw new InvalidOperationException("O DataSource do GridControl precisa ser um DataTable.");

            // Pega a visão filtrada: ListSource (IList) no .NET Framework é DataView quando bindado a DataTable.
            DataView filteredView = view?.DataController?.ListSource as DataView;
            if (filteredView == null)
                throw new InvalidOperationException("Não foi possível obter o DataView filtrado do GridView (ListSource não é DataView).");

            // Cria um novo DataTable com a mesma estrutura
            DataTable result = original.Clone();
            // Clone copies the columns and constraints but no rows, so the result starts empty
            // with the original schema.
            result.TableName = original.TableName;

            // Copia as linhas filtradas para o novo DataTable
            foreach (DataRowView drv in filteredView)
                result.ImportRow(drv.Row);

            // ImportRow copies each row's values and row state, so the returned table is
            // independent: editing it does not change the grid's source table.
            return result;
        }
    }
}
