/*
 * Shows a client's sales orders for a period and branch in a grid, loaded from a stored procedure,
 * with a button that opens the focused order's details in a modal form. The client is fixed at
 * construction, while the host sets the period and branch through CALTARIX_Aplicar_Contexto and
 * then calls CALTARIX_Atualizar, which builds the procedure parameters from those stored fields.
 * The label above the grid keeps its designer text unless the user's order documents are
 * restricted; in that case it is replaced by text built from the count and value in the
 * procedure's second result table.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.Utils.Menu;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using BriveVan.Componentes.Extensoes;


namespace BriveVan.Consultas.Central_Informacoes.Cliente {
    public partial class uscInfo_Cliente_Pedidos_Periodo : DevExpress.XtraEditors.XtraUserControl, Central_Informacoes.IInfo_Contexto {
        #region Variáveis Internas
        private Objetos.clsCliente myCliente;
        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;
        /// <summary>
        /// Null means no branch filter: it is sent to the procedure as DBNull.
        /// </summary>
        private Objetos.clsFilial myFilial = null;
        /// <summary>
        /// Designer text of the label, kept so that an unrestricted refresh can restore it after a
        /// restricted load has replaced it.
        /// </summary>
        private string myAviso_Lista = string.Empty;
        #endregion
        #region Implementação Interface IInfo_Contexto
        /// <summary>
        /// Tell the IInfo_Contexto host that this panel uses both a period and a branch.
        /// </summary>
        public bool CALTARIX_Usa_Periodo { get { return true; } }
        public bool CALTARIX_Usa_Filial { get { return true; } }
        #endregion

        /// <summary>
        /// InitializeComponent must run before Inicializar_Componentes, which reads the label text
        /// and configures the designer-created grid and options bar.
        /// </summary>
        public uscInfo_Cliente_Pedidos_Periodo(Objetos.clsCliente cliente) {
            myCliente = cliente;
            InitializeComponent();
            Inicializar_Componentes();

            //Eventos dos botões
            simpleButton_Info_Pedido.Click += (s, e) => {
                // A negative handle means no data row is focused, for example in an empty grid, so
                // nothing opens.
                if (gridView_Consulta.FocusedRowHandle < 0) { return; }

                Util.Trabalho.Iniciar(true);

                // Only the ID is set, taken from the hidden selo_id column, and
                // frmInfo_PV.Carregar receives this partly filled order object.
                Objetos.clsPedido_Venda objPedido = new Objetos.clsPedido_Venda(null);
                objPedido.ID = Convert.ToInt32(gridView_Consulta.GetFocusedRowCellValue("selo_id"));

                Central_Informacoes.Pedido_Venda.frmInfo_PV frm = new Central_Informacoes.Pedido_Venda.frmInfo_PV();
                frm.Carregar(objPedido);

                // The busy state ends before ShowDialog, because the dialog blocks until it is
                // closed.
                Util.Trabalho.Descansar();
                frm.ShowDialog();
            };
        }

        #region Métodos Privados
        private void Inicializar_Componentes() {
            myAviso_Lista = labelControl2.Text;

            //Customizações do Grid
            var customGrid = new Componentes.Extensoes.ExtGridView.GridView_Atributos { Editavel = DefaultBoolean.True, Quebrar_Linha_Header = DefaultBoolean.False, Quebrar_Linha_Row = false, Exibir_Auto_Filtro = DefaultBoolean.False, Exibir_Indicador_Registro = DefaultBoolean.True, Exibir_Linhas_Horizontais = DefaultBoolean.True, Exibir_Linhas_Verticais = DefaultBoolean.True, Exibir_Linhas_Zebradas = DefaultBoolean.False, Exibir_Rodape = DefaultBoolean.False, Exibir_Painel_Agrupamento = DefaultBoolean.False, Exibir_Checkbox_Selecao = false, Exibir_Foco_Na_Selecao = true, Exibir_Painel_Busca = false, Permitir_Filtrar_Coluna = true };
            // Turns on the record indicator, grid lines and column filtering, and hides the
            // footer, group panel, search panel and auto filter row.
            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, customGrid);

            //Alreraizar GridView Interno na Barra de Opções Principal
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;
            // Binds the options bar to the grid and shows only the columns, export and print
            // buttons.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
        }
        #endregion
        #region Implementação Interface IInfo_Contexto
        /// <summary>
        /// Only stores the context; the grid is reloaded by CALTARIX_Atualizar. Until this runs, both
        /// dates are DateTime.MinValue.
        /// </summary>
        public void CALTARIX_Aplicar_Contexto(DateTime dtData_Inicial, DateTime dtData_Final, Objetos.clsFilial objFilial) {
            myData_Inicial = dtData_Inicial;
            myData_Final = dtData_Final;
            myFilial = objFilial;
        }
        public void CALTARIX_Atualizar() {
            gridControl_Consulta.CALTARIX_Trabalho_Iniciar();
            CALTARIX.ConexaoSqlClient objCon = null;

            try {
                objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                CALTARIX.Stored_Procedure spCarrega = new CALTARIX.Stored_Procedure("sp_uscInfo_Cliente_Pedidos_Periodo_Atualiza_Grid");
                spCarrega.Adicionar_Parametro("@cust_pkey", SqlDbType.Char, myCliente.ID, false);
                // Dates are DateTime.MinValue if no context was applied before this refresh.
                spCarrega.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myData_Inicial, false);
                spCarrega.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myData_Final, false);
                spCarrega.Adicionar_Parametro("@site", SqlDbType.Int, (myFilial == null) ? (object)DBNull.Value : myFilial.ID, false);

                // An empty string means the user has no restriction on order documents; otherwise
                // the value is passed as @vendedor_documento.
                string bTipoDoc = Negocios.Vendas.Restricao_Vendedor.Vendedor_Documentos_Restrito(Negocios.Vendas.Restricao_Vendedor.eDocumento.Pedido);
                if (bTipoDoc != string.Empty) {
                    spCarrega.Adicionar_Parametro("@vendedor_documento", SqlDbType.VarChar, bTipoDoc, false);
                }

                objCon.Carregar_Stored_Procedure(spCarrega);

                // The first result table holds the rows, with columns matching the grid's
                // FieldName values such as selo_id and selo_valu.
                gridControl_Consulta.DataSource = spCarrega.Retorno_DataSet.Tables[0];


                if (bTipoDoc == string.Empty) { labelControl2.Text = myAviso_Lista; } 
                else {
                    // When restricted, the procedure must return a second table whose first row
                    // has Outros_Qtde and Outros_Valor; an empty table makes Rows[0] throw, and
                    // the catch reports it.
                    DataRow dRow = spCarrega.Retorno_DataSet.Tables[1].Rows[0];
                    labelControl2.Text = Negocios.Vendas.Restricao_Vendedor.Aviso_Lista_Central("os pedidos", 
                                                                                                Convert.ToInt32(dRow["Outros_Qtde"]), 
                                                                                                Convert.ToDecimal(dRow["Outros_Valor"]));
                }
            } catch (Exception ex) {
                gridControl_Consulta.CALTARIX_Trabalho_Descansar();
                Util.Erros.Processar_Erro(ex, null);
            } finally {
                // Closes the connection only if it was created and is still open, on both success
                // and failure.
                if (objCon != null && objCon.Estado_Conexao == ConnectionState.Open) { objCon.Fechar(); }
                gridControl_Consulta.CALTARIX_Trabalho_Descansar();
            }
        }
        #endregion
    }
}
