/*
 * Lists lot balances for one almoxarifado, optionally narrowed to one product, and lets the user
 * add, remove or alter lots, each change posted as a kardex record with a lot linked to it. The
 * host calls Carregar once to fill the filter lookups, and the user must then pick an almoxarifado
 * and click Atualizar: Atualizar_Grid binds the grid, stores the almoxarifado key in
 * myAlmoxarifado_Pkey and enables the three edit buttons. Each button handler validates movement
 * types and product, then calls Remover_Lote and/or Adicionar_Lote, which choose the kardex by
 * Modo_Operacao, check it with Conferir_Kardex and link the lot through Vincular_Lote.
 * Criar_RibbonPage adds label printing for the focused row and a close button to the host's
 * ribbon.
 */
using static BriveVan.Componentes.Extensoes.ExtGridView;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;

using BriveVan.Componentes.Filtros;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Extensions;
using Resources = CALTARIX.Resources;

namespace BriveVan.Estoque
{
	public partial class uscManutencao_Lotes_Entrada_Saida : UserControl
	{
		/// <summary>
		/// Indefinido is the default, and both Remover_Lote and Adicionar_Lote throw
		/// ParametroInvalido_Exception while it is still set. The host must therefore assign
		/// Modo_Operacao before any add, remove or alter. Com_Movimento_Estoque posts the lot
		/// quantity on the kardex, while Sem_Movimento_Estoque posts or reuses a zero-quantity
		/// kardex record and carries the quantity only on the lot link.
		/// </summary>
		public enum eLotes_Modo_Operacao
		{
			Indefinido = 0,
			Com_Movimento_Estoque,
			Sem_Movimento_Estoque
		}
		/// <summary>
		/// Write-only from outside. It is read only inside Remover_Lote and Adicionar_Lote, so it
		/// can be changed between operations.
		/// </summary>
		private eLotes_Modo_Operacao myModo_Operacao = eLotes_Modo_Operacao.Indefinido;
		public eLotes_Modo_Operacao Modo_Operacao { set { myModo_Operacao = value; } }

		/// <summary>
		/// Guards Carregar so the lookups are loaded and the buttons disabled only on the first
		/// call.
		/// </summary>
		private bool myCarregado = false;

		// variables control grid
		private string myAlmoxarifado_Pkey = string.Empty;

		public uscManutencao_Lotes_Entrada_Saida()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// The button handlers are attached here rather than in InitializeComponent, so the buttons
		/// do nothing until the control has loaded.
		/// </summary>
		private void uscManutencao_Lotes_Entrada_Saida_Load(object sender, EventArgs e)
		{
			this.simpleButton_Atualizar.Click += new EventHandler(this.SimpleButton_Atualizar_Click);
			this.simpleButton_Remover.Click += new EventHandler(this.SimpleButton_Remover_Click);
			this.simpleButton_Adicionar.Click += new EventHandler(this.SimpleButton_Adicionar_Click);
			this.simpleButton_Editar.Click += new EventHandler(this.SimpleButton_Editar_Click);
		}

		/// <summary>
		/// Safe to call repeatedly; only the first call runs Inicializar_Componentes.
		/// </summary>
		public void Carregar()
		{
			if (!this.myCarregado)
			{
				this.Inicializar_Componentes();
			}
			this.myCarregado = true;
		}

		/// <summary>
		/// Checks myAlmoxarifado_Pkey, which only Atualizar_Grid sets, not the lookup's current
		/// selection. Changing the almoxarifado lookup without clicking Atualizar leaves every
		/// operation working on the almoxarifado loaded last. Alterar passes true for both flags
		/// because it posts an exit and an entry.
		/// </summary>
		private bool Validar_Tipos_Movimento(bool bEntrada, bool bSaida)
		{
			if (myAlmoxarifado_Pkey.IsNullOrWhiteSpace())
			{
				Util.Mensagem.Exibir_Aviso("Selecione um almoxarifado e clique em Atualizar.");
				return false;
			}

			if (bEntrada && this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.CALTARIX_Tipo_Movimento == null)
			{
				Util.Mensagem.Exibir_Aviso("Informe o tipo de movimento de entrada.");
				return false;
			}
			
			if (bSaida && this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.CALTARIX_Tipo_Movimento == null)
			{
				Util.Mensagem.Exibir_Aviso("Informe o tipo de movimento de saída.");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Loads the product on its own short-lived connection. It returns false after reporting a
		/// load error, and also returns false for services and descartável products, which may not
		/// carry lot movements.
		/// </summary>
		private bool Validar_Produto(string sProd_Pkey)
		{
			clsProduto objProduto;
			ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);

				objProduto.Pkey = sProd_Pkey;
				objProduto.Carregar();

				objConexao.Fechar();
			}
			catch (Exception ex)
			{
				objConexao?.Fechar();
				Util.Erros.Processar_Erro(ex);
				return false;
			}

			if (objProduto.Eh_Servico)
			{
				Util.Mensagem.Exibir_Aviso("O item selecionado é um SERVIÇO e não pode ter movimentação de lotes.");
				return false;
			}
			
			if (objProduto.Eh_Produto_Descartavel)
			{
				Util.Mensagem.Exibir_Aviso("O item selecionado é do tipo PRODUTO DESCARTÁVEL e não pode ter movimentação de lotes.");
				return false;
			}

			return true;
		}

		/// <summary>
		/// Alterar is carried out as a removal of the lot's whole balance followed by an entry of
		/// the edited values, both on one connection.
		/// </summary>
		private void SimpleButton_Editar_Click(object sender, EventArgs e)
		{
			// A negative handle means no data row is focused, for example an empty grid or a
			// focused group row.
			if (this.gridView_Lotes.FocusedRowHandle < 0) { return; }


			if (!Validar_Tipos_Movimento(true, true)) { return; }

			// prod_pkey comes from the hidden gridColumn10, so that column must stay in the view
			// even though it is not visible.
			string sProd_Pkey = this.gridView_Lotes.GetFocusedRowCellValue("prod_pkey").ToString();
			string sLote = this.gridView_Lotes.GetFocusedRowCellValue("loax_numero").ToString();

			if (!Validar_Produto(sProd_Pkey)) { return; }

			ConexaoSqlClient objConexao = null;
			clsProduto objProduto;
			clsLote objLote;
			decimal dSaldo_Lote;
			try
			{
				Util.Trabalho.Iniciar();
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);

				objProduto.Pkey = sProd_Pkey;
				objProduto.Carregar_Para_Persistencia(ClasseBase.eCarregar_Persistencia_Por.ID);

				// Lot and balance are re-read from the database because the grid may be stale
				// since the last Atualizar.
				objLote = Carregar_Lote(objConexao, sProd_Pkey, sLote);
				dSaldo_Lote = Pegar_Saldo_Lote(objConexao, sProd_Pkey, sLote);

				objConexao.Fechar();
				Util.Trabalho.Descansar();
			}
			catch (Exception ex)
			{
				objConexao?.Fechar();
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex);
				return;
			}

			// A lot that no longer exists, or whose balance here is zero or negative, cannot be
			// altered; the grid is reloaded to drop it.
			if (objLote == null || dSaldo_Lote <= 0M)
			{
				Util.Mensagem.Exibir_Aviso("O lote " + sLote + " não tem mais saldo neste almoxarifado. A lista vai ser atualizada.");
				Atualizar_Grid();
				return;
			}

			// The dialog is prefilled with the current balance as quantity. The DateTime.MinValue
			// validity stored by Adicionar_Lote is shown as an empty date.
			frmManutencao_Lotes_Novo_Lote frm = new frmManutencao_Lotes_Novo_Lote
			{
				Produto = objProduto,
				Lote = sLote,
				Comprimento = objLote.Comprimento,
				Largura = objLote.Largura,
				Quantidade = dSaldo_Lote,
				Localizacao = objLote.Localizacao,
				Validade = objLote.Validade == DateTime.MinValue ? (DateTime?)null : objLote.Validade
			};
			frm.Preparar_Alteracao();
			frm.ShowDialog();

			if (frm.DialogResult != DialogResult.OK) { return; }

			try
			{
				Util.Trabalho.Iniciar();
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				// Only a changed number is checked, case-insensitively, so retyping the same
				// number in another case is not treated as a merge. The busy indicator is stopped
				// while the question is shown and restarted after a yes.
				if (!string.Equals(frm.Lote, sLote, StringComparison.OrdinalIgnoreCase) &&
					Carregar_Lote(objConexao, sProd_Pkey, frm.Lote) != null)
				{
					Util.Trabalho.Descansar();
					if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("O lote " + frm.Lote + " já existe neste produto. A quantidade vai ser somada a ele. Confirma?") == DialogResult.No)
					{
						objConexao.Fechar();
						return;
					}
					Util.Trabalho.Iniciar();
				}

				// The removal and the re-entry both run after this Transacao_Begin on the same
				// connection; the catch closes with Fechar_e_Rollback if either throws.
				objConexao.Transacao_Begin();

				// Example in Com_Movimento_Estoque mode: a lot with balance 10 edited to 8 posts a
				// saída of 10 and then an entrada of 8, leaving a net stock change of minus 2.
				Remover_Lote(objConexao, sProd_Pkey, sLote);
				Adicionar_Lote(objConexao, sProd_Pkey, frm.Lote, frm.Comprimento, frm.Largura, frm.Quantidade, frm.Localizacao, frm.Validade);

				objConexao.Transacao_Commit(false);
				objConexao.Fechar();
				Util.Trabalho.Descansar();
			}
			catch (Exception ex)
			{
				objConexao?.Fechar_e_Rollback();
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex);
			}

			// Reached on success and after a reported error, so the grid always reflects what was
			// committed.
			Atualizar_Grid();
		}


		/// <summary>
		/// Only the entrada type is required here. The same dialog instance is shown in a loop
		/// until the user cancels or a save finishes with a return other than Manter_Aberto.
		/// </summary>
		private void SimpleButton_Adicionar_Click(object sender, EventArgs e)
		{
			if (!Validar_Tipos_Movimento(true, false)) { return; }

			frmManutencao_Lotes_Novo_Lote frm = new frmManutencao_Lotes_Novo_Lote();

			// Preselects the product chosen in the filter. Otherwise the user picks it in the
			// dialog.
			if (this.uscFiltro_Produto_Persistencia_Simples_Produto.CALTARIX_Produto != null)
			{
				frm.Produto = this.uscFiltro_Produto_Persistencia_Simples_Produto.CALTARIX_Produto;
			}
			
			while (true)
			{
				frm.ShowDialog();

				if (frm.DialogResult != DialogResult.OK) { break; }
				// A service or descartável product re-opens the dialog instead of closing it.
				if (!Validar_Produto(frm.Produto.Pkey)) { continue; }

				bool bAdicionou_Lote = false;
				ConexaoSqlClient objConexao = null;

				try
				{
					Util.Trabalho.Iniciar();

					objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

					// The lot number is either typed or scanned in the dialog, or fetched from the
					// next-number procedure. Any other method leaves sLote empty, nothing is saved
					// and the dialog is shown again.
					string sLote = string.Empty;
					if (frm.Metodo_Sequenciamento_Lote == frmManutencao_Lotes_Novo_Lote.eMetodo.Manual_Com_Bipagem)
					{
						sLote = frm.Lote;
					}
					else if (frm.Metodo_Sequenciamento_Lote == frmManutencao_Lotes_Novo_Lote.eMetodo.Sequencia_Numerica)
					{
						sLote = Pegar_Proximo_Lote(objConexao, frm.Produto.Pkey);
					}

					if (!sLote.IsNullOrWhiteSpace())
					{
						DateTime? dValidade = frm.Validade;
						string sLocalizacao = frm.Localizacao;

						bool bSalvar = true;

						// For an existing lot the user decides whether to add to it. An empty
						// validity or blank localização is then filled from the existing lot,
						// though these values are only used if the answer is yes.
						clsLote objLote = Carregar_Lote(objConexao, frm.Produto.Pkey, sLote);
						if (objLote != null)
						{
							Util.Trabalho.Descansar();
							bSalvar = Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("O lote {0} já existe neste produto, com saldo de {1:N4}. Deseja somar a quantidade informada a ele?", sLote, objLote.Saldo)) == DialogResult.Yes;
							Util.Trabalho.Iniciar();

							if (dValidade == null && objLote.Validade != DateTime.MinValue)
							{
								dValidade = objLote.Validade;
							}

							if (sLocalizacao.IsNullOrWhiteSpace())
							{
								sLocalizacao = objLote.Localizacao;
							}
						}

						if (bSalvar)
						{
							// Adicionar_Lote opens and commits its own transaction here.
							// bAdicionou_Lote stays false if it throws, so the loop shows the
							// dialog again.
							Adicionar_Lote(objConexao, frm.Produto.Pkey, sLote, frm.Comprimento, frm.Largura, frm.Quantidade, sLocalizacao, dValidade);
							bAdicionou_Lote = true;
						}
					}

					objConexao.Fechar();
					Util.Trabalho.Descansar();
				}
				catch (Exception ex)
				{
					objConexao?.Fechar_e_Rollback();
					Util.Trabalho.Descansar();
					Util.Erros.Processar_Erro(ex);
				} 

				if (bAdicionou_Lote)
				{
					Atualizar_Grid();

					// After a successful save the dialog is reopened only for Manter_Aberto. For
					// scanned lots the number is cleared so the next scan starts empty.
					if (frm.Retorno != frmManutencao_Lotes_Novo_Lote.eRetorno.Manter_Aberto) { break; }

					if (frm.Metodo_Sequenciamento_Lote == frmManutencao_Lotes_Novo_Lote.eMetodo.Manual_Com_Bipagem)
					{
						frm.Lote = string.Empty;
					}
				}
			}
		}

		/// <summary>
		/// Removal needs only the saída type and a confirmation. It posts an exit of the lot's full
		/// current balance.
		/// </summary>
		private void SimpleButton_Remover_Click(object sender, EventArgs e)
		{
			if (this.gridView_Lotes.FocusedRowHandle < 0) { return; }


			if (!Validar_Tipos_Movimento(false, true)) { return; }

			string sProd_Pkey = this.gridView_Lotes.GetFocusedRowCellValue("prod_pkey").ToString();
			string sLote = this.gridView_Lotes.GetFocusedRowCellValue("loax_numero").ToString();

			if (!Validar_Produto(sProd_Pkey)) { return; }


			if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma movimentação de estoque com remoção do lote selecionado?") == DialogResult.No)
			{
				return;
			}

			ConexaoSqlClient objConexao = null;
			try
			{
				Util.Trabalho.Iniciar();
				objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

				// The balance is re-read inside the handler. A lot already emptied elsewhere is
				// reported instead of removed.
				decimal dSaldo_Lote = this.Pegar_Saldo_Lote(objConexao, sProd_Pkey, sLote);

				if (dSaldo_Lote <= 0M)
				{
					objConexao.Fechar();
					Util.Trabalho.Descansar();
					Util.Mensagem.Exibir_Aviso("O lote " + sLote + " não tem mais saldo neste almoxarifado. A lista vai ser atualizada.");
				}
				else
				{
					Remover_Lote(objConexao, sProd_Pkey, sLote);
					objConexao.Fechar();
					Util.Trabalho.Descansar();
				}
			}
			catch (Exception ex)
			{
				objConexao?.Fechar_e_Rollback();
				Util.Trabalho.Descansar();
				Util.Erros.Processar_Erro(ex);
			}

			// Runs after removal, after the warning and after an error, once the user has
			// confirmed.
			Atualizar_Grid();
		}

		/// <summary>
		/// An almoxarifado is required. The grid is loaded before the edit buttons are enabled, so
		/// they only become usable once myAlmoxarifado_Pkey has been set.
		/// </summary>
		private void SimpleButton_Atualizar_Click(object sender, EventArgs e)
		{
			if (this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Almoxarifado == null)
			{
				Util.Mensagem.Exibir_Aviso("Selecione um almoxarifado primeiro.");
				return;
			}

			this.Atualizar_Grid();
			this.Liberar_Campos(true);
		}

		#region ..:: UI

		private void Inicializar_Componentes()
		{
			simpleButton_Atualizar.CALTARIX_Ajustar_Icone(Resources.Icones_32.Atualizar);

			GridView_Atributos objAtributos = new GridView_Atributos
			{
				Editavel = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False
			};
			gridView_Lotes.CALTARIX_Ajustar_UI(objAtributos);

			this.simpleButton_Adicionar.Image = Resources.Icones_16.Adicionar;
			this.simpleButton_Remover.Image = Resources.Icones_16.Remover;
			this.simpleButton_Editar.Image = Resources.Icones_16.Editar;

			ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

			this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.CALTARIX_Permitir_Opcao_Todos = false;
			this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.CALTARIX_Carregar(objConexao);

			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.CALTARIX_Permitir_Opcao_Todos = false;
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.CALTARIX_Filtros.Gera_Nota = Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Todos;
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.CALTARIX_Filtros.Tipo = Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Saida;
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.CALTARIX_Carregar(objConexao, true);

			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.CALTARIX_Permitir_Opcao_Todos = false;
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.CALTARIX_Filtros.Gera_Nota = Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Todos;
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.CALTARIX_Filtros.Tipo = Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Tipo.Entrada;
			this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.CALTARIX_Carregar(objConexao, true);

			objConexao.Fechar();
			// Edit buttons stay disabled until the first successful Atualizar.
			Liberar_Campos(false);
		}

		/// <summary>
		/// Only the three edit buttons are toggled; Atualizar always stays enabled.
		/// </summary>
		private void Liberar_Campos(bool bLiberar)
		{
			this.simpleButton_Adicionar.Enabled = bLiberar;
			this.simpleButton_Remover.Enabled = bLiberar;
			this.simpleButton_Editar.Enabled = bLiberar;
		}

		#endregion

		#region ..:: Grid

		/// <summary>
		/// Does nothing without an almoxarifado. Its key must parse as a Guid for the procedure
		/// parameter.
		/// </summary>
		private void Atualizar_Grid()
		{
			if (this.uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Almoxarifado == null) { return; }

			Util.Trabalho.Iniciar();
			ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

			Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Lotes_Entrada_Saida_Atualizar_Grid");
			objSP.Adicionar_Parametro("@loax_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Almoxarifado.Pkey), false);

			// DBNull for the product parameter is passed when no product is chosen in the filter,
			// so the procedure receives no product restriction.
			if (this.uscFiltro_Produto_Persistencia_Simples_Produto.CALTARIX_Produto != null)
            {
				objSP.Adicionar_Parametro("@loax_prod_fkey", SqlDbType.Char, this.uscFiltro_Produto_Persistencia_Simples_Produto.CALTARIX_Produto.Pkey, false);
			}
			else
            {
				objSP.Adicionar_Parametro("@loax_prod_fkey", SqlDbType.Char, DBNull.Value, false);
			}

			objConexao.Carregar_Stored_Procedure(objSP);

			// Binds the first result table. Its columns must match the FieldName values of the
			// grid columns, including prod_pkey and loax_numero, which the handlers read.
			this.gridControl_Lotes.DataSource = objSP.Retorno_DataSet.Tables[0];

			// Set only after the procedure has returned. A failed load therefore leaves the
			// previous almoxarifado key in place.
			this.myAlmoxarifado_Pkey = uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Almoxarifado.Pkey;

			objConexao.Fechar();
			Util.Trabalho.Descansar();
		}

		#endregion

		#region ..:: Entradas e Saídas

		/// <summary>
		/// Balance, server date and average cost are read before the transaction starts. The saída
		/// type, kardex and lot link are written inside it. The whole current balance is what gets
		/// removed.
		/// </summary>
		private void Remover_Lote(ConexaoSqlClient objConexao, string sProd_Pkey, string sLote)
		{
			string sObservacao_Movimento = string.Empty;
			// The observation text records which mode produced the movement.
			if (this.myModo_Operacao == eLotes_Modo_Operacao.Indefinido) { throw new ParametroInvalido_Exception("Modo_Operacao"); }
			if (this.myModo_Operacao == eLotes_Modo_Operacao.Com_Movimento_Estoque) { sObservacao_Movimento = "SISTEMA: GERADO AUTOMATICAMENTE PELA TELA DE MANUTENÇÃO DE LOTES - MODO ENTRADA E SAÍDA COM MOVIMENTO DE ESTOQUE"; }
			else if (this.myModo_Operacao == eLotes_Modo_Operacao.Sem_Movimento_Estoque) { sObservacao_Movimento = "SISTEMA: GERADO AUTOMATICAMENTE PELA TELA DE MANUTENÇÃO DE LOTES - MODO ENTRADA E SAÍDA SEM MOVIMENTO DE ESTOQUE"; }


			clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao); objAlmoxarifado.Pkey = myAlmoxarifado_Pkey;
			clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao); objProduto.Pkey = sProd_Pkey; objProduto.Carregar();
			decimal dSaldo_Lote = objAlmoxarifado.Pegar_Saldo_Lote(objProduto, sLote);
			clsEstoque objEstoque = new clsEstoque(Util.Sessao.Sessao_Atual, objConexao);

			DateTime dData = objConexao.Pegar_Data_Servidor();
			decimal dCusto_Medio = objAlmoxarifado.Pegar_Custo_Medio(dData, objProduto);

			objConexao.Transacao_Begin();

			clsTipo_Movimento objTipo_Movimento = new clsTipo_Movimento(Util.Sessao.Sessao_Atual, objConexao) { Pkey = this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.CALTARIX_Tipo_Movimento.Pkey };
			objTipo_Movimento.Carregar();

			clsKardex objKardex = new clsKardex(Util.Sessao.Sessao_Atual, objConexao);
			// In Com_Movimento_Estoque mode the kardex takes the full balance at the average cost,
			// valued at the current server time.
			if (myModo_Operacao == eLotes_Modo_Operacao.Com_Movimento_Estoque)
			{
				objEstoque.Movimentar(dData, objTipo_Movimento, objAlmoxarifado, objProduto, null, "MANUTENÇÃO LOTES", dSaldo_Lote, dCusto_Medio, sObservacao_Movimento, null, null, out objKardex);
				objKardex?.Carregar();
			}
			else if (myModo_Operacao == eLotes_Modo_Operacao.Sem_Movimento_Estoque)
			{
				// In Sem_Movimento_Estoque mode one zero-quantity kardex per day, product,
				// almoxarifado and type is reused. Its time is fixed at 00:00:01, the same value
				// _Buscar_Registro_Kardex searches for: a server time of 14:35 becomes 00:00:01 of
				// the same day, so later calls that day find this record.
				if (!_Buscar_Registro_Kardex(objConexao, dData, objAlmoxarifado, objTipo_Movimento, objProduto, out objKardex))
				{
					objEstoque.Movimentar(Convert.ToDateTime(dData.ToString("yyyy-MM-dd 00:00:01")), objTipo_Movimento, objAlmoxarifado, objProduto, null, "MANUTENÇÃO LOTES", 0M, dCusto_Medio, sObservacao_Movimento, null, null, out objKardex);
					objKardex?.Carregar();
				}
			}
			// Throws if the chosen type produced no kardex, which rolls the operation back in the
			// caller's catch.
			Conferir_Kardex(objKardex, objTipo_Movimento);

			// The existing lot is loaded so that its dimensions go onto the link record.
			clsLote objLote = new clsLote(Util.Sessao.Sessao_Atual, objConexao); objLote.Numero = sLote; objLote.Produto = objProduto; objLote.Carregar();
			Vincular_Lote(objConexao, objLote, objKardex, objProduto, dSaldo_Lote);

			objConexao.Transacao_Commit(false);
		}

		/// <summary>
		/// Mirrors Remover_Lote with the entrada type. The lot object is built from the arguments
		/// rather than loaded, and dSaldo_Lote here is the quantity being added.
		/// </summary>
		private void Adicionar_Lote(ConexaoSqlClient objConexao, string sProd_Pkey, string sLote, decimal dComprimento, decimal dLargura, decimal dSaldo_Lote, string sLocalizacao, DateTime? dValidade)
		{
			string sObservacao_Movimento = string.Empty;
			if (this.myModo_Operacao == eLotes_Modo_Operacao.Indefinido) { throw new ParametroInvalido_Exception("Modo_Operacao"); }
			if (this.myModo_Operacao == eLotes_Modo_Operacao.Com_Movimento_Estoque) { sObservacao_Movimento = "SISTEMA: GERADO AUTOMATICAMENTE PELA TELA DE MANUTENÇÃO DE LOTES - MODO ENTRADA E SAÍDA COM MOVIMENTO DE ESTOQUE"; }
			else if (this.myModo_Operacao == eLotes_Modo_Operacao.Sem_Movimento_Estoque) { sObservacao_Movimento = "SISTEMA: GERADO AUTOMATICAMENTE PELA TELA DE MANUTENÇÃO DE LOTES - MODO ENTRADA E SAÍDA SEM MOVIMENTO DE ESTOQUE"; }


			clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao); objAlmoxarifado.Pkey = myAlmoxarifado_Pkey;
			clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao); objProduto.Pkey = sProd_Pkey; objProduto.Carregar();
			clsEstoque objEstoque = new clsEstoque(Util.Sessao.Sessao_Atual, objConexao);

			DateTime dData = objConexao.Pegar_Data_Servidor();
			decimal dCusto_Medio = objAlmoxarifado.Pegar_Custo_Medio(dData, objProduto);

			objConexao.Transacao_Begin();

			clsTipo_Movimento objTipo_Movimento = new clsTipo_Movimento(Util.Sessao.Sessao_Atual, objConexao) { Pkey = this.uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.CALTARIX_Tipo_Movimento.Pkey };
			objTipo_Movimento.Carregar();

			clsKardex objKardex = new clsKardex(Util.Sessao.Sessao_Atual, objConexao);
			if (myModo_Operacao == eLotes_Modo_Operacao.Com_Movimento_Estoque)
			{
				objEstoque.Movimentar(dData, objTipo_Movimento, objAlmoxarifado, objProduto, null, "MANUTENÇÃO LOTES", dSaldo_Lote, dCusto_Medio, sObservacao_Movimento, null, null, out objKardex);
				objKardex?.Carregar();
			}
			else if (myModo_Operacao == eLotes_Modo_Operacao.Sem_Movimento_Estoque)
			{
				if (!_Buscar_Registro_Kardex(objConexao, dData, objAlmoxarifado, objTipo_Movimento, objProduto, out objKardex))
				{
					objEstoque.Movimentar(Convert.ToDateTime(dData.ToString("yyyy-MM-dd 00:00:01")), objTipo_Movimento, objAlmoxarifado, objProduto, null, "MANUTENÇÃO LOTES", 0M, dCusto_Medio, sObservacao_Movimento, null, null, out objKardex);
					objKardex?.Carregar();
				}
			}
			Conferir_Kardex(objKardex, objTipo_Movimento);

			clsLote objLote = new clsLote(Util.Sessao.Sessao_Atual, objConexao);
			objLote.Numero = sLote;
			objLote.Produto = objProduto;
			objLote.Comprimento = dComprimento;
			objLote.Largura = dLargura;
			objLote.Localizacao = sLocalizacao;
			// A null validity is stored as DateTime.MinValue, which the edit and add handlers read
			// back as no validity.
			objLote.Validade = dValidade == null ? DateTime.MinValue : dValidade.Value;

			Vincular_Lote(objConexao, objLote, objKardex, objProduto, dSaldo_Lote);

			objConexao.Transacao_Commit(false);
		}

		/// <summary>
		/// Links the lot to the kardex with the given quantity and the lot's dimensions. The link
		/// is dated with the kardex's movement date, so a reused Sem_Movimento_Estoque record gives
		/// the link its 00:00:01 time.
		/// </summary>
		private void Vincular_Lote(ConexaoSqlClient objConexao, clsLote objLote, clsKardex objKardex, clsProduto objProduto, decimal dSaldo_Lote)
		{
			// vincular lote
			clsKardex_Lote objKardex_Lote = new clsKardex_Lote(Util.Sessao.Sessao_Atual, objConexao);

			objKardex_Lote.Kardex = objKardex;
			objKardex_Lote.Quantidade = dSaldo_Lote;
			objKardex_Lote.Comprimento = objLote.Comprimento;
			objKardex_Lote.Largura = objLote.Largura;
			objKardex_Lote.Lote = objLote;
			objKardex_Lote.Data_Movimento = objKardex.Data_Movimento;
			objKardex_Lote.Inserir();
		}

		/// <summary>
		/// A null kardex or one with an empty ID both mean the movement type did not post stock for
		/// this product.
		/// </summary>
		private void Conferir_Kardex(clsKardex objKardex, clsTipo_Movimento objTipo_Movimento)
		{
			if (objKardex == null || objKardex.ID.IsNullOrWhiteSpace())
			{
				throw new MensagemInformativa_Exception(
					"O tipo de movimento " + objTipo_Movimento.Nome.Trim() + 
					" não gerou movimento de estoque para este produto, por isso não pode receber lote. Escolha " +
					"um tipo de movimento que movimente estoque.");
			}
		}


		/// <summary>
		/// The product is given only its key, not loaded. The method returns null whenever
		/// clsLote.Carregar reports no match for that product and number.
		/// </summary>
		private clsLote Carregar_Lote(ConexaoSqlClient objConexao, string sProd_Pkey, string sLote)
		{
			clsLote objLote = new clsLote(Util.Sessao.Sessao_Atual, objConexao);
			objLote.Produto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao) { Pkey = sProd_Pkey };
			objLote.Numero = sLote;
			if (!objLote.Carregar())
			{
				return null;
			}
			return objLote;
		}

		/// <summary>
		/// Uses the almoxarifado from the last Atualizar, not the lookup's current value.
		/// </summary>
		private decimal Pegar_Saldo_Lote(ConexaoSqlClient objConexao, string sProd_Pkey, string sLote)
		{
			clsAlmoxarifado objAlmoxarifado = new clsAlmoxarifado(Util.Sessao.Sessao_Atual, objConexao);
			objAlmoxarifado.Pkey = myAlmoxarifado_Pkey;

			clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
			objProduto.Pkey = sProd_Pkey;
			objProduto.Carregar();

			return objAlmoxarifado.Pegar_Saldo_Lote(objProduto, sLote);
		}

		/// <summary>
		/// Expects the procedure to return at least one row with a Proximo column, and returns that
		/// value as text.
		/// </summary>
		private string Pegar_Proximo_Lote(ConexaoSqlClient objConexao, string sProd_Pkey)
		{
			Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Lotes_Entrada_Saida_Proximo_Lote");
			objSP.Adicionar_Parametro("@lote_prod_fkey", SqlDbType.Char, sProd_Pkey, false);
			objConexao.Carregar_Stored_Procedure(objSP);
			return objSP.Retorno_DataSet.Tables[0].Rows[0]["Proximo"].ToString();
		}


		/// <summary>
		/// Truncates the date to 00:00:01 of its day before searching. When a row is found it loads
		/// the kardex from the first row's kard_pkey; otherwise the out value is null and false is
		/// returned.
		/// </summary>
		private bool _Buscar_Registro_Kardex(ConexaoSqlClient objConexao, DateTime dData, clsAlmoxarifado objAlmoxarifado, clsTipo_Movimento objTipo_Movimento, clsProduto objProduto, out clsKardex objKardex)
		{
			dData = Convert.ToDateTime(dData.ToString("yyyy-MM-dd 00:00:01"));

			Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Lotes_Entrada_Saida_Buscar_Registro_Kardex");
			objSP.Adicionar_Parametro("@kard_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
			objSP.Adicionar_Parametro("@kard_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey), false);
			objSP.Adicionar_Parametro("@kard_data", SqlDbType.DateTime, dData, false);
			objSP.Adicionar_Parametro("@kard_moty_fkey", SqlDbType.Char, objTipo_Movimento.Pkey, false);
			objConexao.Carregar_Stored_Procedure(objSP);

			if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 0)
			{
				objKardex = new clsKardex(Util.Sessao.Sessao_Atual, objConexao);
				objKardex.ID = objSP.Retorno_DataSet.Tables[0].Rows[0]["kard_pkey"].ToString();
				objKardex.Carregar();
				return true;
			}
			else
			{
				objKardex = null;
				return false;
			}
		}


		#endregion

		#region ..:: Impressão

		/// <summary>
		/// The host passes its own ribbon page. Two groups are added: one with the direct-print and
		/// preview label buttons, and one with a button that closes the parent form.
		/// </summary>
		public void Criar_RibbonPage(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
		{
			BarButtonItem objBotao_Imprimir;
			BarButtonItem objBotao_Imprimir_Pre;
			BarButtonItem objBotao_Fechar;

			// l = lista

			// l.imprimir
			DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Principal = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Impressão", "objRibbonPageGroup_Principal");
			objRibbonPageGroup_Principal.Tag = "##";
			objBotao_Imprimir = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Etiqueta (Impressão Direta)", "barButtonItem_Imprimir", Resources.Icones_16.Imprimir, Resources.Icones_32.Imprimir, null, true);
			objBotao_Imprimir.ItemClick += (s, e) => { Imprimir_Etiqueta(true); };

			objBotao_Imprimir_Pre = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Etiqueta (Pré Visualizar)", "barButtonItem_Imprimir_Pre", Resources.Icones_16.Impressao_Visualizar, Resources.Icones_32.Impressao_Visualizar, null, true);
			objBotao_Imprimir_Pre.ItemClick += (s, e) => { Imprimir_Etiqueta(false); };


			// l.fechar
			DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
			objRibbonPageGroup_Fechar.Tag = "##";
			objBotao_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar);
			objBotao_Fechar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ObjBotao_Fechar_ItemClick);



		}

		/// <summary>
		/// Prints the label for the focused row's lot. The lot is loaded on a connection that is
		/// closed before the report is built.
		/// </summary>
		private void Imprimir_Etiqueta(bool bImpressao_Direta)
		{
			if (this.gridView_Lotes.FocusedRowHandle < 0) { return; }

			Util.Trabalho.Iniciar();
			ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

			clsLote objLote = new clsLote(Util.Sessao.Sessao_Atual, objConexao);
			clsProduto objProduto = new clsProduto(Util.Sessao.Sessao_Atual, objConexao);
			objProduto.Pkey = this.gridView_Lotes.GetFocusedRowCellValue("prod_pkey").ToString();
			objProduto.Carregar();

			objLote.Produto = objProduto;
			objLote.Numero = this.gridView_Lotes.GetFocusedRowCellValue("loax_numero").ToString();
			objLote.Carregar();

			objConexao.Fechar();

			BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports objCrReports = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
			// Single quotes in the lot number are doubled for the Crystal Reports formula; for
			// example AB'1 is written as 'AB''1'.
			objCrReports.CALTARIX_SelectionFormula = "{Lote.lote_numero} = '" + objLote.Numero.Replace("'", "''") + "' and {Lote.lote_prod_fkey} = '" + objLote.Produto.Pkey + "'";

			string sNome_Report = "Lote_Retalhos.rpt";

			// Rendering errors are returned rather than thrown. They are reported only after the
			// busy indicator has stopped, and a cancelled print dialog leaves this null so nothing
			// is reported.
			Exception exImpressao = null;
			if (!bImpressao_Direta)
			{
				exImpressao = objCrReports.CALTARIX_Renderizar_e_Exibir(sNome_Report, "");
			}
			else
			{
				if (printDialog.ShowDialog() == DialogResult.OK)
				{
					exImpressao = objCrReports.CALTARIX_Renderizar_e_Imprimir(sNome_Report, printDialog.PrinterSettings);
				}
			}

			Util.Trabalho.Descansar();
			if (exImpressao != null)
			{
				Util.Erros.Processar_Erro(exImpressao);
			}
		}

		#endregion

		/// <summary>
		/// Closes the whole form that hosts this control, not just the control.
		/// </summary>
		private void ObjBotao_Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.ParentForm.Close();
		}

	}

}
