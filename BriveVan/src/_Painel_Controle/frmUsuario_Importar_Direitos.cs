/*
 * Lets an operator pick a source user and a set of access categories, then copies those categories
 * from that user to every user in UsuariosDestino, all inside one database transaction. The
 * constructor builds the checklist of categories, three of which appear only for one customization
 * ID, and hands Salvar to a screen-setup extension together with the Ok option. Salvar checks the
 * source, the destinations and the checklist, asks for confirmation, then calls Importar_Direitos.
 * Importar_Direitos runs a stored procedure once per destination, reading each category flag
 * through EstaMarcado, and records one security event summarizing source, selection and
 * destinations before committing. The caller must fill UsuariosDestino before the form is
 * confirmed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Resources;
using BriveVan.Componentes.Extensoes;
using BriveVan.Consultas.Filtros;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace BriveVan._Painel_Controle
{
	public partial class frmUsuario_Importar_Direitos : XtraForm
	{
		/// <summary>
		/// Source user ID. Salvar sets it from the filter control before Importar_Direitos reads it
		/// for the lookups, procedure parameters and event key.
		/// </summary>
		private string usuarioOrigem;

		/// <summary>
		/// Salvar replaces this list with a de-duplicated copy, so a repeated ID is processed once;
		/// for example ["A","A","B"] becomes ["A","B"], and the confirmation asks about 2 users.
		/// </summary>
		public List<string> UsuariosDestino { get; set; } = new List<string>();

		public frmUsuario_Importar_Direitos()
		{
			InitializeComponent();
			Inicializar_Componentes();

			// Registering the source filter with the validator and running it wait for Shown,
			// after InitializeComponent and Inicializar_Componentes have built the controls.
			Shown += (s, e) =>
			{
				caltarixValidacao.CALTARIX_Adicionar_Controle(uscFiltro_Usuario_Persistencia_Simples_Usuario, "");
				caltarixValidacao.CALTARIX_Executar_Validacao(false);
			};
		}

		/// <summary>
		/// Finds the first checklist item whose value equals the key and returns its checked state.
		/// An unknown key returns false, which is how flags for items that were never added reach
		/// the procedure as false.
		/// </summary>
		private bool EstaMarcado(string valor)
		{
			for (int i = 0; i < checkedListBoxControl1.ItemCount; i++)
			{
				if (checkedListBoxControl1.GetItemValue(i).ToString() == valor)
					return checkedListBoxControl1.GetItemChecked(i);
			}

			return false;
		}

		private void Inicializar_Componentes()
		{
			this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok, Salvar);
			Icon = Icon.FromHandle(Icones_32.Usuario_Grupo.GetHicon());

			// Item values are the keys EstaMarcado looks up, and they match the procedure
			// parameter names without the @. Descriptions are what ObterParametrosMarcados writes
			// to the log.
			checkedListBoxControl1.Items.Clear();
			checkedListBoxControl1.Items.Add("copiar_menus", "Menus", CheckState.Unchecked, true);
			checkedListBoxControl1.Items.Add("copiar_diretivas", "Diretivas", CheckState.Unchecked, true);
			checkedListBoxControl1.Items.Add("copiar_grupos", "Grupos", CheckState.Unchecked, true);
			checkedListBoxControl1.Items.Add("copiar_configuracoes_usuario", "Configurações do Usuário", CheckState.Unchecked, true);
			checkedListBoxControl1.Items.Add("copiar_configuracoes_vendedor", "Configurações do Vendedor", CheckState.Unchecked, true);
			checkedListBoxControl1.Items.Add("copiar_acesso_BI", "Acesso BI", CheckState.Unchecked, true);
			checkedListBoxControl1.Items.Add("copiar_acesso_Dashboard", "Acesso Dashboard", CheckState.Unchecked, true);

			// Outside this customization these three items are absent, so EstaMarcado reports them
			// as unchecked.
			if (Util.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
			{
				checkedListBoxControl1.Items.Add("copiar_acesso_tipos_movimentos", "Acessos de Tipos de Movimentos", CheckState.Unchecked, true);
				checkedListBoxControl1.Items.Add("copiar_acesso_transferencia_almoxarifado", "Acessos de Transferência de Almoxarifado", CheckState.Unchecked, true);
				checkedListBoxControl1.Items.Add("copiar_acesso_posicao_item_pv", "Acessos de Posição do Item (Pedido de Venda)", CheckState.Unchecked, true);
			}
		}

		private void Salvar()
		{
			try
			{
				if (uscFiltro_Usuario_Persistencia_Simples_Usuario.Usuario == null)
				{
					Util.Mensagem.Exibir_Aviso("Informe o usuário de origem.");
					return;
				}

				usuarioOrigem = uscFiltro_Usuario_Persistencia_Simples_Usuario.Usuario.ID;

				if (UsuariosDestino == null || UsuariosDestino.Count == 0)
				{
					Util.Mensagem.Exibir_Aviso("Nenhum usuário destino informado.");
					return;
				}

				// Uses ordinal, case-sensitive string comparison, and it runs on the list before
				// duplicates are removed.
				if (UsuariosDestino.Contains(usuarioOrigem))
				{
					Util.Mensagem.Exibir_Aviso("O usuário de origem não pode estar marcado na lista de usuários.");
					return;
				}

				UsuariosDestino = UsuariosDestino.Distinct().ToList();

				if (UsuariosDestino.Count == 0)
				{
					Util.Mensagem.Exibir_Aviso("Nenhum usuário foi selecionado.");
					return;
				}

				if (checkedListBoxControl1.CheckedItems.Count == 0)
				{
					Util.Mensagem.Exibir_Aviso("Selecione ao menos um tipo de acesso para copiar.");
					return;
				}

				if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Deseja copiar os acessos para {UsuariosDestino.Count} usuário(s)?") != DialogResult.Yes)
					return;

				// Iniciar and Descansar bracket the import, and the form closes with OK only after
				// Importar_Direitos returns.
				Util.Trabalho.Iniciar(true);
				Importar_Direitos(UsuariosDestino);
				Util.Trabalho.Descansar();

				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				// After processing, the exception is rethrown, so it still reaches the caller.
				Util.Erros.Processar_Erro(ex);
				throw;
			}
		}

		/// <summary>
		/// Builds the selection text for the log from the descriptions of checked items, sorted
		/// alphabetically. For example, Menus and Grupos checked gives "Grupos, Menus", and nothing
		/// checked gives "Nenhum".
		/// </summary>
		private string ObterParametrosMarcados()
		{
			var selecionados = checkedListBoxControl1.Items.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>()
																											.Where(x => x.CheckState == CheckState.Checked)
																											.Select(x => x.Description)
																											.OrderBy(x => x)
																											.ToList();

			return selecionados.Count == 0 ? "Nenhum" : string.Join(", ", selecionados);
		}

		/// <summary>
		/// Doubles single quotes so an ID can sit inside a quoted SQL literal, for example O'Neil
		/// becomes O''Neil. Null is treated as empty.
		/// </summary>
		private static string Escapar_Sql(string valor)
		{
			return (valor ?? string.Empty).Replace("'", "''");
		}

		private void Importar_Direitos(List<string> destinos)
		{
			ConexaoSqlClient conexao = null;

			try
			{
				conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
				// The lookups, every procedure call and the event all run in this transaction. If
				// any destination throws, the commit is never reached.
				conexao.Transacao_Begin();

				string parametrosMarcados = ObterParametrosMarcados();

				string sqlUsuario = "SELECT cuse_alia FROM CALTARIX_User WHERE cuse_pkey = ";
				string usuarioOrigemExibicao = conexao.Pegar_Campo($"{sqlUsuario} '{Escapar_Sql(usuarioOrigem)}'").ToString().Trim();
				string usuarioDestinoExibicao = string.Empty;

				System.Text.StringBuilder sbUsuarios = new System.Text.StringBuilder();
				sbUsuarios.AppendLine($"Origem: {usuarioOrigemExibicao}|{usuarioOrigem}");
				sbUsuarios.AppendLine($"Seleção: {parametrosMarcados}");
				sbUsuarios.AppendLine("Destinos:");

				foreach (string usuario in destinos)
				{
					usuarioDestinoExibicao = conexao.Pegar_Campo($" {sqlUsuario} '{Escapar_Sql(usuario)}'").ToString().Trim();

					// One procedure call per destination. @mesclar is always false here, and every
					// destination gets the same flags from the current checklist.
					Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_clsUsuario_Importar_Direitos");
					sp.Adicionar_Parametro("@cuse_pkey_origem", SqlDbType.Char, usuarioOrigem, false);
					sp.Adicionar_Parametro("@cuse_pkey_destino", SqlDbType.Char, usuario, false);
					sp.Adicionar_Parametro("@mesclar", SqlDbType.Bit, false, false);

					sp.Adicionar_Parametro("@copiar_menus", SqlDbType.Bit, EstaMarcado("copiar_menus"), false);
					sp.Adicionar_Parametro("@copiar_diretivas", SqlDbType.Bit, EstaMarcado("copiar_diretivas"), false);
					sp.Adicionar_Parametro("@copiar_grupos", SqlDbType.Bit, EstaMarcado("copiar_grupos"), false);
					sp.Adicionar_Parametro("@copiar_configuracoes_usuario", SqlDbType.Bit, EstaMarcado("copiar_configuracoes_usuario"), false);
					sp.Adicionar_Parametro("@copiar_configuracoes_vendedor", SqlDbType.Bit, EstaMarcado("copiar_configuracoes_vendedor"), false);
					sp.Adicionar_Parametro("@copiar_acesso_BI", SqlDbType.Bit, EstaMarcado("copiar_acesso_BI"), false);
					sp.Adicionar_Parametro("@copiar_acesso_Dashboard", SqlDbType.Bit, EstaMarcado("copiar_acesso_Dashboard"), false);

					sp.Adicionar_Parametro("@copiar_acesso_tipos_movimentos", SqlDbType.Bit, EstaMarcado("copiar_acesso_tipos_movimentos"), false);
					sp.Adicionar_Parametro("@copiar_acesso_transferencia_almoxarifado", SqlDbType.Bit, EstaMarcado("copiar_acesso_transferencia_almoxarifado"), false);
					sp.Adicionar_Parametro("@copiar_acesso_posicao_item_pv", SqlDbType.Bit, EstaMarcado("copiar_acesso_posicao_item_pv"), false);
					conexao.Carregar_Stored_Procedure(sp);

					// A destination is logged only after its procedure call returns, in the same
					// alias|ID form as the origin line.
					sbUsuarios.AppendLine($"- {usuarioDestinoExibicao}|{usuario}");
				}

				// ===== LOG FINAL =====
				clsCALTARIX_Evento_Params_Full evento = new clsCALTARIX_Evento_Params_Full();
				// Yields the full type name plus this method's name, for example
				// "BriveVan._Painel_Controle.frmUsuario_Importar_Direitos.Importar_Direitos()".
				evento.Fonte = GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()";
				evento.Info_Observacoes = sbUsuarios.ToString().Trim();
				evento.Documento = string.Empty;
				evento.Info_Chave = usuarioOrigem;

				// The event is written through the same connection, so it is saved or lost
				// together with the copied rights.
				clsCALTARIX_Evento.Registrar_Evento(
						Util.Sessao.Sessao_Atual,
						conexao,
						eEventos.Seguranca_Importacao_Direitos,
						evento
				);

				conexao.Transacao_Commit(false);
			}
			catch (Exception ex)
			{
				Util.Erros.Processar_Erro(ex);
				throw;
			}
			finally
			{
				// The finally block runs on both success and failure, and closes the connection
				// only if it is still open.
				if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
					conexao.Fechar();
			}
		}
	}
}
