using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Compras.Pedido_Compra;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using BriveVan.Componentes.CALTARIXPersistencia;
using static BriveVan.Util;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using BriveVan.Cadastros.Materiais.Manutencao_Produtos.Produto_Descartavel;
using BriveVan._Especifico.FENVETOR.Produto_Encomenda;
using BriveVan.Objetos;
using BriveVan.Componentes;
using BriveVan.Fiscal.Diversos.Formacao_ICMS_ST;
using System;
using BriveVan.Idiomas;
using System.Data;
using System.Windows.Forms;
using CALTARIX;

namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    public class uscPedido_Compra_Itens_Adicionar : XtraUserControl
    {
        private int myBuoi_id = int.MinValue;

        private clsFornecedor myFornecedor = null;
        private clsTipo_Movimento myTipo_Movimento = null;
        private string myNumero_Pedido = null;
        private DateTime myEmissao = default(DateTime);
        private string mySufixo = null;

        private int myQtde_Itens;

        private object myEntrega_Sugerida = null;
        private object myEntrega_Fornecedor_Sugerida = null;

        private bool myImportado = false;
        private clsMoeda myImportado_Moeda = null;
        private decimal myImportado_Cotacao = default(decimal);

        public object Data_Entrega_Preenchida
        {
            get { return dateEdit_Entrega.EditValue; }
        }

        public object Data_Entrega_Fornecedor_Preenchida
        {
            get { return dateEdit_Entrega_Fornecedor.EditValue; }
        }

        private bool myCarregando = false;

        private clsProduto myProduto;
        private uscPedido_Compra_Itens_Adicionar_HistoricoProd myUscPedido_Compra_Itens_Adicionar_HistoricoProd;

        private string myVincular_Requisicao_requ_pkey = string.Empty;

        public uscPedido_Compra_Itens_Adicionar(string sNumero_Pedido, clsFornecedor fornecedor, BriveVan.Objetos.clsTipo_Movimento tipo_movimento, int iQtde_Itens, DateTime emissao, string sufixo, bool importado, clsMoeda importado_moeda, decimal importado_cotacao, object entrega_sugerida, object entrega_fornecedor_sugerida)
        {
            myFornecedor = fornecedor;
            myTipo_Movimento = tipo_movimento;
            myNumero_Pedido = sNumero_Pedido;
            myQtde_Itens = iQtde_Itens;
            myEmissao = emissao;
            mySufixo = sufixo;
            myImportado = importado;
            myImportado_Moeda = importado_moeda;
            myImportado_Cotacao = importado_cotacao;
            myEntrega_Sugerida = entrega_sugerida;
            myEntrega_Fornecedor_Sugerida = entrega_fornecedor_sugerida;

            InitializeComponent();
            Inicializar_Componentes();

            barButtonItem_Produto_Descartavel.ItemClick += BarButtonItem_Produto_Descartavel_ItemClick;

            barButtonItem_Detalhes.ItemClick += (s, e) =>
            {
                if (myProduto == null || myProduto.Pkey.IsNullOrWhiteSpace()) return;

                Util.Navegacao_Rapida.Abrir_Cadastro_Produto(myProduto.Pkey);
            };

            textEdit_Quantidade.TextChanged += (s, e) => Atualizar_SubTotal();

            textEdit_Unitario.TextChanged += (s, e) => Atualizar_SubTotal();

            textEdit_IPI.TextChanged += (s, e) => Atualizar_SubTotal();
            textEdit_Desconto.TextChanged += (s, e) => Atualizar_SubTotal();

            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Descarregar += (s, e) =>
            {
                myProduto = null;

                textEdit_Quantidade.EditValue = 0M;
                textEdit_Unitario.EditValue = 0M;

                textEdit_NCM.Text = string.Empty;
                textEdit_Ref_Fornecedor.Text = string.Empty;
                textEdit_Preco_Ano_Anterior.EditValue = 0M;
                textEdit_Preco_Ano_Anterior.Properties.ReadOnly = true;
                textEdit_Preco_Ano_Anterior.Tag = string.Empty;
                textEdit_Indicador_TAG.Text = string.Empty;

                myUscPedido_Compra_Itens_Adicionar_HistoricoProd.Limpar_Historico();

                barButtonItem_Detalhes.Enabled = false;
            };
            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) =>
            {
                var conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                myProduto = new clsProduto(Util.Sessao.Sessao_Atual, conn);
                myProduto.Pkey = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey;
                myProduto.Codigo = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Codigo;
                myProduto.Descricao = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Descricao;

                myProduto.Carregar_Atributo(myProduto, "Eh_Servico");
                myProduto.Carregar_Atributo(myProduto, "NCM");
                myProduto.Unidade_Medida = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Unidade_Medida;

                textEdit_NCM.Text = myProduto.NCM;

                textEdit_Ref_Fornecedor.Text = conn.Pegar_Campo("SELECT disp_refe FROM Distributor_Product WHERE disp_prod_fkey = '" + (myProduto.Pkey ?? string.Empty).Replace("'", "''") + "' AND disp_dist_fkey = '" + (myFornecedor?.ID ?? string.Empty).Replace("'", "''") + "'", conn).ToString();

                Ajustar_Indicador(conn, myProduto, mySufixo);

                myUscPedido_Compra_Itens_Adicionar_HistoricoProd.CALTARIX_Prod_Pkey = myProduto.Pkey;
                myUscPedido_Compra_Itens_Adicionar_HistoricoProd.CALTARIX_Dist_Pkey = myFornecedor?.ID ?? string.Empty;
                myUscPedido_Compra_Itens_Adicionar_HistoricoProd.CALTARIX_Importacao = myImportado;

                myUscPedido_Compra_Itens_Adicionar_HistoricoProd.Carregar_Historico();

                conn.Fechar();

                barButtonItem_Detalhes.Enabled = true;

                textEdit_Quantidade.Focus();
            };

            textEdit_Preco_Ano_Anterior.LostFocus += (s, e) =>
            {
                if (caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Carregado)
                {
                    if (!textEdit_Preco_Ano_Anterior.Properties.ReadOnly)
                    {
                        textEdit_Indicador_TAG.Focus();

                        Ajustar_TAG_Indicador();
                    }
                }
            };

            // Calcular ST
            simpleButton_Calc_ST.Click += (s, e) =>
            {
                using (var frmNovo = new frmICMS_ST())
                {
                    frmNovo.Aliquota_ICMS_Origem = Convert.ToDecimal(textEdit_ICMS.EditValue);
                    frmNovo.IVA = Convert.ToDecimal(textEdit_ST_MVA.EditValue);
                    frmNovo.IPI_Percentual = Convert.ToDecimal(textEdit_IPI.EditValue);
                    frmNovo.Total_Produtos = Convert.ToDecimal(textEdit_SubTotal.EditValue);

                    if (frmNovo.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        textEdit_ST_MVA.EditValue = frmNovo.IVA;
                        textEdit_ST_BC.EditValue = frmNovo.Base_ICMS_ST;
                        textEdit_ST_Valor.EditValue = frmNovo.Valor_ICMS_ST;
                    }
                }
            };
        }

        private void BarButtonItem_Produto_Descartavel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            clsProduto produto_novo = null;

            if (Util.Logon.Empresa.ID_Customizacao == "FENVETOR_CAMBUI")
            {
                var frm = new frmProduto_Encomenda();
                frm.Moty_Pkey = myTipo_Movimento.Pkey;
                frm.Sopo_Pkey = string.Empty; // Não tem Lote, é Pedido de Compra
                frm.Chamador = "PC"; // Pedido de Compra
                frm.Item_Atual = myQtde_Itens.ToString("N0");
                frm.Documento = myNumero_Pedido;
                frm.Abrir_Lista_Fornecedor = false;

                if (caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto != null)
                    frm.Carregar(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey);

                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    produto_novo = new clsProduto(Util.Sessao.Sessao_Atual);
                    produto_novo.Pkey = frm.Produto.Pkey;
                }
            }
            else
            {
                var frm = new frmProduto_Descartavel();

                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    produto_novo = new clsProduto(Util.Sessao.Sessao_Atual);
                    produto_novo.Pkey = frm.Produto.Pkey;
                }
            }

            if (produto_novo != null)
            {
                ConexaoSqlClient conexao = null;

                try
                {
                    conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                    produto_novo.Conexao = conexao; // Definir Conexão para que não crie uma nova
                    produto_novo.Carregar_Para_Persistencia(clsProduto.eCarregar_Persistencia_Por.Pkey);
                    produto_novo.Conexao = null; // Definir como null é importante para que a conexão do produto não "caia" a partir deste ponto

                    caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = produto_novo;
                }
                catch (Exception ex)
                {
                    Erros.Processar_Erro(ex);
                }
                finally
                {
                    if (conexao?.Estado_Conexao == System.Data.ConnectionState.Open) conexao.Fechar();
                }
            }
        }

        private void Inicializar_Componentes()
        {
            myUscPedido_Compra_Itens_Adicionar_HistoricoProd = new uscPedido_Compra_Itens_Adicionar_HistoricoProd();
            myUscPedido_Compra_Itens_Adicionar_HistoricoProd.Dock = DockStyle.Fill;
            myUscPedido_Compra_Itens_Adicionar_HistoricoProd.CALTARIX_Carregou_Historico += delegate (object s, EventArgs e)
            {
                if (myCarregando) return;

                if (myImportado == false)
                {
                    DataRow linha = null;

                    if ((myUscPedido_Compra_Itens_Adicionar_HistoricoProd.Dados != null) && (myUscPedido_Compra_Itens_Adicionar_HistoricoProd.Dados.Tables.Count > 0) && (myUscPedido_Compra_Itens_Adicionar_HistoricoProd.Dados.Tables[0].Rows.Count > 0))
                        linha = myUscPedido_Compra_Itens_Adicionar_HistoricoProd.Dados.Tables[0].Rows[0];

                    if (linha != null)
                    {
                        textEdit_Unitario.EditValue = linha.CALTARIX_GetValueOrDefault("Preço", textEdit_Unitario.EditValue);
                        textEdit_ICMS.EditValue = linha.CALTARIX_GetValueOrDefault("%ICMS", textEdit_ICMS.EditValue);
                        textEdit_IPI.EditValue = linha.CALTARIX_GetValueOrDefault("%IPI", textEdit_IPI.EditValue);
                    }
                }
                else // Importado
                {
                    if (caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto != null && !caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey.IsNullOrWhiteSpace())
                    {
                        var conexao = new ConexaoSqlClient(Logon.String_Conexao);

                        var unitario_moeda_estrangeira = Convert.ToDecimal(conexao.Pegar_Campo("SELECT prod_cust_exte FROM Product WHERE prod_pkey = '" + caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey.Replace("'", "''") + "'"));

                        if (unitario_moeda_estrangeira > 0M)
                        {
                            textEdit_Unitario.EditValue = unitario_moeda_estrangeira;
                        }
                        else
                        {
                            textEdit_Unitario.EditValue = Convert.ToDecimal(conexao.Pegar_Campo("SELECT prod_buy__pric FROM Product WHERE prod_pkey = '" + caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Pkey.Replace("'", "''") + "'"));
                        }

                        conexao.Fechar();

                        textEdit_IPI.EditValue = 0M;
                        textEdit_ICMS.EditValue = 0M;
                        textEdit_Red_ICMS.EditValue = 0M;
                        textEdit_ST_MVA.EditValue = 0M;
                        textEdit_ST_BC.EditValue = 0M;
                        textEdit_ST_Valor.EditValue = 0M;
                    }
                }
            };

            xtraUserControl_Resumo.Controls.Add(myUscPedido_Compra_Itens_Adicionar_HistoricoProd);

            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00##");
            textEdit_Unitario.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00####");
            textEdit_SubTotal.CALTARIX_Ajustar_Campo_Numerico(true, "N2");
            textEdit_SubTotal.Properties.ReadOnly = true;

            textEdit_IPI.CALTARIX_Ajustar_Campo_Numerico(true, "P2");
            textEdit_IPI.EditValue = 0M;

            textEdit_ICMS.CALTARIX_Ajustar_Campo_Numerico(true, "P2");
            textEdit_ICMS.EditValue = 0M;

            textEdit_Red_ICMS.CALTARIX_Ajustar_Campo_Numerico(true, "P2");
            textEdit_Red_ICMS.EditValue = 0M;

            textEdit_Desconto.CALTARIX_Ajustar_Campo_Numerico(true, "P2");
            textEdit_Desconto.EditValue = 0M;

            textEdit_Peso_Liquido.CALTARIX_Ajustar_Campo_Numerico(true, "N3");

            textEdit_ST_MVA.CALTARIX_Ajustar_Campo_Numerico(true, "P2");
            textEdit_ST_MVA.EditValue = 0M;

            textEdit_ST_BC.CALTARIX_Ajustar_Campo_Numerico(true, "N2");
            textEdit_ST_BC.EditValue = 0M;

            textEdit_ST_Valor.CALTARIX_Ajustar_Campo_Numerico(true, "N2");
            textEdit_ST_Valor.EditValue = 0M;

            textEdit_Preco_Ano_Anterior.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00####");
            textEdit_Preco_Ano_Anterior.EditValue = 0M;

            // Importação
            if (myImportado)
            {
                layoutControlGroup_Importacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

                textEdit_Importacao_Cotacao.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.0000");
                textEdit_Importacao_Cotacao.EditValue = myImportado_Cotacao;

                textEdit_Importacao_Unitario.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00####");
                textEdit_Importacao_Unitario.EditValue = 0M;
                textEdit_Importacao_Unitario.LostFocus += (s, e) =>
                {
                    textEdit_Unitario.EditValue = Math.Round(Convert.ToDecimal(textEdit_Importacao_Unitario.EditValue) * myImportado_Cotacao, 2);

                    Atualizar_SubTotal();
                };

                if (myImportado_Moeda != null) textEdit_Importacao_Moeda.EditValue = myImportado_Moeda.Descricao;
            }
            else
            {
                layoutControlGroup_Importacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }

            comboBoxEdit_Obs_Tipo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Obs_Tipo.Properties.BeginUpdate();
            comboBoxEdit_Obs_Tipo.CALTARIX_Adicionar_Item(((int)clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Estoque).ToString("N0"), "ESTOQUE");
            comboBoxEdit_Obs_Tipo.CALTARIX_Adicionar_Item(((int)clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Venda).ToString("N0"), "VENDA");
            comboBoxEdit_Obs_Tipo.CALTARIX_Adicionar_Item(((int)clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo.Uso_Interno).ToString("N0"), "USO INTERNO");
            comboBoxEdit_Obs_Tipo.Properties.EndUpdate();
            comboBoxEdit_Obs_Tipo.SelectedIndex = 0;

            layoutControlItem_Ultimo_Preco.Text = String.Format(Mensagens_Telas.uscPedido_Compra_Itens_Adicionar_MSG01, myEmissao.AddYears(-1).Year);

            dateEdit_Entrega.EditValue = myEntrega_Sugerida;

            dateEdit_Entrega_Fornecedor.EditValue = myEntrega_Fornecedor_Sugerida;

            barButtonItem_Detalhes.Enabled = false;

            caltarixValidacao.CALTARIX_Adicionar_Controle(caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Controle_CALTARIXPersistencia_Single);

            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Quantidade, Componentes.CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero);

            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Unitario, Componentes.CALTARIXValidacao.clsControle_Validado.eTextEdit_Numerico.Aceita_Maior_Zero);

            caltarixValidacao.CALTARIX_Adicionar_Controle(dateEdit_Entrega);

            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        public new void Focus()
        {
            caltarixFiltro_Produto_Persistencia_Single.Focus();
        }

        private void Atualizar_SubTotal()
        {
            if (myCarregando) return;

            var unitario = textEdit_Unitario.CALTARIX_ToDecimal(0M, string.Empty) * (1M - textEdit_Desconto.CALTARIX_ToDecimal(0M, string.Empty) / 100.0M);
            var ret = textEdit_Quantidade.CALTARIX_ToDecimal(0M, string.Empty) * unitario;

            ret = ret * (1M + (textEdit_IPI.CALTARIX_ToDecimal(0M, string.Empty) / 100.0M));

            textEdit_SubTotal.EditValue = ret;

            Ajustar_TAG_Indicador();
        }

        public clsPedido_Compra_Item Pegar_Item()
        {
            if (caltarixValidacao.CALTARIX_Executar_Validacao(true) == false)
                return null;

            var iLinha = new clsPedido_Compra_Item(Util.Sessao.Sessao_Atual);
            iLinha.ID = myBuoi_id;

            if (iLinha.ID > 0)
            {
                var conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                iLinha.Conexao = conn;
                iLinha.Carregar();
                iLinha.Conexao = null;
                conn.Fechar();

                if (textEdit_Quantidade.CALTARIX_ToDecimal(0M, string.Empty) < (iLinha.Quantidade_Entregue + iLinha.Quantidade_Cancelada))
                {
                    Mensagem.Exibir_Aviso(string.Format("A quantidade informada é inferior à quantidade já entregue ou cancelada. [Quantidade Entregue + Cancelada = {0}]", (iLinha.Quantidade_Entregue + iLinha.Quantidade_Cancelada)));
                    return null;
                }
            }

            iLinha.Produto = myProduto;
            iLinha.Descricao_Produto = caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto.Descricao;

            iLinha.Quantidade = textEdit_Quantidade.CALTARIX_ToDecimal(0M, string.Empty);
            iLinha.Unitario_Sem_Desconto = textEdit_Unitario.CALTARIX_ToDecimal(0M, string.Empty);

            if (myImportado) iLinha.Unitario_Moeda_Estrangeira = textEdit_Importacao_Unitario.CALTARIX_ToDecimal(0M, string.Empty);
            else iLinha.Unitario_Moeda_Estrangeira = 0M;

            iLinha.Desconto_Percentual = Convert.ToDecimal(textEdit_Desconto.EditValue);
            iLinha.Unitario = iLinha.Unitario_Sem_Desconto * (1M - (iLinha.Desconto_Percentual / 100.0M));
            iLinha.Desconto_Valor = iLinha.Quantidade * (iLinha.Unitario_Sem_Desconto - iLinha.Unitario);
            iLinha.IPI_Aliquota = Convert.ToDecimal(textEdit_IPI.EditValue);
            iLinha.ICMS_Aliquota = Convert.ToDecimal(textEdit_ICMS.EditValue);
            iLinha.ICMS_Base_Calculo_Percentual = 100M - Convert.ToDecimal(textEdit_Red_ICMS.EditValue);


            iLinha.Observacoes_Tipo = (clsPedido_Compra_Item.ePedido_Compra_Item_Obs_Tipo)Convert.ToInt32(comboBoxEdit_Obs_Tipo.CALTARIX_Pegar_Item().Chave);
            iLinha.Data_Entrega = dateEdit_Entrega.DateTime;
            iLinha.Peso_Liquido_Unitario = Convert.ToDecimal(textEdit_Peso_Liquido.EditValue);
            iLinha.Documento_Atendido = textEdit_Doc_Atendido.Text.Trim();
            iLinha.Part_Number = textEdit_Numero_Parte.Text.Trim();

            if (dateEdit_Entrega_Fornecedor.EditValue != null) iLinha.Data_Entrega_Fornecedor = dateEdit_Entrega_Fornecedor.DateTime;
            else iLinha.Data_Entrega_Fornecedor = dateEdit_Entrega.DateTime;

            iLinha.ICMS_ST_IVA = Convert.ToDecimal(textEdit_ST_MVA.EditValue);
            iLinha.ICMS_ST_Valor_Base = Convert.ToDecimal(textEdit_ST_BC.EditValue);
            iLinha.ICMS_ST_Valor = Convert.ToDecimal(textEdit_ST_Valor.EditValue);
            iLinha.Observacoes = memoEdit_Observacoes.Text.Trim();
            iLinha.Buoi_indicador_buoi_fkey = textEdit_Preco_Ano_Anterior.Tag.ToString();
            iLinha.Buoi_indicador_unitario = Convert.ToDecimal(textEdit_Preco_Ano_Anterior.EditValue);

            iLinha.Projeto_Vinculado = caltarixFiltro_Projeto_Persistencia_Single.CALTARIX_Projeto;

            if (!myVincular_Requisicao_requ_pkey.IsNullOrWhiteSpace()) iLinha.Preencher_Vinculacao_Requisicao_Compra(new clsRequisicao_Compra(Util.Sessao.Sessao_Atual) { Pkey = myVincular_Requisicao_requ_pkey });

            return iLinha;
        }

        public void Carregar(Pedido_Compra_Item item)
        {
            myCarregando = true;

            myBuoi_id = item.GridCol_ID;

            if (myBuoi_id != int.MinValue) dateEdit_Entrega.ReadOnly = true;

            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = new clsProduto { Pkey = item.GridCol_Prod_Pkey, Codigo = item.GridCol_Codigo, Descricao = item.GridCol_Descricao, Unidade_Medida = new clsUnidade_Medida(Util.Sessao.Sessao_Atual) { ID = item.GridCol_UN } };

            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_ReadOnly = true;

            textEdit_Quantidade.EditValue = item.GridCol_Quantidade;
            textEdit_Unitario.EditValue = item.GridCol_Unitario_Sem_Desconto;
            textEdit_Importacao_Unitario.EditValue = item.GridCol_Unitario_Moeda_Estrangeira;
            textEdit_IPI.EditValue = item.GridCol_IPI_Aliquota;
            textEdit_ICMS.EditValue = item.GridCol_ICMS_Aliquota;
            textEdit_Red_ICMS.EditValue = item.GridCol_ICMS_Base_Calculo_Reducao;
            textEdit_Desconto.EditValue = item.GridCol_Desconto_Percentual;

            comboBoxEdit_Obs_Tipo.CALTARIX_Posicionar_Item(((int)item.GridCol_Observacoes_Tipo_Enum).ToString("N0"));
            dateEdit_Entrega.DateTime = item.GridCol_Data_Entrega;

            textEdit_Peso_Liquido.EditValue = item.GridCol_Peso_Liquido_Unitario;
            textEdit_Doc_Atendido.Text = item.GridCol_Documento_Atendido;
            textEdit_Numero_Parte.Text = item.GridCol_Part_Number;

            if (item.GridCol_Data_Entrega_Fornecedor != DateTime.MinValue) dateEdit_Entrega_Fornecedor.DateTime = item.GridCol_Data_Entrega_Fornecedor;
            else dateEdit_Entrega_Fornecedor.EditValue = null;

            textEdit_ST_MVA.EditValue = item.GridCol_ICMS_ST_IVA;
            textEdit_ST_BC.EditValue = item.GridCol_ICMS_ST_Valor_Base;
            textEdit_ST_Valor.EditValue = item.GridCol_ICMS_ST_Valor;

            memoEdit_Observacoes.Text = item.GridCol_Observacoes;

            textEdit_Preco_Ano_Anterior.Tag = item.GridCol_Buoi_indicador_buoi_fkey;
            textEdit_Preco_Ano_Anterior.EditValue = item.GridCol_Buoi_indicador_unitario;

            caltarixFiltro_Projeto_Persistencia_Single.CALTARIX_Projeto = new clsProjeto { ID = item.GridCol_Projeto_ID.ToString() };

            myVincular_Requisicao_requ_pkey = item.Item.Vincular_Requisicao_requ_pkey;

            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            myCarregando = false;

            Atualizar_SubTotal();
        }

        private void Ajustar_Indicador(ConexaoSqlClient objConexao, clsProduto produto, string sSufixo)
        {
            var objStored_Procedure = new Stored_Procedure("sp_uscPedido_Compra_Itens_Adicionar_Ajustar_Indicador_Pegar");

            objStored_Procedure.Adicionar_Parametro("@buoi_prod_fkey", SqlDbType.VarChar, produto.Pkey);
            objStored_Procedure.Adicionar_Parametro("@buyo_sufixo", SqlDbType.VarChar, sSufixo);

            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            if (objStored_Procedure.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                textEdit_Preco_Ano_Anterior.EditValue = Convert.ToDecimal(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["buoi_unit_pric_final"]);
                textEdit_Preco_Ano_Anterior.Tag = objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["buoi_Pkey"].ToString();
                textEdit_Preco_Ano_Anterior.Properties.ReadOnly = false;
            }
            else
            {
                textEdit_Preco_Ano_Anterior.EditValue = 0M;
                textEdit_Preco_Ano_Anterior.Tag = string.Empty;
                textEdit_Preco_Ano_Anterior.Properties.ReadOnly = true;
            }
        }

        private void Ajustar_TAG_Indicador()
        {
            decimal valor_maior = 0M;

            if (Convert.ToDecimal(textEdit_Preco_Ano_Anterior.EditValue) == 0M) // TAG = "Não Participante do Indicador".
            {
                textEdit_Indicador_TAG.Text = Mensagens_Telas.uscPedido_Compra_Itens_Adicionar_Indicador_Preco_NAO_PARTICIPANTE;
            }
            else
            {
                if (!textEdit_Preco_Ano_Anterior.Tag.ToString().IsNullOrWhiteSpace())
                {
                    ConexaoSqlClient conn = null;

                    try
                    {
                        conn = new ConexaoSqlClient(Logon.String_Conexao);

                        var buoi = new clsPedido_Compra_Item(Util.Sessao.Sessao_Atual) { Pkey = textEdit_Preco_Ano_Anterior.Tag.ToString() };

                        valor_maior = Pedido_Compra_Item.Pegar_Unitario_Com_Desconto(conn, buoi);
                    }
                    finally
                    {
                        if (conn?.Estado_Conexao == System.Data.ConnectionState.Open) conn.Fechar();
                    }
                }

                // Validar o último preço com o da memomria.
                if (valor_maior > 0M)
                {
                    if (Convert.ToDecimal(textEdit_Preco_Ano_Anterior.EditValue) != 0M && Convert.ToDecimal(textEdit_Preco_Ano_Anterior.EditValue) != valor_maior)
                    {
                        Mensagem.Exibir_Aviso(string.Format("Você deve informar 0,00 (ZERO) caso não queira que o item participe do indicador ou deve manter o preço localizado pelo sistema ({0:N2}).", valor_maior));
                        textEdit_Preco_Ano_Anterior.EditValue = valor_maior;
                    }
                }

                var preco_atual = Convert.ToDecimal(textEdit_Unitario.EditValue) * (1M - (Convert.ToDecimal(textEdit_Desconto.EditValue) / 100.0M));

                if (Convert.ToDecimal(textEdit_Preco_Ano_Anterior.EditValue) == preco_atual)
                    textEdit_Indicador_TAG.Text = Mensagens_Telas.uscPedido_Compra_Itens_Adicionar_Indicador_Preco_IGUAL;
                else if (Convert.ToDecimal(textEdit_Preco_Ano_Anterior.EditValue) > preco_atual)
                    textEdit_Indicador_TAG.Text = Mensagens_Telas.uscPedido_Compra_Itens_Adicionar_Indicador_Preco_REDUCAO;
                else if (Convert.ToDecimal(textEdit_Preco_Ano_Anterior.EditValue) < preco_atual)
                    textEdit_Indicador_TAG.Text = Mensagens_Telas.uscPedido_Compra_Itens_Adicionar_Indicador_Preco_AUMENTO;
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Método obrigatório para Suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscPedido_Compra_Itens_Adicionar));
            layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            caltarixFiltro_Projeto_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Projeto_Persistencia_Single();
            simpleButton_Calc_ST = new DevExpress.XtraEditors.SimpleButton();
            xtraUserControl_Resumo = new DevExpress.XtraEditors.XtraUserControl();
            textEdit_NCM = new DevExpress.XtraEditors.TextEdit();
            ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            barButtonItem_Produto_Descartavel = new DevExpress.XtraBars.BarButtonItem();
            barButtonItem_Detalhes = new DevExpress.XtraBars.BarButtonItem();
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            textEdit_Indicador_TAG = new DevExpress.XtraEditors.TextEdit();
            textEdit_Preco_Ano_Anterior = new DevExpress.XtraEditors.TextEdit();
            textEdit_ST_Valor = new DevExpress.XtraEditors.TextEdit();
            textEdit_ST_MVA = new DevExpress.XtraEditors.TextEdit();
            textEdit_ST_BC = new DevExpress.XtraEditors.TextEdit();
            dateEdit_Entrega_Fornecedor = new DevExpress.XtraEditors.DateEdit();
            textEdit_Numero_Parte = new DevExpress.XtraEditors.TextEdit();
            textEdit_Doc_Atendido = new DevExpress.XtraEditors.TextEdit();
            textEdit_Peso_Liquido = new DevExpress.XtraEditors.TextEdit();
            dateEdit_Entrega = new DevExpress.XtraEditors.DateEdit();
            comboBoxEdit_Obs_Tipo = new DevExpress.XtraEditors.ComboBoxEdit();
            textEdit_IPI = new DevExpress.XtraEditors.TextEdit();
            textEdit_Red_ICMS = new DevExpress.XtraEditors.TextEdit();
            textEdit_ICMS = new DevExpress.XtraEditors.TextEdit();
            textEdit_Desconto = new DevExpress.XtraEditors.TextEdit();
            textEdit_Ref_Fornecedor = new DevExpress.XtraEditors.TextEdit();
            memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            textEdit_Unitario = new DevExpress.XtraEditors.TextEdit();
            textEdit_SubTotal = new DevExpress.XtraEditors.TextEdit();
            textEdit_Quantidade = new DevExpress.XtraEditors.TextEdit();
            caltarixFiltro_Produto_Persistencia_Single = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Ultimo_Preco = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlGroup_Importacao = new DevExpress.XtraLayout.LayoutControlGroup();
            textEdit_Importacao_Moeda = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            textEdit_Importacao_Cotacao = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            textEdit_Importacao_Unitario = new DevExpress.XtraEditors.TextEdit();
            layoutControlItem27 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(layoutControl_Main)).BeginInit();
            layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(textEdit_NCM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Indicador_TAG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Preco_Ano_Anterior.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_ST_Valor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_ST_MVA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_ST_BC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit_Entrega_Fornecedor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit_Entrega_Fornecedor.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Numero_Parte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Doc_Atendido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Peso_Liquido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit_Entrega.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit_Entrega.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_Obs_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_IPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Red_ICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_ICMS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Desconto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Ref_Fornecedor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Unitario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_SubTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Quantidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Ultimo_Preco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Importacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Importacao_Moeda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Importacao_Cotacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Importacao_Unitario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem27)).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Main
            // 
            layoutControl_Main.Controls.Add(textEdit_Importacao_Unitario);
            layoutControl_Main.Controls.Add(textEdit_Importacao_Cotacao);
            layoutControl_Main.Controls.Add(textEdit_Importacao_Moeda);
            layoutControl_Main.Controls.Add(caltarixFiltro_Projeto_Persistencia_Single);
            layoutControl_Main.Controls.Add(simpleButton_Calc_ST);
            layoutControl_Main.Controls.Add(xtraUserControl_Resumo);
            layoutControl_Main.Controls.Add(textEdit_NCM);
            layoutControl_Main.Controls.Add(textEdit_Indicador_TAG);
            layoutControl_Main.Controls.Add(textEdit_Preco_Ano_Anterior);
            layoutControl_Main.Controls.Add(textEdit_ST_Valor);
            layoutControl_Main.Controls.Add(textEdit_ST_MVA);
            layoutControl_Main.Controls.Add(textEdit_ST_BC);
            layoutControl_Main.Controls.Add(dateEdit_Entrega_Fornecedor);
            layoutControl_Main.Controls.Add(textEdit_Numero_Parte);
            layoutControl_Main.Controls.Add(textEdit_Doc_Atendido);
            layoutControl_Main.Controls.Add(textEdit_Peso_Liquido);
            layoutControl_Main.Controls.Add(dateEdit_Entrega);
            layoutControl_Main.Controls.Add(comboBoxEdit_Obs_Tipo);
            layoutControl_Main.Controls.Add(textEdit_IPI);
            layoutControl_Main.Controls.Add(textEdit_Red_ICMS);
            layoutControl_Main.Controls.Add(textEdit_ICMS);
            layoutControl_Main.Controls.Add(textEdit_Desconto);
            layoutControl_Main.Controls.Add(textEdit_Ref_Fornecedor);
            layoutControl_Main.Controls.Add(memoEdit_Observacoes);
            layoutControl_Main.Controls.Add(textEdit_Unitario);
            layoutControl_Main.Controls.Add(textEdit_SubTotal);
            layoutControl_Main.Controls.Add(textEdit_Quantidade);
            layoutControl_Main.Controls.Add(caltarixFiltro_Produto_Persistencia_Single);
            layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Main.Location = new System.Drawing.Point(0, 57);
            layoutControl_Main.Name = "layoutControl_Main";
            layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(320, 358, 650, 400);
            layoutControl_Main.Root = Root;
            layoutControl_Main.Size = new System.Drawing.Size(985, 427);
            layoutControl_Main.TabIndex = 0;
            layoutControl_Main.Text = "layoutControl1";
            // 
            // caltarixFiltro_Projeto_Persistencia_Single
            // 
            caltarixFiltro_Projeto_Persistencia_Single.CALTARIX_Projeto = null;
            caltarixFiltro_Projeto_Persistencia_Single.CALTARIX_ReadOnly = false;
            caltarixFiltro_Projeto_Persistencia_Single.Location = new System.Drawing.Point(94, 405);
            caltarixFiltro_Projeto_Persistencia_Single.Name = "caltarixFiltro_Projeto_Persistencia_Single";
            caltarixFiltro_Projeto_Persistencia_Single.Size = new System.Drawing.Size(889, 20);
            caltarixFiltro_Projeto_Persistencia_Single.TabIndex = 236;
            // 
            // simpleButton_Calc_ST
            // 
            simpleButton_Calc_ST.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            simpleButton_Calc_ST.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Calc_ST.ImageOptions.SvgImage")));
            simpleButton_Calc_ST.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Calc_ST.Location = new System.Drawing.Point(560, 256);
            simpleButton_Calc_ST.Name = "simpleButton_Calc_ST";
            simpleButton_Calc_ST.Size = new System.Drawing.Size(81, 38);
            simpleButton_Calc_ST.StyleController = layoutControl_Main;
            simpleButton_Calc_ST.TabIndex = 161;
            simpleButton_Calc_ST.Text = "Calcular ST";
            // 
            // xtraUserControl_Resumo
            // 
            xtraUserControl_Resumo.Location = new System.Drawing.Point(5, 68);
            xtraUserControl_Resumo.Name = "xtraUserControl_Resumo";
            xtraUserControl_Resumo.Size = new System.Drawing.Size(975, 78);
            xtraUserControl_Resumo.TabIndex = 160;
            // 
            // textEdit_NCM
            // 
            textEdit_NCM.Location = new System.Drawing.Point(755, 20);
            textEdit_NCM.MenuManager = ribbonControl1;
            textEdit_NCM.Name = "textEdit_NCM";
            textEdit_NCM.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_NCM.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit_NCM.Properties.ReadOnly = true;
            textEdit_NCM.Size = new System.Drawing.Size(91, 20);
            textEdit_NCM.StyleController = layoutControl_Main;
            textEdit_NCM.TabIndex = 159;
            textEdit_NCM.TabStop = false;
            // 
            // ribbonControl1
            // 
            ribbonControl1.AllowMinimizeRibbon = false;
            ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            ribbonControl1.ExpandCollapseItem.Id = 0;
            ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            ribbonControl1.ExpandCollapseItem,
            barButtonItem_Produto_Descartavel,
            barButtonItem_Detalhes});
            ribbonControl1.Location = new System.Drawing.Point(0, 0);
            ribbonControl1.MaxItemId = 20;
            ribbonControl1.Name = "ribbonControl1";
            ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            ribbonPage1});
            ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            ribbonControl1.ShowQatLocationSelector = false;
            ribbonControl1.ShowToolbarCustomizeItem = false;
            ribbonControl1.Size = new System.Drawing.Size(985, 57);
            ribbonControl1.Toolbar.ShowCustomizeItem = false;
            ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Produto_Descartavel
            // 
            barButtonItem_Produto_Descartavel.Caption = "Produto Descartável (F6)";
            barButtonItem_Produto_Descartavel.Id = 18;
            barButtonItem_Produto_Descartavel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Produto_Descartavel.ImageOptions.SvgImage")));
            barButtonItem_Produto_Descartavel.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F6);
            barButtonItem_Produto_Descartavel.Name = "barButtonItem_Produto_Descartavel";
            // 
            // barButtonItem_Detalhes
            // 
            barButtonItem_Detalhes.Caption = "Detalhar Produto";
            barButtonItem_Detalhes.Id = 19;
            barButtonItem_Detalhes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Detalhes.ImageOptions.SvgImage")));
            barButtonItem_Detalhes.Name = "barButtonItem_Detalhes";
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            ribbonPageGroup1,
            ribbonPageGroup2});
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(barButtonItem_Produto_Descartavel);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            ribbonPageGroup2.ItemLinks.Add(barButtonItem_Detalhes);
            ribbonPageGroup2.Name = "ribbonPageGroup2";
            ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // textEdit_Indicador_TAG
            // 
            textEdit_Indicador_TAG.Location = new System.Drawing.Point(850, 273);
            textEdit_Indicador_TAG.MenuManager = ribbonControl1;
            textEdit_Indicador_TAG.Name = "textEdit_Indicador_TAG";
            textEdit_Indicador_TAG.Properties.ReadOnly = true;
            textEdit_Indicador_TAG.Size = new System.Drawing.Size(133, 20);
            textEdit_Indicador_TAG.StyleController = layoutControl_Main;
            textEdit_Indicador_TAG.TabIndex = 158;
            // 
            // textEdit_Preco_Ano_Anterior
            // 
            textEdit_Preco_Ano_Anterior.Location = new System.Drawing.Point(767, 273);
            textEdit_Preco_Ano_Anterior.MenuManager = ribbonControl1;
            textEdit_Preco_Ano_Anterior.Name = "textEdit_Preco_Ano_Anterior";
            textEdit_Preco_Ano_Anterior.Properties.ReadOnly = true;
            textEdit_Preco_Ano_Anterior.Size = new System.Drawing.Size(79, 20);
            textEdit_Preco_Ano_Anterior.StyleController = layoutControl_Main;
            textEdit_Preco_Ano_Anterior.TabIndex = 157;
            // 
            // textEdit_ST_Valor
            // 
            textEdit_ST_Valor.Location = new System.Drawing.Point(472, 273);
            textEdit_ST_Valor.MenuManager = ribbonControl1;
            textEdit_ST_Valor.Name = "textEdit_ST_Valor";
            textEdit_ST_Valor.Size = new System.Drawing.Size(84, 20);
            textEdit_ST_Valor.StyleController = layoutControl_Main;
            textEdit_ST_Valor.TabIndex = 156;
            // 
            // textEdit_ST_MVA
            // 
            textEdit_ST_MVA.Location = new System.Drawing.Point(264, 273);
            textEdit_ST_MVA.MenuManager = ribbonControl1;
            textEdit_ST_MVA.Name = "textEdit_ST_MVA";
            textEdit_ST_MVA.Size = new System.Drawing.Size(57, 20);
            textEdit_ST_MVA.StyleController = layoutControl_Main;
            textEdit_ST_MVA.TabIndex = 155;
            // 
            // textEdit_ST_BC
            // 
            textEdit_ST_BC.Location = new System.Drawing.Point(347, 273);
            textEdit_ST_BC.MenuManager = ribbonControl1;
            textEdit_ST_BC.Name = "textEdit_ST_BC";
            textEdit_ST_BC.Size = new System.Drawing.Size(73, 20);
            textEdit_ST_BC.StyleController = layoutControl_Main;
            textEdit_ST_BC.TabIndex = 154;
            // 
            // dateEdit_Entrega_Fornecedor
            // 
            dateEdit_Entrega_Fornecedor.EditValue = null;
            dateEdit_Entrega_Fornecedor.Location = new System.Drawing.Point(109, 274);
            dateEdit_Entrega_Fornecedor.MenuManager = ribbonControl1;
            dateEdit_Entrega_Fornecedor.Name = "dateEdit_Entrega_Fornecedor";
            dateEdit_Entrega_Fornecedor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit_Entrega_Fornecedor.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit_Entrega_Fornecedor.Size = new System.Drawing.Size(100, 20);
            dateEdit_Entrega_Fornecedor.StyleController = layoutControl_Main;
            dateEdit_Entrega_Fornecedor.TabIndex = 153;
            // 
            // textEdit_Numero_Parte
            // 
            textEdit_Numero_Parte.Location = new System.Drawing.Point(2, 274);
            textEdit_Numero_Parte.MenuManager = ribbonControl1;
            textEdit_Numero_Parte.Name = "textEdit_Numero_Parte";
            textEdit_Numero_Parte.Size = new System.Drawing.Size(103, 20);
            textEdit_Numero_Parte.StyleController = layoutControl_Main;
            textEdit_Numero_Parte.TabIndex = 152;
            // 
            // textEdit_Doc_Atendido
            // 
            textEdit_Doc_Atendido.Location = new System.Drawing.Point(832, 222);
            textEdit_Doc_Atendido.MenuManager = ribbonControl1;
            textEdit_Doc_Atendido.Name = "textEdit_Doc_Atendido";
            textEdit_Doc_Atendido.Size = new System.Drawing.Size(151, 20);
            textEdit_Doc_Atendido.StyleController = layoutControl_Main;
            textEdit_Doc_Atendido.TabIndex = 151;
            // 
            // textEdit_Peso_Liquido
            // 
            textEdit_Peso_Liquido.Location = new System.Drawing.Point(732, 222);
            textEdit_Peso_Liquido.MenuManager = ribbonControl1;
            textEdit_Peso_Liquido.Name = "textEdit_Peso_Liquido";
            textEdit_Peso_Liquido.Size = new System.Drawing.Size(96, 20);
            textEdit_Peso_Liquido.StyleController = layoutControl_Main;
            textEdit_Peso_Liquido.TabIndex = 150;
            // 
            // dateEdit_Entrega
            // 
            dateEdit_Entrega.EditValue = null;
            dateEdit_Entrega.Location = new System.Drawing.Point(612, 222);
            dateEdit_Entrega.MenuManager = ribbonControl1;
            dateEdit_Entrega.Name = "dateEdit_Entrega";
            dateEdit_Entrega.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit_Entrega.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            dateEdit_Entrega.Size = new System.Drawing.Size(106, 20);
            dateEdit_Entrega.StyleController = layoutControl_Main;
            dateEdit_Entrega.TabIndex = 149;
            // 
            // comboBoxEdit_Obs_Tipo
            // 
            comboBoxEdit_Obs_Tipo.Location = new System.Drawing.Point(518, 222);
            comboBoxEdit_Obs_Tipo.MenuManager = ribbonControl1;
            comboBoxEdit_Obs_Tipo.Name = "comboBoxEdit_Obs_Tipo";
            comboBoxEdit_Obs_Tipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            comboBoxEdit_Obs_Tipo.Size = new System.Drawing.Size(90, 20);
            comboBoxEdit_Obs_Tipo.StyleController = layoutControl_Main;
            comboBoxEdit_Obs_Tipo.TabIndex = 148;
            // 
            // textEdit_IPI
            // 
            textEdit_IPI.Location = new System.Drawing.Point(170, 222);
            textEdit_IPI.MenuManager = ribbonControl1;
            textEdit_IPI.Name = "textEdit_IPI";
            textEdit_IPI.Size = new System.Drawing.Size(50, 20);
            textEdit_IPI.StyleController = layoutControl_Main;
            textEdit_IPI.TabIndex = 147;
            // 
            // textEdit_Red_ICMS
            // 
            textEdit_Red_ICMS.Location = new System.Drawing.Point(278, 222);
            textEdit_Red_ICMS.MenuManager = ribbonControl1;
            textEdit_Red_ICMS.Name = "textEdit_Red_ICMS";
            textEdit_Red_ICMS.Size = new System.Drawing.Size(62, 20);
            textEdit_Red_ICMS.StyleController = layoutControl_Main;
            textEdit_Red_ICMS.TabIndex = 146;
            // 
            // textEdit_ICMS
            // 
            textEdit_ICMS.Location = new System.Drawing.Point(224, 222);
            textEdit_ICMS.MenuManager = ribbonControl1;
            textEdit_ICMS.Name = "textEdit_ICMS";
            textEdit_ICMS.Size = new System.Drawing.Size(50, 20);
            textEdit_ICMS.StyleController = layoutControl_Main;
            textEdit_ICMS.TabIndex = 145;
            // 
            // textEdit_Desconto
            // 
            textEdit_Desconto.Location = new System.Drawing.Point(344, 222);
            textEdit_Desconto.MenuManager = ribbonControl1;
            textEdit_Desconto.Name = "textEdit_Desconto";
            textEdit_Desconto.Size = new System.Drawing.Size(67, 20);
            textEdit_Desconto.StyleController = layoutControl_Main;
            textEdit_Desconto.TabIndex = 144;
            // 
            // textEdit_Ref_Fornecedor
            // 
            textEdit_Ref_Fornecedor.Location = new System.Drawing.Point(850, 20);
            textEdit_Ref_Fornecedor.MenuManager = ribbonControl1;
            textEdit_Ref_Fornecedor.Name = "textEdit_Ref_Fornecedor";
            textEdit_Ref_Fornecedor.Properties.ReadOnly = true;
            textEdit_Ref_Fornecedor.Size = new System.Drawing.Size(133, 20);
            textEdit_Ref_Fornecedor.StyleController = layoutControl_Main;
            textEdit_Ref_Fornecedor.TabIndex = 143;
            textEdit_Ref_Fornecedor.TabStop = false;
            // 
            // memoEdit_Observacoes
            // 
            memoEdit_Observacoes.Location = new System.Drawing.Point(2, 316);
            memoEdit_Observacoes.MenuManager = ribbonControl1;
            memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            memoEdit_Observacoes.Size = new System.Drawing.Size(981, 85);
            memoEdit_Observacoes.StyleController = layoutControl_Main;
            memoEdit_Observacoes.TabIndex = 142;
            // 
            // textEdit_Unitario
            // 
            textEdit_Unitario.Location = new System.Drawing.Point(87, 222);
            textEdit_Unitario.Name = "textEdit_Unitario";
            textEdit_Unitario.Size = new System.Drawing.Size(79, 20);
            textEdit_Unitario.StyleController = layoutControl_Main;
            textEdit_Unitario.TabIndex = 29;
            // 
            // textEdit_SubTotal
            // 
            textEdit_SubTotal.Location = new System.Drawing.Point(415, 222);
            textEdit_SubTotal.Name = "textEdit_SubTotal";
            textEdit_SubTotal.Size = new System.Drawing.Size(89, 20);
            textEdit_SubTotal.StyleController = layoutControl_Main;
            textEdit_SubTotal.TabIndex = 28;
            // 
            // textEdit_Quantidade
            // 
            textEdit_Quantidade.Location = new System.Drawing.Point(2, 222);
            textEdit_Quantidade.Name = "textEdit_Quantidade";
            textEdit_Quantidade.Size = new System.Drawing.Size(81, 20);
            textEdit_Quantidade.StyleController = layoutControl_Main;
            textEdit_Quantidade.TabIndex = 27;
            // 
            // caltarixFiltro_Produto_Persistencia_Single
            // 
            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_Produto = null;
            caltarixFiltro_Produto_Persistencia_Single.CALTARIX_ReadOnly = false;
            caltarixFiltro_Produto_Persistencia_Single.Location = new System.Drawing.Point(69, 2);
            caltarixFiltro_Produto_Persistencia_Single.Name = "caltarixFiltro_Produto_Persistencia_Single";
            caltarixFiltro_Produto_Persistencia_Single.Size = new System.Drawing.Size(682, 38);
            caltarixFiltro_Produto_Persistencia_Single.TabIndex = 26;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem1,
            layoutControlItem3,
            layoutControlItem4,
            emptySpaceItem1,
            layoutControlItem2,
            layoutControlItem11,
            layoutControlItem5,
            layoutControlItem6,
            layoutControlItem7,
            layoutControlItem8,
            layoutControlItem9,
            layoutControlItem10,
            layoutControlItem12,
            emptySpaceItem2,
            layoutControlItem13,
            layoutControlItem14,
            layoutControlGroup1,
            emptySpaceItem4,
            layoutControlItem15,
            layoutControlItem16,
            emptySpaceItem5,
            layoutControlItem17,
            layoutControlItem18,
            simpleLabelItem1,
            layoutControlItem19,
            layoutControlItem_Ultimo_Preco,
            layoutControlItem21,
            simpleLabelItem2,
            emptySpaceItem6,
            layoutControlItem22,
            layoutControlItem23,
            layoutControlItem24,
            layoutControlGroup_Importacao});
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(985, 427);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem1.Control = caltarixFiltro_Produto_Persistencia_Single;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(753, 42);
            layoutControlItem1.Text = "Produto ou\nServiço:";
            layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem1.TextSize = new System.Drawing.Size(62, 26);
            layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlItem3.AppearanceItemCaption.Options.UseFont = true;
            layoutControlItem3.Control = textEdit_SubTotal;
            layoutControlItem3.Location = new System.Drawing.Point(413, 202);
            layoutControlItem3.MaxSize = new System.Drawing.Size(93, 0);
            layoutControlItem3.MinSize = new System.Drawing.Size(93, 42);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(93, 42);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "SubTotal:";
            layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem3.TextSize = new System.Drawing.Size(53, 13);
            layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = textEdit_Unitario;
            layoutControlItem4.Location = new System.Drawing.Point(85, 202);
            layoutControlItem4.MaxSize = new System.Drawing.Size(83, 0);
            layoutControlItem4.MinSize = new System.Drawing.Size(83, 42);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(83, 42);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.Text = "Unitário:";
            layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem4.TextSize = new System.Drawing.Size(41, 13);
            layoutControlItem4.TextToControlDistance = 5;
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.Location = new System.Drawing.Point(506, 202);
            emptySpaceItem1.MaxSize = new System.Drawing.Size(10, 0);
            emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(10, 42);
            emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEdit_Quantidade;
            layoutControlItem2.Location = new System.Drawing.Point(0, 202);
            layoutControlItem2.MaxSize = new System.Drawing.Size(85, 42);
            layoutControlItem2.MinSize = new System.Drawing.Size(85, 42);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(85, 42);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = "Quantidade:";
            layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem2.TextSize = new System.Drawing.Size(60, 13);
            layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = memoEdit_Observacoes;
            layoutControlItem11.Location = new System.Drawing.Point(0, 296);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(985, 107);
            layoutControlItem11.Text = "Observações:";
            layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem11.TextSize = new System.Drawing.Size(67, 13);
            layoutControlItem11.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = textEdit_Ref_Fornecedor;
            layoutControlItem5.Location = new System.Drawing.Point(848, 0);
            layoutControlItem5.MaxSize = new System.Drawing.Size(137, 42);
            layoutControlItem5.MinSize = new System.Drawing.Size(137, 42);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(137, 42);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.Text = "Ref. do Fornecedor";
            layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem5.TextSize = new System.Drawing.Size(94, 13);
            layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = textEdit_Desconto;
            layoutControlItem6.Location = new System.Drawing.Point(342, 202);
            layoutControlItem6.MaxSize = new System.Drawing.Size(71, 42);
            layoutControlItem6.MinSize = new System.Drawing.Size(71, 42);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(71, 42);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.Text = "%Desconto:";
            layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem6.TextSize = new System.Drawing.Size(60, 13);
            layoutControlItem6.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = textEdit_ICMS;
            layoutControlItem7.Location = new System.Drawing.Point(222, 202);
            layoutControlItem7.MaxSize = new System.Drawing.Size(54, 42);
            layoutControlItem7.MinSize = new System.Drawing.Size(54, 42);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(54, 42);
            layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem7.Text = "%ICMS:";
            layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem7.TextSize = new System.Drawing.Size(40, 13);
            layoutControlItem7.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = textEdit_Red_ICMS;
            layoutControlItem8.Location = new System.Drawing.Point(276, 202);
            layoutControlItem8.MaxSize = new System.Drawing.Size(66, 42);
            layoutControlItem8.MinSize = new System.Drawing.Size(66, 42);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(66, 42);
            layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem8.Text = "%Red ICMS:";
            layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem8.TextSize = new System.Drawing.Size(62, 13);
            layoutControlItem8.TextToControlDistance = 5;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = textEdit_IPI;
            layoutControlItem9.Location = new System.Drawing.Point(168, 202);
            layoutControlItem9.MaxSize = new System.Drawing.Size(54, 42);
            layoutControlItem9.MinSize = new System.Drawing.Size(54, 42);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(54, 42);
            layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem9.Text = "%IPI:";
            layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem9.TextSize = new System.Drawing.Size(29, 13);
            layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = comboBoxEdit_Obs_Tipo;
            layoutControlItem10.Location = new System.Drawing.Point(516, 202);
            layoutControlItem10.MaxSize = new System.Drawing.Size(94, 42);
            layoutControlItem10.MinSize = new System.Drawing.Size(94, 42);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(94, 42);
            layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem10.Text = "Obs - Tipo:";
            layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem10.TextSize = new System.Drawing.Size(53, 13);
            layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = dateEdit_Entrega;
            layoutControlItem12.Location = new System.Drawing.Point(610, 202);
            layoutControlItem12.MaxSize = new System.Drawing.Size(110, 0);
            layoutControlItem12.MinSize = new System.Drawing.Size(110, 42);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(110, 42);
            layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem12.Text = "Entrega Prevista:";
            layoutControlItem12.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem12.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem12.TextSize = new System.Drawing.Size(84, 13);
            layoutControlItem12.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            emptySpaceItem2.Location = new System.Drawing.Point(720, 202);
            emptySpaceItem2.MaxSize = new System.Drawing.Size(10, 0);
            emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(10, 42);
            emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem13
            // 
            layoutControlItem13.Control = textEdit_Peso_Liquido;
            layoutControlItem13.Location = new System.Drawing.Point(730, 202);
            layoutControlItem13.MaxSize = new System.Drawing.Size(100, 42);
            layoutControlItem13.MinSize = new System.Drawing.Size(100, 42);
            layoutControlItem13.Name = "layoutControlItem13";
            layoutControlItem13.Size = new System.Drawing.Size(100, 42);
            layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem13.Text = "Peso Líquido Unit:";
            layoutControlItem13.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem13.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem13.TextSize = new System.Drawing.Size(85, 13);
            layoutControlItem13.TextToControlDistance = 5;
            // 
            // layoutControlItem14
            // 
            layoutControlItem14.Control = textEdit_Doc_Atendido;
            layoutControlItem14.Location = new System.Drawing.Point(830, 202);
            layoutControlItem14.Name = "layoutControlItem14";
            layoutControlItem14.Size = new System.Drawing.Size(155, 42);
            layoutControlItem14.Text = "Documento Atendido:";
            layoutControlItem14.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem14.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem14.TextSize = new System.Drawing.Size(104, 13);
            layoutControlItem14.TextToControlDistance = 5;
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlItem20});
            layoutControlGroup1.Location = new System.Drawing.Point(0, 42);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(985, 109);
            layoutControlGroup1.Text = "Informações sobre o fornecimento deste item:";
            // 
            // layoutControlItem20
            // 
            layoutControlItem20.Control = xtraUserControl_Resumo;
            layoutControlItem20.Location = new System.Drawing.Point(0, 0);
            layoutControlItem20.MaxSize = new System.Drawing.Size(0, 82);
            layoutControlItem20.MinSize = new System.Drawing.Size(5, 82);
            layoutControlItem20.Name = "layoutControlItem20";
            layoutControlItem20.Size = new System.Drawing.Size(979, 82);
            layoutControlItem20.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem20.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.Location = new System.Drawing.Point(643, 254);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(10, 42);
            // 
            // layoutControlItem15
            // 
            layoutControlItem15.Control = textEdit_Numero_Parte;
            layoutControlItem15.Location = new System.Drawing.Point(0, 254);
            layoutControlItem15.MaxSize = new System.Drawing.Size(107, 42);
            layoutControlItem15.MinSize = new System.Drawing.Size(107, 42);
            layoutControlItem15.Name = "layoutControlItem15";
            layoutControlItem15.Size = new System.Drawing.Size(107, 42);
            layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem15.Text = "Numero de Parte:";
            layoutControlItem15.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem15.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem15.TextSize = new System.Drawing.Size(85, 13);
            layoutControlItem15.TextToControlDistance = 5;
            // 
            // layoutControlItem16
            // 
            layoutControlItem16.Control = dateEdit_Entrega_Fornecedor;
            layoutControlItem16.Location = new System.Drawing.Point(107, 254);
            layoutControlItem16.Name = "layoutControlItem16";
            layoutControlItem16.Size = new System.Drawing.Size(104, 42);
            layoutControlItem16.Text = "Entrega Fornecedor:";
            layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem16.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem16.TextSize = new System.Drawing.Size(100, 13);
            layoutControlItem16.TextToControlDistance = 5;
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.Location = new System.Drawing.Point(0, 244);
            emptySpaceItem5.MaxSize = new System.Drawing.Size(0, 10);
            emptySpaceItem5.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new System.Drawing.Size(985, 10);
            emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem17
            // 
            layoutControlItem17.Control = textEdit_ST_BC;
            layoutControlItem17.Location = new System.Drawing.Point(323, 271);
            layoutControlItem17.Name = "layoutControlItem17";
            layoutControlItem17.Size = new System.Drawing.Size(99, 25);
            layoutControlItem17.Text = "BC:";
            layoutControlItem17.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem17.TextSize = new System.Drawing.Size(17, 13);
            layoutControlItem17.TextToControlDistance = 5;
            // 
            // layoutControlItem18
            // 
            layoutControlItem18.Control = textEdit_ST_MVA;
            layoutControlItem18.Location = new System.Drawing.Point(221, 271);
            layoutControlItem18.MaxSize = new System.Drawing.Size(102, 24);
            layoutControlItem18.MinSize = new System.Drawing.Size(102, 24);
            layoutControlItem18.Name = "layoutControlItem18";
            layoutControlItem18.Size = new System.Drawing.Size(102, 25);
            layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem18.Text = "%MVA:";
            layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem18.TextSize = new System.Drawing.Size(36, 13);
            layoutControlItem18.TextToControlDistance = 5;
            // 
            // simpleLabelItem1
            // 
            simpleLabelItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            simpleLabelItem1.AppearanceItemCaption.Options.UseFont = true;
            simpleLabelItem1.Location = new System.Drawing.Point(221, 254);
            simpleLabelItem1.Name = "simpleLabelItem1";
            simpleLabelItem1.Size = new System.Drawing.Size(337, 17);
            simpleLabelItem1.Text = "ICMS-ST";
            simpleLabelItem1.TextSize = new System.Drawing.Size(179, 13);
            // 
            // layoutControlItem19
            // 
            layoutControlItem19.Control = textEdit_ST_Valor;
            layoutControlItem19.Location = new System.Drawing.Point(422, 271);
            layoutControlItem19.Name = "layoutControlItem19";
            layoutControlItem19.Size = new System.Drawing.Size(136, 25);
            layoutControlItem19.Text = "Valor ST:";
            layoutControlItem19.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem19.TextSize = new System.Drawing.Size(43, 13);
            layoutControlItem19.TextToControlDistance = 5;
            // 
            // layoutControlItem_Ultimo_Preco
            // 
            layoutControlItem_Ultimo_Preco.Control = textEdit_Preco_Ano_Anterior;
            layoutControlItem_Ultimo_Preco.Location = new System.Drawing.Point(653, 271);
            layoutControlItem_Ultimo_Preco.MaxSize = new System.Drawing.Size(195, 24);
            layoutControlItem_Ultimo_Preco.MinSize = new System.Drawing.Size(195, 24);
            layoutControlItem_Ultimo_Preco.Name = "layoutControlItem_Ultimo_Preco";
            layoutControlItem_Ultimo_Preco.Size = new System.Drawing.Size(195, 25);
            layoutControlItem_Ultimo_Preco.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Ultimo_Preco.Text = "Último Preço em yyyy:";
            layoutControlItem_Ultimo_Preco.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem_Ultimo_Preco.TextSize = new System.Drawing.Size(107, 13);
            layoutControlItem_Ultimo_Preco.TextToControlDistance = 5;
            // 
            // layoutControlItem21
            // 
            layoutControlItem21.Control = textEdit_Indicador_TAG;
            layoutControlItem21.Location = new System.Drawing.Point(848, 271);
            layoutControlItem21.MaxSize = new System.Drawing.Size(137, 24);
            layoutControlItem21.MinSize = new System.Drawing.Size(137, 24);
            layoutControlItem21.Name = "layoutControlItem21";
            layoutControlItem21.Size = new System.Drawing.Size(137, 25);
            layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem21.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem21.TextToControlDistance = 0;
            layoutControlItem21.TextVisible = false;
            // 
            // simpleLabelItem2
            // 
            simpleLabelItem2.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            simpleLabelItem2.AppearanceItemCaption.Options.UseFont = true;
            simpleLabelItem2.Location = new System.Drawing.Point(653, 254);
            simpleLabelItem2.Name = "simpleLabelItem2";
            simpleLabelItem2.Size = new System.Drawing.Size(332, 17);
            simpleLabelItem2.Text = "Indicador de Evolução de Preço:";
            simpleLabelItem2.TextSize = new System.Drawing.Size(179, 13);
            // 
            // emptySpaceItem6
            // 
            emptySpaceItem6.Location = new System.Drawing.Point(211, 254);
            emptySpaceItem6.MaxSize = new System.Drawing.Size(10, 0);
            emptySpaceItem6.MinSize = new System.Drawing.Size(10, 10);
            emptySpaceItem6.Name = "emptySpaceItem6";
            emptySpaceItem6.Size = new System.Drawing.Size(10, 42);
            emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem22
            // 
            layoutControlItem22.Control = textEdit_NCM;
            layoutControlItem22.Location = new System.Drawing.Point(753, 0);
            layoutControlItem22.Name = "layoutControlItem22";
            layoutControlItem22.Size = new System.Drawing.Size(95, 42);
            layoutControlItem22.Text = "NCM:";
            layoutControlItem22.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem22.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem22.TextSize = new System.Drawing.Size(26, 13);
            layoutControlItem22.TextToControlDistance = 5;
            // 
            // layoutControlItem23
            // 
            layoutControlItem23.Control = simpleButton_Calc_ST;
            layoutControlItem23.Location = new System.Drawing.Point(558, 254);
            layoutControlItem23.MaxSize = new System.Drawing.Size(85, 0);
            layoutControlItem23.MinSize = new System.Drawing.Size(85, 1);
            layoutControlItem23.Name = "layoutControlItem23";
            layoutControlItem23.Size = new System.Drawing.Size(85, 42);
            layoutControlItem23.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem23.TextVisible = false;
            // 
            // layoutControlItem24
            // 
            layoutControlItem24.Control = caltarixFiltro_Projeto_Persistencia_Single;
            layoutControlItem24.Location = new System.Drawing.Point(0, 403);
            layoutControlItem24.MaxSize = new System.Drawing.Size(0, 24);
            layoutControlItem24.MinSize = new System.Drawing.Size(196, 24);
            layoutControlItem24.Name = "layoutControlItem24";
            layoutControlItem24.Size = new System.Drawing.Size(985, 24);
            layoutControlItem24.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem24.Text = "Projeto Vinculado:";
            layoutControlItem24.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem24.TextSize = new System.Drawing.Size(87, 13);
            layoutControlItem24.TextToControlDistance = 5;
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // emptySpaceItem3
            // 
            emptySpaceItem3.Location = new System.Drawing.Point(679, 0);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(300, 24);
            // 
            // layoutControlGroup_Importacao
            // 
            layoutControlGroup_Importacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            emptySpaceItem3,
            layoutControlItem25,
            layoutControlItem26,
            layoutControlItem27});
            layoutControlGroup_Importacao.Location = new System.Drawing.Point(0, 151);
            layoutControlGroup_Importacao.Name = "layoutControlGroup_Importacao";
            layoutControlGroup_Importacao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup_Importacao.Size = new System.Drawing.Size(985, 51);
            layoutControlGroup_Importacao.Text = "Importação";
            // 
            // textEdit_Importacao_Moeda
            // 
            textEdit_Importacao_Moeda.Location = new System.Drawing.Point(46, 177);
            textEdit_Importacao_Moeda.MenuManager = ribbonControl1;
            textEdit_Importacao_Moeda.Name = "textEdit_Importacao_Moeda";
            textEdit_Importacao_Moeda.Properties.ReadOnly = true;
            textEdit_Importacao_Moeda.Size = new System.Drawing.Size(216, 20);
            textEdit_Importacao_Moeda.StyleController = layoutControl_Main;
            textEdit_Importacao_Moeda.TabIndex = 237;
            // 
            // layoutControlItem25
            // 
            layoutControlItem25.Control = textEdit_Importacao_Moeda;
            layoutControlItem25.Location = new System.Drawing.Point(0, 0);
            layoutControlItem25.Name = "layoutControlItem25";
            layoutControlItem25.Size = new System.Drawing.Size(261, 24);
            layoutControlItem25.Text = "Moeda:";
            layoutControlItem25.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem25.TextSize = new System.Drawing.Size(36, 13);
            layoutControlItem25.TextToControlDistance = 5;
            // 
            // textEdit_Importacao_Cotacao
            // 
            textEdit_Importacao_Cotacao.Location = new System.Drawing.Point(315, 177);
            textEdit_Importacao_Cotacao.MenuManager = ribbonControl1;
            textEdit_Importacao_Cotacao.Name = "textEdit_Importacao_Cotacao";
            textEdit_Importacao_Cotacao.Properties.ReadOnly = true;
            textEdit_Importacao_Cotacao.Size = new System.Drawing.Size(109, 20);
            textEdit_Importacao_Cotacao.StyleController = layoutControl_Main;
            textEdit_Importacao_Cotacao.TabIndex = 238;
            // 
            // layoutControlItem26
            // 
            layoutControlItem26.Control = textEdit_Importacao_Cotacao;
            layoutControlItem26.Location = new System.Drawing.Point(261, 0);
            layoutControlItem26.Name = "layoutControlItem26";
            layoutControlItem26.Size = new System.Drawing.Size(162, 24);
            layoutControlItem26.Text = "Cotação:";
            layoutControlItem26.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem26.TextSize = new System.Drawing.Size(44, 13);
            layoutControlItem26.TextToControlDistance = 5;
            // 
            // textEdit_Importacao_Unitario
            // 
            textEdit_Importacao_Unitario.Location = new System.Drawing.Point(567, 177);
            textEdit_Importacao_Unitario.MenuManager = ribbonControl1;
            textEdit_Importacao_Unitario.Name = "textEdit_Importacao_Unitario";
            textEdit_Importacao_Unitario.Size = new System.Drawing.Size(113, 20);
            textEdit_Importacao_Unitario.StyleController = layoutControl_Main;
            textEdit_Importacao_Unitario.TabIndex = 239;
            // 
            // layoutControlItem27
            // 
            layoutControlItem27.Control = textEdit_Importacao_Unitario;
            layoutControlItem27.Location = new System.Drawing.Point(423, 0);
            layoutControlItem27.Name = "layoutControlItem27";
            layoutControlItem27.Size = new System.Drawing.Size(256, 24);
            layoutControlItem27.Text = "Unitário Moeda Estrangeira:";
            layoutControlItem27.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem27.TextSize = new System.Drawing.Size(134, 13);
            layoutControlItem27.TextToControlDistance = 5;
            // 
            // uscPedido_Compra_Itens_Adicionar
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl_Main);
            Controls.Add(ribbonControl1);
            Name = "uscPedido_Compra_Itens_Adicionar";
            Size = new System.Drawing.Size(985, 484);
            ((System.ComponentModel.ISupportInitialize)(layoutControl_Main)).EndInit();
            layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(textEdit_NCM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Indicador_TAG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Preco_Ano_Anterior.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_ST_Valor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_ST_MVA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_ST_BC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit_Entrega_Fornecedor.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit_Entrega_Fornecedor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Numero_Parte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Doc_Atendido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Peso_Liquido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit_Entrega.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dateEdit_Entrega.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(comboBoxEdit_Obs_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_IPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Red_ICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_ICMS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Desconto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Ref_Fornecedor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Unitario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_SubTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Quantidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem_Ultimo_Preco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Importacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Importacao_Moeda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Importacao_Cotacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(textEdit_Importacao_Unitario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem27)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Unitario;
        private DevExpress.XtraEditors.TextEdit textEdit_SubTotal;
        private DevExpress.XtraEditors.TextEdit textEdit_Quantidade;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto_Persistencia_Single;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Ref_Fornecedor;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TextEdit textEdit_ICMS;
        private DevExpress.XtraEditors.TextEdit textEdit_Desconto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.TextEdit textEdit_IPI;
        private DevExpress.XtraEditors.TextEdit textEdit_Red_ICMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.TextEdit textEdit_Doc_Atendido;
        private DevExpress.XtraEditors.TextEdit textEdit_Peso_Liquido;
        private DevExpress.XtraEditors.DateEdit dateEdit_Entrega;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Obs_Tipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit textEdit_ST_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_ST_MVA;
        private DevExpress.XtraEditors.TextEdit textEdit_ST_BC;
        private DevExpress.XtraEditors.DateEdit dateEdit_Entrega_Fornecedor;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero_Parte;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraEditors.TextEdit textEdit_Indicador_TAG;
        private DevExpress.XtraEditors.TextEdit textEdit_Preco_Ano_Anterior;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ultimo_Preco;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.TextEdit textEdit_NCM;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Produto_Descartavel;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Resumo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhes;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Calc_ST;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Projeto_Persistencia_Single caltarixFiltro_Projeto_Persistencia_Single;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private DevExpress.XtraEditors.TextEdit textEdit_Importacao_Unitario;
        private DevExpress.XtraEditors.TextEdit textEdit_Importacao_Cotacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Importacao_Moeda;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Importacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem27;
    }
}
