/*
 * Builds an editable part-number TAG from attribute columns loaded from the database for the
 * chosen belt group (BORRACHA or PU), and derives a code and description from the selected values.
 * Carregar reads the attribute definitions into a three-row DataTable, with one string column per
 * attribute plus a hidden FILTRO column, and binds one search lookup of attribute values to every
 * column. Picking a value fills the TAG and ID rows, asks a stored procedure which other
 * attributes follow from it, then rebuilds the dotted TAG and, for BORRACHA, the code and
 * description. Carregar must run before any other public member, since every path reads the table
 * it creates. Hosts learn of changes through the CALTARIX_ events.
 */
using CALTARIX;
using CALTARIX.Extensions;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Producao.Codigo_Inteligente;
using static BriveVan.Componentes.Extensoes.ExtGridView;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente
{
    public class uscAlrera_Atributos : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Row indexes into myDados: row 0 holds the selected scatv_id bound to the grid editor,
        /// row 1 the partial TAG text, and row 2 the scatv_id handed out in events. Some methods
        /// use the literal indexes 0, 1 and 2 instead of these names.
        /// </summary>
        private const int iRow_Selecao = 0;
        private const int iRow_TAG = 1;
        private const int iRow_ID = 2;
        /// <summary>
        /// Attribute ids compared with the focused column's id in the popup handler, pairing each
        /// group's Comprimento attribute with its Tipo_Correia attribute so that lengths are
        /// limited to the chosen belt type.
        /// </summary>
        const string cntBorracha_Tipo_Correia_Scatr_ID = "1";
        const string cntBorracha_Comprimento_Scatr_ID = "2";
        const string cntPU_Tipo_Correia_Scatr_ID = "21";
        const string cntPU_Comprimento_Scatr_ID = "24";
        /// <summary>
        /// Three-row table built by Carregar: columns are named "ID" plus the scatr_id, in
        /// scatr_ordem order, followed by FILTRO. All values are strings, and column order is also
        /// TAG order.
        /// </summary>
        DataTable myDados;
        /// <summary>
        /// Every value row of the current group, used as the lookup editor's DataSource and as the
        /// source of the rows picked in the EditValueChanged handler.
        /// </summary>
        DataTable myDados_Valores_Atributos;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Norma;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.GridControl gridControl_Preset;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Preset;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Valor;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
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
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;

        /// <summary>Descrição do Botão Processar.</summary>
        public string CALTARIX_Descricao_Botao_Processar
        {
            get
            {
                return simpleButton_Processar.Text;
            }
            set
            {
                // Trimmed before assignment, so leading and trailing spaces never reach the
                // caption; the value must not be null.
                simpleButton_Processar.Text = value.Trim();
            }
        }

        /// <summary>Número do Part Number.</summary>
        public string CALTARIX_Part_Number
        {
            get
            {
                // Returns the dotted TAG last written by Gerar_TAG_Completa, not a value read back
                // from the grid.
                return textEdit_TAG.Text;
            }
        }

        /// <summary>Indica se o controle de atributos está habilitado para as alterações.</summary>
        public bool CALTARIX_Habilitar
        {
            set
            {
                // Write-only switch that turns off cell editing, the group choice, Colar and
                // Processar together, while Limpar stays usable.
                gridView_Preset.OptionsBehavior.Editable = value;
                radioGroup_Norma.Enabled = value;
                simpleButton_Colar.Enabled = value;
                simpleButton_Processar.Enabled = value;
            }
        }

        /// <summary>Item de layout do botão Processar.</summary>
        public DevExpress.XtraLayout.LayoutControlItem CALTARIX_LayoutControlItem_Botao_Processar
        {
            get
            {
                return layoutControlItem_Botao_Processar;
            }
        }

        /// <summary>Evento disparado durante o processamento do cliente.</summary>
        public event EventHandler<uscCodigo_Inteligente_Preset_EventArgs> CALTARIX_Processar;

        /// <summary>Evento disparado durante a alteração do código da TAG.</summary>
        public event EventHandler CALTARIX_Alterou_TAG;

        /// <summary>Evento disparado durante o preenchimento do código da TAG via click em opção.</summary>
        public event EventHandler<uscCodigo_Inteligente_Preset_Pares> CALTARIX_Preencheu_TAG_Via_Clique;

        /// <summary>Evento disparado durante a limpeza da TAG.</summary>
        public event EventHandler CALTARIX_Limpou_TAG;

        /// <summary>Disparar o evento de processar.</summary>
        /// <param name="Info_Adicional_Livre">Informação adicional para poder ser utilizada no evento de processar.</param>
        public void CALTARIX_Executar_Processar(string Info_Adicional_Livre = "")
        {
            // Builds the event payload from the current TAG text and row 2 of myDados, so myDados
            // must already exist, and only Carregar creates it.
            var Event_Args = new uscCodigo_Inteligente_Preset_EventArgs();
            Event_Args.CALTARIX_TAG = textEdit_TAG.Text;
            Event_Args.CALTARIX_Info_Adicional_Livre = Info_Adicional_Livre;

            // One pair per attribute column, in column order. The attribute id is the column name
            // with "ID" removed (ID24 gives 24), and an unselected attribute yields an empty value
            // rather than being skipped.
            foreach (DataColumn myDataColumn in myDados.Columns)
            {
                if (myDataColumn.ColumnName != "FILTRO")
                {
                    Event_Args.CALTARIX_Pares.Add(new uscCodigo_Inteligente_Preset_Pares()
                    {
                        Atributo_prsat_id = myDataColumn.ColumnName.Replace("ID", string.Empty),
                        Valor_prsav_id = myDados.Rows[2][myDataColumn].ToString()
                    });
                }
            }

            // Raised only when a handler is attached; otherwise the payload is simply dropped.
            CALTARIX_Processar?.Invoke(this, Event_Args);
        }

        public uscAlrera_Atributos()
        {
            // Handlers are attached after InitializeComponent, so the designer's initial BORRACHA
            // value on radioGroup_Norma does not trigger Carregar; the host must call Carregar
            // itself before using the control.
            InitializeComponent();
            repositoryItemSearchLookUpEdit_Valor.Popup += repositoryItemSearchLookUpEdit_Valor_Popup;
            repositoryItemSearchLookUpEdit_Valor.EditValueChanged += repositoryItemSearchLookUpEdit_Valor_EditValueChanged;
            radioGroup_Norma.EditValueChanged += radioGroup_Norma_EditValueChanged;
            simpleButton_Processar.Click += simpleButton_Processar_Click;
            simpleButton_Limpar.Click += simpleButton_Limpar_Click;
            simpleButton_Colar.Click += delegate { };
            // Grid styling only; no data is loaded here.
            Inicializar_Componentes();
        }


        /// <summary>
        /// Applies two look profiles: an editable, bordered one for the preset grid and a
        /// read-only, zebra-striped one for the popup list of values.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //Atributos padrão da grade em modo de edição.
            var myAtributos = new GridView_Atributos()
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
                Exibir_Foco_Na_Selecao = false,
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Preset, myAtributos);
            // Focused-cell highlighting stays on while the selected row is painted white, so with
            // a single visible row only the focused cell stands out.
            gridView_Preset.OptionsSelection.EnableAppearanceFocusedCell = true;
            gridView_Preset.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            gridView_Preset.Appearance.SelectedRow.BackColor = System.Drawing.Color.White;
            gridView_Preset.Appearance.SelectedRow.Options.UseBackColor = true;
            
            myAtributos = new GridView_Atributos()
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
                Exibir_Foco_Na_Selecao = true,
            };
            ExtGridView.CALTARIX_Ajustar_UI(repositoryItemSearchLookUpEdit_Valor.View, myAtributos);
            // Enter closes the lookup popup and accepts the highlighted value.
            repositoryItemSearchLookUpEdit_Valor.CloseUpKey = new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.Return);
            ExtSimpleButton.CALTARIX_Ajustar_Icone(simpleButton_Colar, CALTARIX.Resources.Icones_16.Colar_1, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            ExtSimpleButton.CALTARIX_Ajustar_Icone(simpleButton_Limpar, CALTARIX.Resources.Icones_16.Novo, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
        }

        /// <summary>Carregar dados dos atributos.</summary>
        public void Carregar()
        {
            // One connection serves both queries below and is closed at the end;
            // Gerar_TAG_Completa, called in between, opens its own through Montar_Descricao.
            CALTARIX.ConexaoSqlClient con_SqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            StringBuilder mySql = new StringBuilder();

            // The query follows the radio value, whose designer items are BORRACHA and PU.
            if (radioGroup_Norma.EditValue.ToString() == "BORRACHA")
                mySql.Append("SELECT * FROM Alrera_Atributos WHERE scatr_grupo = 'CS_Borracha' ORDER BY scatr_ordem");
            else if (radioGroup_Norma.EditValue.ToString() == "PU")
                mySql.Append("SELECT * FROM Alrera_Atributos WHERE scatr_grupo = 'CS_PU' ORDER BY scatr_ordem");

            var obj_DataSet = con_SqlClient.Carregar_DataSet(mySql.ToString());
            // Designer columns, gridColumn1 included, are discarded so that the grid mirrors
            // exactly the attribute rows just read.
            gridView_Preset.Columns.Clear();

            myDados = new DataTable();
            foreach (DataRow myLinha in obj_DataSet.Tables[0].Rows)
            {
                // Column name is "ID" plus scatr_id, so scatr_id 2 gives ID2; other methods
                // recover the id by removing "ID".
                string sColuna = string.Format("ID{0}", myLinha["scatr_id"].ToString());
                myDados.Columns.Add(sColuna, typeof(string));

                var col = gridView_Preset.Columns.Add();
                col.Caption = myLinha["scatr_nome"].ToString();
                col.FieldName = sColuna;
                col.AppearanceHeader.Options.UseTextOptions = true;
                col.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                col.AppearanceHeader.FontSizeDelta++;
                col.AppearanceCell.Options.UseTextOptions = true;
                col.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                col.Visible = true;
                // The TAG width of this attribute is kept in the column Tag. Gerar_TAG_Completa,
                // Limpar_TAG and Carregar_TAG all read it back with Convert.ToInt16, so every
                // attribute column must be created here with it set.
                col.Tag = Convert.ToInt16(myLinha["scatr_tag_tamanho"]);
                // All attribute columns share one lookup editor, so its popup and change handlers
                // rely on the focused column to know which attribute is being edited.
                col.ColumnEdit = repositoryItemSearchLookUpEdit_Valor;
            }
            //Filtro
            myDados.Columns.Add("FILTRO", typeof(string));
            var myCol = gridView_Preset.Columns.Add();
            myCol.Caption = "FILTRO";
            myCol.FieldName = "FILTRO";
            myCol.Visible = false;
            myCol.OptionsColumn.ShowInCustomizationForm = false;
            // Only rows whose FILTRO is "1" are shown, which hides rows 1 and 2 and leaves the
            // selection row as the only visible line.
            gridView_Preset.ActiveFilterCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("[FILTRO] == ?", "1");

            //Adiciona as linhas em branco.
            myDados.Rows.Add();
            myDados.Rows.Add();
            myDados.Rows.Add();
            // Row 0 gets FILTRO "1" and rows 1 and 2 get "0", matching the grid filter above;
            // every attribute cell starts as DBNull.
            myDados.Rows[0]["FILTRO"] = "1";
            myDados.Rows[1]["FILTRO"] = "0";
            myDados.Rows[2]["FILTRO"] = "0";
            gridControl_Preset.DataSource = myDados;
            // Runs with every cell empty, so each part becomes zeros of its width: widths 2 and 3
            // give "00.000".
            Gerar_TAG_Completa();

            //Pegar lista de atributos.
            mySql = new StringBuilder();

            // Esconder is always false and prsav_tag_parcial always '99' in this result, so the
            // [Esconder] == FALSE term in the popup filters matches every loaded row.
            mySql.Append("SELECT Alrera_Atributos_Valores.*, CAST(0 AS BIT) AS Esconder, '99' AS prsav_tag_parcial ");
            mySql.Append("FROM Alrera_Atributos_Valores ");
            mySql.Append("INNER JOIN Alrera_Atributos ON scatv_scatr_id = scatr_id ");
            if (radioGroup_Norma.EditValue.ToString() == "BORRACHA")
                mySql.Append("WHERE scatr_grupo = 'CS_Borracha' ");
            else if (radioGroup_Norma.EditValue.ToString() == "PU")
                mySql.Append("WHERE scatr_grupo = 'CS_PU' ");
            // Values come ordered by scatv_prioridade, then scatv_nome.
            mySql.Append("ORDER BY scatv_prioridade, scatv_nome");

            var myObj_DataSet = con_SqlClient.Carregar_DataSet(mySql.ToString());
            myDados_Valores_Atributos = myObj_DataSet.Tables[0];
            // Rebinding the lookup replaces the previous group's values, so the new grid's cells
            // resolve only ids present in this table.
            repositoryItemSearchLookUpEdit_Valor.DataSource = myDados_Valores_Atributos;

            //Fechar conexão.
            con_SqlClient.Fechar();
        }

        /// <summary>
        /// Joins row 1 of every attribute column into the dotted TAG in column order, then notifies
        /// listeners and refreshes the code and description.
        /// </summary>
        private void Gerar_TAG_Completa()
        {
            string myTAG = string.Empty;

            foreach (DataColumn myColuna in myDados.Columns)
            {
                if (myColuna.ColumnName != "FILTRO")
                {
                    // Reads the TAG row; a blank part becomes "0" and is then left-padded to the
                    // column width, so "7" with width 3 becomes "007".
                    string myTAG_Parcial = myDados.Rows[1][myColuna].ToString();
                    //Preencher com zero a esquerda.
                    if (string.IsNullOrWhiteSpace(myTAG_Parcial))
                        myTAG_Parcial = "0";
                    int iTAG_Tamanho = Convert.ToInt16(gridView_Preset.Columns[myColuna.ColumnName].Tag);
                    // PadLeft only widens, so a part longer than its width is kept whole.
                    myTAG_Parcial = myTAG_Parcial.PadLeft(iTAG_Tamanho, '0');

                    // The first part starts the string and each later one is prefixed with a dot,
                    // so the parts "01" and "007" give "01.007".
                    if (!myTAG.IsNullOrWhiteSpace())
                        myTAG += "." + myTAG_Parcial;
                    else
                        myTAG = myTAG_Parcial;
                }
            }

            // The TAG text is set before Alterou_TAG fires, so handlers that read
            // CALTARIX_Part_Number see the new value.
            textEdit_TAG.Text = myTAG;
            OnCALTARIX_Alterou_TAG();
            Montar_Descricao();
        }

        /// <summary>
        /// Only the BORRACHA group produces a code and description; for PU both boxes end up empty.
        /// </summary>
        private void Montar_Descricao()
        {
            string mySql;
            string myCodigo = string.Empty;
            string myDescricao = string.Empty;
            ConexaoSqlClient conSqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);

            if (radioGroup_Norma.EditValue.ToString() == "BORRACHA")
            {
                // Walks the columns in TAG order and stops at the first attribute with no
                // selection, leaving any apelido tokens not yet replaced in the text.
                foreach (DataColumn myColuna in myDados.Columns)
                {
                    if (myColuna.ColumnName != "FILTRO")
                    {
                        string myAtributo_Selecao_BKP = myDados.Rows[iRow_Selecao][myColuna].ToString();
                        bool bTudo_Preenchido = true;


                        // ID1 supplies the templates: its value's scatv_formula_codigo_pa and
                        // scatv_formula_descricao_pa become the strings the other attributes are
                        // substituted into. With no ID1 selection, the code is cleared and the
                        // loop ends.
                        if (myColuna.ColumnName == "ID1")
                        {
                            if (myAtributo_Selecao_BKP.IsNullOrWhiteSpace())
                            {
                                myCodigo = string.Empty;
                                bTudo_Preenchido = false;
                                break;
                            }

                            mySql = "SELECT scatv_formula_codigo_pa, scatv_formula_descricao_pa FROM Alrera_Atributos_Valores WHERE scatv_id = " + myAtributo_Selecao_BKP;

                            var myObj_DataSet = conSqlClient.Carregar_DataSet(mySql);
                            // Reads only the first row, so the selected scatv_id is expected to
                            // exist in Alrera_Atributos_Valores.
                            myCodigo = myObj_DataSet.Tables[0].Rows[0]["scatv_formula_codigo_pa"].ToString();
                            myDescricao = myObj_DataSet.Tables[0].Rows[0]["scatv_formula_descricao_pa"].ToString();
                        }
                        else
                        {
                            if (myAtributo_Selecao_BKP.IsNullOrWhiteSpace())
                            {
                                bTudo_Preenchido = false;
                                break;
                            }
                        }

                        //Segunda formação...
                        if (bTudo_Preenchido)
                        {
                            // Every selected attribute, ID1 included, replaces its apelido in the
                            // templates with its own formation text.
                            Formar_Codigo_Descricao(conSqlClient, myAtributo_Selecao_BKP, ref myCodigo, ref myDescricao);
                        }
                    }
                }
            }


            //Fechar a conexão.
            conSqlClient.Fechar();

            // Written even when the loop stopped early, so partly filled templates are shown as
            // they stand.
            textEdit_Codigo.Text = myCodigo;
            textEdit_Descricao.Text = myDescricao;
        }

        /// <summary>
        /// Substitutes one attribute value into the code and description. Every occurrence of the
        /// attribute's scatr_apelido is replaced by scatv_formacao_codigo or
        /// scatv_formacao_descricao, each falling back to scatv_nome when blank. With apelido "AA",
        /// code "X-AA" and formation code "15", the code becomes "X-15".
        /// </summary>
        private void Formar_Codigo_Descricao(ConexaoSqlClient objConexao, string sScatv_ID, ref string sCodigo, ref string sDescricao)
        {
            StringBuilder myS = new StringBuilder();

            myS.Append("SELECT scatr_apelido, scatv_nome, scatv_formacao_codigo, scatv_formacao_descricao ");
            myS.Append("FROM Alrera_Atributos_Valores ");
            myS.Append("INNER JOIN Alrera_Atributos ON scatv_scatr_id = scatr_id ");
            // Looks the value up by scatv_id, which the caller takes from the selection row.
            myS.Append("WHERE scatv_id = " + sScatv_ID);

            var myObj_DataSet = objConexao.Carregar_DataSet(myS.ToString());
            string myFormacao_Codigo = myObj_DataSet.Tables[0].Rows[0]["scatv_formacao_codigo"].ToString();
            // Code and description fall back independently, so one may use the formation text
            // while the other uses the plain name.
            if (myFormacao_Codigo.IsNullOrWhiteSpace())
                myFormacao_Codigo = myObj_DataSet.Tables[0].Rows[0]["scatv_nome"].ToString();

            string myFormacao_Descricao = myObj_DataSet.Tables[0].Rows[0]["scatv_formacao_descricao"].ToString();
            if (myFormacao_Descricao.IsNullOrWhiteSpace())
                myFormacao_Descricao = myObj_DataSet.Tables[0].Rows[0]["scatv_nome"].ToString();

            //Resultado.
            sCodigo = sCodigo.Replace(myObj_DataSet.Tables[0].Rows[0]["scatr_apelido"].ToString(), myFormacao_Codigo);
            sDescricao = sDescricao.Replace(myObj_DataSet.Tables[0].Rows[0]["scatr_apelido"].ToString(), myFormacao_Descricao);
        }

        /// <summary>
        /// Resets every attribute, blanking the selection and ID rows and setting the TAG row to
        /// zeros, then rebuilds the TAG. Limpou_TAG fires after the Alterou_TAG raised by that
        /// rebuild.
        /// </summary>
        private void Limpar_TAG()
        {
            //Limpar os valores e colocar TAGS parciais zero.

            foreach (DataColumn myColuna in myDados.Columns)
            {
                if (myColuna.ColumnName != "FILTRO")
                {
                    int iTAG_Tamanho = Convert.ToInt16(gridView_Preset.Columns[myColuna.ColumnName].Tag);
                    // The zero fill comes from ExtString.CALTARIX_Preencher_Zeros;
                    // Gerar_TAG_Completa pads again anyway, so the shown TAG is zeros of each
                    // width.
                    string myTAG_Parcial = CALTARIX.Extensions.ExtString.CALTARIX_Preencher_Zeros("0", iTAG_Tamanho);
                    myDados.Rows[0][myColuna] = string.Empty;
                    myDados.Rows[1][myColuna] = myTAG_Parcial;
                    myDados.Rows[2][myColuna] = string.Empty;
                }
            }
            Gerar_TAG_Completa();
            CALTARIX_Limpou_TAG?.Invoke(this, new EventArgs());
        }

        /// <summary>Carregar dados de TAG.</summary>
        public void Carregar_TAG(string sTAG)
        {
            // Blank input leaves the current state untouched. Otherwise everything is cleared
            // first, so attributes whose part has no match end up unselected.
            if (sTAG.IsNullOrWhiteSpace())
                return;

            Limpar_TAG();
            //Pegar...
            ConexaoSqlClient con_SqlClient = new ConexaoSqlClient(Util.Logon.String_Conexao);

            // Dots are dropped and the remaining characters are consumed left to right by column
            // width, so the input must hold at least the sum of all widths or Substring throws.
            // For widths 2 and 3, "05.123" becomes "05123" and is split into "05" and "123".
            sTAG = sTAG.Replace(".", string.Empty);
            int ini = 0;
            foreach (DataColumn myColuna in myDados.Columns)
            {
                if (myColuna.ColumnName != "FILTRO")
                {
                    int iTAG_Tamanho = Convert.ToInt16(gridView_Preset.Columns[myColuna.ColumnName].Tag);
                    string myTAG_Parcial = sTAG.Substring(ini, iTAG_Tamanho);
                    string sID = myColuna.ColumnName.Replace("ID", string.Empty);
                    // Finds the value of this attribute whose scatv_tag_parcial equals the slice;
                    // any quotes in the slice are doubled inside the literal.
                    string sID_Selecao = con_SqlClient.Pegar_Campo("SELECT scatv_id FROM Alrera_Atributos_Valores WHERE scatv_scatr_id = " + sID + " AND scatv_tag_parcial = '" + myTAG_Parcial.Replace("'", "''") + "'", null).ToString();

                    // A slice with no matching value still goes into the TAG row, so the rebuilt
                    // TAG keeps the loaded digits while the attribute shows no selection.
                    if (!string.IsNullOrWhiteSpace(sID_Selecao))
                    {
                        myDados.Rows[0][myColuna] = sID_Selecao;
                        myDados.Rows[1][myColuna] = myTAG_Parcial;
                        myDados.Rows[2][myColuna] = sID_Selecao;
                    }
                    else
                    {
                        myDados.Rows[0][myColuna] = string.Empty;
                        myDados.Rows[1][myColuna] = myTAG_Parcial;
                        myDados.Rows[2][myColuna] = string.Empty;
                    }

                    // ini advances by the width whether or not a match was found, which keeps
                    // later slices aligned.
                    ini += iTAG_Tamanho;
                }
            }

            //Fechar...
            con_SqlClient.Fechar();
            // The grid is refreshed because the table was changed directly rather than through the
            // editor.
            gridControl_Preset.RefreshDataSource();
            // Rebuilding re-inserts the dots at the column widths, whatever dot positions the
            // input had.
            Gerar_TAG_Completa();
        }

        private void OnCALTARIX_Alterou_TAG()
        {
            CALTARIX_Alterou_TAG?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Asks a group-specific stored procedure for a criteria string that limits the values
        /// offered for sScatr_ID_Pesquisado, given the current selections.
        /// </summary>
        private string Pegar_Criterio_de_Filtro(string sScatr_ID_Pesquisado)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure mySp = null;


            // The procedure name follows the group, and the group text is also sent as @Tipo.
            if (radioGroup_Norma.EditValue.ToString() == "BORRACHA")
                mySp = new Stored_Procedure("sp_Alrera_Pegar_Criterio_de_Filtro_Borracha");
            else if (radioGroup_Norma.EditValue.ToString() == "PU")
                mySp = new Stored_Procedure("sp_Alrera_Pegar_Criterio_de_Filtro_PU");

            mySp.Adicionar_Parametro("@Tipo", SqlDbType.VarChar, radioGroup_Norma.EditValue.ToString());
            mySp.Adicionar_Parametro("@Atributo_Pesquisado", SqlDbType.VarChar, sScatr_ID_Pesquisado);

            foreach (DataColumn myColuna in myDados.Columns)
            {
                if (myColuna.ColumnName != "FILTRO")
                {
                    // Each selection from row 0 goes in as @Valor_Atributo_ plus the attribute id
                    // passed through CALTARIX_Preencher_Zeros with width 2; unselected attributes
                    // send empty strings.
                    string sAtributo = CALTARIX.Extensions.ExtString.CALTARIX_Preencher_Zeros(myColuna.ColumnName.Replace("ID", string.Empty), 2);
                    string myAtributo_Selecao = myDados.Rows[0][myColuna].ToString();

                    mySp.Adicionar_Parametro("@Valor_Atributo_" + sAtributo, SqlDbType.VarChar, myAtributo_Selecao);
                }
            }

            // The connection is closed right after the call, and the results are then read from
            // mySp.Retorno_DataSet.
            objConexao.Carregar_Stored_Procedure(mySp);

            // Fechar a conexão.
            objConexao.Fechar();

            string myFiltro;
            // The first result set's ActiveFilterCriteria takes precedence. Only when it is
            // missing or blank is the second result set's scfbr_filtro_aplicado used, and an empty
            // string is returned when both are empty.
            if (mySp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                myFiltro = mySp.Retorno_DataSet.Tables[0].Rows[0]["ActiveFilterCriteria"].ToString();
            else
                myFiltro = string.Empty;

            if (myFiltro.IsNullOrWhiteSpace())
            {
                if (mySp.Retorno_DataSet.Tables[1].Rows.Count > 0)
                    myFiltro = mySp.Retorno_DataSet.Tables[1].Rows[0]["scfbr_filtro_aplicado"].ToString();
                else
                    myFiltro = string.Empty;
            }

            return myFiltro;
        }

        /// <summary>
        /// Sends the value just picked and all current selections to a group-specific stored
        /// procedure, then applies the values it returns to the other attributes.
        /// </summary>
        private void Preencher_Atributos_Dependentes(string sScatr_id_Preenchido, string sScatv_id_Valor)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure mySp = null;

            if (radioGroup_Norma.EditValue.ToString() == "BORRACHA")
                mySp = new Stored_Procedure("sp_Alrera_Preencher_Atributos_Dependentes_Borracha");
            else if (radioGroup_Norma.EditValue.ToString() == "PU")
                mySp = new Stored_Procedure("sp_Alrera_Preencher_Atributos_Dependentes_PU");

            mySp.Adicionar_Parametro("@Tipo", SqlDbType.VarChar, radioGroup_Norma.EditValue.ToString());
            mySp.Adicionar_Parametro("@Atributo_Preenchido_ID", SqlDbType.VarChar, sScatr_id_Preenchido);
            // The new value goes in as its own parameter because the edited column's selection row
            // is written only by the PostEditor call made after this method returns.
            mySp.Adicionar_Parametro("@Atributo_Preenchido_Valor", SqlDbType.VarChar, sScatv_id_Valor);

            foreach (DataColumn myColuna in myDados.Columns)
            {
                if (myColuna.ColumnName != "FILTRO")
                {
                    string sAtributo = CALTARIX.Extensions.ExtString.CALTARIX_Preencher_Zeros(myColuna.ColumnName.Replace("ID", string.Empty), 2);
                    string myAtributo_Selecao = myDados.Rows[iRow_Selecao][myColuna].ToString();
                    mySp.Adicionar_Parametro("@Valor_Atributo_" + sAtributo, SqlDbType.VarChar, myAtributo_Selecao);
                }
            }

            objConexao.Carregar_Stored_Procedure(mySp);

            //Preencher os atributos depenentes.
            foreach (DataColumn myColuna in myDados.Columns)
            {
                if (myColuna.ColumnName != "FILTRO")
                {
                    string sID = myColuna.ColumnName.Replace("ID", string.Empty);
                    // The edited attribute is skipped, since the caller has already set its rows.
                    if (sScatr_id_Preenchido != sID)
                    {
                        // Reads Preencher_Valor_Atributo_ plus the width-2 id from the first
                        // returned row; "*" leaves that attribute as it is.
                        string sPreencher_Valor_Atributo = mySp.Retorno_DataSet.Tables[0].Rows[0]["Preencher_Valor_Atributo_" + CALTARIX.Extensions.ExtString.CALTARIX_Preencher_Zeros(sID, 2)].ToString();
                        if (sPreencher_Valor_Atributo != "*")
                        {
                            // A blank answer keeps "00", which clears the attribute. Otherwise the
                            // value's scatv_tag_parcial is looked up, with "00" also as the
                            // default when no row is found.
                            string myTAG_Parcial = "00";
                            if (!string.IsNullOrWhiteSpace(sPreencher_Valor_Atributo))
                            {
                                myTAG_Parcial = objConexao.Pegar_Campo("SELECT scatv_tag_parcial FROM Alrera_Atributos_Valores WHERE scatv_id = " + sPreencher_Valor_Atributo, "00").ToString();
                            }

                            // A part of exactly "00" is treated as no value: the selection and ID
                            // rows are blanked while the TAG row keeps "00".
                            if (myTAG_Parcial != "00")
                            {
                                myDados.Rows[0][myColuna] = sPreencher_Valor_Atributo;
                                myDados.Rows[1][myColuna] = myTAG_Parcial;
                                myDados.Rows[2][myColuna] = sPreencher_Valor_Atributo;
                            }
                            else
                            {
                                myDados.Rows[0][myColuna] = string.Empty;
                                myDados.Rows[1][myColuna] = myTAG_Parcial;
                                myDados.Rows[2][myColuna] = string.Empty;
                            }
                        }
                    }
                }
            }

            //Fechar a conexão.
            objConexao.Fechar();
        }

        /// <summary>
        /// Narrows the shared lookup list to the values allowed for the focused column before the
        /// popup opens.
        /// </summary>
        private void repositoryItemSearchLookUpEdit_Valor_Popup(object sender, EventArgs e)
        {
            GridLookUpEditBase myEdit = sender as GridLookUpEditBase;
            DevExpress.XtraGrid.Views.Base.ColumnView myView = myEdit.Properties.View;
            // This criterion stays in place during the stored procedure call and is replaced by
            // every branch below.
            myView.ActiveFilterCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("[scatv_id] = '-999'");

            // The focused column's field name without "ID" is the attribute id, so ID24 gives 24.
            string sScatr_ID = gridView_Preset.FocusedColumn.FieldName.Replace("ID", string.Empty);
            string myFiltro = Pegar_Criterio_de_Filtro(sScatr_ID);

            // For each group's Comprimento attribute, values are also limited to those whose
            // scatv_especifico_scatv_id equals the Tipo_Correia selection, using "0" when none is
            // chosen.
            if (radioGroup_Norma.EditValue.ToString() == "BORRACHA" && sScatr_ID == cntBorracha_Comprimento_Scatr_ID)
            {
                string sTipo_Correia = myDados.Rows[iRow_Selecao]["ID" + cntBorracha_Tipo_Correia_Scatr_ID].ToString();
                if (sTipo_Correia.IsNullOrWhiteSpace())
                    sTipo_Correia = "0";

                // Without a procedure filter, the list falls back to the unhidden values of this
                // attribute. With one, the procedure text is parsed as the criteria and the
                // belt-type clause is appended.
                if (string.IsNullOrWhiteSpace(myFiltro))
                    myView.ActiveFilterCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("[Esconder] == FALSE AND [scatv_scatr_id] == ? AND [scatv_especifico_scatv_id] == ?", sScatr_ID, sTipo_Correia);
                else
                    myView.ActiveFilterCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse(myFiltro + " AND [scatv_especifico_scatv_id] == ?", sTipo_Correia);
            }
            else if (radioGroup_Norma.EditValue.ToString() == "PU" && sScatr_ID == cntPU_Comprimento_Scatr_ID)
            {
                string sTipo_Correia = myDados.Rows[iRow_Selecao]["ID" + cntPU_Tipo_Correia_Scatr_ID].ToString();
                if (sTipo_Correia.IsNullOrWhiteSpace())
                    sTipo_Correia = "0";

                if (string.IsNullOrWhiteSpace(myFiltro))
                    myView.ActiveFilterCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("[Esconder] == FALSE AND [scatv_scatr_id] == ? AND [scatv_especifico_scatv_id] == ?", sScatr_ID, sTipo_Correia);
                else
                    myView.ActiveFilterCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse(myFiltro + " AND [scatv_especifico_scatv_id] == ?", sTipo_Correia);
            }
            else
            {
                // Other attributes use the procedure filter as it is, or every value of the
                // attribute when the procedure returns nothing.
                if (string.IsNullOrWhiteSpace(myFiltro))
                    myView.ActiveFilterCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("[Esconder] == FALSE AND [scatv_scatr_id] == ?", sScatr_ID);
                else
                    myView.ActiveFilterCriteria = DevExpress.Data.Filtering.CriteriaOperator.Parse(myFiltro);
            }
        }

        /// <summary>
        /// Runs when a value is picked in a grid cell. It stores the value's TAG part and id in
        /// rows 1 and 2, fills dependent attributes, commits the cell, rebuilds the TAG and raises
        /// Preencheu_TAG_Via_Clique.
        /// </summary>
        private void repositoryItemSearchLookUpEdit_Valor_EditValueChanged(object sender, EventArgs e)
        {
            SearchLookUpEdit myEdit = sender as SearchLookUpEdit;
            // Index of the chosen key in the lookup's data; a negative index, as after the cell is
            // cleared, blanks the TAG and ID rows and skips the dependents.
            int iIndice = myEdit.Properties.GetIndexByKeyValue(myEdit.EditValue);

            if (iIndice >= 0)
            {
                // The row comes from myDados_Valores_Atributos, the lookup DataSource set in
                // Carregar.
                DataRow myLinha = (myEdit.Properties.DataSource as DataTable).Rows[iIndice];
                myDados.Rows[iRow_TAG][gridView_Preset.FocusedColumn.FieldName] = myLinha["scatv_tag_parcial"].ToString();
                myDados.Rows[iRow_ID][gridView_Preset.FocusedColumn.FieldName] = myLinha["scatv_id"].ToString();
                string sScatr_ID = gridView_Preset.FocusedColumn.FieldName.Replace("ID", string.Empty);
                Preencher_Atributos_Dependentes(sScatr_ID, myLinha["scatv_id"].ToString());
            }
            else
            {
                myDados.Rows[iRow_TAG][gridView_Preset.FocusedColumn.FieldName] = string.Empty;
                myDados.Rows[iRow_ID][gridView_Preset.FocusedColumn.FieldName] = string.Empty;
            }

            // PostEditor writes the chosen id into the selection row so that Gerar_TAG_Completa
            // and Montar_Descricao see it.
            gridView_Preset.PostEditor();
            Gerar_TAG_Completa();

            var myPar = new uscCodigo_Inteligente_Preset_Pares();
            // The attribute id here comes from CALTARIX_Pegar_Numeros on the field name, and the
            // value is read from row 2 after the dependents have run.
            myPar.Atributo_prsat_id = gridView_Preset.FocusedColumn.FieldName.CALTARIX_Pegar_Numeros();
            myPar.Valor_prsav_id = myDados.Rows[iRow_ID][gridView_Preset.FocusedColumn.FieldName].ToString();
            CALTARIX_Preencheu_TAG_Via_Clique?.Invoke(this, myPar);
        }

        /// <summary>
        /// Switching group reloads the columns and values and discards every current selection.
        /// </summary>
        private void radioGroup_Norma_EditValueChanged(object sender, EventArgs e)
        {
            Carregar();
        }

        /// <summary>
        /// Processar sends no extra info, so CALTARIX_Info_Adicional_Livre is empty.
        /// </summary>
        private void simpleButton_Processar_Click(object sender, EventArgs e)
        {
            CALTARIX_Executar_Processar();
        }

        /// <summary>
        /// Clears all attributes and raises the TAG and clear events.
        /// </summary>
        private void simpleButton_Limpar_Click(object sender, EventArgs e)
        {
            Limpar_TAG();
        }

        /// <summary>
        /// Disposes the designer components only when disposing is true, then lets the base control
        /// dispose itself.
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
        /// Designer layout: the lookup editor stores scatv_id and displays scatv_nome, the TAG box
        /// is read-only, the group starts at BORRACHA, and the preset grid blocks moving, resizing,
        /// sorting, filtering and grouping of columns.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscAlrera_Atributos));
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
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.radioGroup_Norma = new DevExpress.XtraEditors.RadioGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Botao_Processar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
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
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Descricao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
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
            this.layoutControl_Principal.Size = new System.Drawing.Size(1123, 148);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // simpleButton_Limpar
            // 
            this.simpleButton_Limpar.Location = new System.Drawing.Point(242, 5);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(93, 22);
            this.simpleButton_Limpar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Limpar.TabIndex = 9;
            this.simpleButton_Limpar.Text = "Limpar";
            // 
            // simpleButton_Colar
            // 
            this.simpleButton_Colar.Location = new System.Drawing.Point(339, 5);
            this.simpleButton_Colar.Name = "simpleButton_Colar";
            this.simpleButton_Colar.Size = new System.Drawing.Size(93, 22);
            this.simpleButton_Colar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Colar.TabIndex = 8;
            this.simpleButton_Colar.Text = "Colar";
            // 
            // simpleButton_Processar
            // 
            this.simpleButton_Processar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Processar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Processar.ImageOptions.SvgImage")));
            this.simpleButton_Processar.Location = new System.Drawing.Point(1020, 31);
            this.simpleButton_Processar.Name = "simpleButton_Processar";
            this.simpleButton_Processar.Size = new System.Drawing.Size(98, 112);
            this.simpleButton_Processar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Processar.TabIndex = 7;
            this.simpleButton_Processar.Text = "Processar";
            // 
            // textEdit_TAG
            // 
            this.textEdit_TAG.EditValue = "";
            this.textEdit_TAG.Location = new System.Drawing.Point(436, 5);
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
            this.textEdit_TAG.Size = new System.Drawing.Size(300, 22);
            this.textEdit_TAG.StyleController = this.layoutControl_Principal;
            this.textEdit_TAG.TabIndex = 6;
            // 
            // gridControl_Preset
            // 
            this.gridControl_Preset.Location = new System.Drawing.Point(120, 31);
            this.gridControl_Preset.MainView = this.gridView_Preset;
            this.gridControl_Preset.Name = "gridControl_Preset";
            this.gridControl_Preset.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSearchLookUpEdit_Valor});
            this.gridControl_Preset.Size = new System.Drawing.Size(896, 112);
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
            this.repositoryItemSearchLookUpEdit_Valor.DisplayMember = "scatv_nome";
            this.repositoryItemSearchLookUpEdit_Valor.Name = "repositoryItemSearchLookUpEdit_Valor";
            this.repositoryItemSearchLookUpEdit_Valor.NullText = "";
            this.repositoryItemSearchLookUpEdit_Valor.PopupView = this.repositoryItemSearchLookUpEdit1View;
            this.repositoryItemSearchLookUpEdit_Valor.ValueMember = "scatv_id";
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
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10});
            this.repositoryItemSearchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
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
            this.gridColumn2.FieldName = "scatv_tag_parcial";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 64;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Valor";
            this.gridColumn3.FieldName = "scatv_nome";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 1558;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "scatv_scatr_id";
            this.gridColumn4.FieldName = "scatv_scatr_id";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "scatv_id";
            this.gridColumn5.FieldName = "scatv_id";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "prsav_codigo";
            this.gridColumn6.FieldName = "_prsav_codigo";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "prsav_filtro";
            this.gridColumn7.FieldName = "_prsav_filtro";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Esconder";
            this.gridColumn8.FieldName = "Esconder";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "scatv_especifico_scatv_id";
            this.gridColumn9.FieldName = "scatv_especifico_scatv_id";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "scatv_nome_numeral";
            this.gridColumn10.FieldName = "scatv_nome_numeral";
            this.gridColumn10.Name = "gridColumn10";
            // 
            // radioGroup_Norma
            // 
            this.radioGroup_Norma.EditValue = "BORRACHA";
            this.radioGroup_Norma.Location = new System.Drawing.Point(5, 24);
            this.radioGroup_Norma.Name = "radioGroup_Norma";
            this.radioGroup_Norma.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radioGroup_Norma.Properties.Appearance.Options.UseFont = true;
            this.radioGroup_Norma.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("BORRACHA", "BORRACHA"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("PU", "PU")});
            this.radioGroup_Norma.Size = new System.Drawing.Size(111, 119);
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
            this.layoutControlItem6,
            this.layoutControlItem4,
            this.layoutControlItem7});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.Root.Size = new System.Drawing.Size(1123, 148);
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
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(115, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(115, 57);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(115, 142);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "CORREIA DE";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(71, 16);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.gridControl_Preset;
            this.layoutControlItem2.Location = new System.Drawing.Point(115, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(900, 116);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem_Botao_Processar
            // 
            this.layoutControlItem_Botao_Processar.Control = this.simpleButton_Processar;
            this.layoutControlItem_Botao_Processar.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem_Botao_Processar.Location = new System.Drawing.Point(1015, 26);
            this.layoutControlItem_Botao_Processar.MaxSize = new System.Drawing.Size(102, 0);
            this.layoutControlItem_Botao_Processar.MinSize = new System.Drawing.Size(102, 26);
            this.layoutControlItem_Botao_Processar.Name = "layoutControlItem_Botao_Processar";
            this.layoutControlItem_Botao_Processar.Size = new System.Drawing.Size(102, 116);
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
            this.layoutControlItem3.Location = new System.Drawing.Point(431, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(304, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(304, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(304, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "TAG - Part Number";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Left;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButton_Colar;
            this.layoutControlItem5.Location = new System.Drawing.Point(334, 0);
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
            this.simpleLabelItem1.Location = new System.Drawing.Point(115, 0);
            this.simpleLabelItem1.MaxSize = new System.Drawing.Size(122, 18);
            this.simpleLabelItem1.MinSize = new System.Drawing.Size(122, 18);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(122, 26);
            this.simpleLabelItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem1.Text = "TAG - Part Number:";
            this.simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(118, 14);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButton_Limpar;
            this.layoutControlItem6.Location = new System.Drawing.Point(237, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(97, 26);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(97, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(97, 26);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(762, 5);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.textEdit_Codigo.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(184, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
            this.textEdit_Codigo.TabIndex = 10;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Codigo;
            this.layoutControlItem4.Location = new System.Drawing.Point(735, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(210, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(210, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(210, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "PA:";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(17, 13);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // textEdit_Descricao
            // 
            this.textEdit_Descricao.Location = new System.Drawing.Point(950, 5);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.textEdit_Descricao.Properties.Appearance.Options.UseBackColor = true;
            this.textEdit_Descricao.Size = new System.Drawing.Size(168, 20);
            this.textEdit_Descricao.StyleController = this.layoutControl_Principal;
            this.textEdit_Descricao.TabIndex = 11;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.textEdit_Descricao;
            this.layoutControlItem7.Location = new System.Drawing.Point(945, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(172, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // uscAlrera_Atributos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscAlrera_Atributos";
            this.Size = new System.Drawing.Size(1123, 148);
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
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
