/*
 * Records one day's production of one product as stock movements. On load, the form moves to the
 * top-left corner, attaches its ribbon and validation handlers, and then sets up images and
 * validation. Saving first checks the form through the EVRANOCadastro component and asks for
 * confirmation. It then works out one unit cost and posts up to four movements in a single
 * transaction on one connection: production, production loss, entry difference and exit
 * difference. Each movement is posted only when its quantity field is positive.
 */
using System;
using System.Windows.Forms;
using CALTARIX.Winforms;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Consultas;
using CALTARIX.Winforms.Componentes;

namespace BriveVan._Especifico.PRIVERIO
{
    public partial class frmLancamento_Producao : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Warehouse key loaded on every save. Every movement posted by this form uses this
        /// warehouse.
        /// </summary>
        private const string cntAlmoxarifado_Padrao_Id = "11111111-1111-1111-1111-111111111111";
        /// <summary>
        /// Movement type keys, one for each quantity field: production, production loss, entry
        /// difference and exit difference, in that order.
        /// </summary>
        private const string cntMovimento_Producao_Dia_Id = "010015";
        private const string cntMovimento_Perda_Producao_Dia_Id = "010023";
        private const string cntMovimento_Diferenca_Entrada_Id = "010007";
        private const string cntMovimento_Diferenca_Saida_Id = "010008";

        public frmLancamento_Producao()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Attaches the click and validation handlers before Inicializar_Componentes runs, so they
        /// are in place once the cadastro component is bound to the form.
        /// </summary>
        private void frmLancamento_Producao_Load(object sender, EventArgs e)
        {
            this.Top = 0;
            this.Left = 0;
            barButtonItem_Salvar.ItemClick += barButtonItem_Salvar_ItemClick;
            barButtonItem_Fechar.ItemClick += barButtonItem_Fechar_ItemClick;
            evranoCadastro_Producao.ValidandoCampo += evranoCadastro_Producao_ValidandoCampo;

            Inicializar_Componentes();
        }

        private void barButtonItem_Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Decides whether the four quantity editors must pass the component's normal check. If any
        /// quantity is non-zero, checks on those editors are cancelled, so leaving the others at
        /// zero is accepted. For example, Producao = 10 with the rest at 0 cancels the check on
        /// Perda. Only when all four are zero do the editors stay under the normal check.
        /// </summary>
        private void evranoCadastro_Producao_ValidandoCampo(object sender, EVRANOCadastro_ValidandoCampoEventArgs e)
        {
            Boolean contEm_Branco = false;

            if ((evranoTextEditNumero_Entrada.Valor == 0)
                && (evranoTextEditNumero_Perda.Valor == 0)
                && (evranoTextEditNumero_Producao.Valor == 0)
                && (evranoTextEditNumero_Saida.Valor == 0))
                contEm_Branco = true;

            if (!contEm_Branco) {

                // Editors are matched by Name, not by reference.
                if ((e.Controle_Validado.Name == evranoTextEditNumero_Entrada.Name)
                    || (e.Controle_Validado.Name == evranoTextEditNumero_Perda.Name)
                    || (e.Controle_Validado.Name == evranoTextEditNumero_Producao.Name)
                    || (e.Controle_Validado.Name == evranoTextEditNumero_Saida.Name)) {

                    e.Tipo_Validacao = EVRANOCadastro_ValidandoCampoEventArgs.eTipo_Validacao.Cancelar_Validacao;

                }

            }

            // Places the error icon at the middle right in every case, whether or not validation
            // was cancelled.
            e.Posicao_Icone_Erro = ErrorIconAlignment.MiddleRight;
        }

        /// <summary>
        /// Posts the movements when validation passes and the user does not answer No. The product,
        /// warehouse and cost are resolved once, and each positive quantity then gets its own
        /// movement with the same date, cost, complement and observations.
        /// </summary>
        private void barButtonItem_Salvar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            BriveVan.Objetos.clsTipo_Movimento contTipo_Movimento = null;
            BriveVan.Objetos.clsAlmoxarifado contAlmoxarifado;
            CALTARIX.ConexaoSqlClient conSql;
            Decimal contCusto_Unitario;

            String contComplemento = "PRODUÇÃO";

            contCusto_Unitario = 0;
            if (evranoCadastro_Producao.Executar_Validar_Cadastro()) {

                // Any answer other than No continues with the save.
                if (BriveVan.Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma lançamento da produção?")
                    != DialogResult.No) {

                    // Paired with Descansar after the commit.
                    CALTARIX.Winforms.Util.Trabalho.Iniciar();

                    conSql = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

                    BriveVan.Objetos.clsProduto contProduto = new BriveVan.Objetos.clsProduto(BriveVan.Util.Sessao.Sessao_Atual, conSql);
                    contProduto.Pkey = uscFiltro_Produto_Persistencia_Simples_Produto.Produto.Pkey;
                    contProduto.Carregar();

                    contAlmoxarifado = new BriveVan.Objetos.clsAlmoxarifado(BriveVan.Util.Sessao.Sessao_Atual, conSql);
                    contAlmoxarifado.Pkey = cntAlmoxarifado_Padrao_Id;
                    contAlmoxarifado.Carregar();

                    // Unit cost falls back in stages: the warehouse's average cost on the chosen
                    // date, then the product's replacement cost, then 1. For example, an average
                    // of 0 and a replacement cost of 2.50 give 2.50. If both are 0, the cost is 1,
                    // so a movement is never posted with a zero or negative cost.
                    contCusto_Unitario = contAlmoxarifado.Pegar_Custo_Medio(dateEdit_Data.DateTime, contProduto);
                    if (contCusto_Unitario <= 0) {

                        contCusto_Unitario = contProduto.Custo_Reposicao;
                        if (contCusto_Unitario <= 0) {
                            contCusto_Unitario = 1;
                        }

                    }

                    // The production block uses this instance. Each later block creates a fresh
                    // clsEstoque, so no movement reuses one left over from an earlier call.
                    BriveVan.Objetos.Complexos.clsEstoque contEst = new BriveVan.Objetos.Complexos.clsEstoque(BriveVan.Util.Sessao.Sessao_Atual, conSql);

                    // Begins after the product, warehouse and cost lookups, so those reads happen
                    // outside the transaction. Only the Movimentar calls run inside it.
                    conSql.Transacao_Begin();

                    // Zero and negative quantities are skipped, so any of the four movements may
                    // be missing from a save.
                    if (evranoTextEditNumero_Producao.Valor > 0) {
                        contTipo_Movimento = new BriveVan.Objetos.clsTipo_Movimento(BriveVan.Util.Sessao.Sessao_Atual, conSql);
                        contTipo_Movimento.Pkey = cntMovimento_Producao_Dia_Id;

                        contEst.Movimentar(dateEdit_Data.DateTime,
                                            contTipo_Movimento,
                                            contAlmoxarifado,
                                            contProduto,
                                            null,
                                            contComplemento,
                                            evranoTextEditNumero_Producao.Valor,
                                            contCusto_Unitario,
                                            textEdit_Observacoes.Text, null, null);
                    }

                    if (evranoTextEditNumero_Perda.Valor > 0) {
                        contEst = new BriveVan.Objetos.Complexos.clsEstoque(BriveVan.Util.Sessao.Sessao_Atual, conSql);
                        contTipo_Movimento = new BriveVan.Objetos.clsTipo_Movimento(BriveVan.Util.Sessao.Sessao_Atual, conSql);
                        contTipo_Movimento.Pkey = cntMovimento_Perda_Producao_Dia_Id;

                        contEst.Movimentar(dateEdit_Data.DateTime,
                                            contTipo_Movimento,
                                            contAlmoxarifado,
                                            contProduto,
                                            null,
                                            contComplemento,
                                            evranoTextEditNumero_Perda.Valor,
                                            contCusto_Unitario,
                                            textEdit_Observacoes.Text, null, null);
                    }

                    if (evranoTextEditNumero_Entrada.Valor > 0) {
                        contEst = new BriveVan.Objetos.Complexos.clsEstoque(BriveVan.Util.Sessao.Sessao_Atual, conSql);
                        contTipo_Movimento = new BriveVan.Objetos.clsTipo_Movimento(BriveVan.Util.Sessao.Sessao_Atual, conSql);
                        contTipo_Movimento.Pkey = cntMovimento_Diferenca_Entrada_Id;

                        contEst.Movimentar(dateEdit_Data.DateTime,
                                            contTipo_Movimento,
                                            contAlmoxarifado,
                                            contProduto,
                                            null,
                                            contComplemento,
                                            evranoTextEditNumero_Entrada.Valor,
                                            contCusto_Unitario,
                                            textEdit_Observacoes.Text, null, null);
                    }

                    if (evranoTextEditNumero_Saida.Valor > 0) {
                        contEst = new BriveVan.Objetos.Complexos.clsEstoque(BriveVan.Util.Sessao.Sessao_Atual, conSql);
                        contTipo_Movimento = new BriveVan.Objetos.clsTipo_Movimento(BriveVan.Util.Sessao.Sessao_Atual, conSql);
                        contTipo_Movimento.Pkey = cntMovimento_Diferenca_Saida_Id;

                        contEst.Movimentar(dateEdit_Data.DateTime,
                                            contTipo_Movimento,
                                            contAlmoxarifado,
                                            contProduto,
                                            null,
                                            contComplemento,
                                            evranoTextEditNumero_Saida.Valor,
                                            contCusto_Unitario,
                                            textEdit_Observacoes.Text, null, null);
                    }

                    // Commits every movement posted above as one unit. The connection is then
                    // closed and released.
                    conSql.Transacao_Commit(false);

                    conSql.Fechar();
                    conSql = null;

                    CALTARIX.Winforms.Util.Trabalho.Descansar();
                    // The date in the message uses the dd/MM/yyyy format.
                    BriveVan.Util.Mensagem.Exibir_Informacao(String.Format("Movimentos para o dia {0} processados com sucesso.", dateEdit_Data.DateTime.ToString("dd/MM/yyyy")));
                }

            }

        }

        /// <summary>
        /// Sets up the ribbon images, the validation tag on the product filter and the cadastro
        /// binding. It runs once from the Load handler.
        /// </summary>
        private void Inicializar_Componentes()
        {
            ribbon_Producao.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Producao.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // These indexes point into the collections created just above. The button images
            // change if those collections change order.
            barButtonItem_Salvar.ImageIndex = 4;
            barButtonItem_Salvar.LargeImageIndex = 4;

            barButtonItem_Fechar.ImageIndex = 2;
            barButtonItem_Fechar.LargeImageIndex = 2;

            // Gives the product filter's inner control the same "#V#" tag that the designer sets
            // on the date and quantity editors.
            uscFiltro_Produto_Persistencia_Simples_Produto.Controle_Persistencia_Simples.Tag = "#V#";

            // Binds the cadastro component to this form. Executar_Validar_Cadastro is called right
            // after the binding, and the Save handler calls it again later.
            this.evranoCadastro_Producao.Setar_Form_Controlado(this);

            this.evranoCadastro_Producao.Executar_Validar_Cadastro(false);

            // Creates a connection from the logon string and closes it at once. Nothing from it is
            // kept.
            CALTARIX.ConexaoSqlClient conSql = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);
            conSql.Fechar();
            conSql = null;
        }
    }
}
