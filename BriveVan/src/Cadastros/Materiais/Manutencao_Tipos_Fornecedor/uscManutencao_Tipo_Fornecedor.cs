/*
 * Shows supplier types in a grid, with ribbon buttons to create, view, delete and close. The host
 * calls Criar_Ribbon to add the buttons and Carregar to fill the grid. The Load handler hooks the
 * navigation container's refresh and clear events. Atualizar_Grid reruns a stored procedure,
 * rebinds its first table and can focus one record by its dity_pkey. Novo and Detalhar open
 * frmTipo_Fornecedor as a modal dialog; on OK the grid reloads and focuses the ID the form
 * returns. The only state shared between calls is the myCarregado flag.
 */
using  BriveVan.Objetos;
using static CALTARIX.Winforms.Util;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Util;

namespace BriveVan.Cadastros.Materiais.Manutencao_Tipos_Fornecedor
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Tipo_Fornecedor : UserControl
    {

        #region Variaveis
        /// <summary>
        /// Set after the first Carregar. It keeps Inicializar_Componentes from running again, so
        /// the DoubleClick handler is attached only once. Without it, each reload would add one
        /// more handler, and a double click would open the detail form once per handler.
        /// </summary>
        bool myCarregado = false;
        #endregion
        #region Controladores

        public uscManutencao_Tipo_Fornecedor()
        {
            InitializeComponent();
        }

        private void uscManutencao_Tipo_Fornecedor_Load(object sender, EventArgs e)
        {
            // These subscriptions are made in Load, not in the constructor, so they are made when
            // the control is first shown rather than when it is built.
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid;
            uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Limpar_Filtros;
        }




        private void UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Limpar_Filtros(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// A refresh from the container reloads the data but passes an empty ID, so no row is
        /// focused on purpose.
        /// </summary>
        private void UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid(object sender, EventArgs e)
        {
            Atualizar_Grid(string.Empty);
        }








        /// <summary>
        /// Links the options panel to the grid view so that its column, expand, export and print
        /// buttons act on this grid. The edit, mark, unmark, process and collapse buttons are
        /// hidden. Then the grid's look is set through ExtGridView: read-only, auto-filter row,
        /// zebra rows and a footer, which shows the count summary set on the Nome column.
        /// </summary>
        private void Inicializar_Componentes()
        {
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Tipo_Fornecedor;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            var gridViewAttributes = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };

            ExtGridView.CALTARIX_Ajustar_UI(gridView_Tipo_Fornecedor, gridViewAttributes);
            gridView_Tipo_Fornecedor.DoubleClick += GridView_Tipo_Fornecedor_DoubleClick;



        }

        private void GridView_Tipo_Fornecedor_DoubleClick(object sender, EventArgs e)
        {
            Detalhar();
        }

        #endregion

        #region Atualizacao
        /// <summary>
        /// On the first call this sets up the grid and then loads it. Later calls only reload the
        /// data, and the ID passed is empty, so focus is not kept.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();
            Atualizar_Grid(string.Empty);

            myCarregado = true;

        }






        /// <summary>
        /// Brackets the work with Util.Trabalho.Iniciar and Descansar, which always come as a pair.
        /// It opens a new connection for each call and closes it at the end.
        /// </summary>
        private void Atualizar_Grid(string sID_Selecao)
        {
            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient ObjConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure ObjProcedure = new CALTARIX.Stored_Procedure("sp_uscManutencao_Tipo_Fornecedores_Atualizar");

            ObjConexao.Carregar_Stored_Procedure(ObjProcedure);

            // Rebinding the data source replaces every row. For that reason the search for the row
            // to focus has to run after this line, not before.
            gridControl_Tipo_Fornecedor.DataSource = ObjProcedure.Retorno_DataSet.Tables[0];
            //Selecao atual...
            if (!string.IsNullOrWhiteSpace(sID_Selecao))
            {
                // Walks the grid rows from 0 to RowCount - 1 and stops at the first match. The
                // comparison ignores case because both sides are upper-cased. For example, a
                // selection ID of "ab12" matches a row whose dity_pkey is "AB12". A blank or
                // whitespace-only ID skips the loop entirely.
                for (int i = 0; i < gridView_Tipo_Fornecedor.RowCount; i++)
                {
                    if (gridView_Tipo_Fornecedor.GetRowCellValue(i, "dity_pkey").ToString().ToUpper() == sID_Selecao.ToUpper())
                    {
                        gridView_Tipo_Fornecedor.FocusedRowHandle = i;
                        break;
                    }
                }

            }

            ObjConexao.Fechar();
            ObjConexao = null;
            Util.Trabalho.Descansar();
        }
        #endregion


        #region Menu

        /// <summary>
        /// Adds two groups to the given ribbon page, Principal and Fechar, and wires each button to
        /// a handler in this control. Both groups are tagged "##".
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            //Principal...

            DevExpress.XtraBars.Ribbon.RibbonPageGroup rpg_Principal =
                CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            rpg_Principal.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotao_Novo =
              CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(rpg_Principal, "Novo", "barButtonItem_Novo", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Novo, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Novo, null, true, false);
            objBotao_Novo.ItemClick += ObjBotao_Novo_ItemClick;


            DevExpress.XtraBars.BarButtonItem objBotao_Detalhar =
              CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(rpg_Principal, "Detalhar", "barButtonItem_Detalhe", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Detalhar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Detalhar, null, true, false);
            objBotao_Detalhar.ItemClick += ObjBotao_Detalhar_ItemClick;
            DevExpress.XtraBars.BarButtonItem objBotao_Excluir =
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(rpg_Principal, "Excluir", "barButtonItem_Excluir", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Excluir, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Excluir, null, true, false);
            objBotao_Excluir.ItemClick += ObjBotao_Excluir_ItemClick;


            //Fechar....
            DevExpress.XtraBars.Ribbon.RibbonPageGroup rpg_Fechar =
                     CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            rpg_Fechar.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBotao_Fechar_Chamado =
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(rpg_Fechar, "Fechar", "barButtonItem_Fechar", CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar, null, true, false);
            // The Fechar button closes the form that hosts this control.
            objBotao_Fechar_Chamado.ItemClick +=
            (dynamic, Event) => { ParentForm.Close(); };


        }

        /// <summary>
        /// The check only asks that at least one row is selected. The record that is deleted is the
        /// one in the focused row, found by its dity_pkey. Answering No to the confirmation leaves
        /// everything unchanged. After the delete, the grid reloads with no row focused. The
        /// deleting connection is closed only after that reload.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Tipo_Fornecedor.SelectedRowsCount > 0)
            {
                //Pergunta se confirma Exclusão?
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a exclusão do registro?") == DialogResult.No)
                {
                    return;
                }

                Util.Trabalho.Iniciar(true);
                CALTARIX.ConexaoSqlClient ObjConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsTipo_Fornecedor objTipo_Fornecedor = new clsTipo_Fornecedor(Util.Sessao.Sessao_Atual, ObjConexao);
                objTipo_Fornecedor.ID = gridView_Tipo_Fornecedor.GetFocusedRowCellValue("dity_pkey").ToString();
                objTipo_Fornecedor.Excluir();
                Util.Trabalho.Descansar();

                Atualizar_Grid(string.Empty);


                ObjConexao.Fechar();
            }
            else
                Util.Mensagem.Exibir_Aviso("Selecione um item da lista primeiro!", this);
        }

        /// <summary>
        /// The form is created while the work indicator is on. The indicator is turned off before
        /// the modal dialog opens, so it does not stay on while the user types. If the dialog ends
        /// with OK, the reload focuses the record ID the form reports.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Util.Trabalho.Iniciar(true);
            frmTipo_Fornecedor frmManutencao_Tipo_Fornecedor = new frmTipo_Fornecedor();
            Util.Trabalho.Descansar();
            if (frmManutencao_Tipo_Fornecedor.ShowDialog()
                        == DialogResult.OK)
            {

                Atualizar_Grid(frmManutencao_Tipo_Fornecedor.ID);


            }
        }




        private void ObjBotao_Detalhar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Detalhar();
        }

        /// <summary>
        /// Both the Detalhar button and a double click on the grid come here. The ID must be set
        /// before Carregar so that the form loads that record. The work indicator covers only the
        /// form's loading, not the time the dialog is open. If the dialog ends with OK, the grid
        /// reloads and focuses the same ID again.
        /// </summary>
        private void Detalhar()
        {
            if (gridView_Tipo_Fornecedor.SelectedRowsCount > 0)
            {



                Util.Trabalho.Iniciar(true);
                frmTipo_Fornecedor frmManutencao_Tipo_Fornecedor = new frmTipo_Fornecedor();
                frmManutencao_Tipo_Fornecedor.ID = gridView_Tipo_Fornecedor.GetFocusedRowCellValue("dity_pkey").ToString();

                frmManutencao_Tipo_Fornecedor.Carregar();


                Util.Trabalho.Descansar();
                if (frmManutencao_Tipo_Fornecedor.ShowDialog()
                        == DialogResult.OK)
                {

                    Atualizar_Grid(frmManutencao_Tipo_Fornecedor.ID);


                }
            }
            else
                Util.Mensagem.Exibir_Aviso("Selecione um item da lista primeiro!", this);


        }



        #endregion
    }
}
