/*
 * Manages the lots of one product in a chosen warehouse: the user picks a product, a warehouse and
 * one exit and one entry movement type, then lists, adds, edits or removes lots and prints lot
 * labels. Atualizar_Grid fills the grid from a stored procedure. Remover_Lote and Adicionar_Lote
 * write a kardex (stock ledger) entry using the exit or entry type and link the lot to it through
 * Vincular_Lote. Modo_Operacao decides whether that entry carries the lot quantity or is a reused
 * or zero-quantity record. The host must set Modo_Operacao and call Carregar once the control is
 * on a form, and the user must click Atualizar before the add, remove and edit buttons are
 * enabled.
 */
using CALTARIX.Dominio;
using CALTARIX.Extensions;
using CALTARIX.Winforms;
using CALTARIX.Winforms.Util;

using BriveVan.Componentes.Extensoes;
using BriveVan.Consultas;
using BriveVan.Consultas.Filtros;
using BriveVan.Objetos;
using BriveVan.Objetos.Complexos;

using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.LookAndFeel;

using Util;

namespace BriveVan.Estoque
{
    public partial class uscManutencao_Lotes_Entrada_Saida : UserControl
    {
        /// <summary>
        /// Starts as Indefinido. Remover_Lote and Adicionar_Lote throw ParametroInvalido_Exception
        /// while it still has this value, so the host must set Modo_Operacao before the user adds,
        /// edits or removes a lot.
        /// </summary>
        private eLotes_Modo_Operacao myModo_Operacao = eLotes_Modo_Operacao.Indefinido;
        /// <summary>
        /// Write-only. Nothing in this class reads the mode back except the two lot methods, which
        /// branch on it.
        /// </summary>
        public eLotes_Modo_Operacao Modo_Operacao { set => myModo_Operacao = value; }

        /// <summary>
        /// Com_Movimento_Estoque posts a kardex entry whose quantity is the lot quantity.
        /// Sem_Movimento_Estoque reuses that day's kardex entry for the movement type, or creates
        /// one with zero quantity, and only attaches the lot to it.
        /// </summary>
        public enum eLotes_Modo_Operacao
        {
            Indefinido = 0,
            Com_Movimento_Estoque = 1,
            Sem_Movimento_Estoque = 2
        }

        // CONTROLADORES
        private bool myCarregado = false;
        #region CONSTRUTORES

        /// <summary>
        /// Builds only the designer controls. Filters, icons and grid settings are applied later by
        /// Carregar.
        /// </summary>
        public uscManutencao_Lotes_Entrada_Saida()
        {
            InitializeComponent();
        }

        #endregion CONSTRUTORES
        #region EVENTOS

        /// <summary>
        /// The button click handlers are attached here rather than in InitializeComponent, so the
        /// buttons do nothing until Load has run.
        /// </summary>
        private void uscManutencao_Lotes_Entrada_Saida_Load(object sender, EventArgs e)
        {
            // Criar manipuladores de eventos
            simpleButton_Atualizar.Click += SimpleButton_Atualizar_Click;
            simpleButton_Remover.Click += SimpleButton_Remover_Click;
            simpleButton_Adicionar.Click += SimpleButton_Adicionar_Click;
            simpleButton_Editar.Click += SimpleButton_Editar_Click;
        }
        /// <summary>
        /// Carregar o controle. Deve ser chamado após o controle ser inserido no formuláio e após o usuário ter sido carregado
        /// </summary>
        public void Carregar()
        {
            // The flag makes Carregar idempotent: a second call does not reload the filter lists
            // or reapply the grid settings.
            if (!myCarregado)
                Inicializar_Componentes();

            myCarregado = true;
        }

        #region CONTROLLER EVENTS

        /// <summary>
        /// Validar campos antes de qualquer operação
        /// </summary>
        /// <returns>Se os campos são válidos retornar true</returns>
        private bool Validar_Campos()
        {
            // The checks run in a fixed order (warehouse, both movement types, product, then the
            // product's kind). The first one that fails shows its warning and returns false, so
            // only one message appears per attempt.
            if (uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Almoxarifado == null)
            {
                Mensagem.Exibir_Aviso("Selecione um almoxarifado primeiro.");
                return false;
            }
            else if (uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.CALTARIX_Tipo_Movimento == null || uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.CALTARIX_Tipo_Movimento == null)
            {
                Mensagem.Exibir_Aviso("Informe os tipos de movimento para registro de entrada e saída.");
                return false;
            }
            else if (uscFiltro_Produto_Persistencia_Simples_Produto.Produto == null)
            {
                Mensagem.Exibir_Aviso("Selecione um produto primeiro.");
                return false;
            }
            else
            {
                // Validar se o item selecionado é válido
                var objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                // The product is read again from the database with its own short-lived connection,
                // which is closed before the service and disposable flags are checked.
                var objProduto = new BriveVan.Objetos.clsProduto(Sessao.Sessao_Atual, objConexao);
                objProduto.Pkey = uscFiltro_Produto_Persistencia_Simples_Produto.Produto.Pkey;
                objProduto.Carregar();
                objConexao.Fechar();

                // Services and disposable products are rejected here, so no lot movement is ever
                // written for them from this control.
                if (objProduto.Eh_Servico)
                {
                    Mensagem.Exibir_Aviso("O item selecionado é um SERVIÇO e não pode ter movimentação de lotes.");
                    return false;
                }
                else if (objProduto.Eh_Produto_Descartavel)
                {
                    Mensagem.Exibir_Aviso("O item selecionado é do tipo PRODUTO DESCARTÁVEL e não pode ter movimentação de lotes.");
                    return false;
                }
                else
                {
                    // SUCCESS
                    return true;
                }
            }
        }

        /// <summary>
        /// The edit handler validates the filters, needs a focused data row, and loads that row's
        /// product. It then opens the lot form prefilled with the row's values.
        /// </summary>
        private void SimpleButton_Editar_Click(object sender, EventArgs e)
        {
            if (!Validar_Campos())
                return;

            // A negative handle means no data row is focused, for example when the grid is empty,
            // so there is nothing to edit.
            if (gridView_Lotes.FocusedRowHandle < 0)
                return;

            // Buscar dados do produto na grid
            var objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            var objProduto = new BriveVan.Objetos.clsProduto(Sessao.Sessao_Atual, objConexao);
            // prod_pkey comes from the hidden gridColumn10. It is in the data source but not shown
            // to the user.
            objProduto.Pkey = gridView_Lotes.GetFocusedRowCellValue("prod_pkey").ToString();
            objProduto.Carregar_Para_Persistencia();
            objConexao.Fechar();

            // Mostrar tela para alteração de Lote
            var objFormulario = new frmManutencao_Lotes_Novo_Lote();
            string sLote = gridView_Lotes.GetFocusedRowCellValue("loax_numero").ToString();
            decimal dComprimento = Convert.ToDecimal(gridView_Lotes.GetFocusedRowCellValue("lote_comprimento"));
            decimal dLargura = Convert.ToDecimal(gridView_Lotes.GetFocusedRowCellValue("lote_largura"));
            decimal dQuantidade = Convert.ToDecimal(gridView_Lotes.GetFocusedRowCellValue("loax_saldo"));
            string sLocalizacao = gridView_Lotes.GetFocusedRowCellValue("lote_localizacao").ToString();

            objFormulario.Produto = objProduto;
            objFormulario.Lote = sLote;
            objFormulario.Comprimento = dComprimento;
            objFormulario.Largura = dLargura;
            objFormulario.Quantidade = dQuantidade;
            objFormulario.Localizacao = sLocalizacao;
            // Salvar e Novo is turned off because an edit changes exactly one lot and must not
            // loop like the add handler does.
            objFormulario.Desabilitar_Salvar_e_Novo();
            objFormulario.ShowDialog();

            // Salvar informações caso o usuario tenha alterado
            if (objFormulario.DialogResult == DialogResult.OK)
            {
                try
                {
                    Trabalho.Iniciar();

                    // Remover lote
                    objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                    // An edit is recorded as the removal of the old lot, which moves its full
                    // balance out with the exit type, followed by the addition of the form's
                    // values with the entry type. Both use this one connection and are committed
                    // together afterwards.
                    objConexao.Transacao_Begin();
                    Remover_Lote(objConexao, objProduto.Pkey, sLote);

                    // Adicionar lote
                    Adicionar_Lote(objConexao, objProduto.Pkey, objFormulario.Lote, objFormulario.Comprimento, objFormulario.Largura, objFormulario.Quantidade, objFormulario.Localizacao);
                    objConexao.Transacao_Commit();

                    Atualizar_Grid();
                    Trabalho.Descansar();
                }
                catch (Exception ex)
                {
                    // On any failure the connection is rolled back and closed, the busy indicator
                    // is cleared, and the exception goes to the shared error handler. The grid is
                    // not refreshed in that case.
                    if (objConexao != null)
                        objConexao.Fechar_e_Rollback();

                    Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex, null);
                }
            }
        }
        /// <summary>
        /// The add handler reuses a single form instance inside a loop. Each OK writes one lot and
        /// refreshes the grid, and the loop repeats only while the user keeps choosing Salvar e
        /// Novo.
        /// </summary>
        private void SimpleButton_Adicionar_Click(object sender, EventArgs e)
        {
            if (!Validar_Campos())
                return;

            var objFormulario = new frmManutencao_Lotes_Novo_Lote();

            if (uscFiltro_Produto_Persistencia_Simples_Produto.Produto != null)
                objFormulario.Produto = uscFiltro_Produto_Persistencia_Simples_Produto.Produto;

            bool bSair;

            do
            {
                objFormulario.ShowDialog();

                if (objFormulario.DialogResult == DialogResult.OK)
                {
                    Trabalho.Iniciar();
                    var objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                    string sLote = string.Empty;

                    // A lot number is either typed by the user or taken as the next number in a
                    // numeric sequence. For example, existing lots "7", "12" and "A3" give "13",
                    // because ISNUMERIC drops "A3". A product with no numeric lots gets "1"
                    // through ISNULL(...,0)+1.
                    if (objFormulario.Metodo_Sequenciamento_Lote == frmManutencao_Lotes_Novo_Lote.eMetodo.Digitacao)
                    {
                        sLote = objFormulario.Lote;
                    }
                    else if (objFormulario.Metodo_Sequenciamento_Lote == frmManutencao_Lotes_Novo_Lote.eMetodo.Sequencia_Numerica)
                    {
                        // Single quotes in the product key are doubled before the key is placed in
                        // the SQL text.
                        sLote = objConexao.Pegar_Campo($"SELECT ISNULL(MAX(TRY_CAST(lote_numero AS BIGINT)), 0)+1 AS Proximo FROM Lote WHERE lote_prod_fkey = '{objFormulario.Produto.Pkey?.Replace("'", "''")}' AND ISNUMERIC(lote_numero) = 1").ToString();
                    }

                    // If no lot number results (blank typed value, or a method that matches
                    // neither branch), nothing is written. The grid is still refreshed.
                    if (!sLote.IsNullOrWhiteSpace())
                        Adicionar_Lote(objConexao, objFormulario.Produto.Pkey, sLote, objFormulario.Comprimento, objFormulario.Largura, objFormulario.Quantidade, objFormulario.Localizacao);

                    objConexao.Fechar();

                    Atualizar_Grid();
                    Trabalho.Descansar();

                    // Verifica se o usuário selecionou para salvar e criar um novo lote
                    if (objFormulario.Retorno == frmManutencao_Lotes_Novo_Lote.eRetorno.Salvar_e_Novo)
                    {
                        // In typed mode the previous number is cleared so the reopened form does
                        // not offer it again. In sequence mode the next number is computed again
                        // on the next pass.
                        if (objFormulario.Retorno == frmManutencao_Lotes_Novo_Lote.eRetorno.Salvar_e_Novo && objFormulario.Metodo_Sequenciamento_Lote == frmManutencao_Lotes_Novo_Lote.eMetodo.Digitacao)
                        {
                            objFormulario.Lote = string.Empty;
                        }

                        bSair = false;
                    }
                    else
                        bSair = true;
                }
                else
                    bSair = true;

            } while (!bSair);
        }
        /// <summary>
        /// Removal needs valid filters, a focused data row and a Yes confirmation. It then moves
        /// the row's lot out through Remover_Lote.
        /// </summary>
        private void SimpleButton_Remover_Click(object sender, EventArgs e)
        {
            if (!Validar_Campos())
                return;

            if (gridView_Lotes.FocusedRowHandle >= 0)
            {
                if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma movimentação de estoque com remoção do lote selecionado?") == DialogResult.Yes)
                {
                    Trabalho.Iniciar();
                    CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                    Remover_Lote(objConexao, gridView_Lotes.GetFocusedRowCellValue("prod_pkey").ToString(), gridView_Lotes.GetFocusedRowCellValue("loax_numero").ToString());
                    objConexao.Fechar();
                    Atualizar_Grid();
                    Trabalho.Descansar();
                }
            }
        }
        /// <summary>
        /// Refresh only requires a warehouse; the product is optional and Atualizar_Grid then sends
        /// DBNull. A successful refresh is what enables the add, remove and edit buttons.
        /// </summary>
        private void SimpleButton_Atualizar_Click(object sender, EventArgs e)
        {
            if (uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Almoxarifado == null)
            {
                Mensagem.Exibir_Aviso("Selecione um almoxarifado primeiro.");
            }
            else
            {
                Atualizar_Grid();
                Liberar_Campos(true);
            }
        }

        #endregion CONTROLLER EVENTS

        #endregion EVENTOS
        #region MÉTODOS

        /// <summary>
        /// Inicializar todos os componentes padrão do controle
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The grid is made read-only with auto-filter row and footer. The footer displays the
            // sum of the Saldo column defined in the designer.
            simpleButton_Atualizar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Atualizar, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);

            var objInit = new Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True
            };

            gridView_Lotes.CALTARIX_Ajustar_UI(objInit);

            simpleButton_Adicionar.Image = CALTARIX.Resources.Icones_16.Adicionar;
            simpleButton_Remover.Image = CALTARIX.Resources.Icones_16.Remover;
            simpleButton_Editar.Image = CALTARIX.Resources.Icones_16.Editar;

            // Componentes
            var objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

            uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.CALTARIX_Permitir_Opcao_Todos = false;
            uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.CALTARIX_Carregar(objConexao);

            uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.CALTARIX_Permitir_Opcao_Todos = false;
            uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.Carregar(objConexao, uscFiltro_Tipo_Movimento_ComboBoxEdit.eOpcao_TM.Nao, uscFiltro_Tipo_Movimento_ComboBoxEdit.eOpcao_TM_ES.Saida);

            uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.CALTARIX_Permitir_Opcao_Todos = false;
            uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.Carregar(objConexao, uscFiltro_Tipo_Movimento_ComboBoxEdit.eOpcao_TM.Nao, uscFiltro_Tipo_Movimento_ComboBoxEdit.eOpcao_TM_ES.Entrada);

            objConexao.Fechar();

            // The action buttons start disabled and are enabled only by a successful grid refresh.
            Liberar_Campos(false);
        }

        /// <summary>
        /// Liberar campos/edição
        /// </summary>
        /// <param name="bLiberar">TRUE para liberar</param>
        private void Liberar_Campos(bool bLiberar)
        {
            simpleButton_Adicionar.Enabled = bLiberar;
            simpleButton_Remover.Enabled = bLiberar;
            simpleButton_Editar.Enabled = bLiberar;
        }

        /// <summary>
        /// Atualizar informações do grid
        /// </summary>
        private void Atualizar_Grid()
        {
            // Calls the stored procedure with the warehouse key parsed as a GUID and the product
            // key or DBNull, then binds the first returned table to the grid. Every caller has
            // already ensured a warehouse is selected. The grid columns bind to the result by
            // field name, e.g. loax_numero, loax_saldo and prod_pkey.
            Trabalho.Iniciar();
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_uscManutencao_Lotes_Entrada_Saida_Atualizar_Grid");
            objStored.Adicionar_Parametro("@loax_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Almoxarifado.Pkey), false);

            if (uscFiltro_Produto_Persistencia_Simples_Produto.Produto != null)
                objStored.Adicionar_Parametro("@loax_prod_fkey", SqlDbType.Char, uscFiltro_Produto_Persistencia_Simples_Produto.Produto.Pkey, false);
            else
                objStored.Adicionar_Parametro("@loax_prod_fkey", SqlDbType.Char, DBNull.Value, false);

            objConexao.Carregar_Stored_Procedure(objStored);

            gridControl_Lotes.DataSource = objStored.Retorno_DataSet.Tables[0];
            objConexao.Fechar();
            Trabalho.Descansar();
        }

        /// <summary>
        /// Remover Lote
        /// </summary>
        private void Remover_Lote(CALTARIX.ConexaoSqlClient objConexao, string sProd_Pkey, string sLote)
        {
            String sObservacao = string.Empty;

            // The mode is checked before any database work, so an unset mode fails without writing
            // anything.
            if (myModo_Operacao == eLotes_Modo_Operacao.Indefinido)
                throw new CALTARIX.Exceptions.ParametroInvalido_Exception("Modo_Operacao");

            // The kardex observation text records which mode produced the entry.
            if (myModo_Operacao == eLotes_Modo_Operacao.Com_Movimento_Estoque)
                sObservacao = "SISTEMA: GERADO AUTOMATICAMENTE PELA TELA DE MANUTENÇÃO DE LOTES - MODO ENTRADA E SAÍDA COM MOVIMENTO DE ESTOQUE";
            else if (myModo_Operacao == eLotes_Modo_Operacao.Sem_Movimento_Estoque)
                sObservacao = "SISTEMA: GERADO AUTOMATICAMENTE PELA TELA DE MANUTENÇÃO DE LOTES - MODO ENTRADA E SAÍDA SEM MOVIMENTO DE ESTOQUE";

            // The lot's current balance in this warehouse is read before the transaction starts.
            // The whole balance is what gets moved out and linked to the lot.
            decimal dSaldo_Lote = 0;

            // Buscar informações para movimentação do item

            // Obter almoxarifado utilizado
            var objAlmoxarifado = new clsAlmoxarifado(Sessao.Sessao_Atual, objConexao);
            objAlmoxarifado.Pkey = uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Almoxarifado.Pkey;

            // Instanciar objeto produto
            var objProduto = new clsProduto(Sessao.Sessao_Atual, objConexao);
            objProduto.Pkey = sProd_Pkey;
            objProduto.Carregar();

            // Buscar saldo
            dSaldo_Lote = objAlmoxarifado.Pegar_Saldo_Lote(objProduto, sLote);

            var objEstoque = new clsEstoque(Sessao.Sessao_Atual, objConexao);
            // The server date drives both the average-cost lookup and the movement date, so the
            // client clock does not affect the entry.
            var dData = objConexao.Pegar_Data_Servidor();
            var dCusto_Medio = objAlmoxarifado.Pegar_Custo_Medio(dData, objProduto);

            // Movimentação de Estoque
            objConexao.Transacao_Begin();

            // Removal always uses the type chosen in the exit combo.
            var objMovimento = new BriveVan.Objetos.clsTipo_Movimento(Sessao.Sessao_Atual, objConexao);
            objMovimento.Pkey = uscFiltro_Tipo_Movimento_ComboBoxEdit_Saida.CALTARIX_Tipo_Movimento.Pkey;
            objMovimento.Carregar();

            BriveVan.Objetos.Complexos.clsKardex objKardex = new clsKardex(Sessao.Sessao_Atual, objConexao);

            // In Com mode a kardex entry is posted with the lot balance as quantity. In Sem mode
            // an existing entry for the same product, warehouse and type on that day at 00:00:01
            // is reused. If none exists, one is created at that time with zero quantity, so the
            // lot link has an entry to attach to without changing stock. A server time of 14:30
            // becomes 00:00:01 of the same day.
            if (myModo_Operacao == eLotes_Modo_Operacao.Com_Movimento_Estoque)
            {
                objEstoque.Movimentar(dData, objMovimento, objAlmoxarifado, objProduto, null, "MANUTENÇÃO LOTES", dSaldo_Lote, dCusto_Medio, sObservacao, null, null, out objKardex);

                objKardex.Carregar();
            }
            else if (myModo_Operacao == eLotes_Modo_Operacao.Sem_Movimento_Estoque)
            {
                if (Buscar_Registro_Kardex(objConexao, dData, objAlmoxarifado, objMovimento, objProduto, out objKardex) == false)
                {
                    // Não localizou registro, criar um com qtde 0 para não ter problema com o saldo
                    objEstoque.Movimentar(Convert.ToDateTime(dData.ToString("yyyy-MM-dd 00:00:01")), objMovimento, objAlmoxarifado, objProduto, null, "MANUTENÇÃO LOTES", 0.00M, dCusto_Medio, sObservacao, null, null, out objKardex);
                    objKardex.Carregar();
                }
            }

            // Vincular lote
            var objLote = new BriveVan.Objetos.clsLote(Sessao.Sessao_Atual, objConexao);
            // The existing lot is loaded by number and product so that its length and width are
            // copied into the kardex link.
            objLote.Numero = sLote;
            objLote.Produto = objProduto;
            objLote.Carregar();

            Vincular_Lote(objConexao, objLote, objKardex, objProduto, dSaldo_Lote);

            // The transaction opened above covers the kardex entry and the lot link together.
            objConexao.Transacao_Commit();
        }

        /// <summary>
        /// Adicionar Lote
        /// </summary>
        private void Adicionar_Lote(CALTARIX.ConexaoSqlClient objConexao, string sProd_Pkey, string sLote, decimal dComprimento, decimal dLargura, decimal dSaldo_Lote, string sLocalizacao)
        {
            // Adicionar_Lote mirrors Remover_Lote but uses the entry type. The quantity,
            // dimensions and location come from the caller instead of the stored lot balance.
            String sObservacao = string.Empty;

            if (myModo_Operacao == eLotes_Modo_Operacao.Indefinido)
                throw new CALTARIX.Exceptions.ParametroInvalido_Exception("Modo_Operacao");

            if (myModo_Operacao == eLotes_Modo_Operacao.Com_Movimento_Estoque)
                sObservacao = "SISTEMA: GERADO AUTOMATICAMENTE PELA TELA DE MANUTENÇÃO DE LOTES - MODO ENTRADA E SAÍDA COM MOVIMENTO DE ESTOQUE";
            else if (myModo_Operacao == eLotes_Modo_Operacao.Sem_Movimento_Estoque)
                sObservacao = "SISTEMA: GERADO AUTOMATICAMENTE PELA TELA DE MANUTENÇÃO DE LOTES - MODO ENTRADA E SAÍDA SEM MOVIMENTO DE ESTOQUE";

            // Buscar informações para movimentação do item

            // Obter almoxarifado utilizado
            var objAlmoxarifado = new clsAlmoxarifado(Sessao.Sessao_Atual, objConexao);
            objAlmoxarifado.Pkey = uscFiltro_Almoxarifado_searchLookUpEdit_Almoxarifado.Almoxarifado.Pkey;

            // Instanciar objeto produto
            var objProduto = new clsProduto(Sessao.Sessao_Atual, objConexao);
            objProduto.Pkey = sProd_Pkey;
            objProduto.Carregar();

            var objEstoque = new clsEstoque(Sessao.Sessao_Atual, objConexao);
            var dData = objConexao.Pegar_Data_Servidor();
            var dCusto_Medio = objAlmoxarifado.Pegar_Custo_Medio(dData, objProduto);

            // Movimentação de Estoque
            objConexao.Transacao_Begin();

            var objMovimento = new BriveVan.Objetos.clsTipo_Movimento(Sessao.Sessao_Atual, objConexao);
            // Addition always uses the type chosen in the entry combo.
            objMovimento.Pkey = uscFiltro_Tipo_Movimento_ComboBoxEdit_Entrada.CALTARIX_Tipo_Movimento.Pkey;
            objMovimento.Carregar();

            BriveVan.Objetos.Complexos.clsKardex objKardex = new clsKardex(Sessao.Sessao_Atual, objConexao);

            if (myModo_Operacao == eLotes_Modo_Operacao.Com_Movimento_Estoque)
            {
                objEstoque.Movimentar(dData, objMovimento, objAlmoxarifado, objProduto, null, "MANUTENÇÃO LOTES", dSaldo_Lote, dCusto_Medio, sObservacao, null, null, out objKardex);

                objKardex.Carregar();
            }
            else if (myModo_Operacao == eLotes_Modo_Operacao.Sem_Movimento_Estoque)
            {
                if (Buscar_Registro_Kardex(objConexao, dData, objAlmoxarifado, objMovimento, objProduto, out objKardex) == false)
                {
                    // Não localizou registro, criar um com qtde 0 para não ter problema com o saldo
                    objEstoque.Movimentar(Convert.ToDateTime(dData.ToString("yyyy-MM-dd 00:00:01")), objMovimento, objAlmoxarifado, objProduto, null, "MANUTENÇÃO LOTES", 0.00M, dCusto_Medio, sObservacao, null, null, out objKardex);
                    objKardex.Carregar();
                }
            }

            // Criar lote
            var objLote = new BriveVan.Objetos.clsLote(Sessao.Sessao_Atual, objConexao);
            // The lot object is built from the parameters and not loaded, so the form's length,
            // width and location are what Vincular_Lote copies.
            objLote.Numero = sLote;
            objLote.Produto = objProduto;
            objLote.Comprimento = dComprimento;
            objLote.Largura = dLargura;
            objLote.Localizacao = sLocalizacao;

            Vincular_Lote(objConexao, objLote, objKardex, objProduto, dSaldo_Lote);

            objConexao.Transacao_Commit();
        }

        /// <summary>
        /// Vincular_Lote writes one kardex-lot record holding the quantity, the lot's length and
        /// width, and the kardex entry's movement date. It runs inside the caller's open
        /// transaction.
        /// </summary>
        private void Vincular_Lote(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsLote objLote, BriveVan.Objetos.Complexos.clsKardex objKardex, BriveVan.Objetos.clsProduto objProduto, decimal dSaldo_Lote)
        {
            // Vincular lote ao kardex
            var objKardex_Lote = new BriveVan.Objetos.clsKardex_Lote(Sessao.Sessao_Atual, objConexao);
            objKardex_Lote.Kardex = objKardex;
            objKardex_Lote.Quantidade = dSaldo_Lote;
            objKardex_Lote.Comprimento = objLote.Comprimento;
            objKardex_Lote.Largura = objLote.Largura;
            objKardex_Lote.Lote = objLote;
            objKardex_Lote.Data_Movimento = objKardex.Data_Movimento;
            objKardex_Lote.Inserir();
        }

        /// <summary>
        /// Criar RibbonPage
        /// </summary>
        /// <param name="objRibbonPage">Obejto do RibbonPage criado</param>
        public void Criar_RibbonPage(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Grupo para ferramentas
            var objRibbonPageGroupPrimeiro = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Impressão", "objRibbonPageGroup_Principal");
            objRibbonPageGroupPrimeiro.Tag = "##";

            // Botão de imprimir etiqueta
            var objBotaoImprimir = objRibbonPageGroupPrimeiro.CALTARIX_Criar_Botao("Etiqueta (Impressão Direta)", "barButtonItem_Imprimir", CALTARIX.Resources.Icones_16.Imprimir, CALTARIX.Resources.Icones_32.Imprimir, null, true, false);
            // One handler serves both buttons: true prints directly and false opens a preview.
            objBotaoImprimir.ItemClick += (s, e) => Imprimir_Etiqueta(true);

            // Botão de imprimir etiqueta pre
            var objBotaoImprimir_Pre = objRibbonPageGroupPrimeiro.CALTARIX_Criar_Botao("Etiqueta (Pré Visualizar)", "barButtonItem_Imprimir_Pre", CALTARIX.Resources.Icones_16.Impressao_Visualizar, CALTARIX.Resources.Icones_32.Impressao_Visualizar, null, true, false);
            objBotaoImprimir_Pre.ItemClick += (s, e) => Imprimir_Etiqueta(false);

            // Grupo para Saída
            var objRibbonPageGroupSegundo = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroupSegundo.Tag = "##";

            var objBotaoFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroupSegundo, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar_2, eIcones_ImageIndex_16_32.Fechar_2, null, true, false);
            objBotaoFechar.ItemClick += ObjBotao_Fechar_ItemClick;
        }

        /// <summary>
        /// Imprimir etiqueta
        /// </summary>
        private void Imprimir_Etiqueta(bool bImpressao_Direta)
        {
            // Without a focused data row no label is printed.
            if (gridView_Lotes.FocusedRowHandle < 0)
                return;

            Trabalho.Iniciar();
            // Buscar dados de seleção
            var objConexaoSelecionado = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            // The lot is loaded by product and number from the focused row on its own connection,
            // which is closed before the report runs.
            var objLote = new BriveVan.Objetos.clsLote(Sessao.Sessao_Atual, objConexaoSelecionado);

            var objProduto = new BriveVan.Objetos.clsProduto(Sessao.Sessao_Atual, objConexaoSelecionado);
            objProduto.Pkey = gridView_Lotes.GetFocusedRowCellValue("prod_pkey").ToString();
            objProduto.Carregar();

            objLote.Produto = objProduto;
            objLote.Numero = gridView_Lotes.GetFocusedRowCellValue("loax_numero").ToString();
            objLote.Carregar();
            objConexaoSelecionado.Fechar();

            var objRelatorio = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
            // Imprimir
            objRelatorio.CALTARIX_SelectionFormula = "{Lote.lote_numero} = '" + objLote.Numero + "' and {Lote.lote_prod_fkey} = '" + objLote.Produto.Pkey + "'";

            string sRelatorio = "Lote_Retalhos.rpt";

            Exception objErro = null;

            // Preview shows the rendered report. Direct printing first asks for a printer, and
            // cancelling that dialog prints nothing and reports no error.
            if (bImpressao_Direta == false)
            {
                objErro = objRelatorio.CALTARIX_Renderizar_e_Exibir(sRelatorio, "");
            }
            else
            {
                // IMPRESSÃO DIRETA
                if (printDialog.ShowDialog() == DialogResult.OK)
                {
                    // ALTERNATIVA 1 = IMPRESSÃO NATIVA
                    objErro = objRelatorio.CALTARIX_Renderizar_e_Imprimir(sRelatorio, printDialog.PrinterSettings);
                }
            }

            Trabalho.Descansar();

            // The report methods return an exception instead of throwing it. It is handled only
            // after the busy indicator is cleared.
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro, null);
            }
        }
        /// <summary>
        /// Fechar formulário
        /// </summary>
        private void ObjBotao_Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Closes the hosting form, which closes this control with it.
            ParentForm.Close();
        }

        #endregion MÉTODOS

        /// <summary>
        /// Busca o kardex informado (Caso não seja encontrado, atualiza o valor do parametro Kardex)
        /// </summary>
        /// <param name="objConexao">Conexão com o banco de dados</param>
        /// <param name="dData">Data do movimento</param>
        /// <param name="objAlmoxarifado">Objeto almoxarifado</param>
        /// <param name="objTipo_Movimento">Objeto de tipo de movimento</param>
        /// <param name="objProduto">Objeto com informações do produto</param>
        /// <param name="objKardex">Kardex</param>
        /// <returns>TRUE se o registro foi localizado</returns>
        private bool Buscar_Registro_Kardex(CALTARIX.ConexaoSqlClient objConexao, DateTime dData, BriveVan.Objetos.clsAlmoxarifado objAlmoxarifado, BriveVan.Objetos.clsTipo_Movimento objTipo_Movimento, BriveVan.Objetos.clsProduto objProduto, out BriveVan.Objetos.Complexos.clsKardex objKardex)
        {
            // The time is forced to 00:00:01 so the lookup matches the zero-quantity entries that
            // Remover_Lote and Adicionar_Lote create in Sem mode at the same time of day.
            dData = Convert.ToDateTime(dData.ToString("yyyy-MM-dd 00:00:01"));

            // Buscar registro de kardex
            var objStored = new CALTARIX.Stored_Procedure("sp_uscManutencao_Lotes_Entrada_Saida_Buscar_Registro_Kardex");
            objStored.Adicionar_Parametro("@kard_prod_fkey", SqlDbType.Char, objProduto.Pkey, false);
            objStored.Adicionar_Parametro("@kard_almx_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey), false);
            objStored.Adicionar_Parametro("@kard_data", SqlDbType.DateTime, dData, false);
            objStored.Adicionar_Parametro("@kard_moty_fkey", SqlDbType.Char, objTipo_Movimento.Pkey, false);

            objConexao.Carregar_Stored_Procedure(objStored);

            // If several rows match, only the first row's kard_pkey is used. With no rows
            // objKardex is set to null and false is returned, and the caller then creates the
            // entry itself.
            if (objStored.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                // Encontrou registro
                objKardex = new clsKardex(Sessao.Sessao_Atual, objConexao);
                objKardex.ID = objStored.Retorno_DataSet.Tables[0].Rows[0]["kard_pkey"].ToString();
                objKardex.Carregar();
                return true;
            }
            else
            {
                // Não localizou
                objKardex = null;
                return false;
            }
        }
    }
}
