/*
 * Turns a multi-value persistence combo into an equipment filter. On Load it hooks the combo's
 * search request and the control's resize. Each request finds one equipment record, either through
 * the simple search dialog or from a typed code, and adds it to the combo's keys. Callers read the
 * chosen keys as a list, as a count or as a quoted SQL IN list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan._Componentes
{
	public partial class uscFiltro_Equipamento_Persistencia_Combo : UserControl {

		/// <summary>
		/// Exposes the inner combo so callers can reach members that this wrapper does not forward.
		/// </summary>
		public CALTARIX.Winforms.Componentes.CALTARIXPersistencia_Combo Controle_Persistencia_Combo {
			get { return evranoPersistencia_Combo_Equipamento; }
		}

		/// <summary>
		/// Browsable(false) keeps these runtime-only values out of the designer's property grid.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public List<string> Equipamentos {
			get {
				return evranoPersistencia_Combo_Equipamento.CALTARIX_Chaves;
			}
		}

		/// <summary>
		/// Wraps each key in single quotes, doubles any quote inside it and joins the keys with
		/// commas. Keys A and O'B give 'A','O''B'.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string Equipamento_SQL_IN {
			get {
				// With no keys the result is an empty string, so the caller must leave out the
				// whole IN clause rather than write IN ().
				if (evranoPersistencia_Combo_Equipamento.CALTARIX_Chaves.Count == 0)
					return string.Empty;
				else {
					string strRetorno = string.Empty;
					for (int i = 0; i < evranoPersistencia_Combo_Equipamento.CALTARIX_Chaves.Count; i++) {
						strRetorno += "'" + evranoPersistencia_Combo_Equipamento.CALTARIX_Chaves[i].ToString().Replace("'", "''") + "'";
						// The comma goes only between items, so the result never ends with one.
						if (i < evranoPersistencia_Combo_Equipamento.CALTARIX_Chaves.Count - 1)
							strRetorno += ",";
					}

					return strRetorno;
				}
			}
		}

		[System.ComponentModel.Browsable(false)]
		public int Count {
			get {
				return evranoPersistencia_Combo_Equipamento.CALTARIX_Count;
			}
		}

		#region Métodos

		[System.ComponentModel.Browsable(true)]
		public bool CALTARIX_Permitir_Inativos { get; set; } = false;

		/// <summary>
		/// Construtor padrão do componente
		/// </summary>
		public uscFiltro_Equipamento_Persistencia_Combo() {
			InitializeComponent();
		}


		/// <summary>
		/// The handlers are attached on Load rather than in the constructor, so search requests and
		/// height syncing only work once the control has loaded.
		/// </summary>
		private void uscFiltro_Equipamento_Persistencia_Combo_Load(object sender, EventArgs e) {

			evranoPersistencia_Combo_Equipamento.CALTARIX_Procurar += new EventHandler<CALTARIXPesistencia_Combo_ProcurarEventArgs>(EvranoPersistencia_Combo_Equipamento_Procurar);
			this.Resize += new EventHandler(uscFiltro_Equipamento_Persistencia_Combo_Resize);

			Inicializar_Componentes();

		}
		private void uscFiltro_Equipamento_Persistencia_Combo_Resize(object sender, System.EventArgs e) {
			// Matches the control's height to the docked combo so no empty band shows below it.
			this.Height = evranoPersistencia_Combo_Equipamento.Height;

		}
		private void EvranoPersistencia_Combo_Equipamento_Procurar(object sender, CALTARIXPesistencia_Combo_ProcurarEventArgs e) {

			// Each request opens its own connection, which is closed at the end of the handler.
			CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
			Objetos.clsEquipamento myEquipamento = new Objetos.clsEquipamento(null, myConexao);

			if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.BuscaSimples_Texto) {

				if (evranoBuscaSimples_Equipamento.Buscar(myConexao)) {
					// Takes only the first key the search dialog found.
					myEquipamento.ID = evranoBuscaSimples_Equipamento.CALTARIX_Chaves_Localizadas[0];
				}

			} else if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.CALTARIX_Codigo) {

				// A typed code is padded with zeros to four characters and prefixed with "01", so
				// "7" becomes "010007".
				myEquipamento.ID = string.Format("{0}{1}", "01", e.Codigo_Digitado.PadLeft(4, '0'));

			}

			// A key is added only when an ID was set and Carregar finds the record; otherwise
			// e.Chaves is left as it was.
			if (myEquipamento.ID != string.Empty) {

				try {

					if (myEquipamento.Carregar()) {

						e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves() { Chave_Primaria = myEquipamento.ID, Codigo = myEquipamento.Codigo, Descricao = myEquipamento.Nome });


					}

				} catch {
					throw;
				}

			}

			myConexao.Fechar();

		}
		private void Inicializar_Componentes() {
			this.Height = evranoPersistencia_Combo_Equipamento.Height;
			// Points the search dialog at the equipment table, lists only rows where ouqu_inativo
			// = 0 ordered by description, and adds the key and description columns.
			evranoBuscaSimples_Equipamento.CALTARIX_Tabela = "Our_Equipments";
			evranoBuscaSimples_Equipamento.CALTARIX_Campo_Chave = "ouqu_pkey";
			evranoBuscaSimples_Equipamento.CALTARIX_Campo_Filtrado = "ouqu_desc";
			evranoBuscaSimples_Equipamento.CALTARIX_Campo_Ordenacao = "ouqu_desc";
			evranoBuscaSimples_Equipamento.CALTARIX_Complemento_WHERE = "ouqu_inativo = 0";
			evranoBuscaSimples_Equipamento.Adicionar_Coluna("ouqu_pkey", "Código");
			evranoBuscaSimples_Equipamento.Adicionar_Coluna("ouqu_desc", "Equipamento");
		}
		public void Limpar() {
			evranoPersistencia_Combo_Equipamento.Limpar();

		}
		public void Adicionar_Valor(string sChave_Primaria, string sCodigo, string sDescricao) {
			evranoPersistencia_Combo_Equipamento.Adicionar_Valor(sChave_Primaria, sCodigo, sDescricao);
		}

		#endregion
	}
}
