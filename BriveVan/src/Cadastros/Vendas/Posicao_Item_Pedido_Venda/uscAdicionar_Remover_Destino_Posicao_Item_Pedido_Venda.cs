/*
 * Keeps an in-memory list of destination positions and shows it in a grid with Add and Remove
 * buttons. Add loads every position from the database into a selection dialog, then loads the
 * chosen one in full and raises CALTARIX_Adicionar. Remove asks for confirmation and raises
 * CALTARIX_Remover for the focused row. In both cases the list changes only when a handler sets
 * Sucesso to true on the event arguments. The public Adicionar method adds to the list directly,
 * without raising any event.
 */
using CALTARIX;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Cadastros.Vendas.Posicao_Item_Pedido_Venda
{
    public partial class uscAdicionar_Remover_Destino_Posicao_Item_Pedido_Venda : UserControl
    {
        #region Variável

        /// <summary>
        /// Used as the grid's data source; entries are matched by ID ignoring case, and Adicionar
        /// never adds an ID that is already present.
        /// </summary>
        public List<clsItem> Itens { get; private set; } = new List<clsItem>();

        #endregion

        #region Construtores

        public uscAdicionar_Remover_Destino_Posicao_Item_Pedido_Venda()
        {
            InitializeComponent();

            this.simpleButton_Adicionar.Click += SimpleButton_Adicionar_Click;
            this.simpleButton_Remover.Click += SimpleButton_Remover_Click;

            Inicializar_Componentes();
        }
        #endregion

        #region Eventos

        /// <summary>
        /// With no subscriber, Sucesso keeps its default of false and the chosen position is not
        /// added.
        /// </summary>
        public event EventHandler<AddPosicao_EventArgs> CALTARIX_Adicionar;

        private void SimpleButton_Adicionar_Click(object sender, EventArgs e)
        {
            Dicionario dic_Posicao;
            CALTARIXFormularios objFormularios = new CALTARIXFormularios();
            ConexaoSqlClient conexao = new ConexaoSqlClient(Logon.String_Conexao);
            DataSet ds_Posicao = new DataSet();

            ds_Posicao = clsPosicao_Item_Pedido_Venda.Carregar_Todos(conexao);

            // Table 0 feeds the dialog, with selip_id as the key and selip_nome as the shown text;
            // on a true result dic_Posicao.Chave holds the chosen key.
            if (objFormularios.CALTARIX_Exibir_Janela_ComboBoxEdit("Configurar Destino da Posição do Item do Pedido de Venda", "Escolha a posição de destino na listagem abaixo:", true, ds_Posicao.Tables[0], "selip_id", "selip_nome", out dic_Posicao) == true)
            {
                Trabalho.Iniciar();

                // An empty key skips loading and the event, but Trabalho.Descansar below still
                // runs, so it stays paired with Trabalho.Iniciar.
                if (!string.IsNullOrEmpty(dic_Posicao.Chave))
                {
                    // Cria a variável com a posição e com a sessão atual;
                    clsPosicao_Item_Pedido_Venda Itens_Posicao = new clsPosicao_Item_Pedido_Venda(Sessao.Sessao_Atual, conexao) { ID = dic_Posicao.Chave };

                    // Carrega os dados da posição
                    Itens_Posicao.Carregar();

                    // Variável do evento 
                    AddPosicao_EventArgs Arg = new AddPosicao_EventArgs(Itens_Posicao);

                    // Sucesso is read after the handlers return, so a handler must set it
                    // synchronously for the item to be added.
                    CALTARIX_Adicionar?.Invoke(sender, Arg);
                    if (Arg.Sucesso)
                        Adicionar(Itens_Posicao);
                }

                Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Handlers receive a position that carries only the ID, built without a connection and not
        /// loaded, and must set Sucesso to true for the row to be removed.
        /// </summary>
        public event EventHandler<AddPosicao_EventArgs> CALTARIX_Remover;

        private void SimpleButton_Remover_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty,
            // so nothing is removed.
            if (this.gridView_Posicao_Item_Pedido_Venda.FocusedRowHandle < 0)
                return;

            if (Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No)
                return;

            Trabalho.Iniciar();

            // The ID column is not visible, but its value is still readable from the focused row.
            string sID = this.gridView_Posicao_Item_Pedido_Venda.GetFocusedRowCellValue("ID").ToString();
            AddPosicao_EventArgs Arg = new AddPosicao_EventArgs(new clsPosicao_Item_Pedido_Venda(Sessao.Sessao_Atual) { ID = sID });
            CALTARIX_Remover?.Invoke(sender, Arg);
            if (Arg.Sucesso)
                Remover(sID);

            Trabalho.Descansar();
        }

        #endregion

        #region Métodos

        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;
            ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Posicao_Item_Pedido_Venda, atributos);

            ExtSimpleButton.CALTARIX_Ajustar_Icone(this.simpleButton_Adicionar, CALTARIX.Resources.Icones_16.Adicionar);
            ExtSimpleButton.CALTARIX_Ajustar_Icone(this.simpleButton_Remover, CALTARIX.Resources.Icones_16.Remover);
        }

        private void Remover(string sID)
        {
            bool b = false;
            // The first ID that matches ignoring case is removed, for example "ab" matches "AB",
            // and the loop stops there. With no match the grid is not refreshed.
            for (int i = 0; i < Itens.Count; i++)
            {
                if (Itens[i].ID.ToUpper() == sID.ToUpper())
                {
                    Itens.Remove(Itens[i]);
                    b = true;
                    break;
                }
            }
            if (b)
                Atualizar_Grid();
        }

        /// <summary>
        /// Items with an ID already in the list are ignored, so repeated calls with the same
        /// position add it once.
        /// </summary>
        public void Adicionar(clsPosicao_Item_Pedido_Venda objPosicao_Item_Pedido_Venda)
        {
            bool adicionar = true;
            // Percorre todos os itens da lista para verificar se já não possui o item
            foreach (clsItem item in Itens)
            {
                if (item.ID.ToUpper() == objPosicao_Item_Pedido_Venda.ID.ToUpper())
                {
                    adicionar = false;
                    break;
                }
            }
            if (adicionar)
            {
                clsItem _Item = new clsItem();
                _Item.ID = objPosicao_Item_Pedido_Venda.ID;
                _Item.Nome = objPosicao_Item_Pedido_Venda.Nome;
                Itens.Add(_Item);
                Atualizar_Grid();
            }
        }

        private void Atualizar_Grid()
        {
            // Itens is a plain List that raises no change notifications, so RefreshDataSource is
            // needed for the grid to show additions and removals.
            this.gridControl_Posicao_Item_Pedido_Venda.DataSource = Itens;
            this.gridControl_Posicao_Item_Pedido_Venda.RefreshDataSource();
        }

        #endregion
    }

    #region Classes adicionais
    /// <summary>
    /// ID and Nome bind to the grid columns with the same field names. Only Nome is visible.
    /// </summary>
    public class clsItem
    {
        public string ID { get; set; } = string.Empty;
        public string Nome { get; set; } = string.Empty;
    }

    /// <summary>
    /// Passes the position to handlers; Sucesso is the handler's answer and is read by the control
    /// after the event is raised.
    /// </summary>
    public class AddPosicao_EventArgs : EventArgs
    {
        public clsPosicao_Item_Pedido_Venda Posicao_Item_Pedido { get; private set; }
        public bool Sucesso { get; set; } = false;
        public AddPosicao_EventArgs(clsPosicao_Item_Pedido_Venda Posicao_Item_Pedido)
        {
            this.Posicao_Item_Pedido = Posicao_Item_Pedido;
        }
    }

    #endregion
}
