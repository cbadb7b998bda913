/*
 * Shows a list of users and groups and lets the user add or remove entries, asking host code to
 * approve each change first. Adicionar opens a search dialog and raises CALTARIX_Adicionou for
 * each returned user or group. Remover works on the focused row and raises CALTARIX_Removeu. In
 * both cases the in-memory Itens list changes only if a handler sets Sucesso to true. After a
 * change, Itens is rebound to the grid, with the Tipo column telling users ("U") from groups
 * ("G").
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using Control = System.Windows.Forms.Control;

namespace BriveVan.Componentes.Filtros
{    
    public partial class CALTARIXFiltro_UsuarioGrupo_Grid : UserControl
    {
        #region [DEFS]

        /// <summary>
        /// Reads and writes the grid view's caption visibility directly, so the value survives only
        /// as long as no other code resets OptionsView.
        /// </summary>
        public bool CALTARIX_Exibir_Titulo_Grid
        {
            get { return gridView_Usuario_Grupo.OptionsView.ShowViewCaption; }
            set { gridView_Usuario_Grupo.OptionsView.ShowViewCaption = value; }
        }
        public string CALTARIX_Titulo_Grid
        {
            get { return gridView_Usuario_Grupo.ViewCaption; }
            set { gridView_Usuario_Grupo.ViewCaption = value; }
        }
        public bool CALTARIX_Permitir_MultiSelecao { get; set; } = true;

        /// <summary>
        /// Passed unchanged to the search dialog to choose what kinds of entries it lists; defaults
        /// to Ambos.
        /// </summary>
        public CALTARIXFormularios.Busca.Usuarios_Grupos.uscListagem_Usuarios_Grupos_Grid.eTipoBusca CALTARIX_TipoBusca { get; set; } = CALTARIXFormularios.Busca.Usuarios_Grupos.uscListagem_Usuarios_Grupos_Grid.eTipoBusca.Ambos;

        public event EventHandler<CALTARIXAddUserGroup_EventArgs> CALTARIX_Adicionou;
        public event EventHandler<CALTARIXAddUserGroup_EventArgs> CALTARIX_Removeu;

        /// <summary>
        /// This is the same list that is bound as the grid's DataSource, so edits made from outside
        /// appear only after the grid is refreshed.
        /// </summary>
        public List<clsItem> Itens { get; private set; } = new List<clsItem>();

        #endregion //[DEFS]
        #region [INITIALIZES]

        public CALTARIXFiltro_UsuarioGrupo_Grid()
        {
            InitializeComponent();

            Inicializar_Componentes();

            simpleButton_Usuario_Adicionar.Click += (s, e) =>
            {
                // The dialog's result gates the whole block; lstRecebido is only read when it
                // returns true, and the multi-selection flag is passed through from
                // CALTARIX_Permitir_MultiSelecao.
                if (CALTARIXFormularios.CALTARIXFormularios.CALTARIX_Exibir_Buscar_Usuarios_Grupos(CALTARIX_Permitir_MultiSelecao, false, CALTARIX_TipoBusca, out var lstRecebido))
                {
                    this.CALTARIX_Trabalho_Iniciar();
                    foreach (var itemSelecionado in lstRecebido)
                    {
                        // Each selected entry is treated as a user if Usuario is set, otherwise as
                        // a group; entries with neither set are skipped.
                        if (itemSelecionado.Usuario != null)
                        {
                            var oEvent = new CALTARIXAddUserGroup_EventArgs(itemSelecionado.Usuario);
                            CALTARIX_Adicionou?.Invoke(this, oEvent);
                            // Sucesso starts false, so with no subscriber to CALTARIX_Adicionou
                            // nothing is ever added.
                            if (oEvent.Sucesso)
                            {
                                this.Adicionar(itemSelecionado.Usuario);
                            }
                        }
                        else if (itemSelecionado.Grupo != null)
                        {
                            var oEvent = new CALTARIXAddUserGroup_EventArgs(itemSelecionado.Grupo);
                            CALTARIX_Adicionou?.Invoke(this, oEvent);
                            if (oEvent.Sucesso)
                            {
                                this.Adicionar(itemSelecionado.Grupo);
                            }
                        }
                    }
                    this.CALTARIX_Trabalho_Descansar();
                }
            };
            simpleButton_Usuario_Remover.Click += (s, e) =>
            {
                // A negative handle means no data row is focused, so there is nothing to remove.
                if (gridView_Usuario_Grupo.FocusedRowHandle < 0)
                    return;

                var res = global::BriveVan.Global.GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024);
                if (res == global::BriveVan.Global.GlobalUtil.Mensagem.WindowsDialogResult.Não)
                    return;

                this.CALTARIX_Trabalho_Iniciar();
                // ID and Tipo are hidden columns bound to clsItem, so they can be read even though
                // only Icone and Nome are shown.
                var sID = gridView_Usuario_Grupo.GetFocusedRowCellValue("ID").ToString();
                var sTipo = gridView_Usuario_Grupo.GetFocusedRowCellValue("Tipo").ToString();
                if (sTipo == "U")
                {
                    // The event carries a new object with only ID filled, not the original user;
                    // handlers must look up anything else they need.
                    var oEvent = new CALTARIXAddUserGroup_EventArgs(new Objetos.clsUsuario { ID = sID });
                    CALTARIX_Removeu?.Invoke(this, oEvent);
                    if (oEvent.Sucesso)
                    {
                        Remover(sID);
                    }
                }
                else if (sTipo == "G")
                {
                    var oEvent = new CALTARIXAddUserGroup_EventArgs(new Objetos.clsGrupo(null) { ID = sID });
                    CALTARIX_Removeu?.Invoke(this, oEvent);
                    if (oEvent.Sucesso)
                    {
                        Remover(sID);
                    }
                }
                this.CALTARIX_Trabalho_Descansar();
            };
        }
        private void Inicializar_Componentes()
        {
            //grid
            var oGridAttributes = new Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
            };
            // The caption settings are written after the shared attributes are applied, so the
            // title stays off and empty until a caller sets the two title properties.
            gridView_Usuario_Grupo.CALTARIX_Ajustar_UI(oGridAttributes);

            gridView_Usuario_Grupo.OptionsView.ShowViewCaption = false;
            gridView_Usuario_Grupo.ViewCaption = string.Empty;
        }

        #endregion //[INITIALIZES]
        #region [FUNCTIONS]

        /// <summary>
        /// Matching ignores case by comparing upper-cased IDs; only the first match is removed, and
        /// the grid is refreshed only when something was removed.
        /// </summary>
        private void Remover(string sID)
        {
            var bExiste = false;
            for (int i = 0; i < Itens.Count; i++)
            {
                if (Itens[i].ID.ToUpper() == sID.ToUpper())
                {
                    Itens.Remove(Itens[i]);
                    bExiste = true;
                    break;
                }
            }
            if (bExiste)
            {
                Atualizar_Grid();
            }
        }
        public void Adicionar(Objetos.clsUsuario objUsuario)
        {
            // bExiste stays true only when no current item has the same ID ignoring case, so a
            // duplicate ID never adds a second row and does not refresh the grid.
            var bExiste = true;

            foreach (var oItem in Itens)
            {
                if (oItem.ID.ToUpper() == objUsuario.ID.ToUpper())
                {
                    bExiste = false;
                    break;
                }
            }
            if (bExiste)
            {
                var oItem = new clsItem();
                oItem.ID = objUsuario.ID;
                oItem.Nome = objUsuario.Nome;
                oItem.Icone = CALTARIX.Resources.Icones_16.Usuario;
                oItem.Tipo = "U"; // U = Usuario | G = Grupo

                Itens.Add(oItem);

                Atualizar_Grid();
            }
        }
        /// <summary>
        /// Works like the user overload, but tags the row "G" with the group icon; IDs share one
        /// namespace, so a group cannot be added if a user with the same ID is already listed.
        /// </summary>
        public void Adicionar(Objetos.clsGrupo objGrupo)
        {
            var bExiste = true;

            foreach (var oItem in Itens)
            {
                if (oItem.ID.ToUpper() == objGrupo.ID.ToUpper())
                {
                    bExiste = false;
                    break;
                }
            }
            if (bExiste)
            {
                var oItem = new clsItem();
                oItem.ID = objGrupo.ID;
                oItem.Nome = objGrupo.Nome;
                oItem.Icone = CALTARIX.Resources.Icones_16.Usuario_Grupo;
                oItem.Tipo = "G"; // U = Usuario | G = Grupo

                Itens.Add(oItem);

                Atualizar_Grid();
            }
        }
        /// <summary>
        /// List&lt;T&gt; raises no change notifications, so after each change the list is assigned
        /// again and RefreshDataSource is called to redraw the rows.
        /// </summary>
        private void Atualizar_Grid()
        {
            gridControl_Usuario_Grupo.DataSource = Itens;
            gridControl_Usuario_Grupo.RefreshDataSource();
        }

        #endregion //[FUNCTIONS]
        #region [CLASSES]

        /// <summary>
        /// One grid row; Tipo holds "U" or "G", and Icone fills the fixed 40-pixel first column.
        /// </summary>
        public class clsItem
        {
            public string ID { get; set; } = string.Empty;
            public string Nome { get; set; } = string.Empty;
            public Image Icone { get; set; }
            public string Tipo { get; set; } = string.Empty;
        }
        /// <summary>
        /// Each constructor fills exactly one of Usuario or Grupo. A handler approves the change by
        /// setting Sucesso to true.
        /// </summary>
        public class CALTARIXAddUserGroup_EventArgs : EventArgs
        {
            public Objetos.clsUsuario Usuario { get; private set; }
            public Objetos.clsGrupo Grupo { get; private set; }
            public bool Sucesso { get; set; } = false;
            public CALTARIXAddUserGroup_EventArgs(Objetos.clsUsuario Usuario)
            {
                this.Usuario = Usuario;
                this.Grupo = null;
            }
            public CALTARIXAddUserGroup_EventArgs(Objetos.clsGrupo Grupo)
            {
                this.Usuario = null;
                this.Grupo = Grupo;
            }
        }

        #endregion //[CLASSES]
    }
}
