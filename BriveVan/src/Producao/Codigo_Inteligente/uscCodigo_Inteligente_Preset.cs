/*
 * A WinForms user control that builds a fixed-width numeric part code from one grid row of
 * attribute lookups. Carregar reads the attribute columns and the value lists from stored
 * procedures into a three-row string table that holds the selection, the partial code and the
 * value id, and binds it to a grid that shows only the selection row. Each lookup pick writes the
 * partial code and id, asks the database to fill dependent attributes, rebuilds the code in the
 * read-only text box and raises events for the host. Pasting a code slices it back by the column
 * widths, while changing the standard or clearing resets the rows. Carregar must run before any
 * interaction.
 */
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using DevExpress.Data.Filtering;
using DevExpress.XtraLayout;
using System;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Util;
using static BriveVan.Componentes.Extensoes.ExtControl;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using static BriveVan.Componentes.Extensoes.ExtSimpleButton;

namespace BriveVan.Producao.Codigo_Inteligente
{
    /// <summary>
    /// Every attribute column shares the same lookup editor, so the handlers below work out which
    /// attribute is being edited from the grid's focused column.
    /// </summary>
    public class uscCodigo_Inteligente_Preset : UserControl
    {
        #region Propriedades
        /// <summary>
        /// The setter trims the text, so a null value throws there.
        /// </summary>
        public string CALTARIX_Descricao_Botao_Processar
        {
            get { return simpleButton_Processar.Text; }
            set { simpleButton_Processar.Text = value.Trim(); }
        }
        /// <summary>
        /// Read-only for the host: Gerar_TAG_Completa rewrites this text box on every change, and a
        /// code can only be loaded from outside through Carregar_TAG.
        /// </summary>
        public string CALTARIX_Part_Number
        {
            get { return textEdit_TAG.Text; }
        }
        /// <summary>
        /// Write-only. It switches editing for the grid, the standard choice, the paste button and
        /// the process button, but it leaves the clear button enabled.
        /// </summary>
        public bool CALTARIX_Habilitar
        {
            set
            {
                gridView_Preset.OptionsBehavior.Editable = value;
                radioGroup_Norma.Enabled = value;
                simpleButton_Colar.Enabled = value;
                simpleButton_Processar.Enabled = value;
            }
        }
        /// <summary>
        /// Gives the host the layout item around the process button, so it can hide or resize that
        /// item without reaching into the designer fields.
        /// </summary>
        public LayoutControlItem CALTARIX_LayoutControlItem_Botao_Processar
        {
            get { return layoutControlItem_Botao_Processar; }
        }

        /// <summary>
        /// Holds one string column per attribute plus FILTRO, and exactly three rows. It stays null
        /// until Carregar runs, so every member that reads it needs Carregar to have run first.
        /// </summary>
        private DataTable myDados;
        /// <summary>
        /// Holds the values of all attributes in one table. It is the lookup's data source, and the
        /// popup filters narrow it down to the focused attribute.
        /// </summary>
        private DataTable myDados_Valores_Atributos;

        /// <summary>
        /// Indexes of the three rows of myDados: the value shown in the grid, its partial code, and
        /// its value id.
        /// </summary>
        private const int iRow_Selecao = 0;
        private const int iRow_TAG = 1;
        private const int iRow_ID = 2;

        /// <summary>
        /// This flag is read only by Carregar, which passes it to the values query. Changing it
        /// afterwards has no effect until Carregar runs again.
        /// </summary>
        public bool CALTARIX_Habilitar_TAG_Limpar { get; set; } = false;
        #endregion

        #region Eventos
        /// <summary>
        /// Raised only by CALTARIX_Executar_Processar, which runs from the process button or a
        /// direct host call.
        /// </summary>
        public event EventHandler<uscCodigo_Inteligente_Preset_EventArgs> CALTARIX_Processar;
        /// <summary>
        /// Raised after every rebuild of the code, including the one inside Carregar. Carregar_TAG
        /// raises it twice, once through Limpar_TAG and once at its end.
        /// </summary>
        public event EventHandler CALTARIX_Alterou_TAG;
        /// <summary>
        /// Raised after each lookup change, once dependent attributes are filled and the code is
        /// rebuilt.
        /// </summary>
        public event EventHandler<uscCodigo_Inteligente_Preset_Pares> CALTARIX_Preencheu_TAG_Via_Clique;
        /// <summary>
        /// Raised only from Limpar_TAG. Carregar_TAG calls that method, so pasting a code also
        /// raises this event.
        /// </summary>
        public event EventHandler CALTARIX_Limpou_TAG;
        #endregion

        #region Construtores
        /// <summary>
        /// Only wires the handlers and styles the controls. myDados is still null here, so none of
        /// the handlers can work before the host calls Carregar.
        /// </summary>
        public uscCodigo_Inteligente_Preset()
        {
            InitializeComponent();
            // Each time the value popup opens, its rows are narrowed to the focused attribute. The
            // first filter is replaced right away in both branches below.
            repositoryItemSearchLookUpEdit_Valor.Popup += (s, e) =>
            {
                // The sender is the editor instance that the grid created from the shared
                // repository item, so each popup reaches its own view.
                var edit = s as DevExpress.XtraEditors.GridLookUpEditBase;
                var view = edit.Properties.View;
                view.ActiveFilterCriteria = CriteriaOperator.Parse("[prsav_filtro] = 'xxxx'");
                // Grid field names are "ID" followed by the attribute id, so removing "ID" gives
                // the prsat_id that the lookup rows are filtered on.
                var sPrsat_id_Pesquisado = gridView_Preset.FocusedColumn.FieldName.Replace("ID", string.Empty);

                // Queries the database each time the popup opens, using the standard and every
                // current selection.
                var criterio = Pegar_Criterio_de_Filtro(sPrsat_id_Pesquisado);
                // In the fallback filter, a value is listed when it belongs to this attribute, is
                // not marked Esconder, and its filter equals the chosen standard or is empty. An
                // empty filter means the value is valid under both standards. Under DIN, for
                // example, rows filtered 'DIN' or '' appear and rows filtered 'ASME' do not.
                if (string.IsNullOrWhiteSpace(criterio))
                    view.ActiveFilterCriteria = CriteriaOperator.Parse("[Esconder] == FALSE AND [prsav_prsat_id] == ? AND ([prsav_filtro] = ? OR [prsav_filtro] = '')", sPrsat_id_Pesquisado, radioGroup_Norma.EditValue.ToString());
                else
                    view.ActiveFilterCriteria = CriteriaOperator.Parse(criterio);
            };
            // A valid pick writes the value's partial code to the TAG row and its id to the ID
            // row, then fills dependent attributes. A pick that finds no row clears both.
            // PostEditor runs before the code is rebuilt so the grid commits the edit first.
            repositoryItemSearchLookUpEdit_Valor.EditValueChanged += (s, e) =>
            {
                var edit = s as DevExpress.XtraEditors.SearchLookUpEdit;
                // GetIndexByKeyValue gives -1 when the value is not found in the source, for
                // example after the cell is cleared. A found index is used directly on the
                // DataTable's rows.
                var iRow = edit.Properties.GetIndexByKeyValue(edit.EditValue);

                if (iRow >= 0)
                {
                    var dr = (edit.Properties.DataSource as DataTable).Rows[iRow];
                    // Only the TAG row (1) and the ID row (2) are written here. The selection row
                    // receives its value when the grid posts the edit.
                    myDados.Rows[1][gridView_Preset.FocusedColumn.FieldName] = dr["prsav_tag_parcial"].ToString();
                    myDados.Rows[2][gridView_Preset.FocusedColumn.FieldName] = dr["prsav_id"].ToString();

                    var sPrsat_id = gridView_Preset.FocusedColumn.FieldName.Replace("ID", string.Empty);
                    // This call may overwrite other columns in all three rows. It runs before the
                    // code is rebuilt, so those changes appear in the same rebuild.
                    Preencher_Atributos_Dependentes(sPrsat_id, dr["prsav_id"].ToString());
                }
                else
                {
                    myDados.Rows[1][gridView_Preset.FocusedColumn.FieldName] = string.Empty;
                    myDados.Rows[2][gridView_Preset.FocusedColumn.FieldName] = string.Empty;
                }

                gridView_Preset.PostEditor();
                Gerar_TAG_Completa();

                // This pair describes only the attribute that was just edited, not the dependent
                // ones filled above.
                var par = new uscCodigo_Inteligente_Preset_Pares();
                // The host receives the attribute id as the field name reduced to digits, and the
                // value id as stored in the ID row, which is empty when the selection was cleared.
                par.Atributo_prsat_id = gridView_Preset.FocusedColumn.FieldName.CALTARIX_Pegar_Numeros();
                par.Valor_prsav_id = myDados.Rows[2][gridView_Preset.FocusedColumn.FieldName].ToString();
                CALTARIX_Preencheu_TAG_Via_Clique?.Invoke(this, par);
            };
            // Changing the standard clears every selection, because values chosen under one
            // standard may not be valid under the other.
            radioGroup_Norma.EditValueChanged += (s, e) =>
            {
                // Only the FILTRO column is skipped, which keeps each row's marker so the view
                // filter still shows just the selection row.
                foreach (DataColumn dc in myDados.Columns)
                {
                    if (dc.ColumnName != "FILTRO")
                    {
                        myDados.Rows[iRow_Selecao][dc] = string.Empty;
                        myDados.Rows[iRow_TAG][dc] = string.Empty;
                        myDados.Rows[iRow_ID][dc] = string.Empty;
                    }
                }
                // RefreshData makes the grid show the emptied cells. With the TAG row empty, the
                // rebuild writes zeros at every width. Unlike Limpar_TAG, this path does not raise
                // CALTARIX_Limpou_TAG.
                gridView_Preset.RefreshData();
                Gerar_TAG_Completa();
            };
            simpleButton_Processar.Click += (s, e) =>
            {
                // The button passes no additional information, so hosts that need it call this
                // method themselves.
                this.CALTARIX_Executar_Processar();
            };
            simpleButton_Limpar.Click += (s, e) =>
            {
                Limpar_TAG();
            };
            simpleButton_Colar.Click += (s, e) =>
            {
                try
                {
                    // The dialog returns true when confirmed and writes the typed text into
                    // Retorno through the ref parameter.
                    var win = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
                    string Retorno = string.Empty;

                    if (win.CALTARIX_Exibir_Janela_TextEdit("Colar TAG", "Digite ou Cole a sequências de números compõe a TAG que deseja carregar.", true, ref Retorno, false))
                    {
                        // Only digits are kept, so separators in a pasted code are removed before
                        // the length check.
                        Retorno = Retorno.CALTARIX_Pegar_Numeros();

                        // A warning is shown when the length is not 38, but loading still goes
                        // ahead.
                        if (Retorno.Length != 38)
                        {
                            Mensagem.Exibir_Aviso(String.Format("Tamanho de TAG inválido. (Esperado: {0}"
                                                                , 38));
                        }

                        // The work indicator covers the database lookups that Carregar_TAG runs
                        // for each column.
                        this.CALTARIX_Trabalho_Iniciar();

                        // A code shorter than the sum of the widths throws inside Carregar_TAG and
                        // lands in the catch below.
                        Carregar_TAG(Retorno);

                        this.CALTARIX_Trabalho_Descansar();
                    }
                }
                catch (Exception ex)
                {
                    // The work indicator is released on both the normal path and the error path.
                    // The extra call after the catch also covers a cancelled dialog.
                    this.CALTARIX_Trabalho_Descansar();
                    Erros.Processar_Erro(ex);
                }

                this.CALTARIX_Trabalho_Descansar();
            };

            Inicializar_Componentes();
        }
        #endregion

        #region Rotinas
        /// <summary>
        /// Raises CALTARIX_Processar with the current code and one pair for each attribute column,
        /// including columns hidden as RESERVADO. The attribute id has no padding here, and the
        /// value id is empty when nothing is selected.
        /// </summary>
        public void CALTARIX_Executar_Processar(string Info_Adicional_Livre = "")
        {
            // The code is read from the text box, so it is the last code Gerar_TAG_Completa
            // produced.
            var arg = new uscCodigo_Inteligente_Preset_EventArgs();
            arg.CALTARIX_TAG = textEdit_TAG.Text;
            arg.CALTARIX_Info_Adicional_Livre = Info_Adicional_Livre;

            // Pairs come out in DataTable column order, which is the same order used to build the
            // code.
            foreach (DataColumn dc in myDados.Columns)
            {
                if (dc.ColumnName != "FILTRO")
                {
                    // The value id is read from the ID row through the literal index 2.
                    arg.CALTARIX_Pares.Add(new uscCodigo_Inteligente_Preset_Pares()
                    {
                        Atributo_prsat_id = dc.ColumnName.Replace("ID", string.Empty),
                        Valor_prsav_id = myDados.Rows[2][dc].ToString()
                    });
                }
            }
            CALTARIX_Processar?.Invoke(this, arg);
        }

        /// <summary>
        /// Called once from the constructor. The shared styling helper configures the preset grid
        /// as editable and the popup view as read-only and zebra-striped.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Ajustar GridView
            var gva = new GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = false
            };
            gridView_Preset.CALTARIX_Ajustar_UI(gva);

            // Only the focused cell is highlighted, with a cell focus rectangle. The selected
            // row's background is forced to white, so the single visible row does not light up as
            // a whole.
            gridView_Preset.OptionsSelection.EnableAppearanceFocusedCell = true;
            gridView_Preset.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            gridView_Preset.Appearance.SelectedRow.BackColor = System.Drawing.Color.White;
            gridView_Preset.Appearance.SelectedRow.Options.UseBackColor = true;

            //Ajustar GridView
            gva = new GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };
            repositoryItemSearchLookUpEdit_Valor.View.CALTARIX_Ajustar_UI(gva);

            // Enter closes the popup and accepts the highlighted value.
            repositoryItemSearchLookUpEdit_Valor.CloseUpKey = new DevExpress.Utils.KeyShortcut(Keys.Return);

            simpleButton_Processar.CALTARIX_Ajustar_Icone(Icones_24.Processar_2, DevExpress.XtraEditors.ImageLocation.MiddleCenter, DevExpress.XtraEditors.ImageAlignToText.BottomCenter);
            simpleButton_Colar.CALTARIX_Ajustar_Icone(Icones_16.Colar_1, DevExpress.XtraEditors.ImageLocation.MiddleLeft, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            simpleButton_Limpar.CALTARIX_Ajustar_Icone(Icones_16.Novo, DevExpress.XtraEditors.ImageLocation.MiddleLeft, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
        }

        /// <summary>
        /// Must run before any other member that touches myDados, because that table is only
        /// created here. Calling it again rebuilds the columns from the database and drops all
        /// selections.
        /// </summary>
        public void Carregar()
        {
            // One connection serves both stored procedure calls and is closed after the second
            // one.
            var conn = new ConexaoSqlClient(Logon.String_Conexao);

            var sp = new Stored_Procedure("sp_uscCodigo_Inteligente_Preset_Carregar");
            conn.Carregar_Stored_Procedure(sp);

            //Details
            gridView_Preset.Columns.Clear();
            // Columns.Clear above also removes the designer's placeholder column. The old table is
            // replaced, so every earlier selection is lost.
            myDados = new DataTable();
            // Columns are created in the order the first result set returns them, and that order
            // fixes each attribute's position in the code.
            foreach (DataRow drDetail in sp.Retorno_DataSet.Tables[0].Rows)
            {
                // The "ID" prefix gives each attribute column a field name that is not purely
                // numeric. Other members remove it to get the attribute id back.
                var sColuna_Nome = "ID" + drDetail["prsat_id"].ToString();
                myDados.Columns.Add(sColuna_Nome, typeof(string));

                var gc = gridView_Preset.Columns.Add();
                gc.Caption = drDetail["prsat_nome_pt"].ToString();
                gc.FieldName = sColuna_Nome;
                gc.AppearanceHeader.Options.UseTextOptions = true;
                gc.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                // Makes the header font one step larger than its current size.
                gc.AppearanceHeader.FontSizeDelta = gc.AppearanceHeader.FontSizeDelta + 1;
                gc.AppearanceCell.Options.UseTextOptions = true;
                gc.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                gc.Visible = true;
                // Tag holds the attribute's width in digits. Every method that builds or splits
                // the code reads the width from here.
                gc.Tag = Convert.ToInt16(drDetail["prsat_tag_tamanho"]);
                // Every attribute column uses the same repository lookup, which is why the
                // handlers rely on FocusedColumn.
                gc.ColumnEdit = repositoryItemSearchLookUpEdit_Valor;

                // The name is compared in upper case, so "Reservado" is hidden as well.
                if (drDetail["prsat_nome_pt"].ToString().ToUpper() == "RESERVADO")
                {
                    gc.Visible = false;
                }
            }

            // FILTRO is not an attribute. Every loop over the columns skips it, and it marks which
            // of the three rows is shown.
            myDados.Columns.Add("FILTRO", typeof(string));
            // FILTRO needs a grid column, even a hidden one, so that the view's filter can refer
            // to it. It is also kept out of the customization form.
            var gridColumn18 = gridView_Preset.Columns.Add();
            gridColumn18.Caption = "FILTRO";
            gridColumn18.FieldName = "FILTRO";
            gridColumn18.Visible = false;
            gridColumn18.OptionsColumn.ShowInCustomizationForm = false;
            // Only the selection row (FILTRO = "1") is shown. The TAG and ID rows stay hidden and
            // hold the partial code and value id for each column.
            gridView_Preset.ActiveFilterCriteria = CriteriaOperator.Parse("[FILTRO] == ?", "1");

            // The row order must match iRow_Selecao, iRow_TAG and iRow_ID. The event handlers also
            // use the literal indexes 1 and 2 for the same rows.
            myDados.Rows.Add();
            myDados.Rows.Add();
            myDados.Rows.Add();
            // Only the selection row gets "1", so the view filter below shows that row alone.
            myDados.Rows[iRow_Selecao]["FILTRO"] = "1";
            myDados.Rows[iRow_TAG]["FILTRO"] = "0";
            myDados.Rows[iRow_ID]["FILTRO"] = "0";

            // The grid is bound before the rebuild so that the grid and the code both read from
            // the same table.
            gridControl_Preset.DataSource = myDados;

            // All TAG cells are still empty at this point, so the code comes out as zeros at the
            // full widths. Widths 2 and 3, for example, give "00000".
            Gerar_TAG_Completa();

            //Valores dos Atributos
            sp = new Stored_Procedure("sp_uscCodigo_Inteligente_Preset_Carregar_Valores");
            // Passes CALTARIX_Habilitar_TAG_Limpar to the values query, so set it before calling this
            // method.
            sp.Adicionar_Parametro("@Exibir_Limpar", SqlDbType.Bit, CALTARIX_Habilitar_TAG_Limpar, false);
            conn.Carregar_Stored_Procedure(sp);
            // Only the first result set is used, and it becomes the lookup's data source.
            myDados_Valores_Atributos = sp.Retorno_DataSet.Tables[0];
            repositoryItemSearchLookUpEdit_Valor.DataSource = myDados_Valores_Atributos;
            conn.Fechar();

            // Columns are placed in the order they were added. Hidden RESERVADO columns leave gaps
            // in the index, but they still count toward the code.
            for (int i = 0; i < gridView_Preset.Columns.Count; i++)
            {
                if (gridView_Preset.Columns[i].Visible)
                    gridView_Preset.Columns[i].VisibleIndex = i;
            }
        }

        /// <summary>
        /// Builds the part number by joining every attribute column's partial code, in DataTable
        /// column order, each left-padded with zeros to the width stored in the grid column's Tag.
        /// An empty partial code counts as "0". For example, widths 2, 3 and 1 with partials "7",
        /// "" and "4" give "07" + "000" + "4" = "070004". A partial code longer than its width is
        /// not cut, so the result can grow.
        /// </summary>
        private void Gerar_TAG_Completa()
        {
            var str = string.Empty;

            foreach (DataColumn dc in myDados.Columns)
            {
                if (dc.ColumnName != "FILTRO")
                {
                    // Reads the TAG row, so the grid's visible selection text plays no part in the
                    // code.
                    var sTAG_Parcial = myDados.Rows[iRow_TAG][dc].ToString();
                    if (string.IsNullOrWhiteSpace(sTAG_Parcial)) sTAG_Parcial = "0";
                    // The width comes from the Tag of the grid column that matches this DataTable
                    // column, and it is converted to Int16.
                    var iTAG_Tamanho = Convert.ToInt16(gridView_Preset.Columns[dc.ColumnName].Tag);
                    sTAG_Parcial = sTAG_Parcial.PadLeft(iTAG_Tamanho, '0');
                    str += sTAG_Parcial;
                }
            }

            textEdit_TAG.Text = str;
            // Raised on every rebuild, even when the text has not changed.
            OnCALTARIX_Alterou_TAG();
        }

        /// <summary>
        /// Sets each attribute's partial code to zeros at its full width and clears the selection
        /// and id, then raises CALTARIX_Limpou_TAG after the code has been rebuilt.
        /// </summary>
        private void Limpar_TAG()
        {
            foreach (DataColumn dc in myDados.Columns)
            {
                if (dc.ColumnName != "FILTRO")
                {
                    var iTAG_Tamanho = Convert.ToInt16(gridView_Preset.Columns[dc.ColumnName].Tag);
                    var sTAG_Parcial = ExtString.CALTARIX_Preencher_Zeros("0", iTAG_Tamanho);

                    myDados.Rows[iRow_Selecao][dc] = string.Empty;
                    myDados.Rows[iRow_TAG][dc] = sTAG_Parcial;
                    myDados.Rows[iRow_ID][dc] = string.Empty;
                }
            }

            Gerar_TAG_Completa();
            // Raised after the rebuild, so handlers already see the zero code.
            CALTARIX_Limpou_TAG?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Splits the pasted code into slices by the same column order and Tag widths that
        /// Gerar_TAG_Completa uses, so a code this control built loads back into the same columns.
        /// Substring throws when the code is shorter than the sum of the widths. Each slice is kept
        /// in the TAG row even when no matching value is found, so the rebuilt code keeps the
        /// pasted digits.
        /// </summary>
        public void Carregar_TAG(string sTAG)
        {
            // A null or blank code returns without clearing anything, so the current selections
            // stay.
            if (sTAG.IsNullOrWhiteSpace()) return;
            // Clears the grid first so columns whose slice finds no value do not keep an earlier
            // selection.
            Limpar_TAG();

            var conn = new ConexaoSqlClient(Logon.String_Conexao);

            // ii is the running offset into the pasted code. Digits beyond the sum of the widths
            // are ignored.
            var ii = 0;

            foreach (DataColumn dc in myDados.Columns)
            {
                if (dc.ColumnName != "FILTRO")
                {
                    var iTAG_Tamanho = Convert.ToInt16(gridView_Preset.Columns[dc.ColumnName].Tag);
                    // Example: with widths 2, 3 and 1 and the code "070004", the slices are "07"
                    // at 0, "000" at 2 and "4" at 5.
                    var sTAG_Parcial = sTAG.Substring(ii, iTAG_Tamanho);

                    var sAtributo_ID = dc.ColumnName.Replace("ID", string.Empty);
                    // The value is looked up by attribute id and an exact partial code, and single
                    // quotes in the slice are doubled inside the literal.
                    var sAtributo_Valor_ID = conn.Pegar_Campo("SELECT prsav_id FROM Preset_CDI_Atributo_Valores WHERE prsav_prsat_id = " + sAtributo_ID + " AND prsav_tag_parcial = '" + sTAG_Parcial.Replace("'", "''") + "'", null).ToString();

                    if (!string.IsNullOrWhiteSpace(sAtributo_Valor_ID))
                    {
                        // The selection row gets the value id, which is the lookup's ValueMember,
                        // so the grid shows that value's name.
                        myDados.Rows[iRow_Selecao][dc] = sAtributo_Valor_ID;
                        myDados.Rows[iRow_TAG][dc] = sTAG_Parcial;
                        myDados.Rows[iRow_ID][dc] = sAtributo_Valor_ID;
                    }
                    else
                    {
                        myDados.Rows[iRow_Selecao][dc] = string.Empty;
                        myDados.Rows[iRow_TAG][dc] = sTAG_Parcial;
                        myDados.Rows[iRow_ID][dc] = string.Empty;
                    }

                    // The offset moves forward even when no value was found, so later columns stay
                    // aligned with their slices.
                    ii = ii + iTAG_Tamanho;
                }
            }
            conn.Fechar();

            // The table was changed directly, so the grid is refreshed to show the new cells.
            gridControl_Preset.RefreshDataSource();
            Gerar_TAG_Completa();
        }

        private void OnCALTARIX_Alterou_TAG()
        {
            CALTARIX_Alterou_TAG?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Returns a filter expression from the database for the value popup of the given
        /// attribute, built from the standard and every current selection, with parameter names
        /// padded to two digits as in Preencher_Atributos_Dependentes. An empty string tells the
        /// caller to fall back to the default filter.
        /// </summary>
        private string Pegar_Criterio_de_Filtro(string sPrsat_id_Pesquisado)
        {
            var conn = new ConexaoSqlClient(Logon.String_Conexao);

            var sp = new Stored_Procedure("sp_uscCodigo_Inteligente_Preset_Pegar_Criterio_de_Filtro");

            // The standard goes in as the radio group's current value, ASME or DIN.
            sp.Adicionar_Parametro("@Norma", SqlDbType.VarChar, radioGroup_Norma.EditValue.ToString(), false);
            sp.Adicionar_Parametro("@Atributo_Pesquisado", SqlDbType.VarChar, sPrsat_id_Pesquisado, false);
            // One parameter per attribute carries the selection row's value id, or empty. A column
            // named "ID7", for example, gives "@Valor_Atributo_07".
            foreach (DataColumn dc in myDados.Columns)
            {
                if (dc.ColumnName != "FILTRO")
                {
                    var sPrsat_id = dc.ColumnName.Replace("ID", string.Empty).CALTARIX_Preencher_Zeros(2);
                    var sPrsav_id = myDados.Rows[iRow_Selecao][dc].ToString();
                    sp.Adicionar_Parametro("@Valor_Atributo_" + sPrsat_id, SqlDbType.VarChar, sPrsav_id, false);
                }
            }
            conn.Carregar_Stored_Procedure(sp);

            conn.Fechar();

            // Only the ActiveFilterCriteria column of the first row is read. With no rows, the
            // popup falls back to the default filter.
            if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                return sp.Retorno_DataSet.Tables[0].Rows[0]["ActiveFilterCriteria"].ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// Asks the stored procedure which values the other attributes should take after one was
        /// chosen. It returns one row with a "Preencher_Valor_Atributo_NN" column for each
        /// attribute, where NN is the attribute id padded to two digits. "*" leaves that attribute
        /// as it is. An empty value or a partial code of "00" clears it. Rows[0] is read without a
        /// count check, so an empty result throws.
        /// </summary>
        private void Preencher_Atributos_Dependentes(string sPrsat_id_Preenchido, string sPrsav_id_Valor)
        {
            var conn = new ConexaoSqlClient(Logon.String_Conexao);

            var sp = new Stored_Procedure("sp_uscCodigo_Inteligente_Preset_Preencher_Atributos_Dependentes_V2");

            sp.Adicionar_Parametro("@Norma", SqlDbType.VarChar, radioGroup_Norma.EditValue.ToString(), false);
            sp.Adicionar_Parametro("@Atributo_Preenchido_ID", SqlDbType.VarChar, sPrsat_id_Preenchido, false);
            // The picked value is passed separately, in addition to the per-attribute parameters
            // below.
            sp.Adicionar_Parametro("@Atributo_Preenchido_Valor", SqlDbType.VarChar, sPrsav_id_Valor, false);
            // The parameters are built the same way as in Pegar_Criterio_de_Filtro, from the
            // selection row.
            foreach (DataColumn dc in myDados.Columns)
            {
                if (dc.ColumnName != "FILTRO")
                {
                    var sPrsat_id = dc.ColumnName.Replace("ID", string.Empty).CALTARIX_Preencher_Zeros(2);
                    var sPrsav_id = myDados.Rows[iRow_Selecao][dc].ToString();
                    sp.Adicionar_Parametro("@Valor_Atributo_" + sPrsat_id, SqlDbType.VarChar, sPrsav_id, false);
                }
            }
            conn.Carregar_Stored_Procedure(sp);

            // This second pass reads the procedure's answer for every attribute except the one
            // just picked.
            foreach (DataColumn dc in myDados.Columns)
            {
                if (dc.ColumnName != "FILTRO")
                {
                    var sPrsat_id = dc.ColumnName.Replace("ID", string.Empty);

                    // The attribute the user just picked is skipped so its own value is never
                    // overwritten.
                    if (sPrsat_id_Preenchido != sPrsat_id)
                    {
                        // Column "ID7", for example, is read from "Preencher_Valor_Atributo_07".
                        var sPrsav_id = sp.Retorno_DataSet.Tables[0].Rows[0]["Preencher_Valor_Atributo_" + sPrsat_id.CALTARIX_Preencher_Zeros(2)].ToString();

                        if (sPrsav_id != "*")
                        {
                            var sTAG_Parcial = "00";
                            if (!string.IsNullOrWhiteSpace(sPrsav_id))
                            {
                                // Looks up the partial code for the suggested value id, using "00"
                                // when no row is found.
                                sTAG_Parcial = conn.Pegar_Campo("SELECT prsav_tag_parcial FROM Preset_CDI_Atributo_Valores WHERE prsav_ID = " + sPrsav_id, "00").ToString();
                            }

                            // "00" stands both for "no value" and for the Pegar_Campo default when
                            // the lookup finds nothing. Either way the attribute is cleared, with
                            // "00" kept as its partial code.
                            if (sTAG_Parcial != "00")
                            {
                                // All three rows are written, so the grid, the ID row and the code
                                // stay consistent for this attribute.
                                myDados.Rows[iRow_Selecao][dc] = sPrsav_id;
                                myDados.Rows[iRow_TAG][dc] = sTAG_Parcial;
                                myDados.Rows[iRow_ID][dc] = sPrsav_id;
                            }
                            else
                            {
                                myDados.Rows[iRow_Selecao][dc] = string.Empty;
                                myDados.Rows[iRow_TAG][dc] = sTAG_Parcial;
                                myDados.Rows[iRow_ID][dc] = string.Empty;
                            }
                        }
                    }
                }
            }
            // The connection is closed only after the loop, because the loop reuses it for the
            // partial-code lookups.
            conn.Fechar();
        }
        #endregion

        #region Designer
        /// <summary>
        /// Container for designer components, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Norma;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.GridControl gridControl_Preset;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Preset;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// A design-time placeholder that Carregar removes when it clears the columns.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        /// <summary>
        /// The single lookup editor shared by every attribute column. Its ValueMember is prsav_id
        /// and its DisplayMember is prsav_nome.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Valor;
        /// <summary>
        /// The popup view shows only the TAG and Valor columns. The hidden columns stay defined so
        /// that filter criteria can refer to prsav_prsat_id, prsav_filtro and Esconder.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        /// <summary>
        /// A read-only box that shows the built code. CALTARIX_Part_Number reads it.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit_TAG;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Processar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Botao_Processar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Colar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;

        /// <summary>
        /// Releases the designer components and then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. Note that the attribute columns are not created here. Carregar
        /// builds them at run time and drops the placeholder column.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Colar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Processar = new DevExpress.XtraEditors.SimpleButton();
            this.textEdit_TAG = new DevExpress.XtraEditors.TextEdit();
            this.gridControl_Preset = new DevExpress.XtraGrid.GridControl();
            this.gridView_Preset = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSearchLookUpEdit_Valor = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
            this.repositoryItemSearchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.radioGroup_Norma = new DevExpress.XtraEditors.RadioGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Botao_Processar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TAG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Preset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Preset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Norma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Botao_Processar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Limpar);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Colar);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Processar);
            this.layoutControl_Principal.Controls.Add(this.textEdit_TAG);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Preset);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Norma);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(394, 289, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1060, 148);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // simpleButton_Limpar
            // 
            this.simpleButton_Limpar.Location = new System.Drawing.Point(207, 5);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(93, 22);
            this.simpleButton_Limpar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Limpar.TabIndex = 9;
            this.simpleButton_Limpar.Text = "Limpar";
            // 
            // simpleButton_Colar
            // 
            this.simpleButton_Colar.Location = new System.Drawing.Point(304, 5);
            this.simpleButton_Colar.Name = "simpleButton_Colar";
            this.simpleButton_Colar.Size = new System.Drawing.Size(93, 22);
            this.simpleButton_Colar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Colar.TabIndex = 8;
            this.simpleButton_Colar.Text = "Colar";
            // 
            // simpleButton_Processar
            // 
            this.simpleButton_Processar.Location = new System.Drawing.Point(979, 31);
            this.simpleButton_Processar.Name = "simpleButton_Processar";
            this.simpleButton_Processar.Size = new System.Drawing.Size(76, 112);
            this.simpleButton_Processar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Processar.TabIndex = 7;
            this.simpleButton_Processar.Text = "Processar";
            // 
            // textEdit_TAG
            // 
            this.textEdit_TAG.EditValue = "";
            this.textEdit_TAG.Location = new System.Drawing.Point(401, 5);
            this.textEdit_TAG.Name = "textEdit_TAG";
            this.textEdit_TAG.Properties.Appearance.BackColor = System.Drawing.Color.Green;
            this.textEdit_TAG.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textEdit_TAG.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.textEdit_TAG.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit_TAG.Properties.Appearance.Options.UseFont = true;
            this.textEdit_TAG.Properties.Appearance.Options.UseForeColor = true;
            this.textEdit_TAG.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_TAG.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_TAG.Properties.ReadOnly = true;
            this.textEdit_TAG.Size = new System.Drawing.Size(654, 22);
            this.textEdit_TAG.StyleController = this.layoutControl_Principal;
            this.textEdit_TAG.TabIndex = 6;
            // 
            // gridControl_Preset
            // 
            this.gridControl_Preset.Location = new System.Drawing.Point(85, 31);
            this.gridControl_Preset.MainView = this.gridView_Preset;
            this.gridControl_Preset.Name = "gridControl_Preset";
            this.gridControl_Preset.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSearchLookUpEdit_Valor});
            this.gridControl_Preset.Size = new System.Drawing.Size(890, 112);
            this.gridControl_Preset.TabIndex = 5;
            this.gridControl_Preset.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Preset});
            // 
            // gridView_Preset
            // 
            this.gridView_Preset.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridView_Preset.Appearance.Row.Options.UseFont = true;
            this.gridView_Preset.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1});
            this.gridView_Preset.GridControl = this.gridControl_Preset;
            this.gridView_Preset.Name = "gridView_Preset";
            this.gridView_Preset.OptionsCustomization.AllowColumnMoving = false;
            this.gridView_Preset.OptionsCustomization.AllowColumnResizing = false;
            this.gridView_Preset.OptionsCustomization.AllowFilter = false;
            this.gridView_Preset.OptionsCustomization.AllowGroup = false;
            this.gridView_Preset.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView_Preset.OptionsCustomization.AllowSort = false;
            this.gridView_Preset.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView_Preset.OptionsView.ShowGroupPanel = false;
            this.gridView_Preset.RowHeight = 26;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridColumn1.AppearanceHeader.Options.UseFont = true;
            this.gridColumn1.Caption = "gridColumn1";
            this.gridColumn1.ColumnEdit = this.repositoryItemSearchLookUpEdit_Valor;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // repositoryItemSearchLookUpEdit_Valor
            // 
            this.repositoryItemSearchLookUpEdit_Valor.AutoHeight = false;
            this.repositoryItemSearchLookUpEdit_Valor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSearchLookUpEdit_Valor.DisplayMember = "prsav_nome";
            this.repositoryItemSearchLookUpEdit_Valor.Name = "repositoryItemSearchLookUpEdit_Valor";
            this.repositoryItemSearchLookUpEdit_Valor.NullText = "";
            this.repositoryItemSearchLookUpEdit_Valor.PopupView = this.repositoryItemSearchLookUpEdit1View;
            this.repositoryItemSearchLookUpEdit_Valor.ValueMember = "prsav_id";
            // 
            // repositoryItemSearchLookUpEdit1View
            // 
            this.repositoryItemSearchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8});
            this.repositoryItemSearchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemSearchLookUpEdit1View.Name = "repositoryItemSearchLookUpEdit1View";
            this.repositoryItemSearchLookUpEdit1View.OptionsCustomization.AllowFilter = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemSearchLookUpEdit1View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.repositoryItemSearchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "TAG";
            this.gridColumn2.FieldName = "prsav_tag_parcial";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 64;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Valor";
            this.gridColumn3.FieldName = "prsav_nome";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 1558;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "prsav_prsat_id";
            this.gridColumn4.FieldName = "prsav_prsat_id";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "prsav_id";
            this.gridColumn5.FieldName = "prsav_id";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "prsav_codigo";
            this.gridColumn6.FieldName = "prsav_codigo";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "prsav_filtro";
            this.gridColumn7.FieldName = "prsav_filtro";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Esconder";
            this.gridColumn8.FieldName = "Esconder";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // radioGroup_Norma
            // 
            this.radioGroup_Norma.EditValue = "ASME";
            this.radioGroup_Norma.Location = new System.Drawing.Point(5, 24);
            this.radioGroup_Norma.Name = "radioGroup_Norma";
            this.radioGroup_Norma.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioGroup_Norma.Properties.Appearance.Options.UseFont = true;
            this.radioGroup_Norma.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("ASME", "ASME"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("DIN", "DIN")});
            this.radioGroup_Norma.Size = new System.Drawing.Size(76, 119);
            this.radioGroup_Norma.StyleController = this.layoutControl_Principal;
            this.radioGroup_Norma.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem_Botao_Processar,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.simpleLabelItem1,
            this.layoutControlItem6});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.Root.Size = new System.Drawing.Size(1060, 148);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem1.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem1.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem1.Control = this.radioGroup_Norma;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(80, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(80, 60);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(80, 142);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "NORMA";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(43, 16);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControl_Preset;
            this.layoutControlItem2.Location = new System.Drawing.Point(80, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(894, 116);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem_Botao_Processar
            // 
            this.layoutControlItem_Botao_Processar.Control = this.simpleButton_Processar;
            this.layoutControlItem_Botao_Processar.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem_Botao_Processar.Location = new System.Drawing.Point(974, 26);
            this.layoutControlItem_Botao_Processar.MaxSize = new System.Drawing.Size(80, 0);
            this.layoutControlItem_Botao_Processar.MinSize = new System.Drawing.Size(80, 26);
            this.layoutControlItem_Botao_Processar.Name = "layoutControlItem_Botao_Processar";
            this.layoutControlItem_Botao_Processar.Size = new System.Drawing.Size(80, 116);
            this.layoutControlItem_Botao_Processar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Botao_Processar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Botao_Processar.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem3.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem3.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem3.Control = this.textEdit_TAG;
            this.layoutControlItem3.Location = new System.Drawing.Point(396, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(658, 26);
            this.layoutControlItem3.Text = "TAG - Part Number";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButton_Colar;
            this.layoutControlItem5.Location = new System.Drawing.Point(299, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(97, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(97, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(97, 26);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.AllowHotTrack = false;
            this.simpleLabelItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleLabelItem1.AppearanceItemCaption.Options.UseFont = true;
            this.simpleLabelItem1.Location = new System.Drawing.Point(80, 0);
            this.simpleLabelItem1.MaxSize = new System.Drawing.Size(122, 18);
            this.simpleLabelItem1.MinSize = new System.Drawing.Size(122, 18);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(122, 26);
            this.simpleLabelItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem1.Text = "TAG - Part Number:";
            this.simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(118, 14);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButton_Limpar;
            this.layoutControlItem6.Location = new System.Drawing.Point(202, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(97, 26);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(97, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(97, 26);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // uscCodigo_Inteligente_Preset
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscCodigo_Inteligente_Preset";
            this.Size = new System.Drawing.Size(1060, 148);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_TAG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Preset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Preset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Norma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Botao_Processar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
