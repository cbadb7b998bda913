/*
 * Edits a record made of a read-only code and a name. Carregar reads the record for the current ID
 * and fills both fields. The save button calls Salvar, which validates the form and sends the ID
 * and name to Tipos_OS_Interna.Salvar. On success it keeps the resulting ID and closes with OK.
 * Errors from either step, thrown or returned, go to Util.Erros.Processar_Erro.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.OS_Interna;
using System;
using System.Windows.Forms;
using Tipo = BriveVan.Negocios.Producao.OS_Interna.Tipos_OS_Interna.Tipo;

namespace BriveVan.Cadastros.Producao.Manutencao_Tipos_OS_Interna.Tipo_OS_Interna
{
	/// <summary>
	/// Cadastro de Tipo de OS Interna.
	/// Campos: Código (somente leitura, gerado ao gravar), Nome.
	/// </summary>
	public class frmTipo_OS_Interna : DevExpress.XtraEditors.XtraForm
	{
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
		/// <summary>
		/// Read-only and skipped by Tab; when empty it shows a placeholder, and its text is never
		/// sent when saving.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
		private DevExpress.XtraEditors.TextEdit textEdit_Nome;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Codigo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Rodape;
		private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

		/// <summary>
		/// Empty by default; Carregar reads the record with it, and Salvar sends it and replaces it
		/// after a successful save.
		/// </summary>
		public string ID { get; set; } = string.Empty;

		public frmTipo_OS_Interna()
		{
			InitializeComponent();
			Inicializar_Componentes();
		}

		private void Inicializar_Componentes()
		{
			this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(
				ExtXtraForm.eTP_Conf.Salvar,
				this.Salvar,
				false);

			this.textEdit_Nome.Properties.MaxLength = 60;

			// Nome is the only control registered here, so it is the only field the check in
			// Salvar covers.
			this.caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");
			this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
		}

		/// <summary>Carrega os dados do tipo selecionado para edição.</summary>
		/// <returns>True se carregou com sucesso.</returns>
		public bool Carregar()
		{
			Exception erro = null;
			Tipo tipo = null;

			try
			{
				// Thrown exceptions and returned errors take the same path to Processar_Erro.
				erro = Tipos_OS_Interna.Carregar(ID, out tipo);
			}
			catch (Exception ex)
			{
				erro = ex;
			}

			if (erro != null)
			{
				Util.Erros.Processar_Erro(erro, null);
				return false;
			}

			this.textEdit_Codigo.Text = tipo.Codigo;
			this.textEdit_Nome.Text = tipo.Nome;
			// Validation runs again after the fields are filled, so its state matches the loaded
			// text.
			this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
			return true;
		}

		private void Salvar()
		{
			// A failed check leaves the form open for correction.
			if (!this.caltarixValidacao.CALTARIX_Executar_Validacao())
				return;

			// Codigo is left out, so the displayed code never reaches the save call.
			var tipo = new Tipo
			{
				ID = this.ID,
				Nome = this.textEdit_Nome.Text
			};

			Exception erro = null;
			// Paired with Descansar in the finally block, so the busy state ends even when Salvar
			// throws.
			this.CALTARIX_Trabalho_Iniciar();
			try
			{
				erro = Tipos_OS_Interna.Salvar(tipo);
			}
			catch (Exception ex)
			{
				erro = ex;
			}
			finally
			{
				this.CALTARIX_Trabalho_Descansar();
			}

			if (erro != null)
			{
				Util.Erros.Processar_Erro(erro, null);
				return;
			}

			// Reads the ID back from the object given to Salvar, so any value set during saving
			// reaches the caller.
			this.ID = tipo.ID;
			// OK is set only after a successful save; on any error the form stays open.
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Rows stack as 24 (Código plus a 383-wide spacer beside its 170-wide item), 24 (Nome),
		/// and a 20-high footer; with 2-pixel padding on each side this gives 553+4=557 by 68+4=72,
		/// matching ClientSize.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
			this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
			this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem_Codigo = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem_Rodape = new DevExpress.XtraLayout.EmptySpaceItem();
			this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
			this.layoutControl_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Codigo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl_Principal
			// 
			this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
			this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
			this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
			this.layoutControl_Principal.Name = "layoutControl_Principal";
			this.layoutControl_Principal.Root = this.Root;
			this.layoutControl_Principal.Size = new System.Drawing.Size(557, 72);
			this.layoutControl_Principal.TabIndex = 0;
			this.layoutControl_Principal.Text = "layoutControl1";
			// 
			// textEdit_Codigo
			// 
			this.textEdit_Codigo.Location = new System.Drawing.Point(53, 4);
			this.textEdit_Codigo.Name = "textEdit_Codigo";
			this.textEdit_Codigo.Properties.NullText = "(gerado ao gravar)";
			this.textEdit_Codigo.Properties.ReadOnly = true;
			this.textEdit_Codigo.Size = new System.Drawing.Size(117, 20);
			this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
			this.textEdit_Codigo.TabIndex = 1;
			this.textEdit_Codigo.TabStop = false;
			// 
			// textEdit_Nome
			// 
			this.textEdit_Nome.Location = new System.Drawing.Point(53, 28);
			this.textEdit_Nome.Name = "textEdit_Nome";
			this.textEdit_Nome.Size = new System.Drawing.Size(500, 20);
			this.textEdit_Nome.StyleController = this.layoutControl_Principal;
			this.textEdit_Nome.TabIndex = 0;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
				this.layoutControlItem_Codigo,
				this.emptySpaceItem_Codigo,
				this.layoutControlItem_Nome,
				this.emptySpaceItem_Rodape});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.Root.Size = new System.Drawing.Size(557, 72);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem_Codigo
			// 
			this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
			this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
			this.layoutControlItem_Codigo.Size = new System.Drawing.Size(170, 24);
			this.layoutControlItem_Codigo.Text = "Código:";
			this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(37, 13);
			// 
			// emptySpaceItem_Codigo
			// 
			this.emptySpaceItem_Codigo.Location = new System.Drawing.Point(170, 0);
			this.emptySpaceItem_Codigo.Name = "emptySpaceItem_Codigo";
			this.emptySpaceItem_Codigo.Size = new System.Drawing.Size(383, 24);
			// 
			// layoutControlItem_Nome
			// 
			this.layoutControlItem_Nome.Control = this.textEdit_Nome;
			this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
			this.layoutControlItem_Nome.Size = new System.Drawing.Size(553, 24);
			this.layoutControlItem_Nome.Text = "Nome:";
			this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(37, 13);
			// 
			// emptySpaceItem_Rodape
			// 
			this.emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 48);
			this.emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
			this.emptySpaceItem_Rodape.Size = new System.Drawing.Size(553, 20);
			// 
			// caltarixValidacao
			// 
			this.caltarixValidacao.CALTARIX_ParentForm = null;
			// 
			// frmTipo_OS_Interna
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(557, 72);
			this.Controls.Add(this.layoutControl_Principal);
			this.Name = "frmTipo_OS_Interna";
			this.Text = "Tipo de OS Interna";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
			this.layoutControl_Principal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Codigo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
