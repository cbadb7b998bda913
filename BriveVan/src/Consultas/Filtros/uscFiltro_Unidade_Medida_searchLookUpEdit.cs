/*
 * Wraps a DevExpress SearchLookUpEdit as a filter for choosing a unit of measure. Carregar binds
 * the lookup to the first table a stored procedure returns, showing Unidade_Completa and keeping
 * unme_pkey as the edit value. Unidade_Medida reads and writes that key through a
 * clsUnidade_Medida. A null edit value means no unit is chosen, and it shows as "[Todas]" while
 * Permitir_Opcao_Todos is true. The Todas button and Limpar both reset the value to null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Objetos;


namespace BriveVan.Consultas.Filtros
{
	/// <summary>
	/// Controle para pesquisa de unidade de medida.
	/// </summary>
	public class uscFiltro_Unidade_Medida_searchLookUpEdit : System.Windows.Forms.UserControl
	{
		private DevExpress.XtraEditors.SimpleButton simpleButton_Todas;
		private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Unidade;
		/// <summary>
		/// Popup grid with an auto-filter row, listing the unme_pkey, unme_desc and unme_unit_exte
		/// columns of the bound table.
		/// </summary>
		private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
		private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;

		#region Propriedades Públicas

		public DevExpress.XtraEditors.SearchLookUpEdit Controle_SearchLookUpEdit
		{
			get
			{
				return searchLookUpEdit_Unidade;
			}
		}

		private bool myPermitir_Opcao_Todos = true;
		/// <summary>
		/// Indica se o controle permitirá a opção [Todas] na seleção ou não.
		/// </summary>
		[Browsable(true)]
		[Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
		[Category("EVRANO")]
		[DefaultValue(true)]
		public bool Permitir_Opcao_Todos
		{
			get { return myPermitir_Opcao_Todos; }
			// Besides storing the flag, switches the empty-value text and the Todas button
			// together. When false, a null value shows blank and the button is hidden, but Limpar
			// still clears to null.
			set 
			{
				myPermitir_Opcao_Todos = value;
				if (myPermitir_Opcao_Todos)
				{
					this.searchLookUpEdit_Unidade.Properties.NullText = "[Todas]";
					this.simpleButton_Todas.Visible = true;
				}
				else
				{
					this.searchLookUpEdit_Unidade.Properties.NullText = string.Empty;
					this.simpleButton_Todas.Visible = false;
				}
			}
		}

		/// <summary>
		/// Obtém a Unidade Medida selecionada.
		/// </summary>
		[Browsable(false)]
		public clsUnidade_Medida Unidade_Medida
		{
			get 
			{ 
				// A null edit value gives null, whether it comes from Limpar, the Todas button or
				// no choice yet.
				if (this.searchLookUpEdit_Unidade.EditValue == null)
				{
					return null;
				}
				else
				{
					if (!this.DesignMode)
					{
						clsUnidade_Medida objUnidade = new clsUnidade_Medida(Util.Sessao.Sessao_Atual);
						// The edit value is the chosen row's unme_pkey, because Carregar sets that
						// column as ValueMember. Only ID is filled.
						objUnidade.ID = this.searchLookUpEdit_Unidade.EditValue.ToString();
						return objUnidade;
					}
					else
					{
						return null;
					}
				}
			}
			set 
			{ 
				// An ID is matched against the unme_pkey ValueMember of the data bound by
				// Carregar.
				if (value == null)
					this.searchLookUpEdit_Unidade.EditValue = null;
				else
					this.searchLookUpEdit_Unidade.EditValue = value.ID;
			}
		}
	
		#endregion

		/// <summary>
		/// Cria uma nova instância do controle.
		/// </summary>
		public uscFiltro_Unidade_Medida_searchLookUpEdit()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		} 

		#region Eventos de controle

		private void uscFiltro_Filial_Load(object sender, EventArgs e)
		{
			// Pins the control's height to the lookup's height; the Resize handler hooked next
			// keeps it there.
			this.Size = new Size(this.Size.Width, this.searchLookUpEdit_Unidade.Size.Height);
			this.Resize += new System.EventHandler(this.searchLookUpEdit_Unidade_Resize);
		}

		private void searchLookUpEdit_Unidade_Resize(object sender, EventArgs e)
		{
			this.Size = new Size(this.Size.Width, this.searchLookUpEdit_Unidade.Size.Height);
		}

		private void simpleButton_Todas_Click(object sender, EventArgs e)
		{
			Limpar();
		}

		#endregion

		/// <summary>
		/// Carrega os registros do controle.
		/// </summary>
		public void Carregar(CALTARIX.ConexaoSqlClient objConexao)
		{
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_uscFiltro_Unidade_searchLookUpEdit");
			objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

			// DisplayMember and ValueMember must name columns of the returned table:
			// Unidade_Completa gives the shown text and unme_pkey gives the stored value.
			this.searchLookUpEdit_Unidade.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
			this.searchLookUpEdit_Unidade.Properties.DisplayMember = "Unidade_Completa";
			this.searchLookUpEdit_Unidade.Properties.ValueMember = "unme_pkey";
			this.searchLookUpEdit_Unidade.Properties.DataSource = objSP.Retorno_DataSet.Tables[0];
		}

		public void Limpar()
		{
			// A null value shows NullText, which is "[Todas]" or blank depending on
			// Permitir_Opcao_Todos.
			this.searchLookUpEdit_Unidade.EditValue = null;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
            this.simpleButton_Todas = new DevExpress.XtraEditors.SimpleButton();
            this.searchLookUpEdit_Unidade = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchLookUpEdit_Unidade.Properties.BeginInit();
            this.searchLookUpEdit1View.BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Todas
            // 
            this.simpleButton_Todas.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Todas.Location = new System.Drawing.Point(289, 0);
            this.simpleButton_Todas.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton_Todas.Name = "simpleButton_Todas";
            this.simpleButton_Todas.Size = new System.Drawing.Size(72, 75);
            this.simpleButton_Todas.TabIndex = 1;
            this.simpleButton_Todas.Text = "Todas";
            this.simpleButton_Todas.Click += new System.EventHandler(this.simpleButton_Todas_Click);
            // 
            // searchLookUpEdit_Unidade
            // 
            this.searchLookUpEdit_Unidade.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchLookUpEdit_Unidade.Location = new System.Drawing.Point(0, 0);
            this.searchLookUpEdit_Unidade.Margin = new System.Windows.Forms.Padding(2);
            this.searchLookUpEdit_Unidade.Name = "searchLookUpEdit_Unidade";
            this.searchLookUpEdit_Unidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Unidade.Properties.NullText = "[Todas]";
            this.searchLookUpEdit_Unidade.Properties.View = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Unidade.Size = new System.Drawing.Size(289, 20);
            this.searchLookUpEdit_Unidade.TabIndex = 2;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn1,
            this.gridColumn2});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowAutoFilterRow = true;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "UN";
            this.gridColumn4.FieldName = "unme_pkey";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 0;
            this.gridColumn4.Width = 125;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Descrição";
            this.gridColumn1.FieldName = "unme_desc";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 708;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "UN EX";
            this.gridColumn2.FieldName = "unme_unit_exte";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 245;
            // 
            // uscFiltro_Unidade_Medida_searchLookUpEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.searchLookUpEdit_Unidade);
            this.Controls.Add(this.simpleButton_Todas);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "uscFiltro_Unidade_Medida_searchLookUpEdit";
            this.Size = new System.Drawing.Size(361, 75);
            this.Load += new System.EventHandler(this.uscFiltro_Filial_Load);
            this.searchLookUpEdit_Unidade.Properties.EndInit();
            this.searchLookUpEdit1View.EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#endregion
	}
}
