/*
 * Builds the purchase requisition form in one of two modes and saves a new requisition from the
 * shared requisition control's values. In Novo mode the designer's tab control is discarded and
 * the requisition control fills the form; in Detalhar mode it sits on the first tab and a
 * status-history control fills the second. Salvar writes the requisition and its initial situation
 * inside one transaction, while Carregar reads an existing requisition by ID and shows it
 * read-only with its history.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using System;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtControl;
using static BriveVan.Componentes.Extensoes.ExtXtraForm;
using static BriveVan.Util;

namespace BriveVan.Compras.Manutencao_Requisicao_Compra
{
    public partial class frmRequisicao_Compra : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Created with the form so both modes and both Salvar and Carregar can use it.
        /// </summary>
        uscRequisicao_Compra myUscRequisicao_Compra = new uscRequisicao_Compra();
        /// <summary>
        /// Only created in Detalhar mode, so Carregar needs a form built with eModo.Detalhar.
        /// </summary>
        uscRequisicao_Compra_Log_Status myUscRequisicao_Compra_Log_Status;

        /// <summary>
        /// Must hold an integer string before Carregar runs, because Convert.ToInt32 throws a
        /// FormatException on the default empty string.
        /// </summary>
        public string ID { get; set; } = string.Empty;

        public enum eModo { Novo, Detalhar }

        public frmRequisicao_Compra(eModo modo)
        {
            InitializeComponent();
            Inicializar_Componentes(modo);
        }

        private void Inicializar_Componentes(eModo modo)
        {
            myUscRequisicao_Compra.Dock = DockStyle.Fill;
            if (modo == eModo.Novo)
            {
                // Clearing first removes the designer's tab control, so only the controls added
                // after this call remain on a new requisition form.
                Controls.Clear();
                ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, eTP_Conf.Salvar, Salvar, false);
                Controls.Add(myUscRequisicao_Compra);
            }
            else
            {
                ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, eTP_Conf.Salvar, Salvar, false);
                panelControl_Requisicao.Controls.Add(myUscRequisicao_Compra);
                myUscRequisicao_Compra_Log_Status = new uscRequisicao_Compra_Log_Status();
                myUscRequisicao_Compra_Log_Status.Dock = DockStyle.Fill;
                xtraTabPage_Log_Status.Controls.Add(myUscRequisicao_Compra_Log_Status);
            }
        }

        private void Salvar()
        {
            // Leaves before any connection is opened when the control's fields fail validation.
            if (!myUscRequisicao_Compra.Validar_Campos()) return;

            CALTARIX.ConexaoSqlClient conexao = null;
            try
            {
                this.CALTARIX_Trabalho_Iniciar();

                conexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                conexao.Transacao_Begin();

                // Emission date comes from the database server, not the local clock.
                DateTime data_servidor = conexao.Pegar_Data_Servidor();
                string situacao_id = string.Empty;
                string proximo_lote = string.Empty;

                // Pegar próximo lote se necessário
                if (myUscRequisicao_Compra.Atribuir_Sequencia_Automaica_Lote_Grupo)
                {
                    // Taken inside the open transaction, so the number is read on the same
                    // connection that saves the requisition.
                    proximo_lote = BriveVan.Negocios.Compras.Requisicao_Compra.Requisicao_Compra.Pegar_Proximo_Lote_Grupo(conexao).ToString();
                }

                var item = myUscRequisicao_Compra.Item;

                // Criar requisição
                var requisicao_compra = new BriveVan.Objetos.clsRequisicao_Compra(Sessao.Sessao_Atual, conexao)
                {
                    Filial = myUscRequisicao_Compra.Filial,
                    Data_Entrega = item.Entrega,
                    Emissao = data_servidor,
                    Observacoes = myUscRequisicao_Compra.Observacoes,
                    Lote_Grupo = myUscRequisicao_Compra.Atribuir_Sequencia_Automaica_Lote_Grupo
                        ? proximo_lote
                        : myUscRequisicao_Compra.Lote_Grupo,

                    Usuario_Requisitante = myUscRequisicao_Compra.Usuario_Requisitante,
                    Requisicao_Para_Cotacao = myUscRequisicao_Compra.Requisicao_Cotacao,
                    Centro_Custo_Rateio = myUscRequisicao_Compra.Centros_Custo,
                    Prioridade = myUscRequisicao_Compra.Prioridade
                };

                // Identificar produto
                if (!string.IsNullOrWhiteSpace(item.ID))
                {
                    // A catalogue product is referenced by key only; the free-text description is
                    // blanked so only one of the two is set.
                    requisicao_compra.Produto = new BriveVan.Objetos.clsProduto(null)
                    {
                        Pkey = item.ID
                    };
                    requisicao_compra.Produto_Avulso = string.Empty;
                }
                else
                {
                    // With no product ID the item's description is stored as a free-text product
                    // instead.
                    requisicao_compra.Produto = null;
                    requisicao_compra.Produto_Avulso = item.Descricao;
                }

                requisicao_compra.Quantidade = item.Quantidade;
                requisicao_compra.Projeto = myUscRequisicao_Compra.Projeto;

                // Salvar
                requisicao_compra.Salvar();

                // --------------------------
                // Alterar Situação
                // --------------------------
                if (myUscRequisicao_Compra.Requisicao_Cotacao)
                {
                    // The parameter key depends on whether the requisition goes to quotation; "-1"
                    // is the default the next check treats as "no situation configured".
                    situacao_id = clsParametro.Pegar(
                        conexao,
                        "ERP_REQU_FLUXO_SITUACAO_REQ_COT_NOVA",
                        "-1")
                    .Valor;
                }
                else
                {
                    situacao_id = clsParametro.Pegar(
                        conexao,
                        "ERP_REQU_FLUXO_SITUACAO_REQ_COMPRA_NOVA",
                        "-1")
                    .Valor;
                }

                // A blank or "-1" parameter skips the status change, and the requisition keeps
                // whatever situation Salvar gave it.
                if (!situacao_id.IsNullOrWhiteSpace() && situacao_id != "-1")
                {
                    requisicao_compra.Alterar_Situacao(
                        new BriveVan.Objetos.clsRequisicao_Compra_Situacao(null)
                        {
                            ID = situacao_id
                        },
                        string.Empty
                    );
                }

                // DialogResult is set only after the commit succeeds, so a failure leaves the form
                // open for correction.
                conexao.Transacao_Commit(false);

                this.CALTARIX_Trabalho_Descansar();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The busy indicator is stopped before the error is shown; DialogResult stays
                // unset.
                this.CALTARIX_Trabalho_Descansar();
                caltarixErro.CALTARIX_Processar_Erro(ex, null);
            }
            finally
            {
                if (conexao != null)
                {
                    // Still being in a transaction here means the commit was never reached, so the
                    // partial insert is undone before closing.
                    if (conexao.Em_Transacao)
                        conexao.Transacao_Rollback();
                    conexao.Fechar_e_Rollback();
                }
            }
        }

        public void Carregar()
        {
            var conexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            var requisicao = new BriveVan.Objetos.clsRequisicao_Compra(Sessao.Sessao_Atual, conexao);
            requisicao.ID = Convert.ToInt32(ID);
            // When the requisition is not found, nothing is shown and only the connection is
            // closed.
            if (requisicao.Carregar())
            {
                myUscRequisicao_Compra.Carregar(requisicao);
                // Locking the fields and disabling the confirmation button makes a loaded
                // requisition read-only, so Salvar can't run on it.
                myUscRequisicao_Compra.Bloquear();
                ExtXtraForm.CALTARIX_Pegar_Botao_Confirmacao(this).Enabled = false;
                myUscRequisicao_Compra_Log_Status.Carregar(ID);
            } conexao.Fechar();
        }
    }
}
