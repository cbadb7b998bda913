/*
 * Lists CRM sales projects for one seller over a period in a read-only grid, and adds ribbon
 * buttons to refresh the list, open the focused project or create a new one. The constructor
 * builds the designer controls, then adjusts the grid and its options bar, and wires a
 * double-click to the same handler as the Detalhar button. Processar saves the period and seller
 * in fields before loading, so the Atualizar button can later rerun the same query through
 * _Processar with a connection of its own.
 */
using System;
using System.ComponentModel;
using System.Data;
using CALTARIX;
using CALTARIX.Winforms;
using DevExpress.XtraBars.Ribbon;
using System.Windows.Forms;

using DevExpress.XtraEditors;



namespace BriveVan.Consultas.GR
{
    [ToolboxItem(false)]
    public partial class   uscGR_Vendas_CRM_Projetos : UserControl
    {

        

        /// <summary>
        /// Parsed into a Guid at the end of Inicializar_Componentes and passed, with the logged-on
        /// user, to the options bar to load saved grid layouts; it must be valid Guid text or the
        /// constructor throws FormatException.
        /// </summary>
        private const string myGrid_Layout_ID = "27046527-26F5-4FFE-A87C-D43C6C790C20";
        /// <summary>
        /// Set only by Processar and read by the Atualizar handler to repeat the last query.
        /// </summary>
        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;
        /// <summary>
        /// Stays null until Processar runs, and _Processar reads its ID, so the Atualizar button
        /// needs Processar to have been called first.
        /// </summary>
        private BriveVan.Objetos.clsVendedor myVendedor = null;



        //--------------------------------------------
        public uscGR_Vendas_CRM_Projetos()
        {
            // Must come first, because Inicializar_Componentes and the DoubleClick wiring use the
            // grid view and options bar that this call creates.
            InitializeComponent();

            this.Inicializar_Componentes();

            // The lambda adapts the view's EventHandler signature to the ribbon handler and passes
            // null event args, which ObjBotao_Detalhar_ItemClick never reads, so a double-click
            // opens the focused project.
            gridView_Sintetico.DoubleClick += new EventHandler((s, e) => this.ObjBotao_Detalhar_ItemClick(s, null));
        }




        //--------------------------------------------
        private void Inicializar_Componentes()
        {
            // Makes the control fill its host, whatever the designer size of 804 by 361.
            this.Dock = DockStyle.Fill;

            //--------------------------------------
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos myGridView_Sintetico_Attr = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos();
            // This setting overrides the designer's OptionsBehavior.Editable, so
            // the runtime setting is the one that holds. The same applies to the auto-filter row,
            // which the designer turns on and this code turns off below.
            myGridView_Sintetico_Attr.Editavel = DevExpress.Utils.DefaultBoolean.False;
            myGridView_Sintetico_Attr.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False;
            myGridView_Sintetico_Attr.Quebrar_Linha_Row = false;
            myGridView_Sintetico_Attr.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            myGridView_Sintetico_Attr.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True;

            myGridView_Sintetico_Attr.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False;
            myGridView_Sintetico_Attr.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True;
            myGridView_Sintetico_Attr.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False;
            myGridView_Sintetico_Attr.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
            myGridView_Sintetico_Attr.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True;

            myGridView_Sintetico_Attr.Exibir_Checkbox_Selecao = false;
            myGridView_Sintetico_Attr.Exibir_Foco_Na_Selecao = true;
            myGridView_Sintetico_Attr.Exibir_Painel_Busca = true;

            // The attribute object only holds the choices; none of them reaches the grid view
            // until this call applies them.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, myGridView_Sintetico_Attr);

            //--------------------------------------
            this.caltarixOpcoesGridView.CALTARIX_GridView_Controlado = this.gridView_Sintetico;

            // The line above binds the options bar to this view, which the designer leaves null;
            // these flags turn on the columns, export and print buttons, which the designer does
            // not set, while the rest repeat the designer's false.
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = false;

            // Runs last, after the bar is linked to the view, so the layouts loaded for the
            // logged-on user are applied to gridView_Sintetico.
            this.caltarixOpcoesGridView.CALTARIX_Carregar_Layouts(new Guid(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
        }


        //--------------------------------------------
        public void Processar(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, BriveVan.Objetos.clsVendedor objVendedor)
        {
            // Saved before the query so Atualizar can replay the same period and seller; the
            // connection is not saved, so the caller keeps it and is the one to close it.
            myData_Inicial = dData_Inicial;
            myData_Final = dData_Final;
            myVendedor = objVendedor;

            _Processar(objConexao, dData_Inicial, dData_Final, objVendedor);
        }

        private void _Processar(ConexaoSqlClient objConexao, DateTime dData_Inicial, DateTime dData_Final, BriveVan.Objetos.clsVendedor objVendedor)
        {
            // Paired with Util.Trabalho.Descansar at the end of the method.
            Util.Trabalho.Iniciar(true);

            Stored_Procedure stp_Estoque = new Stored_Procedure("sp_uscGR_Vendas_CRM_Projetos_Processar");
            // The start sent to the procedure is moved back one year while the end is kept: a
            // period from month 3 to month 6 of year N is sent as month 3 of year N-1 to month 6
            // of year N. With the DateTime.MinValue start the fields hold before Processar,
            // AddYears(-1) throws ArgumentOutOfRangeException.
            stp_Estoque.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial.AddYears(-1), false);
            stp_Estoque.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            stp_Estoque.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);

            // Runs the procedure on the given connection; its result is read from Retorno_DataSet
            // on the next line.
            objConexao.Carregar_Stored_Procedure(stp_Estoque);

            // Binds only the first result table, whose columns must carry the designer's field
            // names, such as proj_docu_numb, proj_nome, the hidden proj_pkey and proj_descricao
            // for the preview line.
            this.gridControl_Sintetico.DataSource = stp_Estoque.Retorno_DataSet.Tables[0];

            Util.Trabalho.Descansar();
        }


        #region :: Tratamento do Ribbon ::
        //--------------------------------------------
        public void Criar_RibbonPage(RibbonPage objRibbonPage)
        {
            // Called by the host with its ribbon page; builds a Projeto group with the Atualizar,
            // Novo and Detalhar buttons and a separate Fechar group.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup myRibbonPage_Grupo;

            // -------------------------------------
            myRibbonPage_Grupo = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Projeto", "ribbonPageGroup_Projeto");
            myRibbonPage_Grupo.Tag = "##";

            DevExpress.XtraBars.BarButtonItem myBotao_Atualizar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(myRibbonPage_Grupo,
                                                                    "Atualizar \nGrid",
                                                                    "barButtonItem_Projeto_Atualizar",
                                                                    CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Atualizar,
                                                                    CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Atualizar,
                                                                    null, true, false);

            myBotao_Atualizar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Atualizar_ItemClick);


            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(myRibbonPage_Grupo,
                                                                    "Novo",
                                                                    "barButtonItem_Projeto_Novo",
                                                                    CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Adicionar,
                                                                    CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Adicionar,
                                                                    null, true, false).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Novo_ItemClick);

            var myBotao_Detalhar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(myRibbonPage_Grupo,
                                                                    "Detalhar",
                                                                    "barButtonItem_Projeto_Detalhar",
                                                                    CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Impressao_Visualizar,
                                                                    CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Impressao_Visualizar,
                                                                    null, true, false);
            myBotao_Detalhar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Detalhar_ItemClick);


            // -------------------------------------
            DevExpress.XtraBars.Ribbon.RibbonPageGroup myRibbonPage_Fechar_Grupo = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            myRibbonPage_Fechar_Grupo.Tag = "##";

            DevExpress.XtraBars.BarButtonItem myBotao_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(myRibbonPage_Fechar_Grupo,
                                                                                    "Fechar",
                                                                                    "barButtonItem_Fechar",
                                                                                    CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar,
                                                                                    CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Fechar,
                                                                                    null, true, false);

            myBotao_Fechar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(ObjBotao_Fechar_ItemClick);
        }


        //--------------------------------------------
        void ObjBotao_Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closes the form that hosts this control; ParentForm is null when the control is not
            // placed on a form.
            this.ParentForm.Close();
        }

        void ObjBotao_Atualizar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each refresh opens its own connection from the logon connection string and closes it
            // once the grid has been rebound.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            _Processar(objConexao, myData_Inicial, myData_Final, myVendedor);

            objConexao.Fechar();
            objConexao = null;
        }

        void ObjBotao_Detalhar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Negative handles mark group rows, the filter row or no focused row, none of which
            // has a proj_pkey to read.
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            // Reads, as text, the proj_pkey column of the focused row; that column is in the view
            // but never made visible.
            string projeto_id = gridView_Sintetico.GetRowCellValue(gridView_Sintetico.FocusedRowHandle, "proj_pkey").ToString();

            Form myPesquisa;
            Util.Trabalho.Iniciar(true);

            // Only ID is set on the object passed to Carregar.
            BriveVan.Objetos.clsProjeto myProjeto_Filtro = new BriveVan.Objetos.clsProjeto();
            myProjeto_Filtro.ID = projeto_id;

            myPesquisa = new BriveVan.Projetos.Manutencao_Projetos.frmProjeto();
            ((BriveVan.Projetos.Manutencao_Projetos.frmProjeto)myPesquisa).Carregar(myProjeto_Filtro);

            // Show is modeless, so each Detalhar click or double-click opens another window while
            // the grid stays usable.
            myPesquisa.Show();
            Util.Trabalho.Descansar();
        }

        void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Form myPesquisa;

            Util.Trabalho.Iniciar(true);
            // Opens frmProjeto without calling Carregar, unlike Detalhar; here Descansar runs
            // before Show, whereas Detalhar calls it after.
            myPesquisa = new BriveVan.Projetos.Manutencao_Projetos.frmProjeto();
            Util.Trabalho.Descansar();
            myPesquisa.Show();
        }
        #endregion
    }
}
