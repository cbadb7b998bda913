/*
 * Offers a searchable pick list of the Brazilian federative units plus an "EX" entry, built in
 * memory, with an optional button that clears the choice. The editor's EditValue holds the whole
 * state: the two-letter code, or null for no choice. That null state shows as "[Todas]" or
 * "[Vazio]" depending on Permitir_Opcao_Todos. Carregar must run to bind the table. Once the
 * control has loaded, each change of EditValue raises Mudou_UF, including the clear done by the
 * button or Limpar.
 */
namespace BriveVan.Consultas.Filtros
{
	public class uscFiltro_UF : System.Windows.Forms.UserControl
	{
		private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_UF;
		private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Todas;

		//--> Delegates 
		public event System.EventHandler<System.EventArgs> Mudou_UF;

		/// <summary>
		/// Raises Mudou_UF with empty args; the null check covers a control with no subscribers.
		/// </summary>
		protected void OnMudou_UFEvent()
		{
			//--> Lança o evento para cima
			if (Mudou_UF != null)
			{
				Mudou_UF(this, new System.EventArgs());
			}
		}
		//--> Fim

		public BriveVan.Objetos.clsUF UF
		{
			get
			{
				// A null EditValue is the all-or-empty state and yields no UF object; in the
				// designer none is built either.
				if (searchLookUpEdit_UF.EditValue == null) 
					return null;
				else
				{
					if (!this.DesignMode)
					{
						BriveVan.Objetos.clsUF objUF = new BriveVan.Objetos.clsUF(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
						// Only Sigla is set, taken from EditValue, which holds the Sigla column
						// because of ValueMember.
						objUF.Sigla = searchLookUpEdit_UF.EditValue.ToString();

						return objUF;
					}
					else
					{
						return null;
					}
				}
			}

			set
			{
				// Writing a code selects the matching row of the bound table; null returns to the
				// NullText state.
				if (value != null)
					searchLookUpEdit_UF.EditValue = value.Sigla;
				else
					searchLookUpEdit_UF.EditValue = null;
			}
		}

		[System.ComponentModel.Browsable(true),
		System.ComponentModel.Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."), 
		System.ComponentModel.Category("EVRANO")]
		public bool Permitir_Opcao_Todos
		{
			get { return myPermitir_Opcao_Todos; }
			set
			{
				myPermitir_Opcao_Todos = value;

				// Only the null-state caption and the button's visibility change; EditValue is
				// left as it is, so a current selection survives the switch.
				if (myPermitir_Opcao_Todos)
				{
					searchLookUpEdit_UF.Properties.NullText = "[Todas]";
					simpleButton_Todas.Visible = true;
				}
				else
				{
					searchLookUpEdit_UF.Properties.NullText = "[Vazio]";
					simpleButton_Todas.Visible = false;
				}
			}
		}
		private bool myPermitir_Opcao_Todos = true;

		private System.ComponentModel.IContainer components = default(System.ComponentModel.IContainer);

		public uscFiltro_UF()
		{
			//Esta chamada é necessária para o designer.
			InitializeComponent();
		}

		private void uscFiltro_Vendedor_Load(System.Object sender, System.EventArgs e)
		{
			// Collapses the designer height of 123 to the editor's height, which also cuts the
			// docked button to that height; the Resize handler keeps it there.
			this.Size = new System.Drawing.Size(this.Size.Width, searchLookUpEdit_UF.Size.Height);

			this.Resize += uscFiltro_Vendedor_Resize;
			// Hooked at Load, so value changes made before the control loads raise no Mudou_UF.
			searchLookUpEdit_UF.EditValueChanged += searchLookUpEdit_Vendedor_EditValueChanged;
		}

		private void searchLookUpEdit_Vendedor_EditValueChanged(System.Object sender, System.EventArgs e)
		{
			OnMudou_UFEvent();
		}

		private void uscFiltro_Vendedor_Resize(System.Object sender, System.EventArgs e)
		{
			this.Size = new System.Drawing.Size(this.Size.Width, searchLookUpEdit_UF.Size.Height);
		}

		private void simpleButton_Todas_Click(System.Object sender, System.EventArgs e)
		{
			// Clearing goes through Limpar, so subscribers learn of it through EditValueChanged.
			Limpar();
		}

		public void Carregar()
		{
			// Grid rows show Nome while EditValue stores Sigla.
			searchLookUpEdit_UF.Properties.DisplayMember = "Nome";
			searchLookUpEdit_UF.Properties.ValueMember = "Sigla";
			searchLookUpEdit_UF.Properties.DataSource = this.Criar_DataSet_UF();
		}

		private System.Data.DataTable Criar_DataSet_UF()
		{
			System.Data.DataTable objDataTable = new System.Data.DataTable();

			System.Data.DataColumn objDataColumn = new System.Data.DataColumn("Nome", typeof(string));
			objDataTable.Columns.Add(objDataColumn);
			System.Data.DataColumn objDataColumn2 = new System.Data.DataColumn("Sigla", typeof(string));
			objDataTable.Columns.Add(objDataColumn2);

			// 28 fixed entries, added to the table in this order.
			System.Collections.Generic.List<string> lstLista = new System.Collections.Generic.List<string>();
			lstLista.Add("AC|AC - Acre");
			lstLista.Add("AL|AL - Alagoas");
			lstLista.Add("AP|AP - Amapá");
			lstLista.Add("AM|AM - Amazonas");
			lstLista.Add("BA|BA - Bahia");
			lstLista.Add("CE|CE - Ceará");
			lstLista.Add("DF|DF - Distrito Federal");
			lstLista.Add("ES|ES - Espírito Santo");
			lstLista.Add("GO|GO - Goiás");
			lstLista.Add("MA|MA - Maranhão");
			lstLista.Add("MT|MT - Mato Grosso");
			lstLista.Add("MS|MS - Mato Grosso do Sul");
			lstLista.Add("MG|MG - Minas Gerais");
			lstLista.Add("PA|PA - Pará");
			lstLista.Add("PB|PB - Paraíba");
			lstLista.Add("PR|PR - Paraná");
			lstLista.Add("PE|PE - Pernambuco");
			lstLista.Add("PI|PI - Piauí");
			lstLista.Add("RJ|RJ - Rio de Janeiro");
			lstLista.Add("RS|RS - Rio Grande do Sul");
			lstLista.Add("RN|RN - Rio Grande do Norte");
			lstLista.Add("RO|RO - Rondônia");
			lstLista.Add("RR|RR - Roraima");
			lstLista.Add("SC|SC - Santa Catarina");
			lstLista.Add("SE|SE - Sergipe");
			lstLista.Add("SP|SP - São Paulo");
			lstLista.Add("TO|TO - Tocantins");
			lstLista.Add("EX|EX - Exterior");

            foreach (string item in lstLista)
            {
                System.Data.DataRow dtrRow = objDataTable.NewRow();

                // Each entry is "Sigla|Nome"; splitting "SP|SP - São Paulo" on '|' gives Sigla
                // "SP" and Nome "SP - São Paulo".
                dtrRow["Sigla"] = item.Split('|')[0];
                dtrRow["Nome"] = item.Split('|')[1];

                objDataTable.Rows.Add(dtrRow);
            }

            return objDataTable;
		}

		public void Limpar()
		{
			// Null is the state the UF getter returns as no UF, and the editor shows NullText for
			// it.
			searchLookUpEdit_UF.EditValue = null;
		}

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
        {
            this.searchLookUpEdit_UF = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Todas = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_UF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // searchLookUpEdit_UF
            // 
            this.searchLookUpEdit_UF.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchLookUpEdit_UF.Location = new System.Drawing.Point(0, 0);
            this.searchLookUpEdit_UF.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.searchLookUpEdit_UF.Name = "searchLookUpEdit_UF";
            this.searchLookUpEdit_UF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_UF.Properties.NullText = "[Todas]";
            this.searchLookUpEdit_UF.Properties.View = this.searchLookUpEdit1View;
            this.searchLookUpEdit_UF.Size = new System.Drawing.Size(201, 20);
            this.searchLookUpEdit_UF.TabIndex = 4;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Unidade da Federação";
            this.gridColumn1.FieldName = "Nome";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // simpleButton_Todas
            // 
            this.simpleButton_Todas.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Todas.Location = new System.Drawing.Point(201, 0);
            this.simpleButton_Todas.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.simpleButton_Todas.Name = "simpleButton_Todas";
            this.simpleButton_Todas.Size = new System.Drawing.Size(72, 123);
            this.simpleButton_Todas.TabIndex = 3;
            this.simpleButton_Todas.Text = "Todos";
            this.simpleButton_Todas.Click += new System.EventHandler(this.simpleButton_Todas_Click);
            // 
            // uscFiltro_UF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_UF);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "uscFiltro_UF";
            this.Size = new System.Drawing.Size(273, 123);
            this.Load += new System.EventHandler(this.uscFiltro_Vendedor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_UF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);

        }
	}
}
