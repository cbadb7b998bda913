namespace BriveVan.Consultas.Filtros
{
	public class uscFiltro_Serie_Interna_ComboBoxEdit : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Text of the optional first item that stands for every series; CALTARIX_Opcao_Selecionada
		/// recognises it by exact text equality.
		/// </summary>
		private const string mySerie_Tipo_Todos = "<TODOS>";

		public enum eOpcao_Selecionada
		{
			Nao_Selecionado,
			Serie_Interna_Todos,
			Serie_Interna_Específico
		}

		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Serie_Interna;

		[System.ComponentModel.Browsable(false), System.ComponentModel.Description("Retorna o tipo de opção selecionada (pré-definidas ou um tipo específico).")]
		public eOpcao_Selecionada CALTARIX_Opcao_Selecionada
		{
			get
			{
				if (comboBoxEdit_Serie_Interna.SelectedIndex == -1)
					return eOpcao_Selecionada.Nao_Selecionado;
				else if (comboBoxEdit_Serie_Interna.Text == mySerie_Tipo_Todos)
					return eOpcao_Selecionada.Serie_Interna_Todos;
				else
					return eOpcao_Selecionada.Serie_Interna_Específico;
			}

			set
			{
				// "All" is accepted only when the option is allowed, and a specific value is
				// ignored here; use CALTARIX_Serie_Fiscal to select one.
				if (myPermitir_Opcao_Todos && value == eOpcao_Selecionada.Serie_Interna_Todos)
					comboBoxEdit_Serie_Interna.Text = mySerie_Tipo_Todos;
				else if (value == eOpcao_Selecionada.Nao_Selecionado)
					comboBoxEdit_Serie_Interna.SelectedIndex = -1;
			}
		}

		[System.ComponentModel.Browsable(false), System.ComponentModel.Description("Controle ComboBoxEdit encapsulado neste componente.")]
		public DevExpress.XtraEditors.ComboBoxEdit CALTARIX_Controle_ComboBoxEdit
		{
			get { return comboBoxEdit_Serie_Interna; }
		}

		[System.ComponentModel.Browsable(true), System.ComponentModel.Description("Indica se o controle permitirá a opção [Todos] na seleção ou não."), System.ComponentModel.Category("CALTARIX")]
		public bool CALTARIX_Permitir_Opcao_Todos
		{
			get { return myPermitir_Opcao_Todos; }
			set { myPermitir_Opcao_Todos = value; }
		}
		private bool myPermitir_Opcao_Todos = true;

		[System.ComponentModel.Browsable(false)]
		public BriveVan.Objetos.clsSerie_Fiscal CALTARIX_Serie_Fiscal
		{
			get
			{
				if (CALTARIX_Opcao_Selecionada != eOpcao_Selecionada.Serie_Interna_Específico)
				{
					return null;
				}
				else
				{
					// In the designer no session-bound object is built.
					if (!this.DesignMode)
					{
						BriveVan.Objetos.clsSerie_Fiscal objSerie = new BriveVan.Objetos.clsSerie_Fiscal(Util.Sessao.Sessao_Atual);
						// The ID is the first character of the item text, e.g. the item "3 - Loja"
						// gives ID "3".
						objSerie.ID = comboBoxEdit_Serie_Interna.Text.Substring(0, 1);

						return objSerie;
					}
					else
					{
						return null;
					}
				}
			}

			set
			{
				if (value == null)
					CALTARIX_Opcao_Selecionada = eOpcao_Selecionada.Nao_Selecionado;
				else
				{
					// Cleared first so that an ID matching no item leaves the selection empty
					// instead of keeping the previous one.
					comboBoxEdit_Serie_Interna.SelectedIndex = -1;

					for (int intIndice = 0; intIndice < comboBoxEdit_Serie_Interna.Properties.Items.Count; intIndice++)
					{
						// Same first-character rule as the getter; the loop stops at the first
						// matching item.
						if (comboBoxEdit_Serie_Interna.Properties.Items[intIndice].ToString().Substring(0, 1) == value.ID)
						{
							comboBoxEdit_Serie_Interna.SelectedIndex = intIndice;
							break;
						}
					}
				}
			}
		}

		private System.ComponentModel.IContainer components = default(System.ComponentModel.IContainer);

		public uscFiltro_Serie_Interna_ComboBoxEdit()
		{
			//Esta chamada é necessária para o designer.
			InitializeComponent();
		}

		private void uscFiltro_Serie_Interna_ComboBoxEdit_Load(System.Object sender, System.EventArgs e)
		{
			// Shrinks the designer height of 75 to the editor's height so only the single-line
			// editor shows; the Resize handler keeps it that way whenever a container resizes the
			// control.
			this.Size = new System.Drawing.Size(this.Size.Width, comboBoxEdit_Serie_Interna.Size.Height);

			this.Resize += uscFiltro_Serie_Interna_ComboBoxEdit_Resize;

			Inicializar_Componentes();
		}

		private void uscFiltro_Serie_Interna_ComboBoxEdit_Resize(System.Object sender, System.EventArgs e)
		{
			this.Size = new System.Drawing.Size(this.Size.Width, comboBoxEdit_Serie_Interna.Size.Height);
		}

		public void Carregar(CALTARIX.ConexaoSqlClient objConexao)
		{
			System.Data.DataSet objDataSet_Series = new System.Data.DataSet();

			string strSQL =
			  @"
SELECT seri_pkey, seri_name FROM Fiscal_Series WHERE seri_inativo = 0 ORDER BY seri_pkey
			  ";

			objDataSet_Series = objConexao.Carregar_DataSet(strSQL);

			// Batches the item additions so the editor refreshes once at EndUpdate.
			comboBoxEdit_Serie_Interna.Properties.BeginUpdate();

			if (myPermitir_Opcao_Todos)
			{
				comboBoxEdit_Serie_Interna.Properties.Items.Add(mySerie_Tipo_Todos);
				comboBoxEdit_Serie_Interna.SelectedIndex = 0;
			}

			foreach (System.Data.DataRow objDataRow in objDataSet_Series.Tables[0].Rows)
			{
				// Item text is "key - name", e.g. key 2 and name "Loja" give "2 - Loja", the
				// format the first-character rule reads back.
				comboBoxEdit_Serie_Interna.Properties.Items.Add(string.Format("{0} - {1}", objDataRow["seri_pkey"].ToString(), objDataRow["seri_name"].ToString()));
			}

			comboBoxEdit_Serie_Interna.Properties.EndUpdate();
		}

		/// <summary>
		/// Same steps as Carregar, except that only rows whose seri_modelo is '55' or '65' are
		/// listed.
		/// </summary>
		public void Carregar_NFe_NFCe(CALTARIX.ConexaoSqlClient objConexao)
		{
			System.Data.DataSet objDataSet_Series = new System.Data.DataSet();

			string strSQL =
			  @"
SELECT seri_pkey, seri_name FROM Fiscal_Series WHERE seri_inativo = 0 AND seri_modelo IN ('55', '65') ORDER BY seri_pkey
			  ";

			objDataSet_Series = objConexao.Carregar_DataSet(strSQL);

			comboBoxEdit_Serie_Interna.Properties.BeginUpdate();

			if (myPermitir_Opcao_Todos)
			{
				comboBoxEdit_Serie_Interna.Properties.Items.Add(mySerie_Tipo_Todos);
				comboBoxEdit_Serie_Interna.SelectedIndex = 0;
			}

			foreach (System.Data.DataRow objDataRow in objDataSet_Series.Tables[0].Rows)
			{
				comboBoxEdit_Serie_Interna.Properties.Items.Add(string.Format("{0} - {1}", objDataRow["seri_pkey"].ToString(), objDataRow["seri_name"].ToString()));
			}

			comboBoxEdit_Serie_Interna.Properties.EndUpdate();
		}

		public void Limpar()
		{
			if (myPermitir_Opcao_Todos)
				comboBoxEdit_Serie_Interna.SelectedIndex = 0;
			else
				comboBoxEdit_Serie_Interna.SelectedIndex = -1;
		}

		private void Inicializar_Componentes()
		{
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
            this.comboBoxEdit_Serie_Interna = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie_Interna.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBoxEdit_Serie_Interna
            // 
            this.comboBoxEdit_Serie_Interna.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxEdit_Serie_Interna.Location = new System.Drawing.Point(0, 0);
            this.comboBoxEdit_Serie_Interna.Name = "comboBoxEdit_Serie_Interna";
            this.comboBoxEdit_Serie_Interna.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Serie_Interna.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Serie_Interna.Size = new System.Drawing.Size(351, 20);
            this.comboBoxEdit_Serie_Interna.TabIndex = 3;
            // 
            // uscFiltro_Serie_Interna_ComboBoxEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit_Serie_Interna);
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "uscFiltro_Serie_Interna_ComboBoxEdit";
            this.Size = new System.Drawing.Size(351, 75);
            this.Load += new System.EventHandler(this.uscFiltro_Serie_Interna_ComboBoxEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Serie_Interna.Properties)).EndInit();
            this.ResumeLayout(false);

        }
	}
}
