using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Objetos;


namespace BriveVan.Consultas.Filtros
{
	/// <summary>
	/// Controle que auxilia na seleção de Tipo de Movimento, usado nas janelas de Consulta.
	/// </summary>
	public class uscFiltro_Tipo_Movimento_Financeiro_ComboBoxEdit : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Opcao_Selecionada recognises the all-types choice by comparing the combo's Text with
		/// this value, not by index.
		/// </summary>
		private const string myTipo_Movimento_Financeiro_Todos = "<TODOS>";
		private DevExpress.XtraEditors.SimpleButton simpleButton_Procurar;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Movimento_Financeiro;

		/// <summary>
		/// Enumera as opções de seleção dos registros.
		/// </summary>
		public enum eOpcao_Selecionada
		{
			/// <summary>
			/// Valor ainda não selecionado.
			/// </summary>
			[Description("Nenhum item selecionado.")]
			Nao_Selecionado,
			/// <summary>
			/// Todos os tipos de movimentos.
			/// </summary>
			[Description("Todos.")]
			Movimento_Todos,
			/// <summary>
			/// Tipo de movimento específico.
			/// </summary>
			[Description("Tipo de movimento específico.")]
			Movimento_Específico
		}

		/// <summary>
		///  Enumera as opções de seleção dos registros para Quitação Financeira
		/// </summary>
		public enum eCarregar_Quitacao
		{			
			[Description("Todos.")]
			Quitacao_Todos = 0,
			[Description("Somente os que aceitam movimento bancário.")]
			Quitacao_Com_Mov_Bancario = 1,
			[Description("Somente os que aceitam movimento bancário.")]
			Quitacao_Sem_Mov_Bancario = 2
		}

		/// <summary>
		/// Obtém o tipo de opção selecionada (pré-definidas ou um tipo específico).
		/// </summary>
		[Browsable(false)]
		[Description("Retorna o tipo de opção selecionada (pré-definidas ou um tipo específico).")]
		public eOpcao_Selecionada Opcao_Selecionada
		{
			get
			{
				if (comboBoxEdit_Tipo_Movimento_Financeiro.SelectedIndex == -1)
					return eOpcao_Selecionada.Nao_Selecionado;
				else
					if (comboBoxEdit_Tipo_Movimento_Financeiro.Text == myTipo_Movimento_Financeiro_Todos)
						return eOpcao_Selecionada.Movimento_Todos;
					else
						return eOpcao_Selecionada.Movimento_Específico;
			}
			// Only two cases change the selection: Movimento_Todos selects the sentinel by Text
			// when that option is allowed, and Nao_Selecionado clears it. Movimento_Específico, or
			// Movimento_Todos with the option off, leaves the selection as it is; a specific item
			// is chosen through Tipo_Movimento_Financeiro.
			set 
			{
				if (myPermitir_Opcao_Todos && value == eOpcao_Selecionada.Movimento_Todos)
					comboBoxEdit_Tipo_Movimento_Financeiro.Text = myTipo_Movimento_Financeiro_Todos;
				else
					if (value == eOpcao_Selecionada.Nao_Selecionado)
						comboBoxEdit_Tipo_Movimento_Financeiro.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// Controle 'ComboBoxEdit' encapsulado neste componente.
		/// </summary>
		[Browsable(false)]
		[Description("Controle ComboBoxEdit encapsulado neste componente.")]
		public DevExpress.XtraEditors.ComboBoxEdit Controle_ComboBoxEdit
		{
			get
			{
				return comboBoxEdit_Tipo_Movimento_Financeiro;
			}
		}

		private bool myPermitir_Opcao_Todos = true;
		/// <summary>
		/// Indica se o controle permitirá a opção [Todos] na seleção ou não.
		/// </summary>
		[Browsable(true)]
		[Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")]
		[Category("EVRANO")]
		[DefaultValue(true)]
		public bool Permitir_Opcao_Todos
		{
			get { return myPermitir_Opcao_Todos; }
			set { myPermitir_Opcao_Todos = value; }
		}

		/// <summary>
		/// Obtém o Tipo de Movimento Financeiro selecionado.
		/// <para>Retorna null se a propriedade Opção_Selecionada do controle não estiver selecionada como Movimento_Especifico.</para>
		/// </summary>
		[Browsable(false)]
		public clsTipo_Movimento_Financeiro Tipo_Movimento_Financeiro
		{
			get 
			{
				if (Opcao_Selecionada != eOpcao_Selecionada.Movimento_Específico)
				{
					return null;
				}
				else
				{
					// At design time the getter returns null instead of building an object from
					// Util.Sessao.Sessao_Atual.
					if (!this.DesignMode)
					{
						// A new object is built on each read, and only its ID is set, from the
						// selected item's key.
						clsTipo_Movimento_Financeiro objTipo_Movimento = new clsTipo_Movimento_Financeiro(Util.Sessao.Sessao_Atual);
						// The selected item is a CALTARIX.Dicionario whose key holds mofi_pkey as
						// text.
						objTipo_Movimento.ID = CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Tipo_Movimento_Financeiro.SelectedItem);
						return objTipo_Movimento;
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
					Opcao_Selecionada = eOpcao_Selecionada.Nao_Selecionado;
				else
				{
					// Cleared first, so an ID that matches no item leaves nothing selected rather
					// than keeping the previous choice.
					comboBoxEdit_Tipo_Movimento_Financeiro.SelectedIndex = -1;
					for (int i = 0; i < comboBoxEdit_Tipo_Movimento_Financeiro.Properties.Items.Count; i++)
					{
						// Linear search comparing each item's key with value.ID; the first match
						// is selected and the loop stops.
						if (CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Tipo_Movimento_Financeiro.Properties.Items[i]) == value.ID)
						{
							comboBoxEdit_Tipo_Movimento_Financeiro.SelectedIndex = i;
							break;
						}
					}
				}

			}
		}

        /// <summary>
        /// Contrutor do controle.
        /// </summary>
        public uscFiltro_Tipo_Movimento_Financeiro_ComboBoxEdit()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Eventos de controle

		private void uscFiltro_Tipo_OS_ComboBoxEdit_Load(object sender, System.EventArgs e)
		{
			// Shrinks the control to the combo's height, e.g. from the designer's 75 pixels to the
			// combo's 20. The Resize handler hooked next keeps it pinned there.
			this.Size = new Size(this.Size.Width, comboBoxEdit_Tipo_Movimento_Financeiro.Size.Height);
			this.Resize += new System.EventHandler(uscFiltro_Tipo_OS_ComboBoxEdit_Resize);
			// The Procurar click is wired here rather than in InitializeComponent; the button
			// starts hidden.
			simpleButton_Procurar.Click += new System.EventHandler(simpleButton_Procurar_Click);

			Inicializar_Componentes();
		}

		private void simpleButton_Procurar_Click(object sender, System.EventArgs e)
		{
			Util.Mensagem.Exibir_Aviso("Recurso não disponível.");
		}

		private void uscFiltro_Tipo_OS_ComboBoxEdit_Resize(object sender, System.EventArgs e)
		{
			this.Size = new Size(this.Size.Width, comboBoxEdit_Tipo_Movimento_Financeiro.Size.Height);
		}

		#endregion

		/// <summary>
		/// Carrega os registros do controle.
		/// </summary>
		public void Carregar(CALTARIX.ConexaoSqlClient objConexao)
		{
			// Runs the procedure through the caller's connection. The rows are read from the first
			// table of Retorno_DataSet, which must hold mofi_pkey and mofi_desc columns.
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscFiltro_Tipo_Movimento_Financeiro_ComboBoxEdit_Carregar");
			objConexao.Carregar_Stored_Procedure(objSP);

			#region Carrega o StoredProcedure de retorno
			comboBoxEdit_Tipo_Movimento_Financeiro.Properties.BeginUpdate();
			if (myPermitir_Opcao_Todos)
			{
				comboBoxEdit_Tipo_Movimento_Financeiro.Properties.Items.Add(myTipo_Movimento_Financeiro_Todos);
				comboBoxEdit_Tipo_Movimento_Financeiro.SelectedIndex = 0;
			}

			foreach (System.Data.DataRow objDr in objSP.Retorno_DataSet.Tables[0].Rows)
			{
				// Each row becomes a Dicionario keyed by mofi_pkey as text, which
				// Tipo_Movimento_Financeiro reads back later. ToString turns a DBNull column into
				// an empty string.
				comboBoxEdit_Tipo_Movimento_Financeiro.Properties.Items.Add(new CALTARIX.Dicionario(objDr["mofi_pkey"].ToString(),
																								objDr["mofi_desc"].ToString()));
			}
			comboBoxEdit_Tipo_Movimento_Financeiro.Properties.EndUpdate();
			#endregion
		}

		/// <summary>
		/// Carrega os registros do controle para a opção Juros.
		/// </summary>
		public void Carregar_Juros(CALTARIX.ConexaoSqlClient objConexao)
		{
			// Fills the list exactly as Carregar does; only the stored procedure differs.
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscFiltro_Tipo_Movimento_Financeiro_ComboBoxEdit_Carregar_Juros");
			objConexao.Carregar_Stored_Procedure(objSP);

			#region Carrega o StoredProcedure de retorno
			comboBoxEdit_Tipo_Movimento_Financeiro.Properties.BeginUpdate();
			if (myPermitir_Opcao_Todos)
			{
				comboBoxEdit_Tipo_Movimento_Financeiro.Properties.Items.Add(myTipo_Movimento_Financeiro_Todos);
				comboBoxEdit_Tipo_Movimento_Financeiro.SelectedIndex = 0;
			}

			foreach (System.Data.DataRow objDr in objSP.Retorno_DataSet.Tables[0].Rows)
			{
				comboBoxEdit_Tipo_Movimento_Financeiro.Properties.Items.Add(new CALTARIX.Dicionario(objDr["mofi_pkey"].ToString(),
																								objDr["mofi_desc"].ToString()));
			}
			comboBoxEdit_Tipo_Movimento_Financeiro.Properties.EndUpdate();
			#endregion
		}

		/// <summary>
		/// Carrega os registros do controle para a opção Desconto.
		/// </summary>
		public void Carregar_Desconto(CALTARIX.ConexaoSqlClient objConexao)
		{
			// Fills the list exactly as Carregar does; only the stored procedure differs.
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscFiltro_Tipo_Movimento_Financeiro_ComboBoxEdit_Carregar_Desconto");
			objConexao.Carregar_Stored_Procedure(objSP);

			#region Carrega o StoredProcedure de retorno
			comboBoxEdit_Tipo_Movimento_Financeiro.Properties.BeginUpdate();
			if (myPermitir_Opcao_Todos)
			{
				comboBoxEdit_Tipo_Movimento_Financeiro.Properties.Items.Add(myTipo_Movimento_Financeiro_Todos);
				comboBoxEdit_Tipo_Movimento_Financeiro.SelectedIndex = 0;
			}

			foreach (System.Data.DataRow objDr in objSP.Retorno_DataSet.Tables[0].Rows)
			{
				comboBoxEdit_Tipo_Movimento_Financeiro.Properties.Items.Add(new CALTARIX.Dicionario(objDr["mofi_pkey"].ToString(),
																								objDr["mofi_desc"].ToString()));
			}
			comboBoxEdit_Tipo_Movimento_Financeiro.Properties.EndUpdate();
			#endregion
		}
		/// <summary>
		/// Carrega os registros do controle para a opção Quitacao.
		/// </summary>
		public void Carregar_Quitacao(CALTARIX.ConexaoSqlClient objConexao, eCarregar_Quitacao eTipo)
		{
			CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscFiltro_Tipo_Movimento_Financeiro_ComboBoxEdit_Carregar_Quitacao");

			// Convert.ToInt16 yields the enum's number, e.g. Quitacao_Sem_Mov_Bancario becomes 2,
			// sent as the TinyInt @Tipo. It is added before the procedure runs so the call
			// receives it.
			objSP.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.TinyInt, Convert.ToInt16(eTipo), false);

			objConexao.Carregar_Stored_Procedure(objSP);

			#region Carrega o StoredProcedure de retorno
			comboBoxEdit_Tipo_Movimento_Financeiro.Properties.BeginUpdate();
			if (myPermitir_Opcao_Todos)
			{
				comboBoxEdit_Tipo_Movimento_Financeiro.Properties.Items.Add(myTipo_Movimento_Financeiro_Todos);
				comboBoxEdit_Tipo_Movimento_Financeiro.SelectedIndex = 0;
			}

			foreach (System.Data.DataRow objDr in objSP.Retorno_DataSet.Tables[0].Rows)
			{
				comboBoxEdit_Tipo_Movimento_Financeiro.Properties.Items.Add(new CALTARIX.Dicionario(objDr["mofi_pkey"].ToString(),
																								objDr["mofi_desc"].ToString()));
			}
			comboBoxEdit_Tipo_Movimento_Financeiro.Properties.EndUpdate();
			#endregion
		}



		/// <summary>
		/// Seleciona o registro [Todos], caso a propriedade Permitir_Opcao_Todos do controle esteja selecionada. Caso contrário, não seleciona nenhum registro.
		/// </summary>
		public void Limpar()
		{
			if (myPermitir_Opcao_Todos)
				comboBoxEdit_Tipo_Movimento_Financeiro.SelectedIndex = 0;
			else
				comboBoxEdit_Tipo_Movimento_Financeiro.SelectedIndex = -1;
		}

		/// <summary>
		/// Métodos de inicialização do controle.
		/// </summary>
		private void Inicializar_Componentes()
		{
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
		/// <summary>
		/// The combo docks to the top with text typing disabled, so only listed items can be
		/// chosen. The hidden Procurar button docks to the right.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFiltro_Tipo_Movimento_Financeiro_ComboBoxEdit));
			this.simpleButton_Procurar = new DevExpress.XtraEditors.SimpleButton();
			this.comboBoxEdit_Tipo_Movimento_Financeiro = new DevExpress.XtraEditors.ComboBoxEdit();
			this.comboBoxEdit_Tipo_Movimento_Financeiro.Properties.BeginInit();
			this.SuspendLayout();
			// 
			// simpleButton_Procurar
			// 
			this.simpleButton_Procurar.Dock = System.Windows.Forms.DockStyle.Right;
			this.simpleButton_Procurar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.simpleButton_Procurar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Procurar.ImageOptions.SvgImage")));
			this.simpleButton_Procurar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.simpleButton_Procurar.Location = new System.Drawing.Point(279, 0);
			this.simpleButton_Procurar.Margin = new System.Windows.Forms.Padding(2);
			this.simpleButton_Procurar.Name = "simpleButton_Procurar";
			this.simpleButton_Procurar.Size = new System.Drawing.Size(72, 75);
			this.simpleButton_Procurar.TabIndex = 1;
			this.simpleButton_Procurar.Text = "Procurar";
			this.simpleButton_Procurar.ToolTip = "Procurar Tipos de Movimento";
			this.simpleButton_Procurar.Visible = false;
			// 
			// comboBoxEdit_Tipo_Movimento_Financeiro
			// 
			this.comboBoxEdit_Tipo_Movimento_Financeiro.Dock = System.Windows.Forms.DockStyle.Top;
			this.comboBoxEdit_Tipo_Movimento_Financeiro.Location = new System.Drawing.Point(0, 0);
			this.comboBoxEdit_Tipo_Movimento_Financeiro.Name = "comboBoxEdit_Tipo_Movimento_Financeiro";
			this.comboBoxEdit_Tipo_Movimento_Financeiro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEdit_Tipo_Movimento_Financeiro.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_Tipo_Movimento_Financeiro.Size = new System.Drawing.Size(279, 20);
			this.comboBoxEdit_Tipo_Movimento_Financeiro.TabIndex = 3;
			// 
			// uscFiltro_Tipo_Movimento_Financeiro_ComboBoxEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.comboBoxEdit_Tipo_Movimento_Financeiro);
			this.Controls.Add(this.simpleButton_Procurar);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "uscFiltro_Tipo_Movimento_Financeiro_ComboBoxEdit";
			this.Size = new System.Drawing.Size(351, 75);
			this.Load += new System.EventHandler(this.uscFiltro_Tipo_OS_ComboBoxEdit_Load);
			this.comboBoxEdit_Tipo_Movimento_Financeiro.Properties.EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#endregion

	}
}
