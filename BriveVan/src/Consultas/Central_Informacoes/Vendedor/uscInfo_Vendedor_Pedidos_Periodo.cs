/*
 * Shows a vendor's sales orders for a period and branch in a grid, and opens order or customer
 * details for the focused row. The constructor keeps the vendor, builds the designer layout,
 * styles the grid, links the options strip to it and wires both buttons. The period and branch
 * arrive through CALTARIX_Aplicar_Contexto and are only used once CALTARIX_Atualizar runs the
 * stored procedure and binds its first table. The buttons read the hidden selo_id and cust_pkey
 * columns of the focused row, so those columns must come back from the procedure.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using System;
using System.Data;

namespace BriveVan.Consultas.Central_Informacoes.Vendedor
{
    public partial class uscInfo_Vendedor_Pedidos_Periodo : DevExpress.XtraEditors.XtraUserControl, IInfo_Contexto
    {
        private clsVendedor myVendedor;
        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;
        private clsFilial myFilial = null;

        /// <summary>
        /// Constant true: this control takes both the period and the branch that
        /// CALTARIX_Aplicar_Contexto receives.
        /// </summary>
        public bool CALTARIX_Usa_Periodo { get => true; }
        public bool CALTARIX_Usa_Filial { get => true; }

        public uscInfo_Vendedor_Pedidos_Periodo(clsVendedor vendedor)
        {
            myVendedor = vendedor;
            // Must run before Inicializar_Componentes and the Click handlers, because both use the
            // controls it creates.
            InitializeComponent();
            Inicializar_Componentes();

            simpleButton_Info_Pedido.Click += (s, e) =>
            {
                // A negative handle means no data row is focused, for example on an empty grid, so
                // there is no selo_id to read.
                if (gridView_Consulta.FocusedRowHandle < 0) return;
                Util.Trabalho.Iniciar(true);
                // Only the ID is set and the session is null; frmInfo_PV.Carregar works from this
                // ID.
                clsPedido_Venda objPedido = new clsPedido_Venda((clsSessao)null)
                {
                    ID = Convert.ToInt32(gridView_Consulta.GetFocusedRowCellValue("selo_id"))
                };
                Pedido_Venda.frmInfo_PV frmInfo = new Pedido_Venda.frmInfo_PV();
                frmInfo.Carregar(objPedido);
                // The busy state ends before ShowDialog, which blocks until the detail form is
                // closed.
                Util.Trabalho.Descansar();
                frmInfo.ShowDialog();
            };

            simpleButton_Info_Cliente.Click += (s, e) =>
            {
                if (gridView_Consulta.FocusedRowHandle < 0) return;
                // Reads the hidden cust_pkey column, which is not visible but is still bound by
                // FieldName.
                string clienteId = gridView_Consulta.GetFocusedRowCellValue("cust_pkey").ToString();
                Util.Navegacao_Rapida.Abrir_Central_Informacoes_Cliente(clienteId, false);
            };
        }

        private void Inicializar_Componentes()
        {
            ExtGridView.GridView_Atributos gridViewAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = true
            };
            // Applies the grid attributes above through the shared extension, so grid styling is
            // set in one place.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Consulta, gridViewAtributos);

            // Once linked, the strip's column, export and print buttons act on this grid; these
            // three are switched on here, while the designer sets the others to false.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Consulta;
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

        /// <summary>
        /// Only stores the period and branch; the grid does not change until CALTARIX_Atualizar
        /// runs.
        /// </summary>
        public void CALTARIX_Aplicar_Contexto(DateTime dtData_Inicial, DateTime dtData_Final, clsFilial objFilial)
        {
            myData_Inicial = dtData_Inicial;
            myData_Final = dtData_Final;
            myFilial = objFilial;
        }

        /// <summary>
        /// Reloads the grid from the stored procedure using the vendor and the context last passed
        /// to CALTARIX_Aplicar_Contexto; before any context is applied both dates are
        /// DateTime.MinValue.
        /// </summary>
        public void CALTARIX_Atualizar()
        {
            gridControl_Consulta.CALTARIX_Trabalho_Iniciar();
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objStored = new Stored_Procedure("sp_uscInfo_Vendedor_Pedidos_Periodo_Atualiza_Grid");
                objStored.Adicionar_Parametro("@sell_pkey", System.Data.SqlDbType.Char, myVendedor.ID, false);
                objStored.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, myData_Inicial, false);
                objStored.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, myData_Final, false);
                // The object cast gives both branches of the conditional the same type, so
                // DBNull.Value can stand in when no branch is set.
                objStored.Adicionar_Parametro("@site", System.Data.SqlDbType.Char, (myFilial == null ? System.DBNull.Value : (object)myFilial.ID), false);
                objConexao.Carregar_Stored_Procedure(objStored);
                // Columns bind by FieldName, so the procedure's result columns must keep names
                // such as selo_docu_numb, selo_valu and Saldo_A_Faturar.
                gridControl_Consulta.DataSource = objStored.Retorno_DataSet.Tables[0];
            }
            catch (Exception ex)
            {
                // The finally block calls CALTARIX_Trabalho_Descansar again, so a failed load
                // reaches it twice.
                gridControl_Consulta.CALTARIX_Trabalho_Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // objConexao stays null if its constructor threw, so the null check prevents a
                // second exception inside finally.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
                gridControl_Consulta.CALTARIX_Trabalho_Descansar();
            }
        }
    }
}
