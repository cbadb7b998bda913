/*
 * Shows rows of the stored procedure sp_uscManutencao_Concorrentes_Sintetico_Atualizar_Grid in a
 * grid with ID, code and name columns, and lets the user open, create or delete the focused record
 * through ribbon buttons that the host adds with Criar_Ribbon. The host calls Carregar, which sets
 * up the options toolbar and grid look on the first call only and reloads the grid on every call.
 * Refresh events from the filter container and the Details and New dialogs all go back through
 * Atualizar_Grid. Deleting a record that is still in use first opens a migration dialog, moves its
 * records to the chosen target inside a transaction, then deletes and commits.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using Util;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Resources;
using CALTARIX.Winforms.Util;

namespace BriveVan.Cadastros.CRM.Manutencao_Concorrentes
{
    public partial class uscManutencao_Concorrentes_Sintetico : UserControl
    {
        /// <summary>
        /// Set only after the first full Carregar, so later calls skip Inicializar_Componentes; if
        /// Atualizar_Grid throws, the flag stays false and the next Carregar sets things up again.
        /// </summary>
        private bool myCarregado = false;

        public uscManutencao_Concorrentes_Sintetico()
        {
            InitializeComponent();

            // The filter container drives reloads and filter clearing, and a double-click reuses
            // the Details handler with null event args, which that handler never reads.
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { Atualizar_Grid(); };
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { Limpar_Filtros(); };
            gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
        }

        private void Limpar_Filtros()
        {
        }

        private void Inicializar_Componentes()
        {

            // Binds the options toolbar to this grid view; the flags below choose which of its
            // buttons appear, here columns, expand, export and print.
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
            };
            // Applies the whole attribute set above to gridView_Sintetico in one call, after the
            // toolbar is bound.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objGridView_Atributos);

            Limpar_Filtros();
        }

        public void Carregar()
        {
            // Setup runs once, but the grid is reloaded on every call.
            if (!myCarregado) Inicializar_Componentes();

            Atualizar_Grid();


            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            CALTARIX.Stored_Procedure objProcedure = new CALTARIX.Stored_Procedure("sp_uscManutencao_Concorrentes_Sintetico_Atualizar_Grid");
            objConexao.Carregar_Stored_Procedure(objProcedure);

            // Columns find their values by FieldName, so the first result table must contain
            // cconc_id, cconc_codigo and cconc_nome; cconc_id is also read by the Delete and
            // Details handlers.
            gridControl_Sintetico.DataSource = objProcedure.Retorno_DataSet.Tables[0];

            objConexao.Fechar();
            objConexao = null;

            Trabalho.Descansar();
        }

        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Principal = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            BarButtonItem objBotao_Novo = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Novo", "barButtonItem_Novo", eIcones_ImageIndex_16_32.EVRANO_Editar_Add_1, eIcones_ImageIndex_16_32.EVRANO_Editar_Add_1);
            objBotao_Novo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Novo_ItemClick);

            BarButtonItem objBotao_Detalhes = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Detalhes", "barButtonItem_Detalhes", eIcones_ImageIndex_16_32.EVRANO_Visualizar_1, eIcones_ImageIndex_16_32.EVRANO_Visualizar_1);
            objBotao_Detalhes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Detalhes_ItemClick);


            BarButtonItem objBotao_Excluir = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Excluir", "barButtonItem_Excluir", eIcones_ImageIndex_16_32.EVRANO_Excluir_1, eIcones_ImageIndex_16_32.EVRANO_Excluir_1);
            objBotao_Excluir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Excluir_ItemClick);

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";
            BarButtonItem objBotao_Fechar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.EVRANO_Sair_Porta_Verde, eIcones_ImageIndex_16_32.EVRANO_Sair_Porta_Verde);
            // Closes the form that hosts this control, not just the control.
            objBotao_Fechar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler((e, s) =>
            {
                this.ParentForm.Close();
            });
        }

        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // In DevExpress grids, group rows also have negative handles, so a focused group row
            // stops the action too.
            if (gridView_Sintetico.FocusedRowHandle < 0) return; // Nada selecionado
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No) return; // Botão NÃO

            Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The record object shares objConexao, so the transfer and the delete below run on the
            // same connection and, in the migration path, in the same transaction.
            BriveVan.Objetos.clsConcorrente objConcorrente = new BriveVan.Objetos.clsConcorrente(Util.Sessao.Sessao_Atual, objConexao);
            objConcorrente.ID = gridView_Sintetico.GetFocusedRowCellValue("cconc_id").ToString();

            // A record in use needs a target chosen in frmConcorrente_Migracao; Cancel closes the
            // connection and returns before anything is changed.
            if (objConcorrente.Possui_Registro_Em_Uso())
            {
                frmConcorrente_Migracao frm = new frmConcorrente_Migracao();
                frm.ID = objConcorrente.ID;
                frm.Carregar();
                // Released before the modal dialog and started again after it.
                Trabalho.Descansar();
                if (frm.ShowDialog() == DialogResult.Cancel)
                {
                    objConexao.Fechar();
                    return;
                }
                Trabalho.Iniciar(true);

                objConexao.Transacao_Begin();
                // The target object is built with a null session and carries only the chosen ID.
                objConcorrente.Transferir_Registros_Para(new BriveVan.Objetos.clsConcorrente((BriveVan.Objetos.clsSessao)null) { ID = frm.ID_Selecionado });
            }


            objConcorrente.Excluir();


            // Only the migration path opens a transaction, so a plain delete reaches this point
            // with no commit.
            if (objConexao.Em_Transacao)
            {
                objConexao.Transacao_Commit(false);
            }
            objConexao.Fechar();

            // Reloads on a new connection, after this one is closed, so the deleted row drops out
            // of the grid.
            Atualizar_Grid();
            Trabalho.Descansar();


        }

        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            Trabalho.Iniciar(true);

            frmConcorrente frm = new frmConcorrente();
            // The form loads by ID before it is shown; only an OK result reloads the grid.
            frm.ID = gridView_Sintetico.GetFocusedRowCellValue("cconc_id").ToString();
            frm.Carregar();
            Trabalho.Descansar();
            if (frm.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }

        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A new record opens the form with no ID and without calling Carregar, unlike the
            // Details path.
            frmConcorrente frm = new frmConcorrente();
            if (frm.ShowDialog() == DialogResult.OK) Atualizar_Grid();
        }
    }
}
