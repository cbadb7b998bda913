/*
 * Drives a form that records one nonconformity report against an item of a incoming note and lists
 * its action entries in a grid. Load wires every event handler, fills the model and series
 * lookups, and Shown reloads an existing form only when ID was set beforehand. Loading a note's
 * items fills myChaveDocumento, and Salvar refuses to run until it is set. Each save first writes
 * the header through _Salvar_Cabeçalho, which replaces myID with the saved form's ID, so action
 * items added later attach to that form. The grid is reloaded from the database after every insert
 * or delete.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan._Especifico.IXTEREL
{
    public partial class frmFormulario : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Builds the designer controls only; handlers are attached later in frmFormulario_Load, so
        /// nothing reacts to input before the form loads.
        /// </summary>
        public frmFormulario()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Write-only key of an existing form to reopen; it must be set before the form is shown,
        /// because FrmFormulario_Shown reads myID to decide whether to load saved data.
        /// </summary>
        public string ID
        {
            set { myID = value; }
        }
        /// <summary>
        /// Key of the form being edited; empty means a new form until the first save, after which
        /// _Salvar_Cabeçalho stores the ID returned by clsFormulario.Salvar here.
        /// </summary>
        string myID = string.Empty;
        /// <summary>
        /// Key of the incoming note whose items fill the item lookup, taken from the
        /// chave_documento column of the first returned row; Salvar treats an empty value as no
        /// note loaded.
        /// </summary>
        string myChaveDocumento = string.Empty;
        /// <summary>
        /// Key of the sale note found by number and series or by ID; set to empty when no row
        /// matches and written into the header on every save.
        /// </summary>
        string myChave_Nota_Saida = string.Empty;
       


		#region Eventos
		/// <summary>
		/// Handlers are attached here instead of in the designer, so any change to the Load order
		/// also changes when events start firing. The disposition radio group starts hidden with
		/// its second option selected, which keeps Tipo_Disposicao non-empty even when the user
		/// never picks a disposition.
		/// </summary>
		private void frmFormulario_Load(object sender, EventArgs e)
		{
            this.Shown += FrmFormulario_Shown;
            this.barButtonItem_Salvar.ItemClick += this.barButtonItem_Salvar_ItemClick;
            this.gridView_Itens.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_Atributos_ShowingEditor);
            this.evranoCadastro_Certificado.ValidandoCampo += new System.EventHandler<CALTARIX.Winforms.Componentes.EVRANOCadastro_ValidandoCampoEventArgs>(this.evranoCadastro_Certificado_ValidandoCampo);
            this.simpleButton_Carregar.Click += new EventHandler(this.simpleButton_Carregar_Click);
            this.textEdit_Documento.TextChanged += textEdit_Numero_Pedido_TextChanged;
            this.textEdit_Documento.LostFocus += textEdit_Numero_Pedido_LostFocus;
            this.simpleButton_Adicionar.Click += SimpleButton_Adicionar_Click;
            this.simpleButton_Remover.Click += SimpleButton_Remover_Click;
            this.gridView_Itens.Click += GridView_Itens_Click;
            this.comboBoxEdit_Tipo_Acao.SelectedValueChanged += ComboBoxEdit_Tipo_Acao_SelectedValueChanged;
            this.simpleButton_Carregar_Nota_Propria.Click += SimpleButton_Carregar_Nota_Propria_Click;
            this.searchLookUpEdit_Item.EditValueChanged += SearchLookUpEdit_Item_EditValueChanged;

            this.radioGroup_Tipo_Acao_Disposicao.Visible = false;
            this.radioGroup_Tipo_Acao_Disposicao.SelectedIndex = 1;

            this.searchLookUpEdit_Item.Properties.ReadOnly = false;
            this.Inicializar_Componentes();
            this.Carrega_Combo();
        }
        /// <summary>
        /// Runs the sale-note lookup using the number and series typed in that row of the panel.
        /// </summary>
        private void SimpleButton_Carregar_Nota_Propria_Click(object sender, EventArgs e)
        {
            this.Carregar_Nota_Venda();
        }
        /// <summary>
        /// Looks up a sale note by number and series. The number goes through Preencher_Zeros with
        /// width 10 before the query, and single quotes are doubled in both values, so "A'B"
        /// becomes "A''B" inside the SQL literal. Only the first matching row is used; with no
        /// match both the stored key and the info text are cleared.
        /// </summary>
        private void Carregar_Nota_Venda()
        {
            CALTARIX.ConexaoSqlClient cSQL = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet dts = new DataSet();
            string SQL = "";
           
                SQL = string.Format("select fiou_pkey, fiou_docu_numb,fiou_date,fiou_cust_desc from Fiscal_Document_Out where fiou_docu_numb='{0}' and fiou_seri='{1}'", CALTARIX.Funcoes.Texto.Preencher_Zeros(this.textEdit_Numero_Nota_Propria.Text, 10).ToString().Replace("'", "''"), this.comboBoxEdit_Serie_Nota_Propria.EditValue.ToString().Replace("'", "''"));

            dts = cSQL.Carregar_DataSet(SQL);
            if (dts.Tables[0].Rows.Count > 0)
            {
                myChave_Nota_Saida = dts.Tables[0].Rows[0]["fiou_pkey"].ToString();
                this.textEdit_Nota_Saida_Informacoes.Text = "NF: " + dts.Tables[0].Rows[0]["fiou_docu_numb"].ToString() + " Cliente: " + dts.Tables[0].Rows[0]["fiou_cust_desc"].ToString();
            }
            else
            {
                myChave_Nota_Saida = "";
                this.textEdit_Nota_Saida_Informacoes.Text = "";
            }

        }
        /// <summary>
        /// Same lookup as Carregar_Nota_Venda but by key, used when reopening a saved form. A null
        /// key is turned into an empty string before quotes are doubled, so the query then matches
        /// no row and the fields are cleared.
        /// </summary>
        private void Carregar_Nota_Venda_ID(string sID)
        {
            CALTARIX.ConexaoSqlClient cSQL = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet dts = new DataSet();
            string SQL = "";

            SQL = string.Format("select fiou_pkey, fiou_docu_numb,fiou_date,fiou_cust_desc from Fiscal_Document_Out where fiou_pkey='{0}'", (sID ?? string.Empty).Replace("'", "''"));

            dts = cSQL.Carregar_DataSet(SQL);
            if (dts.Tables[0].Rows.Count > 0)
            {
                this.textEdit_Nota_Saida_Informacoes.Text = "NF: " + dts.Tables[0].Rows[0]["fiou_docu_numb"].ToString() + " Cliente: " + dts.Tables[0].Rows[0]["fiou_cust_desc"].ToString();
                myChave_Nota_Saida = dts.Tables[0].Rows[0]["fiou_pkey"].ToString();
            }
            else
            {
                myChave_Nota_Saida = "";
                this.textEdit_Nota_Saida_Informacoes.Text = "";
            }
        }
        /// <summary>
        /// GetRow(0) only checks that the popup view holds at least one row; the purchase order
        /// number is then copied from whichever row is focused in that view, overwriting anything
        /// typed in the purchase order box.
        /// </summary>
        private void SearchLookUpEdit_Item_EditValueChanged(object sender, EventArgs e)
        {
            if (this.searchLookUpEdit_Item.Properties.View.GetRow(0) != null)
                this.textEdit_Numero_Pedido_Compra.Text = this.searchLookUpEdit_Item.Properties.View.GetFocusedRowCellValue("buyo_code").ToString();

        }

        /// <summary>
        /// The radio group is shown only for the "Disposição" entry of the action type combo; for
        /// every other type it is hidden, but its last value stays and is still saved as
        /// Tipo_Disposicao.
        /// </summary>
        private void ComboBoxEdit_Tipo_Acao_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.comboBoxEdit_Tipo_Acao.EditValue.ToString() == "Disposição")
            {
                this.radioGroup_Tipo_Acao_Disposicao.Visible = true;
            }
            else
            {
                this.radioGroup_Tipo_Acao_Disposicao.Visible = false;
            }
        }

        /// <summary>
        /// Runs after the form is visible, so the loading work of Carregar_Tela happens with the
        /// controls already laid out; with no ID the form stays blank for a new entry.
        /// </summary>
        private void FrmFormulario_Shown(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(myID))
                Carregar_Tela();
            
        }

        /// <summary>
        /// Clicking a grid row reloads that action item from the database by its afoi_id, not from
        /// the grid's cached row, and copies its fields into the editors so they can be reviewed or
        /// re-added. The header form is also reloaded to restore the disposition choice, because
        /// that value belongs to the form, not the item.
        /// </summary>
        private void GridView_Itens_Click(object sender, EventArgs e)
		{
            if (this.gridView_Itens.GetFocusedRowCellValue("afoi_id") == null) return;
            String myidstring = this.gridView_Itens.GetFocusedRowCellValue("afoi_id").ToString();

            CALTARIX.ConexaoSqlClient cSql = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsFormulario_Item cObj = new clsFormulario_Item(null, cSql);
            cObj.ID = myidstring;
            cObj.Carregar();

            this.memoEdit_Descricao.EditValue = cObj.Observacoes;
            this.comboBoxEdit_Tipo_Acao.Text = cObj.Acao;
            this.memoEdit_Descricao.Text = cObj.Acao_Descricao;
            this.textEdit_Responsavel.Text = cObj.Responsavel;
            this.textEdit_Area.Text = cObj.Area_correspondente;
            this.dateEdit_Data_Registro.EditValue = cObj.Data_Registro;

            clsFormulario Formulario = new clsFormulario(null, cSql);

            Formulario.ID = myID;
            Formulario.Carregar();

            this.radioGroup_Tipo_Acao_Disposicao.EditValue = Formulario.Tipo_Disposicao;
          
            

            // Both loaded objects share cSql, so it is closed once at the end.
            cSql.Fechar();
		}
		
		/// <summary>
		/// Deletes the action item focused in the grid and reloads the grid.
		/// </summary>
		private void SimpleButton_Remover_Click(object sender, EventArgs e)
		{
			String myidstring = string.Empty;
            try
            {
                // With no focused row GetFocusedRowCellValue returns null and ToString throws,
                // which the catch turns into the "select an item first" warning.
                myidstring = this.gridView_Itens.GetFocusedRowCellValue("afoi_id").ToString();
            }
            catch
            {
                Util.Mensagem.Exibir_Aviso("Selecione um item primeiro!");
                return;
            }

			
            try
            {
                Util.Trabalho.Iniciar(true);
                CALTARIX.ConexaoSqlClient cSql = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsFormulario_Item cObj = new clsFormulario_Item(null, cSql);

                cObj.ID = myidstring;
                cObj.Excluir();

                this.Carregar_Grid();


                cSql.Fechar();
                // Descansar sits inside the try, so when Excluir or Carregar_Grid throws, control
                // goes straight to Tratar_Erro without this call.
                Util.Trabalho.Descansar();
            }
            catch (Exception ex)
            {
                Util.ValnoTra.Tratar_Erro(ex);
            }
		}

		/// <summary>
		/// Adding an item always saves the header first (bCabc false), so the first item of a new
		/// form also creates the form itself.
		/// </summary>
		private void SimpleButton_Adicionar_Click(object sender, EventArgs e)
		{
            this.Salvar(false);
		}

		private void textEdit_Numero_Pedido_LostFocus(object sender, EventArgs e)
		{
            string numero = CALTARIX.Funcoes.Texto.Preencher_Zeros(this.textEdit_Documento.Text, 10);
        }

		/// <summary>
		/// Changing the note number discards the loaded item list and selection, so an item from a
		/// previous note cannot be saved with a new number; myChaveDocumento keeps its old value
		/// until Carregar runs again.
		/// </summary>
		private void textEdit_Numero_Pedido_TextChanged(object sender, EventArgs e)
		{
            this.searchLookUpEdit_Item.EditValue = null;
            this.searchLookUpEdit_Item.Properties.DataSource = null;
			
		}

        private void simpleButton_Carregar_Click(object sender, EventArgs e)
        {
            this.carregar_LookUP_Itens_Documento(this.textEdit_Documento.Text);
        }

        /// <summary>
        /// Loads the items of a third-party incoming note through a stored procedure, passing the
        /// number through Preencher_Zeros with width 10, the fixed type "Nota_Terceiro" and the
        /// selected series, or an empty series when none is set. The item lookup shows the item
        /// column and stores chave_item as its value; the note key is read from the first row only.
        /// </summary>
        private void carregar_LookUP_Itens_Documento(String sNumero_Nota)
        {
            CALTARIX.ConexaoSqlClient cSQL = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure cSP = new CALTARIX.Stored_Procedure("sp_IXTEREL_frmFormulario_searchLookUpEdit");
            string documento = sNumero_Nota;
            string tipo = string.Empty;
            tipo = "Nota_Terceiro";
            documento = CALTARIX.Funcoes.Texto.Preencher_Zeros(sNumero_Nota, 10);
            cSP.Adicionar_Parametro("@Documento", System.Data.SqlDbType.VarChar, documento, false);
            cSP.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.VarChar, tipo, false);
            if (this.comboBoxEdit_Serie.EditValue == null)
                cSP.Adicionar_Parametro("@Serie", System.Data.SqlDbType.VarChar, string.Empty, false);
            else
                cSP.Adicionar_Parametro("@Serie", System.Data.SqlDbType.VarChar, this.comboBoxEdit_Serie.EditValue.ToString(), false);

            cSQL.Carregar_Stored_Procedure(cSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            if (cSP.Retorno_DataSet.Tables.Count > 0)
            {
                if (cSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    this.searchLookUpEdit_Item.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                    searchLookUpEdit_Item.Properties.ShowClearButton = false;
                    this.searchLookUpEdit_Item.Properties.DisplayMember = "item";
                    this.searchLookUpEdit_Item.Properties.ValueMember = "chave_item";
                    this.searchLookUpEdit_Item.Properties.DataSource = cSP.Retorno_DataSet.Tables[0];
                    myChaveDocumento = cSP.Retorno_DataSet.Tables[0].Rows[0]["chave_documento"].ToString();
                }
                else
                {
                    Util.Mensagem.Exibir_Aviso("Documento não Encontrado");
                }
            }
            else
            {
                Util.Mensagem.Exibir_Aviso("Documento não Encontrado");
            }
        }

        /// <summary>
        /// Reopen variant of the item lookup: the stored procedure is queried by the saved incoming
        /// note key, and the saved product key is selected as the lookup value. The lookup is then
        /// made read-only so the item of an existing form cannot be changed.
        /// </summary>
        private void carregar_LookUP_Itens_ID(clsFormulario objFormulario)
        {
            CALTARIX.ConexaoSqlClient cSQL = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure cSP = new CALTARIX.Stored_Procedure("sp_IXTEREL_frmFormulario_ID_searchLookUpEdit");
            cSP.Adicionar_Parametro("@fiin_pkey", System.Data.SqlDbType.Char, objFormulario.Nota_Entrada_Id, false);

            cSQL.Carregar_Stored_Procedure(cSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            if (cSP.Retorno_DataSet.Tables.Count > 0)
            {
                if (cSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    this.searchLookUpEdit_Item.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
                    searchLookUpEdit_Item.Properties.ShowClearButton = false;
                    this.searchLookUpEdit_Item.Properties.DisplayMember = "item";
                    this.searchLookUpEdit_Item.Properties.ValueMember = "chave_item";
                    this.searchLookUpEdit_Item.Properties.DataSource = cSP.Retorno_DataSet.Tables[0];
                    myChaveDocumento = cSP.Retorno_DataSet.Tables[0].Rows[0]["chave_documento"].ToString();

                    // This relies on Produto.Pkey matching a chave_item value in the returned
                    // table; otherwise the lookup shows its null text.
                    this.searchLookUpEdit_Item.EditValue = objFormulario.Produto.Pkey;
                    this.searchLookUpEdit_Item.Properties.ReadOnly = true;
                }
                else
                {
                    Util.Mensagem.Exibir_Aviso("Documento não Encontrado");
                }
            }
            else
            {
                Util.Mensagem.Exibir_Aviso("Documento não Encontrado");
            }
        }
        private void evranoCadastro_Certificado_ValidandoCampo(object sender, CALTARIX.Winforms.Componentes.EVRANOCadastro_ValidandoCampoEventArgs e)
		{
			
		}

		/// <summary>
		/// Allows an inline editor only when the focused column's field name equals "Valor"
		/// ignoring case. None of the grid columns set in the designer use that field, so every
		/// cell edit in the item grid is cancelled and entries change only through the editors
		/// above it.
		/// </summary>
		private void gridView_Atributos_ShowingEditor(object sender, CancelEventArgs e)
		{
			DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;

			String[] allowedColumns = { "Valor" };

			bool allow = false;

			foreach (String allowedColumn in allowedColumns)
			{
				if (allowedColumn.ToUpper() == view.FocusedColumn.FieldName.ToUpper())
				{
					allow = true;
				}
			}

			if (!allow)
				e.Cancel = true;
		}

		#region BotoesCabecalho

		/// <summary>
		/// Header-only save from the ribbon: after confirmation it saves through Salvar(true) and
		/// closes the form with DialogResult.OK. On failure the form stays open and the busy
		/// indicator is released.
		/// </summary>
		private void barButtonItem_Salvar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma Geração do Formulário?") == DialogResult.Yes)
            {
                Util.Trabalho.Iniciar(true);
                if (Salvar(true))
                {
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    Util.Trabalho.Descansar();
                    this.Close();
                }
                else
                {
                    Util.Trabalho.Descansar();
                }
            }
		}
		#endregion
		#endregion

		/// <summary>
		/// One-time setup called from Load. The model lookup is filled from its stored procedure,
		/// fixed to the value 2 and made read-only, so every form is saved with that model. The
		/// emission date defaults to now and cannot be cleared, which keeps the DateTime read in
		/// _Salvar_Cabeçalho defined.
		/// </summary>
		private void Inicializar_Componentes()
        {
			Util.Trabalho.Iniciar(true);
			this.ribbon_Formulario.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            this.ribbon_Formulario.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

			this.barButtonItem_Salvar.ImageIndex = (int)CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Salvar;
			this.barButtonItem_Salvar.LargeImageIndex = (int)CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Salvar;
			this.evranoCadastro_Certificado.Setar_Form_Controlado(this);
			this.dateEdit_Emissao.DateTime = DateTime.Now;
			this.dateEdit_Emissao.Properties.ShowClear = false;
			this.dateEdit_Emissao.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
			
			// Adds a close button to the first ribbon page; with ControlBox disabled in the
			// designer this is the form's own way to close.
			CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(this.ribbon_Formulario.Pages[0]).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.frmCertificado_Qualidade_ItemClick);

            CALTARIX.ConexaoSqlClient cSQL = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure cSP = new CALTARIX.Stored_Procedure("sp_IXTEREL_frmCertificado_Qualidade_searchLookUpEdit_Modelo");

            cSQL.Carregar_Stored_Procedure(cSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            

            this.searchLookUpEdit_Modelo.Properties.NullText = "[Nenhum Modelo Selecionado]";
            this.searchLookUpEdit_Modelo.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.searchLookUpEdit_Modelo.Properties.ShowClearButton = false;
            this.searchLookUpEdit_Modelo.Properties.DisplayMember = "mdcq_nome";
            this.searchLookUpEdit_Modelo.Properties.ValueMember = "mdcq_id";
            this.searchLookUpEdit_Modelo.Properties.DataSource = cSP.Retorno_DataSet.Tables[0];

            this.searchLookUpEdit_Item.Properties.NullText = "[Nenhum Item Selecionado]";

            this.searchLookUpEdit_Modelo.EditValue = 2;
            this.searchLookUpEdit_Modelo.Properties.ReadOnly = true;
            cSQL.Fechar();
            cSQL = null;
            cSP = null;
            this.Carrega_Combo();
            Util.Trabalho.Descansar();
        }
        /// <summary>
        /// Refills both series combos with the distinct series found in incoming and outgoing
        /// fiscal documents. Items are cleared first, so repeated calls do not duplicate entries,
        /// and each combo ends on its first series.
        /// </summary>
        private void Carrega_Combo()
        {
            this.comboBoxEdit_Serie.Properties.Items.Clear();
            CALTARIX.ConexaoSqlClient cSQL = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            DataSet dts = new DataSet();
            string SQL = "";

            SQL = "select distinct fiin_type as Serie from Fiscal_Document_in where fiin_date>'01/01/2018'  ORDER BY fiin_type";

            dts = cSQL.Carregar_DataSet(SQL);
            this.comboBoxEdit_Serie.Properties.BeginUpdate();
            this.comboBoxEdit_Serie.SelectedIndex = 0;
            foreach (DataRow dr in dts.Tables[0].Rows)
            {
                this.comboBoxEdit_Serie.Properties.Items.Add(string.Format("{0}", dr["Serie"].ToString(), dr["Serie"].ToString()));
            }
            this.comboBoxEdit_Serie.Properties.EndUpdate();
            this.comboBoxEdit_Serie.SelectedIndex = 0;

            this.comboBoxEdit_Serie_Nota_Propria.Properties.Items.Clear();
            SQL = "select distinct fiou_seri as Serie from Fiscal_Document_Out where fiou_date>'01/01/2018' ORDER BY fiou_seri";

            dts = cSQL.Carregar_DataSet(SQL);
            this.comboBoxEdit_Serie_Nota_Propria.Properties.BeginUpdate();
            this.comboBoxEdit_Serie_Nota_Propria.SelectedIndex = 0;
            foreach (DataRow dr in dts.Tables[0].Rows)
            {
                this.comboBoxEdit_Serie_Nota_Propria.Properties.Items.Add(string.Format("{0}", dr["Serie"].ToString(), dr["Serie"].ToString()));
            }
            this.comboBoxEdit_Serie_Nota_Propria.Properties.EndUpdate();
            this.comboBoxEdit_Serie_Nota_Propria.SelectedIndex = 0;

            cSQL.Fechar();
        }
        /// <summary>
        /// Reloads the item grid from the database for the form in myID; with an empty myID the
        /// header is loaded with an empty key before Carregar_Todos runs.
        /// </summary>
        private void Carregar_Grid()
        {
            Util.Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient cSql = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsFormulario objFormulario = new clsFormulario(null, cSql);
            objFormulario.ID = myID;
            objFormulario.Carregar();
            clsFormulario_Item objList = new clsFormulario_Item(null, cSql);
            objList.Formulario = objFormulario;
            this.gridControl_Item.DataSource = objList.Carregar_Todos().Tables[0];

            cSql.Fechar();
            Util.Trabalho.Descansar();
        }

        private void frmCertificado_Qualidade_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Builds the header object from the editors and saves it. The model is passed only as an
		/// ID, while the product is fully loaded from its key before saving. After Salvar the
		/// object's ID is copied back into myID, which turns a new form into an existing one for
		/// the following saves.
		/// </summary>
		private void _Salvar_Cabeçalho()
		{
			CALTARIX.ConexaoSqlClient cSQL = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			clsFormulario objFormulario = new clsFormulario(null, cSQL);
            
            objFormulario.ID = myID;
            objFormulario.Emissao = this.dateEdit_Emissao.DateTime;
            BriveVan.Objetos.clsModelo_Certificado objModelo = new BriveVan.Objetos.clsModelo_Certificado(null);
            objModelo.ID = this.searchLookUpEdit_Modelo.EditValue.ToString();
            objFormulario.Modelo_Certificado = objModelo;
            objFormulario.Observacoes = this.memoEdit_Observacao.Text;

            objFormulario.Numero_Pedido_Compra = this.textEdit_Numero_Pedido_Compra.Text;
            objFormulario.Nota_Entrada_Id = myChaveDocumento;
            objFormulario.Tipo_Disposicao = this.radioGroup_Tipo_Acao_Disposicao.EditValue.ToString();

            // EditValue here is the chave_item value of the selected lookup row, used directly as
            // the product key.
            String myProduto = this.searchLookUpEdit_Item.EditValue.ToString();
            BriveVan.Objetos.clsProduto objProduto = new BriveVan.Objetos.clsProduto(null, cSQL);
            objProduto.Pkey = myProduto;
            objProduto.Carregar();
            objFormulario.Produto = objProduto ;

            objFormulario.Chave_Nota_Saida = myChave_Nota_Saida;//Chave da nota de Venda(Saida)
             objFormulario.Salvar();
            this.myID = objFormulario.ID;
            cSQL.Fechar();
		}

		/// <summary>
		/// Shared save path. Both checks run before any write: a loaded note key and a selected
		/// item. With bCabc true only the header is written; otherwise the header is saved again,
		/// the form is reloaded by the updated myID and one new action item is built from the
		/// editors and saved.
		/// </summary>
		private bool Salvar(bool bCabc)
		{
            if (this.myChaveDocumento == string.Empty)
            {
                Util.Mensagem.Exibir_Aviso("Carregue o Documento antes de salvar!");
                return false;
            }
            if (this.searchLookUpEdit_Item.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Nenhum Item selecionado!");
                return false;
            }

            if (bCabc)
            {
                this._Salvar_Cabeçalho();
                return true;
            }

           
            this._Salvar_Cabeçalho();
            CALTARIX.ConexaoSqlClient cSQL = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsFormulario objFormulario = new clsFormulario(null, cSQL);
            clsFormulario_Item objList = new clsFormulario_Item(null, cSQL);

            objFormulario.ID = myID;
            objFormulario.Carregar();
            objList.Formulario = objFormulario;

            // Each item field is set only when its editor holds a value, so empty editors leave
            // the item object's defaults in place instead of writing nulls.
            if (this.memoEdit_Descricao.EditValue != null)
                objList.Observacoes = this.memoEdit_Descricao.EditValue.ToString();
            if (this.comboBoxEdit_Tipo_Acao.EditValue != null)
                objList.Acao = this.comboBoxEdit_Tipo_Acao.EditValue.ToString();
            if (this.memoEdit_Descricao.EditValue != null)
                objList.Acao_Descricao = this.memoEdit_Descricao.EditValue.ToString();
            if (this.textEdit_Area.EditValue != null)
                objList.Area_correspondente = this.textEdit_Area.EditValue.ToString();
            if (this.dateEdit_Data_Registro.EditValue != null)
                objList.Data_Registro = Convert.ToDateTime(this.dateEdit_Data_Registro.EditValue);
            if (this.textEdit_Responsavel.EditValue != null)
                objList.Responsavel = this.textEdit_Responsavel.EditValue.ToString();

            // The grid reload after the insert is what shows the new entry; the editors keep their
            // contents for the next addition.
            objList.Salvar();
            this.Carregar_Grid();

            cSQL.Fechar();
                

            return true;
		}
		/// <summary>
		/// Restores a saved form: header fields, note key, and locks that stop the note number,
		/// model and emission date from being changed. It then reloads, in order, the item lookup
		/// for the saved incoming note, the sale note by its key and the grid of action items.
		/// </summary>
		private void Carregar_Tela()
		{
			BriveVan.Objetos.clsSessao objSessao = Util.Sessao.Sessao_Atual;
			clsFormulario objFormulario = new clsFormulario(objSessao, Util.Logon.String_Conexao);
			objFormulario.ID = myID;
			objFormulario.Carregar();

			this.textEdit_Documento.Text = objFormulario.Numero_Documento;
			this.textEdit_Numero.Text = objFormulario.Documento;
			this.searchLookUpEdit_Modelo.EditValue = objFormulario.Modelo_Certificado.ID;
			this.memoEdit_Observacao.Text = objFormulario.Observacoes;
			this.dateEdit_Emissao.DateTime = (DateTime)objFormulario.Emissao;
			
			// Only a non-empty stored key replaces myChaveDocumento; otherwise the field keeps its
			// value, and carregar_LookUP_Itens_ID below can still set it from the lookup rows.
			if (objFormulario.Nota_Entrada_Id != string.Empty)
				myChaveDocumento = objFormulario.Nota_Entrada_Id;
			
			this.searchLookUpEdit_Modelo.Properties.ReadOnly = true;
			this.dateEdit_Emissao.Properties.ReadOnly = true;

			if (myID != "")
            {
                this.textEdit_Documento.Properties.ReadOnly = true;
                this.simpleButton_Carregar.Enabled = false;
            }

            this.textEdit_Numero_Pedido_Compra.EditValue = objFormulario.Numero_Pedido_Compra;
            this.carregar_LookUP_Itens_ID(objFormulario);
            this.Carregar_Nota_Venda_ID(objFormulario.Chave_Nota_Saida);
            this.Carregar_Grid();

            // This object was built from the connection string, so its own connection is closed
            // here through Conexao.
            objFormulario.Conexao.Fechar();
            objFormulario = null;
        }

    }
}
