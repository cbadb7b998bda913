using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;

using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Util.Grade;

using BriveVan.Componentes.Extensoes;

namespace BriveVan._Componentes {
	public partial class uscFiltro_Linha_Produto_ComboBoxEdit : UserControl {

		#region Enum

		/// <summary>
		/// Nao_Selecionado is the first member, so a default-valued variable of this enum means no
		/// selection.
		/// </summary>
		public enum eOpcao_Selecionada {
			Nao_Selecionado,
			Linha_Todos,
			Linha_Vazio,
			Linha_Especifica
		}
		#endregion

		#region Campos

		/// <summary>
		/// Both flags are read in Carregar and Limpar, so set them before calling Carregar.
		/// </summary>
		private bool myPermitir_Opcao_Todos = true;
		private bool myPermitir_Opcao_Vazio = true;

		#endregion

		#region Campos Constantes

		private const string myLinha_Produto_Todos = "<TODOS>";
		private const string myLinha_Produto_Vazio = "<SEM LINHA DEFINIDA>";

		#endregion

		#region Publicos

		/// <summary>
		/// Pre-defined options are recognised by their display text, not by their position in the
		/// list.
		/// </summary>
		[System.ComponentModel.Browsable(false), System.ComponentModel.Description("Retorna o tipo de opção selecionada (pré-definidas ou um tipo específico).")]
		public eOpcao_Selecionada Opcao_Selecionada {
			get {
				// Index -1 is tested before the two fixed texts, and any other selected item
				// counts as a specific line.
				if (comboBoxEdit_Linha_Produto.SelectedIndex == -1)
					return eOpcao_Selecionada.Nao_Selecionado;
				else if (comboBoxEdit_Linha_Produto.Text == myLinha_Produto_Todos)
					return eOpcao_Selecionada.Linha_Todos;
				else if (comboBoxEdit_Linha_Produto.Text == myLinha_Produto_Vazio)
					return eOpcao_Selecionada.Linha_Vazio;
				else
					return eOpcao_Selecionada.Linha_Especifica;
			}
			set {
				// Linha_Todos and Linha_Vazio take effect only when that option is permitted;
				// otherwise, and for Linha_Especifica, the current selection is left as it was.
				if (myPermitir_Opcao_Todos && value == eOpcao_Selecionada.Linha_Todos)
					comboBoxEdit_Linha_Produto.Text = myLinha_Produto_Todos;
				else if (myPermitir_Opcao_Vazio && value == eOpcao_Selecionada.Linha_Vazio)
					comboBoxEdit_Linha_Produto.Text = myLinha_Produto_Vazio;
				else if (value == eOpcao_Selecionada.Nao_Selecionado)
					comboBoxEdit_Linha_Produto.SelectedIndex = -1;
			}
		}
		[System.ComponentModel.Browsable(false), System.ComponentModel.Description("Controle ComboBoxEdit encapsulado neste componente.")]
		public ComboBoxEdit Controle_ComboBoxEdit {
			get { return comboBoxEdit_Linha_Produto; }
		}

		/// <summary>
		/// DefaultValue(true) matches the field's initializer, so the designer writes the property
		/// only when it is set to false.
		/// </summary>
		[System.ComponentModel.Browsable(true), System.ComponentModel.Description("Indica se o controle permitirá a opção [Todos] na seleção ou não.")
		, System.ComponentModel.Category("CALTARIX"), System.ComponentModel.DefaultValue(true)]
		public bool Permitir_Opcao_Todos {
			get {
				return myPermitir_Opcao_Todos;
			}
			set {
				myPermitir_Opcao_Todos = value;
			}
		}

		[System.ComponentModel.Browsable(true), System.ComponentModel.Description("Indica se o controle permitirá a opção VAZIO na seleção ou não.")
		, System.ComponentModel.Category("CALTARIX"), System.ComponentModel.DefaultValue(true)]
		public bool Permitir_Opcao_Vazio {
			get {
				return myPermitir_Opcao_Vazio;
			}
			set {
				myPermitir_Opcao_Vazio = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public BriveVan.Objetos.clsLinha_Produto Linha_Produto {
			get {
				// An empty selection and both fixed entries all give null, so callers can test for
				// null instead of the enum.
				if (Opcao_Selecionada != eOpcao_Selecionada.Linha_Especifica) {
					return null;
				} else {
					// In design mode no session-bound object is built and null is returned.
					if (!this.DesignMode) {

						// Atualiza o objeto clsLinha_Produto com os dados da tela
						Objetos.clsLinha_Produto myLinha_Produto = new Objetos.clsLinha_Produto(Util.Sessao.Sessao_Atual);

						// Takes the key of the selected CALTARIX.Dicionario item added by Carregar.
						myLinha_Produto.ID = comboBoxEdit_Linha_Produto.CALTARIX_Pegar_Item().Chave;

						return myLinha_Produto;

					} else {
						return null;
					}

				}
			}
			set {
				if (value == null) {
					// null clears the selection rather than picking a fixed entry.
					Opcao_Selecionada = eOpcao_Selecionada.Nao_Selecionado;
				} else {

					// The selection is cleared first, so an ID that matches no item leaves nothing
					// selected.
					comboBoxEdit_Linha_Produto.SelectedIndex = -1;

					for (int i = 0; i < comboBoxEdit_Linha_Produto.Properties.Items.Count; i++) {
						// The plain-string option entries are skipped; only keyed items are
						// compared, by their key text.
						if (comboBoxEdit_Linha_Produto.Properties.Items[i] is CALTARIX.Dicionario) {
							// The first item whose key equals ID.ToString() is selected, and break
							// ends the search there.
							if ((comboBoxEdit_Linha_Produto.Properties.Items[i] as CALTARIX.Dicionario).Chave == value.ID.ToString()) {
								comboBoxEdit_Linha_Produto.SelectedIndex = (int)i;
								break;
							}
						}
					}
				}
			}
		}


		#endregion

		#region Metodos Publicos

		public uscFiltro_Linha_Produto_ComboBoxEdit() {
			InitializeComponent();
		}

		private void uscFiltro_Tipo_OS_ComboBoxEdit_Load(object sender, EventArgs e) {
			// Height is locked to the combo's height because the button is hidden; Resize keeps it
			// that way.
			this.Size = new Size(this.Size.Width, comboBoxEdit_Linha_Produto.Size.Height);

			// These handlers are attached on Load, so the resize lock and the button work only
			// after the control has loaded.
			this.Resize += new EventHandler(uscFiltro_Tipo_OS_ComboBoxEdit_Resize);
			simpleButton_Procurar.Click += new EventHandler(simpleButton_Procurar_Click);

			Inicializar_Componentes();
		}

		private void simpleButton_Procurar_Click(object sender, EventArgs  e) {
			// The button performs no lookup; it only shows this notice.
			Util.Mensagem.Exibir_Aviso("Recurso não disponível.");
		}

		private void uscFiltro_Tipo_OS_ComboBoxEdit_Resize(object sender, EventArgs e) {
			// This runs after every resize, so any height a parent sets is replaced by the combo's
			// height.
			this.Size = new Size(this.Size.Width, comboBoxEdit_Linha_Produto.Size.Height);
		}

		/// <summary>
		/// Items are appended to whatever the list already holds; the list is not cleared first.
		/// </summary>
		public void Carregar(ConexaoSqlClient objConexao) {
			System.Data.DataSet myDataSet = new System.Data.DataSet();

			// Each entry reads "code - name", sorted by name.
			string mySQLS = "SELECT lnprd_id, lnprd_codigo + ' - ' + lnprd_nome AS Nome FROM Linha_Produto ORDER BY lnprd_nome";
			// The returned DataSet replaces the empty one created above, and only its first table
			// is read below.
			myDataSet = objConexao.Carregar_DataSet(mySQLS);

			// BeginUpdate and EndUpdate wrap the additions so the editor refreshes once at the
			// end.
			comboBoxEdit_Linha_Produto.Properties.BeginUpdate();
			if (myPermitir_Opcao_Todos) {
				comboBoxEdit_Linha_Produto.Properties.Items.Add(myLinha_Produto_Todos);
				comboBoxEdit_Linha_Produto.SelectedIndex = comboBoxEdit_Linha_Produto.Properties.Items.Count - 1;
			}
			if (myPermitir_Opcao_Vazio) {
				comboBoxEdit_Linha_Produto.Properties.Items.Add(myLinha_Produto_Vazio);
				comboBoxEdit_Linha_Produto.SelectedIndex = comboBoxEdit_Linha_Produto.Properties.Items.Count - 1;
			}

			foreach (System.Data.DataRow dr in myDataSet.Tables[0].Rows) {
				// Each row is keyed by lnprd_id. An empty table leaves only the fixed entries.
				comboBoxEdit_Linha_Produto.CALTARIX_Adicionar_Item(dr["lnprd_id"].ToString(), dr["Nome"].ToString());
			}
			comboBoxEdit_Linha_Produto.Properties.EndUpdate();
		}

		public void Limpar() {

			if (myPermitir_Opcao_Todos)
				comboBoxEdit_Linha_Produto.SelectedIndex = 0;
			else if (myPermitir_Opcao_Vazio)
				comboBoxEdit_Linha_Produto.SelectedIndex = 0;
			else
				comboBoxEdit_Linha_Produto.SelectedIndex = -1;

		}

		#endregion

		#region Metodos Privados

		void Inicializar_Componentes() {
		}

		#endregion
	}
}
