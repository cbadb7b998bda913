/*
 * Dialog for creating or editing a vehicle type: name, active flag, whether it carries a plate,
 * and its measuring unit (km or hours). A caller constructs it, may call Carregar to fill the
 * controls from an existing item, and then shows it. The save action wired in
 * Inicializar_Componentes runs Salvar, which validates, builds a new item from the controls, and
 * passes it to Veiculos_Tipos.Salvar. On success the form closes with DialogResult.OK and ID holds
 * the saved item's ID; on failure the error is reported and the form stays open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Cadastros.Veiculos.Tabelas
{
	public class frmVeiculo_Tipo : DevExpress.XtraEditors.XtraForm
	{
		#region Propriedades Componentes
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
		private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Inativo;
		private DevExpress.XtraEditors.TextEdit textEdit_Nome;
		private DevExpress.XtraEditors.CheckEdit checkEdit_Emplacado;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Unidade;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Codigo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inativo;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Emplacado;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Unidade;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Unidade;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Rodape;
		private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

		/// <summary>
		/// Record being edited; zero or below means a new record. After a successful save it is
		/// read back from the saved item, so callers should read it only when DialogResult is OK.
		/// </summary>
		public int ID { get; private set; }
		#endregion

		#region Inicializar
		public frmVeiculo_Tipo()
		{
			this.InitializeComponent();
			this.Inicializar_Componentes();
		}

		private void Inicializar_Componentes()
		{
			// Binds Salvar as the action of the form's save button.
			this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, this.Salvar);

			this.textEdit_Nome.Properties.MaxLength = 60;

			// Item keys are the enum values as strings; Carregar and Unidade_Selecionada compare
			// against these same strings.
			this.comboBoxEdit_Unidade.CALTARIX_Adicionar_Item(((int)BriveVan.Negocios.Comum.Veiculo.Unidade_Medicao.Km).ToString(), "KM (hodômetro)");
			this.comboBoxEdit_Unidade.CALTARIX_Adicionar_Item(((int)BriveVan.Negocios.Comum.Veiculo.Unidade_Medicao.Horas).ToString(), "Horas (horímetro)");

			this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Nome, "");

			this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
		}

		public void Carregar(BriveVan.Negocios.Comum.Veiculo.Veiculos_Tipos.Tipo item)
		{
			this.ID = item.ID;
			// An ID of zero or below leaves the value null, so the read-only field shows its
			// NullText placeholder instead of "0".
			this.textEdit_Codigo.EditValue = (item.ID > 0 ? item.ID.ToString() : null);
			this.textEdit_Nome.Text = item.Nome;
			this.checkEdit_Inativo.Checked = item.Inativo;
			this.checkEdit_Emplacado.Checked = item.Emplacado;
			this.comboBoxEdit_Unidade.CALTARIX_Posicionar_Item(((int)item.Unidade).ToString());

			this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
		}
		#endregion

		#region Métodos
		/// <summary>
		/// Maps the combo selection back to the enum. Only the Horas key yields Horas; no selection
		/// or any other key falls back to Km.
		/// </summary>
		private BriveVan.Negocios.Comum.Veiculo.Unidade_Medicao Unidade_Selecionada()
		{
			var aux = this.comboBoxEdit_Unidade.CALTARIX_Pegar_Item();
			if (aux != null)
				if (aux.Chave == ((int)BriveVan.Negocios.Comum.Veiculo.Unidade_Medicao.Horas).ToString())
					return BriveVan.Negocios.Comum.Veiculo.Unidade_Medicao.Horas;
			return BriveVan.Negocios.Comum.Veiculo.Unidade_Medicao.Km;
		}
		#endregion

		#region Salvar
		private void Salvar()
		{
			if (!this.caltarixValidacao.CALTARIX_Executar_Validacao())
				return;

			var item = new BriveVan.Negocios.Comum.Veiculo.Veiculos_Tipos.Tipo
			{
				ID = this.ID,
				Nome = this.textEdit_Nome.Text,
				Emplacado = this.checkEdit_Emplacado.Checked,
				Unidade = this.Unidade_Selecionada(),
				Inativo = this.checkEdit_Inativo.Checked
			};

			// Exceptions thrown by the save are caught and handled the same way as a returned
			// error. The finally block ends the busy state even when the save throws.
			Exception ex = null;
			this.CALTARIX_Trabalho_Iniciar();
			try
			{
				ex = BriveVan.Negocios.Comum.Veiculo.Veiculos_Tipos.Salvar(item);
			}
			catch (Exception erro)
			{
				ex = erro;
			}
			finally
			{
				this.CALTARIX_Trabalho_Descansar();
			}

			// On error the form stays open, and ID and DialogResult are left unchanged.
			if (ex != null)
			{
				Util.Erros.Processar_Erro(ex);
				return;
			}

			this.ID = item.ID;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		#endregion

		#region Componentes
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
				this.components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
			this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
			this.checkEdit_Inativo = new DevExpress.XtraEditors.CheckEdit();
			this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
			this.checkEdit_Emplacado = new DevExpress.XtraEditors.CheckEdit();
			this.comboBoxEdit_Unidade = new DevExpress.XtraEditors.ComboBoxEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem_Codigo = new DevExpress.XtraLayout.EmptySpaceItem();
			this.layoutControlItem_Inativo = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Emplacado = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem_Unidade = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem_Unidade = new DevExpress.XtraLayout.EmptySpaceItem();
			this.emptySpaceItem_Rodape = new DevExpress.XtraLayout.EmptySpaceItem();
			this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
			this.layoutControl_Principal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Emplacado.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Unidade.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Codigo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inativo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emplacado)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unidade)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Unidade)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl_Principal
			// 
			this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
			this.layoutControl_Principal.Controls.Add(this.checkEdit_Inativo);
			this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
			this.layoutControl_Principal.Controls.Add(this.checkEdit_Emplacado);
			this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Unidade);
			this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
			this.layoutControl_Principal.Name = "layoutControl_Principal";
			this.layoutControl_Principal.Root = this.Root;
			this.layoutControl_Principal.Size = new System.Drawing.Size(557, 120);
			this.layoutControl_Principal.TabIndex = 0;
			this.layoutControl_Principal.Text = "layoutControl1";
			// 
			// textEdit_Codigo
			// 
			this.textEdit_Codigo.Location = new System.Drawing.Point(58, 4);
			this.textEdit_Codigo.Name = "textEdit_Codigo";
			this.textEdit_Codigo.Properties.NullText = "(gerado ao gravar)";
			this.textEdit_Codigo.Properties.ReadOnly = true;
			this.textEdit_Codigo.Size = new System.Drawing.Size(112, 20);
			this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
			this.textEdit_Codigo.TabIndex = 4;
			this.textEdit_Codigo.TabStop = false;
			// 
			// checkEdit_Inativo
			// 
			this.checkEdit_Inativo.Location = new System.Drawing.Point(467, 4);
			this.checkEdit_Inativo.Name = "checkEdit_Inativo";
			this.checkEdit_Inativo.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
			this.checkEdit_Inativo.Properties.Appearance.Options.UseForeColor = true;
			this.checkEdit_Inativo.Properties.Caption = "Inativo";
			this.checkEdit_Inativo.Size = new System.Drawing.Size(86, 20);
			this.checkEdit_Inativo.StyleController = this.layoutControl_Principal;
			this.checkEdit_Inativo.TabIndex = 3;
			// 
			// textEdit_Nome
			// 
			this.textEdit_Nome.Location = new System.Drawing.Point(58, 28);
			this.textEdit_Nome.Name = "textEdit_Nome";
			this.textEdit_Nome.Size = new System.Drawing.Size(495, 20);
			this.textEdit_Nome.StyleController = this.layoutControl_Principal;
			this.textEdit_Nome.TabIndex = 0;
			// 
			// checkEdit_Emplacado
			// 
			this.checkEdit_Emplacado.Location = new System.Drawing.Point(4, 52);
			this.checkEdit_Emplacado.Name = "checkEdit_Emplacado";
			this.checkEdit_Emplacado.Properties.Caption = "Tem placa (a placa com UF passa a ser obrigatória no veículo)";
			this.checkEdit_Emplacado.Size = new System.Drawing.Size(549, 20);
			this.checkEdit_Emplacado.StyleController = this.layoutControl_Principal;
			this.checkEdit_Emplacado.TabIndex = 1;
			// 
			// comboBoxEdit_Unidade
			// 
			this.comboBoxEdit_Unidade.Location = new System.Drawing.Point(58, 76);
			this.comboBoxEdit_Unidade.Name = "comboBoxEdit_Unidade";
			this.comboBoxEdit_Unidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_Unidade.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.comboBoxEdit_Unidade.Size = new System.Drawing.Size(212, 20);
			this.comboBoxEdit_Unidade.StyleController = this.layoutControl_Principal;
			this.comboBoxEdit_Unidade.TabIndex = 2;
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem_Codigo,
			this.emptySpaceItem_Codigo,
			this.layoutControlItem_Inativo,
			this.layoutControlItem_Nome,
			this.layoutControlItem_Emplacado,
			this.layoutControlItem_Unidade,
			this.emptySpaceItem_Unidade,
			this.emptySpaceItem_Rodape});
			this.Root.Name = "Root";
			this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.Root.Size = new System.Drawing.Size(557, 120);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem_Codigo
			// 
			this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
			this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
			this.layoutControlItem_Codigo.Size = new System.Drawing.Size(170, 24);
			this.layoutControlItem_Codigo.Text = "Código:";
			this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(49, 13);
			// 
			// emptySpaceItem_Codigo
			// 
			this.emptySpaceItem_Codigo.Location = new System.Drawing.Point(170, 0);
			this.emptySpaceItem_Codigo.Name = "emptySpaceItem_Codigo";
			this.emptySpaceItem_Codigo.Size = new System.Drawing.Size(293, 24);
			// 
			// layoutControlItem_Inativo
			// 
			this.layoutControlItem_Inativo.Control = this.checkEdit_Inativo;
			this.layoutControlItem_Inativo.Location = new System.Drawing.Point(463, 0);
			this.layoutControlItem_Inativo.Name = "layoutControlItem_Inativo";
			this.layoutControlItem_Inativo.Size = new System.Drawing.Size(90, 24);
			this.layoutControlItem_Inativo.TextVisible = false;
			// 
			// layoutControlItem_Nome
			// 
			this.layoutControlItem_Nome.Control = this.textEdit_Nome;
			this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
			this.layoutControlItem_Nome.Size = new System.Drawing.Size(553, 24);
			this.layoutControlItem_Nome.Text = "Nome:";
			this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(49, 13);
			// 
			// layoutControlItem_Emplacado
			// 
			this.layoutControlItem_Emplacado.Control = this.checkEdit_Emplacado;
			this.layoutControlItem_Emplacado.Location = new System.Drawing.Point(0, 48);
			this.layoutControlItem_Emplacado.Name = "layoutControlItem_Emplacado";
			this.layoutControlItem_Emplacado.Size = new System.Drawing.Size(553, 24);
			this.layoutControlItem_Emplacado.TextVisible = false;
			// 
			// layoutControlItem_Unidade
			// 
			this.layoutControlItem_Unidade.Control = this.comboBoxEdit_Unidade;
			this.layoutControlItem_Unidade.Location = new System.Drawing.Point(0, 72);
			this.layoutControlItem_Unidade.Name = "layoutControlItem_Unidade";
			this.layoutControlItem_Unidade.Size = new System.Drawing.Size(270, 24);
			this.layoutControlItem_Unidade.Text = "Medição:";
			this.layoutControlItem_Unidade.TextSize = new System.Drawing.Size(49, 13);
			// 
			// emptySpaceItem_Unidade
			// 
			this.emptySpaceItem_Unidade.Location = new System.Drawing.Point(270, 72);
			this.emptySpaceItem_Unidade.Name = "emptySpaceItem_Unidade";
			this.emptySpaceItem_Unidade.Size = new System.Drawing.Size(283, 24);
			// 
			// emptySpaceItem_Rodape
			// 
			this.emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 96);
			this.emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
			this.emptySpaceItem_Rodape.Size = new System.Drawing.Size(553, 20);
			// 
			// caltarixValidacao
			// 
			this.caltarixValidacao.CALTARIX_ParentForm = null;
			// 
			// frmVeiculo_Tipo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(557, 120);
			this.Controls.Add(this.layoutControl_Principal);
			this.Name = "frmVeiculo_Tipo";
			this.Text = "Tipo de Veículo";
			((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
			this.layoutControl_Principal.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit_Emplacado.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Unidade.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Codigo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inativo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Emplacado)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Unidade)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Unidade)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
