/*
 * Lists status records in a read-only grid and drives add, edit and delete through ribbon buttons.
 * The host calls Criar_Ribbon to build the buttons and store the ribbon, then Carregar, which
 * configures the grid once and fills it from a stored procedure. Focus, selection and filter
 * changes re-run Gerenciar_Ribbon, so Detalhes and Excluir are enabled only when exactly one key
 * is found. Edits and inserts open frmStatus_Pedido_Compra modally and reload the grid only when
 * it returns OK; deletes go straight through clsStatus_Pedido_Compra and then reload.
 */
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Compras.Manutencao_Status_Pedido_Compra
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Status_Pedido_Compra_Sintetico : UserControl
    {
        /// <summary>
        /// Set by Criar_Ribbon; until then Gerenciar_Ribbon has no ribbon to work with, and its
        /// catch leaves the buttons as they are.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Makes Carregar run Inicializar_Componentes only on the first call, so later calls just
        /// refresh the data.
        /// </summary>
        private bool myCarregado = false;

        public uscManutencao_Status_Pedido_Compra_Sintetico()
        {
            InitializeComponent();

            // Double-click reuses the Detalhes handler with null event args; that handler never
            // reads them.
            this.gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
            this.gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            this.gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            this.gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        /// <summary>
        /// Points the options bar at this grid, showing only its column, export and print buttons,
        /// and applies the non-editable, no-autofilter, search-panel look through ExtGridView
        /// before setting the initial button state.
        /// </summary>
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            //Atributos
            Componentes.Extensoes.ExtGridView.GridView_Atributos att = new Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, att);

            Gerenciar_Ribbon();
        }

        public void Carregar()
        {
            if (!myCarregado) Inicializar_Componentes();
            Atualizar_Grid();
            myCarregado = true;
        }

        private void Atualizar_Grid() => Atualizar_Grid(string.Empty);
        /// <summary>
        /// Rebinds the grid to the procedure's first result table. If an ID is given, it then
        /// focuses the first row whose buyst_id matches that ID, ignoring case: asked for "ab1", a
        /// row holding "AB1" matches because both sides become "AB1", and the loop stops there.
        /// With a blank ID, no row is focused explicitly.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            CALTARIX.ConexaoSqlClient Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            CALTARIX.Stored_Procedure SP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Status_Pedido_Compra_Sintetico_Atualizar_Grid");
            Conexao.Carregar_Stored_Procedure(SP);
            this.gridControl_Sintetico.DataSource = SP.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                for (int i = 0; i < this.gridView_Sintetico.RowCount; i++)
                {
                    if (this.gridView_Sintetico.GetRowCellValue(i, "buyst_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        this.gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            Conexao.Fechar();
            Conexao = null;

            Gerenciar_Ribbon();
        }

        private void Gerenciar_Ribbon()
        {
            // Any exception, such as one raised when this runs before Criar_Ribbon has set
            // myRibbonControl, is swallowed, leaving the buttons unchanged.
            try
            {
                // Both buttons are enabled only when exactly one buyst_id key comes back; zero or
                // several keys disable them.
                List<string> sIDs = ExtGridView.CALTARIX_Pegar_Chaves(this.gridView_Sintetico, "buyst_id", false);
                ((BarButtonItem)this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false)).Enabled = sIDs.Count == 1;
                ((BarButtonItem)this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir", false)).Enabled = sIDs.Count == 1;
            }
            catch { }
        }

        /// <summary>
        /// Stores the page's ribbon for Gerenciar_Ribbon. It then adds a Principal group with Novo,
        /// Detalhes and Excluir, and a Fechar group whose button closes the parent form.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            this.myRibbonControl = objRibbonPage.Ribbon;

            var objRibbonPageGroupPrincipal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroupPrincipal.Tag = "##";

            BarButtonItem objBotao_Novo = objRibbonPageGroupPrincipal.CALTARIX_Criar_Botao_Novo();
            objBotao_Novo.ItemClick += ObjBotao_Novo_ItemClick;

            BarButtonItem objBotao_Detalhes = objRibbonPageGroupPrincipal.CALTARIX_Criar_Botao_Detalhes();
            objBotao_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            BarButtonItem objBotao_Excluir = objRibbonPageGroupPrincipal.CALTARIX_Criar_Botao_Excluir();
            objBotao_Excluir.ItemClick += ObjBotao_Excluir_ItemClick;

            var objRibbonPageGroupFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroupFechar.Tag = "##";

            BarButtonItem objBotao_Fechar = objRibbonPageGroupFechar.CALTARIX_Criar_Botao_Fechar();
            objBotao_Fechar.ItemClick += (e, s) =>
            {
                this.ParentForm.Close();
            };
        }

        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative FocusedRowHandle means no data row is focused, so nothing is deleted.
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
                return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No)
                return;

            // The busy state starts only after the confirmation, so every path that reaches it
            // ends it in the finally block, even when Excluir throws.
            this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            string sItem = this.gridView_Sintetico.GetFocusedRowCellValue("buyst_id").ToString();

            CALTARIX.ConexaoSqlClient Conexao = null;

            try
            {
                Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                clsStatus_Pedido_Compra objClasse = new clsStatus_Pedido_Compra(Util.Sessao.Sessao_Atual, Conexao);
                objClasse.ID = sItem;
                objClasse.Excluir();

                // Reloads with no ID to refocus, since the deleted row is gone.
                Atualizar_Grid();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                Conexao?.Fechar();
                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
                return;

            // The general busy indicator covers only building and loading the dialog; it is ended
            // before ShowDialog blocks.
            Util.Trabalho.Iniciar();

            string sItem = this.gridView_Sintetico.GetFocusedRowCellValue("buyst_id").ToString();

            frmStatus_Pedido_Compra frmUtil = new frmStatus_Pedido_Compra();
            frmUtil.ID = sItem;
            frmUtil.Carregar();

            Util.Trabalho.Descansar();

            if (frmUtil.ShowDialog() == DialogResult.OK)
            {
                this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                // Passing the edited key refocuses its row after the reload; on any other result
                // the grid is left untouched.
                Atualizar_Grid(sItem);
                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The new form's ID is never set, so it stays string.Empty and Carregar is not called;
            // the reload afterwards focuses no particular row.
            frmStatus_Pedido_Compra frmUtil = new frmStatus_Pedido_Compra();
            if (frmUtil.ShowDialog() == DialogResult.OK)
            {
                this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
                Atualizar_Grid();
                this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }
    }
}
