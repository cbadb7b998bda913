/*
 * Shows annotation rows for one seller in a grid and lets the user reload them, open one in
 * detail, create one or close the host form. Processar is the entry point: it remembers the dates
 * and seller, loads rows from a stored procedure into the grid and hides concluded rows. The
 * ribbon buttons and the grid double-click later reuse those remembered values through _Processar,
 * each opening and closing its own connection. Load wires the double-click and sets up grid
 * appearance and saved layouts, while the host must call Criar_RibbonPage to get the buttons.
 */
using static CALTARIX.Winforms.Util;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.Dorvevia.GR
{
    [ToolboxItem(false)]
    public partial class uscGR_Anotacoes : UserControl
    {
        /// <summary>
        /// These three are set by Processar and reused by every reload. Until Processar runs they
        /// hold MinValue and null, so it must run before any ribbon button or a double-click
        /// reload, all of which read myVendedor.ID.
        /// </summary>
        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;
        private clsVendedor myVendedor = null;
        private const string myGrid_Layout_ID = "DAFE44C6-1880-4A26-9378-CCA77EDB002A";

        public uscGR_Anotacoes()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the control is first loaded, after InitializeComponent has built the grid. The
        /// double-click hook and the grid setup both happen here.
        /// </summary>
        private void uscGR_Vendas_Plano_Acao_Load(object sender, EventArgs e)
        {
            gridView_Anotacao.DoubleClick += GridView_Plano_Acao_DoubleClick;

            Inicializar_Componentes();
        }
        /// <summary>
        /// Reuses the Detalhar handler, passing null for the event args, which that handler does
        /// not read.
        /// </summary>
        private void GridView_Plano_Acao_DoubleClick(object sender, EventArgs e)
        {
            ObjBotao_Detalhar_ItemClick(sender, null);
        }
        private void Inicializar_Componentes()
        {
            Dock = DockStyle.Fill;

            // The grid is made read-only, with wrapped headers, unwrapped rows, auto-filter row,
            // search panel, footer and zebra rows; CALTARIX_Ajustar_UI applies these settings to
            // gridView_Anotacao.
            ExtGridView.GridView_Atributos objGridView_Atributos = new ExtGridView.GridView_Atributos();
            objGridView_Atributos.Editavel = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Quebrar_Linha_Row = false;
            objGridView_Atributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True;
            objGridView_Atributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            objGridView_Atributos.Exibir_Checkbox_Selecao = false;
            objGridView_Atributos.Exibir_Foco_Na_Selecao = true;
            objGridView_Atributos.Exibir_Painel_Busca = true;

            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Anotacao, objGridView_Atributos);

            // Links the options control to this view; the flags below then show only the columns,
            // export and print options.
            caltarixOpcoesGridView.CALTARIX_GridView_Controlado = gridView_Anotacao;

            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = false;
            // Loads saved grid layouts keyed by the fixed layout ID together with the logged-in
            // user.
            caltarixOpcoesGridView.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);
        }
        public void Processar(ConexaoSqlClient objConexao,
                              DateTime dData_Inicial,
                              DateTime dData_Final,
                              clsVendedor objVendedor)
        {
            // Stored so that refresh, detail and new can repeat this same query later without the
            // caller.
            myData_Inicial = dData_Inicial;
            myData_Final = dData_Final;
            myVendedor = objVendedor;

            _Processar(objConexao, dData_Inicial, dData_Final, objVendedor);

            // Only this entry point sets the filter concluido = NÃO, so the first view hides
            // concluded annotations. Reloads through _Processar replace the data source without
            // setting the filter again.
            this.gridView_Anotacao.ActiveFilterCriteria = new DevExpress.Data.Filtering.BinaryOperator("concluido", "NÃO");
        }
        private void _Processar(ConexaoSqlClient objConexao,
                               DateTime dData_Inicial,
                               DateTime dData_Final,
                               clsVendedor objVendedor)
        {
            Util.Trabalho.Iniciar(true);

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_DORVEVIA_uscGR_Anotacoes_Processar");
            // The start date sent is one year before the chosen start, so the result covers the
            // chosen range plus the twelve months before it. The seller is passed by its ID as a
            // Char parameter.
            objStored_Procedure.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial.AddYears(-1), false);
            objStored_Procedure.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final, false);
            objStored_Procedure.Adicionar_Parametro("@sell_pkey", SqlDbType.Char, objVendedor.ID, false);
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            // The grid binds directly to the first result table. Its column names must match the
            // designer's FieldName values (crmc_desc, crmf_data_inicio, crmf_memo, concluido,
            // crmf_pkey, crmf_id) for the cells to show.
            gridControl_Anotacao.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// The host calls this with its ribbon page. It builds a Plano de Ação group with
        /// Atualizar, Novo and Detalhar buttons and a separate Fechar group, then wires each button
        /// to its handler in this control.
        /// </summary>
        public void Criar_RibbonPage(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Plano_Acao = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Plano de Ação", "ribbonPageGroup_Plano_Acao");
            objRibbonPageGroup_Plano_Acao.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBarButtonItem_Plano_Acao_Atualizar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Plano_Acao, 
                                                                                                          "Atualizar \nGrid", 
                                                                                                          "barButtonItem_Plano_Acao_Atualizar", 
                                                                                                          eIcones_ImageIndex_16_32.Atualizar, 
                                                                                                          eIcones_ImageIndex_16_32.Atualizar, 
                                                                                                          null, 
                                                                                                          true, 
                                                                                                          false);
            objBarButtonItem_Plano_Acao_Atualizar.ItemClick += ObjBotao_Atualizar_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBarButtonItem_Plano_Acao_Novo = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Plano_Acao, 
                                                                                                           "Novo", 
                                                                                                           "barButtonItem_Plano_Acao_Novo", 
                                                                                                           eIcones_ImageIndex_16_32.Adicionar, 
                                                                                                           eIcones_ImageIndex_16_32.Adicionar, 
                                                                                                           null, 
                                                                                                           true, 
                                                                                                           false);
            objBarButtonItem_Plano_Acao_Novo.ItemClick += ObjBotao_Novo_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBarButtonItem_Plano_Acao_Detalhar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Plano_Acao, 
                                                                                                                  "Detalhar", 
                                                                                                                  "barButtonItem_Plano_Acao_Detalhar", 
                                                                                                                  eIcones_ImageIndex_16_32.Buscar, 
                                                                                                                  eIcones_ImageIndex_16_32.Buscar, 
                                                                                                                   null, 
                                                                                                                   true, 
                                                                                                                   false);
            objBarButtonItem_Plano_Acao_Detalhar.ItemClick += ObjBotao_Detalhar_ItemClick;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";
            DevExpress.XtraBars.BarButtonItem objBarButtonItem_Fechar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Cancelar, eIcones_ImageIndex_16_32.Cancelar, null, true, false);
            objBarButtonItem_Fechar.ItemClick += ObjBotao_Fechar_ItemClick;
        }
        private void ObjBotao_Fechar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // ParentForm is the form hosting this control, so the whole form closes, not only the
            // control.
            ParentForm.Close();
        }
        private void ObjBotao_Atualizar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens its own connection for the reload and closes it afterwards, reusing the dates
            // and seller stored by Processar.
            ConexaoSqlClient objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

            _Processar(objCon, myData_Inicial, myData_Final, myVendedor);

            objCon.Fechar();
            objCon = null;
        }
        private void ObjBotao_Detalhar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused (either none or a group row), so
            // there is no key to read.
            if (gridView_Anotacao.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso("Nenhuma anotação foi selecionada.");
            }
            else 
            {
                // Reads the key from the crmf_pkey column, which is bound in the designer but
                // never made visible.
                string sID = gridView_Anotacao.GetFocusedRowCellValue("crmf_pkey").ToString();

                frmAnotacoes objFrmAnotacoes = new frmAnotacoes();
                objFrmAnotacoes.ID = sID;

                // Only an OK result reloads the grid; cancelling leaves the current rows as they
                // are.
                if (objFrmAnotacoes.ShowDialog() == DialogResult.OK)
                {
                    ConexaoSqlClient objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    _Processar(objCon, myData_Inicial, myData_Final, myVendedor);

                    objCon.Fechar();
                    objCon = null;
                }
            }
        }
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // One connection serves both loading the employee and the reload, and it is closed
            // whichever way the dialog ends.
            ConexaoSqlClient objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);

            clsFuncionario objFUNC = new clsFuncionario(Util.Sessao.Sessao_Atual, objCon);
            // The new annotation's responsible person is the seller from Processar, loaded as an
            // employee record with the same ID. myVendedor must already be set, or this line
            // throws NullReferenceException.
            objFUNC.ID = myVendedor.ID;
            objFUNC.Carregar();

            frmAnotacoes objFrmAnotacoes = new frmAnotacoes();
            objFrmAnotacoes.Responsavel = objFUNC;

            if (objFrmAnotacoes.ShowDialog() == DialogResult.OK)
            {
                _Processar(objCon, myData_Inicial, myData_Final, myVendedor);
            }

            objCon.Fechar();
        }
    }
}
