/*
 * Lists departments in a grid filled from a stored procedure and adds ribbon buttons to create,
 * open, delete and close. A host must call Criar_Ribbon to set myRibbonControl and Carregar to
 * configure the grid once and load data. Gerenciar_Ribbon keeps the Details and Delete buttons
 * enabled only while exactly one department key is selected. Grid focus, selection and filter
 * events re-run it, and a double-click opens details. After a dialog returns OK or a delete
 * succeeds, the grid is reloaded; after an edit, the edited row is focused again by dept_pkey.
 */
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Cadastros.CRM.Manutencao_Departamento
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Departamento_Sintetico : UserControl
    {
        /// <summary>
        /// Set after the first Carregar, so later calls skip the one-time grid setup and only
        /// reload data.
        /// </summary>
        private bool myCarregado = false;

        public uscManutencao_Departamento_Sintetico()
        {
            InitializeComponent();

            // Reuses the Details button handler; passing null is fine because that handler never
            // reads its event args.
            gridView_Sintetico.DoubleClick += (s, ee) =>
            {
                ObjBotao_Detalhes_ItemClick(s, null);
            };

            // These three grid events can change which keys count as selected, so each recomputes
            // the ribbon button states.
            gridView_Sintetico.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            gridView_Sintetico.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            gridView_Sintetico.ColumnFilterChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };
        }

        private void Inicializar_Componentes()
        {
            // Hooks the options bar to this grid and shows only its columns, export and print
            // buttons.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            // Grid look and behaviour flags, applied in one call by CALTARIX_Ajustar_UI below.
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objAtributos);

            // If Criar_Ribbon has not run yet, myRibbonControl is still null; Gerenciar_Ribbon
            // swallows any exception, so setup continues.
            Gerenciar_Ribbon();
        }

        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();

            // Runs on every Carregar, so calling it again refreshes the list.
            Atualizar_Grid();

            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // An empty ID makes the overload skip its refocus loop.
            Atualizar_Grid("");
        }

        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // Buscar em stored-procedure
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // No parameters are added; only the first table of the returned DataSet is bound.
            CALTARIX.Stored_Procedure objProcedure = new CALTARIX.Stored_Procedure("sp_uscManutencao_Departamento_Sintetico_Atualizar_Grid");
            objConexao.Carregar_Stored_Procedure(objProcedure);

            gridControl_Sintetico.DataSource = objProcedure.Retorno_DataSet.Tables[0];

            // Selecionar item!
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Linear scan over the view's rows comparing dept_pkey case-insensitively, so
                // "ab12" matches "AB12"; the first match gets focus, and with no match focus stays
                // where rebinding left it.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "dept_pkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // The connection is closed only after the data is bound and the refocus is done.
            objConexao.Fechar();
            objConexao = null;

            // Gerenciar Ribbon
            Gerenciar_Ribbon();
        }

        private void Gerenciar_Ribbon()
        {
            try
            {
                // Enables both buttons only for exactly one key: one focused row gives Count 1 and
                // enables them, while zero or two selected keys disable them. Any exception, such
                // as a missing ribbon, leaves the buttons unchanged.
                List<string> myChaves = ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "dept_pkey");

                (ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Detalhes")).Enabled = (myChaves.Count == 1);
                (ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Excluir")).Enabled = (myChaves.Count == 1);
            }
            catch
            {
                // nada
            }
        }

        /// <summary>
        /// Stores the page's ribbon in myRibbonControl, which Gerenciar_Ribbon needs to find the
        /// buttons by name, so call this before button states matter.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Barra de ferramentas
            myRibbonControl = objRibbonPage.Ribbon;

            // Grupo de botões "Principal"
            RibbonPageGroup objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";
            var objBotao_Novo = (objRibbonPageGroup_Principal).CALTARIX_Criar_Botao_Novo();
            objBotao_Novo.ItemClick += ObjBotao_Novo_ItemClick;
            var objBotao_Detalhes = (objRibbonPageGroup_Principal).CALTARIX_Criar_Botao_Detalhes();
            objBotao_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;
            var objBotao_Excluir = (objRibbonPageGroup_Principal).CALTARIX_Criar_Botao_Excluir();
            objBotao_Excluir.ItemClick += ObjBotao_Excluir_ItemClick;

            // Grupo de botões "Fechar"
            RibbonPageGroup objRibbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";
            var objBotao_Fechar = (objRibbonPageGroup_Fechar).CALTARIX_Criar_Botao_Fechar();
            objBotao_Fechar.ItemClick += (e, s) =>
            {
                // Closing the hosting form is the only way this control closes itself.
                this.ParentForm.Close();
            };
        }

        /// <summary>
        /// Deletes the focused department after a yes/no confirmation, showing a busy state on the
        /// grid meanwhile. The finally block closes the connection and ends the busy state whether
        /// the delete succeeded or failed.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Validar
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            // Answering No leaves before the busy state starts, so there is nothing to undo.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No)
                return;

            ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Sintetico);

            string sID = gridView_Sintetico.GetFocusedRowCellValue("dept_pkey").ToString();

            // Excluir
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                BriveVan.Objetos.clsDepartamento objObjeto = new BriveVan.Objetos.clsDepartamento(Util.Sessao.Sessao_Atual, objConexao);

                objObjeto.ID = sID;
                objObjeto.Excluir();

                // Reloads without an ID because the deleted row no longer exists to refocus.
                Atualizar_Grid();
            }
            catch (Exception ex)
            {
                // Errors are passed to the shared error handler instead of propagating, and the
                // grid keeps its old data.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null)
                    objConexao.Fechar();
                ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Sintetico);
            }
        }

        /// <summary>
        /// Opens the focused department in frmDepartamento, loading it under a global busy
        /// indicator before the modal dialog is shown.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Validar
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            string sID = gridView_Sintetico.GetFocusedRowCellValue("dept_pkey").ToString();

            // Abrir formulário de detalhes
            frmDepartamento objForm = new frmDepartamento
            {
                ID = sID
            };
            objForm.Carregar();

            // The busy indicator must end before ShowDialog, or it would stay up while the user
            // edits.
            Util.Trabalho.Descansar();

            if (objForm.ShowDialog() == DialogResult.OK)
            {
                ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Sintetico);

                // Passes the edited ID so the same department is focused again after the reload.
                Atualizar_Grid(sID);

                ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Sintetico);
            }
        }

        /// <summary>
        /// Opens a blank form; on OK the grid is reloaded without refocusing, because this handler
        /// never learns the new record's ID.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Abrir formulário de detalhes
            frmDepartamento objForm = new frmDepartamento();

            if (objForm.ShowDialog() == DialogResult.OK)
            {
                ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Sintetico);

                Atualizar_Grid();

                ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Sintetico);
            }
        }
    }
}
