/*
 * Provides the filter panel for the vale maintenance screen. The constructor builds the designer
 * controls and forwards the container's refresh and clear requests. It also hooks Enter on the
 * vale and order boxes, loads the branch and seller lookups over one connection, and resets every
 * filter. Callers read the user's choices by passing a Vale_Filtro to Aplicar_Filtros, which
 * copies each control's current value into it. The refresh event carries no filter values; those
 * come only from Aplicar_Filtros.
 */
using CALTARIX;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Faturamento.Vale;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Faturamento.Vale
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Vales_Filtro : XtraUserControl
    {
        /// <summary>
        /// Raised when the container asks for a refresh and when Enter is pressed in the vale or
        /// order box, always with this control as sender and empty arguments.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        public uscManutencao_Vales_Filtro()
        {
            InitializeComponent();

            //Eventos do menu de exibição de filtros de navegação
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { this.CALTARIX_Atualizar_Grid?.Invoke(this, EventArgs.Empty); };
            // Clearing goes through Limpar_Filtros, so the container's clear button restores the
            // same defaults set at startup.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { this.Limpar_Filtros(); };

            // Configurando o evento KeyDown para os campos de texto
            textEdit_Vale.KeyDown += new KeyEventHandler(Campo_Documento_KeyDown);
            textEdit_Pedido_Venda.KeyDown += new KeyEventHandler(Campo_Documento_KeyDown);

            // Método para carregar os combos com as informações
            this.Inicializar_Componentes();
        }

        /// <summary>
        /// Only Enter raises the refresh event; e.Handled is left unchanged.
        /// </summary>
        private void Campo_Documento_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                CALTARIX_Atualizar_Grid?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Both lookups share one connection, branches first. If loading throws, the error goes to
        /// Util.Erros.Processar_Erro and the seller lookup may stay unloaded, but the connection is
        /// still closed and Limpar_Filtros still runs.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                // Criando a conexão
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Carrega as Filiais
                this.caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
                this.caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(objConexao);

                // Carrega os vendedores com exceção dos que a operação não pode acessar.
                this.caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
                this.caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Carregar(objConexao);
            }
            catch (Exception objErro)
            {
                // Processando os possíveis erros
                Util.Erros.Processar_Erro(objErro);
            }
            finally
            {
                // Fechando a conexão caso ela esteja aberta
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    // Only an open connection is closed; if the constructor threw, objConexao is
                    // still null and this is skipped.
                    objConexao.Fechar();
                }
            }

            // Limpa todos os campos do filtro
            this.Limpar_Filtros();
        }

        /// <summary>
        /// Restores the defaults: no emission period, only pending and partial situations shown,
        /// client, product and seller emptied, and the branch set to the logged-in branch.
        /// </summary>
        public void Limpar_Filtros()
        {
            // Período de emissão
            caltarixPeriodo.CALTARIX_Data_Preenchida = false;

            // Situações
            checkEdit_Pendente.Checked = true;
            checkEdit_Parcial.Checked = true;
            checkEdit_Faturado.Checked = false;
            checkEdit_Cancelado.Checked = false;

            // Cliente
            caltarixFiltro_Cliente_Persistencia_Multi.CALTARIX_Limpar();

            // Produto
            caltarixFiltro_Produto_Persistencia_Multi.CALTARIX_Limpar();

            // Filial
            this.caltarixFiltro_Filial_searchLookUpEdit.Filial = Util.Logon.Filial_Atual;

            // Vendedor
            this.caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Limpar();

            // Vale e Pedido de Venda
            this.textEdit_Vale.Text = string.Empty;
            this.textEdit_Pedido_Venda.Text = string.Empty;
        }

        /// <summary>
        /// The order matters: Limpar_Filtros sets the logged-in branch, which is then replaced by
        /// null, and the client is added last so the reset does not remove it.
        /// </summary>
        public void Filtrar_Cliente(string sCliente_ID, string sCodigo, string sNome)
        {
            // Limpando os demais filtros
            Limpar_Filtros();

            // Alterando o valor da filial
            this.caltarixFiltro_Filial_searchLookUpEdit.Filial = null;

            // Alterando o valor do cliente
            this.caltarixFiltro_Cliente_Persistencia_Multi.CALTARIX_Adicionar_Valor(sCliente_ID, sCodigo, sNome);
        }

        /// <summary>
        /// Fills the caller's object from the controls without validating anything. The vale and
        /// order texts are copied as typed and may be empty. The start and end dates are copied
        /// even when Data_Preenchida is false, so that flag decides whether they apply.
        /// </summary>
        public void Aplicar_Filtros(Vale_Filtro objFiltros)
        {
            // Filial
            objFiltros.Filial = caltarixFiltro_Filial_searchLookUpEdit.Filial;

            // Período
            objFiltros.Data_Preenchida = this.caltarixPeriodo.CALTARIX_Data_Preenchida;
            objFiltros.Data_Inicial = this.caltarixPeriodo.CALTARIX_Data_Inicial;
            objFiltros.Data_Final = this.caltarixPeriodo.CALTARIX_Data_Final;

            // Cliente
            objFiltros.Clientes_SQL_IN = this.caltarixFiltro_Cliente_Persistencia_Multi.CALTARIX_Clientes_SQL_IN;

            // Vendedor
            objFiltros.Vendedor = caltarixFiltro_Vendedor_searchLookUpEdit.CALTARIX_Vendedor;

            // Produtos
            objFiltros.Produtos_SQL_IN = this.caltarixFiltro_Produto_Persistencia_Multi.CALTARIX_Produtos_SQL_IN;            

            // Vale e Pedido de Venda
            objFiltros.Codigo_Vale = this.textEdit_Vale.Text;
            objFiltros.Pedido_Venda = this.textEdit_Pedido_Venda.Text;

            // Situação
            objFiltros.Exibir_Pendente = checkEdit_Pendente.Checked;
            objFiltros.Exibir_Parcial = checkEdit_Parcial.Checked;
            objFiltros.Exibir_Faturado = checkEdit_Faturado.Checked;
            objFiltros.Exibir_Cancelado = checkEdit_Cancelado.Checked;
                
        }
    }
}
