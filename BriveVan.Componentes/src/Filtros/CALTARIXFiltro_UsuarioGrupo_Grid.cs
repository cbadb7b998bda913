using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.CALTARIXFormularios.Busca.Usuarios_Grupos;
using CALTARIX;
using CALTARIX.Resources.Idiomas;
using BriveVan.Global;
using BriveVan.Objetos;
using CALTARIX.Resources;

namespace BriveVan.Componentes.Filtros
{
	public partial class CALTARIXFiltro_UsuarioGrupo_Grid : UserControl
	{
		/// <summary>
		/// Exibir o título do grid?
		/// </summary>
		public bool CALTARIX_Exibir_Titulo_Grid
		{
			get => gridView_Usuario_Grupo.OptionsView.ShowViewCaption;
			set => gridView_Usuario_Grupo.OptionsView.ShowViewCaption = value;
		}

		/// <summary>
		/// Título do grid;
		/// </summary>
		public string CALTARIX_Titulo_Grid
		{
			get => gridView_Usuario_Grupo.ViewCaption;
			set => gridView_Usuario_Grupo.ViewCaption = value;
		}

		/// <summary>
		/// Permite múltiplas seleções
		/// </summary>
		public bool CALTARIX_Permitir_MultiSelecao { get; set; } = true;

		/// <summary>
		/// Tipo de Busca do Usuário e/ou Grupo
		/// </summary>
		public uscListagem_Usuarios_Grupos_Grid.eTipoBusca CALTARIX_TipoBusca { get; set; } = uscListagem_Usuarios_Grupos_Grid.eTipoBusca.Ambos;

		/// <summary>
		/// Itens;
		/// </summary>
		public List<clsItem> Itens { get; private set; } = new List<clsItem>();

		/// <summary>
		/// The designer sets a visible "#Titulo" caption and Inicializar_Componentes hides and
		/// clears it, so a host sets the title properties after construction.
		/// </summary>
		public CALTARIXFiltro_UsuarioGrupo_Grid()
		{
			InitializeComponent();
			Inicializar_Componentes();

			simpleButton_Usuario_Adicionar.Click += (s, e) =>
			{
				// Nothing changes unless the search dialog returns true.
				if (CALTARIXFormularios.CALTARIXFormularios.CALTARIX_Exibir_Buscar_Usuarios_Grupos(CALTARIX_Permitir_MultiSelecao, false, CALTARIX_TipoBusca, out List<BriveVan.Componentes.CALTARIXFormularios.Busca.Usuarios_Grupos.clsUsrGrpSelecionado_EventArgs> objLstSelecionados))
				{
					this.CALTARIX_Trabalho_Iniciar();

					foreach (var item in objLstSelecionados)
					{
						// An entry with both a user and a group counts as a user, and one with
						// neither is skipped.
						if (item.Usuario != null)
						{
							var newArgs = new CALTARIXAddUserGroup_EventArgs(item.Usuario);
							// Sucesso starts false, so an entry is added only when a
							// CALTARIX_Adicionou handler sets it to true. With no handler nothing
							// is added.
							CALTARIX_Adicionou?.Invoke(this, newArgs);

							if (newArgs.Sucesso)
								Adicionar(item.Usuario);
						}
						else if (item.Grupo != null)
						{
							var newArgs = new CALTARIXAddUserGroup_EventArgs(item.Grupo);
							CALTARIX_Adicionou?.Invoke(this, newArgs);

							if (newArgs.Sucesso)
								Adicionar(item.Grupo);
						}
					}

					this.CALTARIX_Trabalho_Descansar();
				}
			};

			simpleButton_Usuario_Remover.Click += (s, e) =>
			{
				// A negative handle means no data row is focused, so there is nothing to remove.
				if (gridView_Usuario_Grupo.FocusedRowHandle < 0) return;

				if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == GlobalUtil.Mensagem.WindowsDialogResult.No)
					return;

				this.CALTARIX_Trabalho_Iniciar();

				// ID and Tipo come from hidden grid columns bound to the clsItem properties of
				// those names.
				var sID = gridView_Usuario_Grupo.GetFocusedRowCellValue("ID").ToString();
				var sTipo = gridView_Usuario_Grupo.GetFocusedRowCellValue("Tipo").ToString();

				// Only "U" and "G" rows are handled. Any other Tipo leaves the list unchanged.
				if (sTipo == "U")
				{
					// The handler gets a new object holding only the ID, not the object that was
					// added.
					var objUsuario = new clsUsuario() { ID = sID };

					var newArgs = new CALTARIXAddUserGroup_EventArgs(objUsuario);
					CALTARIX_Removeu?.Invoke(this, newArgs);

					if (newArgs.Sucesso)
						Remover(sID);
				}
				else if (sTipo == "G")
				{
					var objGrupo = new clsGrupo(null) { ID = sID };

					var newArgs = new CALTARIXAddUserGroup_EventArgs(objGrupo);
					CALTARIX_Removeu?.Invoke(this, newArgs);

					if (newArgs.Sucesso)
						Remover(sID);
				}

				this.CALTARIX_Trabalho_Descansar();
			};
		}

		/// <summary>
		/// Inicializa os componentes
		/// </summary>
		private void Inicializar_Componentes()
		{
			var objAtributos = new ExtGridView.GridView_Atributos
			{
				Editavel = DefaultBoolean.False,
				Quebrar_Linha_Header = DefaultBoolean.False,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DefaultBoolean.False,
				Exibir_Indicador_Registro = DefaultBoolean.False,
				Exibir_Linhas_Horizontais = DefaultBoolean.False,
				Exibir_Linhas_Verticais = DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DefaultBoolean.False,
				Exibir_Rodape = DefaultBoolean.False,
				Exibir_Painel_Agrupamento = DefaultBoolean.False,
				Exibir_Checkbox_Selecao = false,
				Exibir_Foco_Na_Selecao = true,
			};
			gridView_Usuario_Grupo.CALTARIX_Ajustar_UI(objAtributos);

			//TITULO
			gridView_Usuario_Grupo.OptionsView.ShowViewCaption = false;
			gridView_Usuario_Grupo.ViewCaption = string.Empty;
		}

		/// <summary>
		/// Remove o item baseado no ID
		/// </summary>
		/// <param name="sID"></param>
		private void Remover(string sID)
		{
			var blnVeridocar = false;
			for (int i = 0; i < Itens.Count; i++)
			{
				var item = Itens[i];

				// IDs match without regard to case and only the first match is removed. The grid
				// refreshes only when something was removed.
				if (item.ID.ToUpper() == sID.ToUpper())
				{
					Itens.Remove(item);
					blnVeridocar = true;
					break;
				}
			}

			if (blnVeridocar)
				Atualizar_Grid();
		}

		/// <summary>
		/// Adiciona um usuário na lista.
		/// </summary>
		/// <param name="objUsuario">Usuário selecionado</param>
		public void Adicionar(clsUsuario objUsuario)
		{
			//VERIFICAR SE JÁ EXISTE O USUÁRIO;
			var blnExiste = true;
			// blnExiste stays true only when no item has this ID. The check ignores Tipo, so a
			// user whose ID equals a listed group's ID is not added.
			foreach (var item in Itens)
			{
				if (item.ID.ToUpper() == objUsuario.ID.ToUpper())
				{
					blnExiste = false;
					break;
				}
			}

			//ADICIONAR;
			if (blnExiste)
			{
				var objItem = new clsItem
				{
					ID = objUsuario.ID,
					Nome = objUsuario.Nome,
					Icone = Icones_16.Usuario,
					Tipo = "U"
				};

				Itens.Add(objItem);
				Atualizar_Grid();
			}
		}

		/// <summary>
		/// Adiciona um grupo.
		/// </summary>
		/// <param name="objGrupo">Grupo selecionado</param>
		public void Adicionar(clsGrupo objGrupo)
		{
			//VERIFICAR SE JÁ EXISTE O GRUPO;
			var blnExiste = true;
			foreach (var item in Itens)
			{
				if (item.ID.ToUpper() == objGrupo.ID.ToUpper())
				{
					blnExiste = false;
					break;
				}
			}

			//ADICIONAR;
			if (blnExiste)
			{
				var objItem = new clsItem
				{
					ID = objGrupo.ID,
					Nome = objGrupo.Nome,
					Icone = Icones_16.Usuario_Grupo,
					Tipo = "G"
				};

				Itens.Add(objItem);
				Atualizar_Grid();
			}
		}

		/// <summary>
		/// Apenas atualiza o grid;
		/// </summary>
		private void Atualizar_Grid()
		{
			// List<T> raises no change notifications, so RefreshDataSource is what makes the grid
			// show additions and removals.
			gridControl_Usuario_Grupo.DataSource = Itens;
			gridControl_Usuario_Grupo.RefreshDataSource();
		}

		public class clsItem
		{
			/// <summary>
			/// ID do usuário
			/// </summary>
			public string ID { get; set; } = string.Empty;

			/// <summary>
			/// Ícone
			/// </summary>
			public System.Drawing.Image Icone { get; set; }

			/// <summary>
			/// Nome do usuario
			/// </summary>
			public string Nome { get; set; } = string.Empty;

			/// <summary>
			/// Tipo
			/// U - Usuário
			/// G - Grupo
			/// </summary>
			public string Tipo { get; set; } = string.Empty;
		}

		/// <summary>
		/// SE INFORMADO O GRUPO, SIGNIFICA QUE O CARA QUER ADICIONAR O GRUPO;
		/// SE NÃO INFORMADO, É UM USUÁRIO;
		/// </summary>
		public class CALTARIXAddUserGroup_EventArgs : EventArgs
		{
			/// <summary>
			/// Objeto do usuário selecionado;
			/// </summary>
			public clsUsuario Usuario { get; private set; }

			/// <summary>
			/// Objeto do grupo selecionado;
			/// </summary>
			public clsGrupo Grupo { get; private set; }

			/// <summary>
			/// Permite adicionar o usuário;
			/// </summary>
			public bool Sucesso { get; set; }

			public CALTARIXAddUserGroup_EventArgs(clsUsuario Usuario)
			{
				this.Usuario = Usuario;
				Grupo = null;
			}

			public CALTARIXAddUserGroup_EventArgs(clsGrupo Grupo)
			{
				Usuario = null;
				this.Grupo = Grupo;
			}
		}

		/// <summary>
		/// Raised once per entry before it is added or removed, and a handler allows the change by
		/// setting Sucesso to true. Calling Adicionar directly does not raise it.
		/// </summary>
		public event EventHandler<CALTARIXAddUserGroup_EventArgs> CALTARIX_Adicionou;
		public event EventHandler<CALTARIXAddUserGroup_EventArgs> CALTARIX_Removeu;
	}
}
