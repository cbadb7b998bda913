/*
 * Records one material consumption against an internal service order. On load, the form wires
 * change handlers, hands Salvar and Fechar to the shared save/close buttons, registers the
 * controls to validate, fills the operator list and reads the warehouse and stock-movement-type
 * IDs from system parameters. Picking a product fills the unit cost from the warehouse's average
 * cost, and changing quantity or unit cost recomputes the total. Salvar checks the required
 * fields, the parameters and the available balance, then asks for confirmation. It then writes the
 * stock movement and the consumption record in one transaction.
 */
#region using diretives...

using CALTARIX;
using CALTARIX.Winforms.Componentes;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using static BriveVan.Util;
#endregion

namespace BriveVan.Producao.Manutencao_OS_Interna
{
    public partial class frmOS_Interna_Consumo_Novo : XtraForm
    {
        /// <summary>
        /// The Designer subscribes frmOS_Interna_Consumo_Load to Load, so everything past the
        /// designer setup happens when the form loads.
        /// </summary>
        public frmOS_Interna_Consumo_Novo()
        {
            InitializeComponent();
        }
        #region Public

        /// <summary>
        /// Used here only as the argument to the save confirmation prompt.
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Set as the ID of the clsOS_Interna loaded during save, so it must be set before the user
        /// saves.
        /// </summary>
        public string OS_ID { get; set; }

        /// <summary>
        /// Both fields start empty and are read again in Inicializar_Componentes and Carregar; if
        /// either stays empty, saving is refused, and an empty warehouse ID also skips the cost
        /// lookup.
        /// </summary>
        private string ID_Almoxarifado { get; set; } = string.Empty;
        private string ID_Tipo_Movimento_Saida { get; set; } = string.Empty;

        #endregion
        #region Eventos

        private void frmOS_Interna_Consumo_Load(object sender, EventArgs e)
        {
            Inicializar_Componentes();
        }
        #endregion
        #region Metodos Privados

        /// <summary>
        /// The same TextChanged handler serves quantity and unit cost, so editing either one
        /// recomputes the total.
        /// </summary>
        private void Inicializar_Componentes()
        {
            caltarixTextEditNumero_Quantidade.Controle_TextEdit.TextChanged += Controle_TextEdit_TextChanged;
            caltarixTextEditNumero_Custo_Unitario.Controle_TextEdit.TextChanged += Controle_TextEdit_TextChanged;
            caltarixFiltro_Produto_Consumo_searchLookUpEdit1.CALTARIX_Controle_SearchLookUpEdit.TextChanged += CALTARIX_Controle_SearchLookUpEdit_TextChanged;
            Util.Guidelines.Ajustar_UI_Tela_Alreraa(this, Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16, Util.Guidelines.eTipo_Acao_Confirmacao.Salvar, Util.Guidelines.eTipo_Acao_Desistencia.Fechar, Salvar, Fechar);

            evranoCadastro_Validar.Setar_Form_Controlado(this);

            evranoCadastro_Validar.Adicionar_Controle_Validado(caltarixFiltro_Produto_Consumo_searchLookUpEdit1.CALTARIX_Controle_SearchLookUpEdit);
            evranoCadastro_Validar.Adicionar_Controle_Validado(searchLookUpEdit_Operador);
            evranoCadastro_Validar.Adicionar_Controle_Validado(caltarixTextEditNumero_Quantidade);
            evranoCadastro_Validar.Adicionar_Controle_Validado(caltarixTextEditNumero_Custo_Unitario);

            // Passing false here only initializes validation; Salvar passes true and stops if it
            // returns false.
            evranoCadastro_Validar.Executar_Validar_Cadastro(false);
            Carregar_Operador();
            // A short-lived connection reads the two parameter IDs and is closed at once.
            var conexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            ID_Almoxarifado = BriveVan.Objetos.clsParametro.Pegar(conexao, "ERP_PCP_OSIN_CONSUMO_ALMX").Valor;
            ID_Tipo_Movimento_Saida = BriveVan.Objetos.clsParametro.Pegar(conexao, "ERP_PCP_OSIN_CONSUMO_MOTY_SAID").Valor;
            conexao.Fechar();
        }
        /// <summary>
        /// Runs on every text change of the product lookup and reloads the product and warehouse
        /// each time. The unit cost is overwritten only when the average cost is zero or more, so a
        /// negative result keeps the previous value. Example: an average of 12.5 sets the unit cost
        /// to 12.5, and its own TextChanged then recomputes the total.
        /// </summary>
        private void CALTARIX_Controle_SearchLookUpEdit_TextChanged(object sender, EventArgs e)
        {
            var Conexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            var Produto = new BriveVan.Objetos.clsProduto(Sessao.Sessao_Atual, Conexao);
            Produto.Pkey = caltarixFiltro_Produto_Consumo_searchLookUpEdit1.Produto.Pkey;
            Produto.Carregar();
            if (!string.IsNullOrEmpty(ID_Almoxarifado))
            {
                var Almoxarifado = new BriveVan.Objetos.clsAlmoxarifado(Sessao.Sessao_Atual, Conexao) { Pkey = ID_Almoxarifado };
                Almoxarifado.Carregar();
                var Custo_Medio = Almoxarifado.Pegar_Custo_Medio(Produto);
                if (Custo_Medio >= 0)
                    caltarixTextEditNumero_Custo_Unitario.Valor = Custo_Medio;
            }
            Conexao.Fechar();
        }
        /// <summary>
        /// Total is quantity times unit cost, e.g. 3 × 12.5000 = 37.5. Any exception is swallowed
        /// and the old total is left in place.
        /// </summary>
        private void Controle_TextEdit_TextChanged(object sender, EventArgs e)
        {
            try
            {
                caltarixTextEditNumero_Custo_Total.Valor = caltarixTextEditNumero_Quantidade.Valor * caltarixTextEditNumero_Custo_Unitario.Valor;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Wrapped by Trabalho.Iniciar/Descansar. It reads the parameters again, shows the
        /// warehouse and movement-type names in the read-only boxes, and loads the product lookup
        /// on the same connection before closing it.
        /// </summary>
        public void Carregar()
        {
            Trabalho.Iniciar(true);

            var Conexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            ID_Almoxarifado = BriveVan.Objetos.clsParametro.Pegar(Conexao, "ERP_PCP_OSIN_CONSUMO_ALMX").Valor;
            ID_Tipo_Movimento_Saida = BriveVan.Objetos.clsParametro.Pegar(Conexao, "ERP_PCP_OSIN_CONSUMO_MOTY_SAID").Valor;
            if (!string.IsNullOrEmpty(ID_Almoxarifado))
            {
                var Almoxarifado = new BriveVan.Objetos.clsAlmoxarifado(Sessao.Sessao_Atual, Conexao);
                Almoxarifado.Pkey = ID_Almoxarifado;
                Almoxarifado.Carregar();

                textEdit_Almoxarifado.Text = Almoxarifado.Descricao;
            }

            if (!string.IsNullOrEmpty(ID_Tipo_Movimento_Saida))
            {
                var Tipo_Movimento = new BriveVan.Objetos.clsTipo_Movimento(Sessao.Sessao_Atual, Conexao);
                Tipo_Movimento.Pkey = ID_Tipo_Movimento_Saida;
                Tipo_Movimento.Carregar();

                textEdit_Tipo_Movimento.Text = Tipo_Movimento.Nome;
            }

            caltarixFiltro_Produto_Consumo_searchLookUpEdit1.CALTARIX_Carregar(Conexao);
           
            Conexao.Fechar();
            Trabalho.Descansar();
        }
        /// <summary>
        /// Every early return below closes the connection first, so each path leaves it closed.
        /// </summary>
        private void Salvar()
        {

            if (!evranoCadastro_Validar.Executar_Validar_Cadastro(true))
                return;

            var Conexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            var Produto = new BriveVan.Objetos.clsProduto(Sessao.Sessao_Atual, Conexao);
            Produto.Pkey = caltarixFiltro_Produto_Consumo_searchLookUpEdit1.Produto.Pkey;
            Produto.Carregar();

            #region Validacoes

            if (string.IsNullOrEmpty(ID_Almoxarifado) || string.IsNullOrEmpty(ID_Tipo_Movimento_Saida))
            {
                Mensagem.Exibir_Aviso($"Almoxarifado e Tipos de Movimento não estão corretamente parametrizados. Verifique os parâmetros da Ordem de Serviço Interna.");
                Conexao.Fechar();
                return;
            }

            var Almoxarifado = new BriveVan.Objetos.clsAlmoxarifado(Sessao.Sessao_Atual, Conexao);
            Almoxarifado.Pkey = ID_Almoxarifado;
            Almoxarifado.Carregar();

            // Saving is refused only when the balance is below the quantity. With a balance of 2
            // and a quantity of 3 it stops; with a balance of 3 it goes on.
            var Saldo = Almoxarifado.Pegar_Saldo_Disponivel(Produto);

            if (Saldo < caltarixTextEditNumero_Quantidade.Valor)
            {
                Mensagem.Exibir_Aviso($"O Produto [ {Produto.Codigo} ] não possui saldo suficiente para consumo.");
                Conexao.Fechar();
                return;
            }

            // Answering No closes the connection and leaves the form open with its values.
            if (Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(ID) == DialogResult.No)
            {
                Conexao.Fechar();
                return;
            }

            #endregion
            try
            {
                // The order, movement type, operator, stock movement and consumption insert all
                // use this one connection, so they commit or roll back together.
                Conexao.Transacao_Begin();

                var OS_Interna = new BriveVan.Objetos.clsOS_Interna(Sessao.Sessao_Atual, Conexao) { ID = OS_ID };
                OS_Interna.Carregar();

                var Tipo_Movimento = new BriveVan.Objetos.clsTipo_Movimento(Sessao.Sessao_Atual, Conexao) { Pkey = ID_Tipo_Movimento_Saida };
                Tipo_Movimento.Carregar();

                // The operator lookup is one of the validated controls, so a value should be
                // selected by this point.
                var Operador = new BriveVan.Objetos.clsOperadores(Sessao.Sessao_Atual, Conexao) { ID = searchLookUpEdit_Operador.EditValue.ToString() };
                Operador.Carregar();

                var Kardex = new BriveVan.Objetos.Complexos.clsKardex(Sessao.Sessao_Atual, Conexao);
                // Movimentar returns the created Kardex entry through the out parameter, and that
                // entry is then linked to the consumption record.
                Almoxarifado.Movimentar(Tipo_Movimento, Produto, OS_Interna.ID, caltarixTextEditNumero_Quantidade.Valor, caltarixTextEditNumero_Custo_Unitario.Valor, "Saída de Material pela Ordem de Serviço Interna", out Kardex);

                var OSIC = new BriveVan.Objetos.clsOS_Interna_Consumo(Sessao.Sessao_Atual, Conexao);
                OSIC.Kardex = Kardex;
                OSIC.Operador = Operador;
                OSIC.OS_Iterna = OS_Interna;
                OSIC.Inserir();

                Conexao.Transacao_Commit(false);
                Conexao.Fechar();
                this.DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // After the rollback the error is handed to Erros.Processar_Erro and the form
                // stays open.
                Conexao.Transacao_Rollback();
                Conexao.Fechar();
                Erros.Processar_Erro(ex);
                return;
            }
        }
        /// <summary>
        /// Sets Cancel so the caller can tell that nothing was saved.
        /// </summary>
        private void Fechar()
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
        /// <summary>
        /// The value member is tcpr_pkey, which Salvar reads as the operator ID. The display member
        /// tcpr_alia matches the Designer's single grid column, and EditValue is cleared so no
        /// operator starts selected.
        /// </summary>
        public void Carregar_Operador()
        {
            var Conexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            var SP = new Stored_Procedure("sp_frmOS_Interna_Consumo_searchLookUpEdit");

            Conexao.Carregar_Stored_Procedure(SP);

            searchLookUpEdit_Operador.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFit;
            searchLookUpEdit_Operador.Properties.DisplayMember = "tcpr_alia";
            searchLookUpEdit_Operador.Properties.ValueMember = "tcpr_pkey";
            searchLookUpEdit_Operador.Properties.DataSource = SP.Retorno_DataSet.Tables[0];
            searchLookUpEdit_Operador.Properties.NullText = "[Nenhum Operador Selecionado]";
            searchLookUpEdit_Operador.EditValue = null;

            Conexao.Fechar();
        }

        #endregion
    }
}
