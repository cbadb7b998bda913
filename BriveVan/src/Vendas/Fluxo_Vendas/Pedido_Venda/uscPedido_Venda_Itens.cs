/*
 * Shows the items of a sales order in a read-only grid and hosts the ribbon actions that change
 * them. Carregar binds the order: it builds the row list from the order, attaches it to the grid,
 * applies the column visibility rules, links in-grid editing and refreshes the average-discount
 * box. Each editing action follows one path. It checks that an order is loaded and editable, opens
 * a dialog, reloads through Carregar only if the dialog confirms, and then raises
 * CALTARIX_Itens_Alterados. The helper objects read the order and row list through lambdas, so
 * they always see the values Carregar stored last.
 */
using BriveVan._Especifico.Renlatra.Formacao_Preco;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Pedidos;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Reflection;

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    public partial class uscPedido_Venda_Itens : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Fixed key passed to the ribbon grid functions to identify this grid's saved layout;
        /// changing it separates the grid from layouts already saved under the old key.
        /// </summary>
        private const string myGrid_Layout_ID = "4F0B7E52-9C3A-4D86-B1E7-2A6D58C9F310";

        private Negocios.Vendas.Pedidos.Pedido_Venda myPedido;

        /// <summary>
        /// Replaced by a new list on every Carregar through the out parameter of Grade_Itens, which
        /// is why helpers receive it through a lambda instead of a reference.
        /// </summary>
        private List<Venda_Grade_Item> myLinhas = new List<Venda_Grade_Item>();

        private CALTARIXOpcoesGridView myOpcoes;

        private bool myEditavel;

        private Venda_Grade_Edicao<Pedido_Venda_Item> myEdicao_Grade;

        private Venda_Grade_Ordem<Pedido_Venda_Item> myOrdem;

        private Venda_Itens_Avancado myAvancado;

        /// <summary>
        /// Stays null unless the TALBELOR factor feature is active, so every use goes through a
        /// null-conditional call or a null check.
        /// </summary>
        private Venda_Itens_Fator_TALBELOR<Pedido_Venda_Item> myFator_TALBELOR;

        public bool Editavel
        {
            get => myEditavel;
            // Only the edit-type buttons and helpers follow this flag; the tax summary and product
            // information buttons stay enabled either way. The setter needs the helpers built in
            // Inicializar_Componentes, which the constructor always runs first.
            set
            {
                myEditavel = value;
                barButtonItem_Editar_Itens.Enabled = value;
                barButtonItem_Editar_Planilha.Enabled = value;
                barButtonItem_Cancelar_Item.Enabled = value;
                barButtonItem_Desconto_Lote.Enabled = value;
                barButtonItem_Importar_Itens.Enabled = value;
                myAvancado.Editavel = value;
                myEdicao_Grade.Editavel = value;
                myOrdem.Editavel = value;
            }
        }

        /// <summary>
        /// Raised with the focused item when Cancelar Item is clicked; this control does not cancel
        /// anything itself and leaves that to the subscriber.
        /// </summary>
        public event EventHandler<Pedido_Venda_Item> CALTARIX_Cancelar_Item;

        public uscPedido_Venda_Itens()
        {
            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
            });

            // Sorting is turned off so the grid shows rows in list order, which the Subir/Descer
            // buttons rearrange.
            gridView_Itens.OptionsCustomization.AllowSort = false;

            gridView_Itens.OptionsView.ColumnAutoWidth = false;

            myOpcoes = ribbonControl1.CALTARIX_Adicionar_Funcoes_Grid(gridView_Itens, Guid.Parse(myGrid_Layout_ID), false);

            // Restoring a saved layout can change column visibility, so the column rules are
            // applied again after each layout is applied.
            myOpcoes.CALTARIX_Layout_Aplicado += (s, e) =>
            {
                Aplicar_Regras_Colunas();
            };

            Ajustar_Legendas_Campos_Livres();

            textEdit_Desconto_Medio.TabStop = false;

            barButtonItem_Resumo_Tributos.Enabled = true;

            barButtonItem_Resumo_Tributos.ItemClick += (s, e) =>
            {
                if (myPedido != null)
                {
                    frmVenda_Resumo_Tributos.Exibir(myPedido);
                }
            };

            barButtonItem_Central_Produto.Enabled = true;
            
            barButtonItem_Central_Produto.ItemClick += (s, e) =>
            {
                // Any null link in this chain gives a null ID, for example no focused row or a row
                // whose origin is not a Pedido_Venda_Item, and the blank check below then ends the
                // handler.
                string sProduto_ID = ((gridView_Itens.GetFocusedRow() as Venda_Grade_Item)?.Origem as Pedido_Venda_Item)?.Item?.Produto_ID;

                if (string.IsNullOrWhiteSpace(sProduto_ID))
                    return;

                try
                {
                    Util.Navegacao_Rapida.Abrir_Central_Informacoes_Produto(sProduto_ID, true);
                }
                catch (Exception ex)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex);
                }
            };

            // myEditavel is still false here, so these edit buttons start disabled until the
            // Editavel property is set.
            barButtonItem_Cancelar_Item.Enabled = myEditavel;

            barButtonItem_Cancelar_Item.ItemClick += (s, e) =>
            {
                Venda_Grade_Item oLinha = gridView_Itens.GetFocusedRow() as Venda_Grade_Item;

                if (!myEditavel || oLinha == null)
                {
                    return;
                }

                if (!(oLinha.Origem is Pedido_Venda_Item))
                {
                    return;
                }

                CALTARIX_Cancelar_Item?.Invoke(this, oLinha.Origem as Pedido_Venda_Item);
            };

            barButtonItem_Editar_Itens.Enabled = myEditavel;

            barButtonItem_Editar_Itens.ItemClick += (s, e) =>
            {
                Editar_Itens();
            };

            // A double-click opens the editor on the focused item. The edit button instead calls
            // Editar_Itens with no item.
            gridView_Itens.DoubleClick += (s, e) =>
            {
                Venda_Grade_Item oLinha = gridView_Itens.GetFocusedRow() as Venda_Grade_Item;

                if (oLinha != null)
                {
                   Editar_Itens(oLinha.Origem as Pedido_Venda_Item);
                }
            };

            // The order is supplied through a lambda because myPedido changes on each Carregar;
            // the "Data_Entrega" argument is passed through to the grid editing helper.
            myEdicao_Grade = new Venda_Grade_Edicao<Pedido_Venda_Item>(gridView_Itens, () => { return myPedido; }, "Data_Entrega");

            myEdicao_Grade.Editavel = myEditavel;

            // Edits made in a cell change the order in place without a reload, so the average
            // discount and the factor display are recomputed here before the parent is notified.
            myEdicao_Grade.CALTARIX_Celula_Alterada += (s, e) =>
            {
                textEdit_Desconto_Medio.Text = $"{myPedido.Percentual_Desconto_Documento():N2}%";

                myFator_TALBELOR?.Atualizar();

                CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
            };

            barButtonItem_Editar_Planilha.Enabled = myEditavel;

            barButtonItem_Editar_Planilha.ItemClick += (s, e) =>
            {
                Editar_Planilha();
            };

            barButtonItem_Desconto_Lote.Enabled = myEditavel;

            frmVenda_Desconto_Lote.Ligar_Botao(barButtonItem_Desconto_Lote, ribbonControl1, components, Desconto_Lote);

            myAvancado = new Venda_Itens_Avancado(barButtonItem_Avancado, ribbonControl1, components);
            
            myAvancado.Editavel = myEditavel;

            // The extra price-formation entries in the Avançado menu are added only when the
            // matching static flag is set at construction time.
            if (Venda_Documento<Pedido_Venda_Item>.Especifico_Renlatra)
            {
                myAvancado.Adicionar("Formação de Preço em Lote", "barButtonItem_Renlatra_Formacao_Lote", Renlatra_Formacao_Lote);
            }
            
            if (Venda_Documento<Pedido_Venda_Item>.Especifico_BRIRETO)
            {
                myAvancado.Adicionar("Formação de Preço", "barButtonItem_BRIRETO_Formacao", BRIRETO_Formacao);
            }

            if (Venda_Itens_Fator_TALBELOR<Pedido_Venda_Item>.Ativo)
            {
                // The factor panel is inserted into the layout below the average-discount item.
                myFator_TALBELOR = new Venda_Itens_Fator_TALBELOR<Pedido_Venda_Item>(layoutControl1, layoutControlItem_Desconto_Medio, DevExpress.XtraLayout.Utils.InsertType.Bottom, () => { return myPedido; });
                
                myAvancado.Adicionar("Alterar Fator de Acréscimo", "barButtonItem_TALBELOR_Fator", TALBELOR_Alterar_Fator);
            }

            barButtonItem_Importar_Planilha.ItemClick += (s, e) =>
            {
                Importar((owner, sDocumento) => frmVenda_Itens_Importacao.Exibir<Pedido_Venda_Item>(owner, myPedido, myPedido.Cabecalho.Pedido.Cliente_ID, sDocumento));
            };

            barButtonItem_Importar_Documento.ItemClick += (s, e) =>
            {
                Importar((owner, sDocumento) => frmVenda_Itens_Documento.Exibir<Pedido_Venda_Item>(owner, myPedido, sDocumento));
            };
            
            barButtonItem_Importar_Itens.Enabled = myEditavel;

            // Both lambdas are read on each use, so moves act on the list from the latest
            // Carregar.
            myOrdem = new Venda_Grade_Ordem<Pedido_Venda_Item>(gridView_Itens, simpleButton_Subir, simpleButton_Descer, () => { return myPedido; }, () => { return myLinhas; });
            
            myOrdem.Editavel = myEditavel;

            myOrdem.CALTARIX_Itens_Movidos += (s, e) =>
            {
                CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
            };
        }

        /// <summary>
        /// exibir receives the owning form and a document label and returns true only when the
        /// import was confirmed; a false result leaves the grid untouched.
        /// </summary>
        private void Importar(Func<IWin32Window, string, bool> exibir)
        {
            if (myPedido == null || !myEditavel)
                return;

            clsPedido_Venda oPedido = myPedido.Cabecalho.Pedido;

            // An ID of int.MinValue marks an order not yet saved: it is labelled "Pedido novo",
            // and in the other actions the ID string passed to the dialog is empty.
            string sDocumento = oPedido.ID != int.MinValue ? "Pedido " + oPedido.Numero.Trim() : "Pedido novo";

            if (!exibir(FindForm(), sDocumento))
                return;

            Util.Trabalho.Iniciar(true);

            // The grid is rebuilt from the order after the dialog has changed it. An error is
            // reported, but CALTARIX_Itens_Alterados is still raised afterwards.
            Exception ex = Carregar(myPedido);

            Util.Trabalho.Descansar();

            if (ex != null)
            {
                Util.Erros.Processar_Erro(ex);
            }

            CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// bPercentual comes from the button wiring in frmVenda_Desconto_Lote.Ligar_Botao and is
        /// passed unchanged to the dialog.
        /// </summary>
        private void Desconto_Lote(bool bPercentual)
        {
            if (myPedido == null || !myEditavel)
                return;

            clsPedido_Venda oPedido = myPedido.Cabecalho.Pedido;

            bool bSalvo = oPedido.ID != int.MinValue;

            string sDocumento = bSalvo ? "Pedido " + oPedido.Numero.Trim() : "Pedido novo";

            if (!frmVenda_Desconto_Lote.Exibir(FindForm(), myPedido, bPercentual, sDocumento, bSalvo ? oPedido.ID.ToString() : string.Empty))
                return;

            Util.Trabalho.Iniciar(true);

            Exception ex = Carregar(myPedido);

            Util.Trabalho.Descansar();

            if (ex != null)
            {
                Util.Erros.Processar_Erro(ex);
            }

            CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        private void BRIRETO_Formacao()
        {
            if (myPedido == null || !myEditavel)
                return;

            clsPedido_Venda oPedido = myPedido.Cabecalho.Pedido;

            bool bSalvo = oPedido.ID != int.MinValue;

            string sDocumento = bSalvo ? "Pedido " + oPedido.Numero.Trim() : "Pedido novo";

            if (!_Especifico.BRIRETO.Formacao_Preco.frmFormacao_Preco_BRIRETO.Exibir(FindForm(), myPedido, null, sDocumento, bSalvo ? oPedido.ID.ToString() : string.Empty))
                return;

            Util.Trabalho.Iniciar(true);

            Exception ex = Carregar(myPedido);

            Util.Trabalho.Descansar();

            if (ex != null)
            {
                Util.Erros.Processar_Erro(ex);
            }

            CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        private void TALBELOR_Alterar_Fator()
        {
            if (myPedido == null || !myEditavel || myFator_TALBELOR == null)
                return;

            // Alterar returning false means nothing changed, so no reload or notification follows.
            if (!myFator_TALBELOR.Alterar())
                return;

            Util.Trabalho.Iniciar(true);

            Exception ex = Carregar(myPedido);

            Util.Trabalho.Descansar();

            if (ex != null)
            {
                Util.Erros.Processar_Erro(ex);
            }

            CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        private void Renlatra_Formacao_Lote()
        {
            if (myPedido == null || !myEditavel)
                return;

            clsPedido_Venda oPedido = myPedido.Cabecalho.Pedido;

            bool bSalvo = oPedido.ID != int.MinValue;

            string sDocumento = bSalvo ? "Pedido " + oPedido.Numero.Trim() : "Pedido novo";

            if (!frmFormacao_Preco_Renlatra_Lote.Exibir(FindForm(), myPedido, sDocumento, bSalvo ? oPedido.ID.ToString() : string.Empty))
                return;

            Util.Trabalho.Iniciar(true);

            Exception ex = Carregar(myPedido);

            Util.Trabalho.Descansar();

            if (ex != null)
            {
                Util.Erros.Processar_Erro(ex);
            }

            CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler CALTARIX_Itens_Alterados;

        private void Editar_Itens(Pedido_Venda_Item item = null)
        {
            if (myPedido == null || !myEditavel)
            {
                return;
            }

            // With item null the editor is opened without a preselected item; a false result means
            // no change and skips the reload.
            if (!frmPedido_Venda_Itens_Editor.Exibir(myPedido, item))
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            Exception ex = Carregar(myPedido);

            Util.Trabalho.Descansar();

            if (ex != null)
            {
                Util.Erros.Processar_Erro(ex);
            }

            CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Unlike the other actions, this one changes the bound rows in place, so it only refreshes
        /// the grid data instead of calling Carregar, then updates the derived displays the same
        /// way a cell edit does.
        /// </summary>
        private void Editar_Planilha()
        {
            if (myPedido == null || !myEditavel)
            {
                return;
            }

            if (!Venda_Grade_Planilha.Exibir<Pedido_Venda_Item>(gridView_Itens, myPedido))
            {
                return;
            }

            gridView_Itens.RefreshData();
            
            textEdit_Desconto_Medio.Text = $"{myPedido.Percentual_Desconto_Documento():N2}%";

            myFator_TALBELOR?.Atualizar();

            CALTARIX_Itens_Alterados?.Invoke(this, EventArgs.Empty);
        }
        
        /// <summary>
        /// Replaces the caption of each free-field column with the text of its numbered parameter;
        /// a blank parameter keeps the designer caption "Campo Livre NN".
        /// </summary>
        private void Ajustar_Legendas_Campos_Livres()
        {
            CALTARIX.ConexaoSqlClient oCon_SIG = null;

            try
            {
                oCon_SIG = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                for (int i = 1; i <= 20; i++)
                {
                    // The format {i:00} pads to two digits, so i = 3 gives "Campo_Livre_03",
                    // matching the column FieldName.
                    DevExpress.XtraGrid.Columns.GridColumn oCampo_Coluna = gridView_Itens.Columns[$"Campo_Livre_{i:00}"];

                    // A null parameter value is treated as empty.
                    string sCampo_Legenda = (Objetos.clsParametro.Pegar(oCon_SIG, $"ERP_SEBI_SELI_JOKE_{i:00}").Valor ?? string.Empty).Trim();

                    if (oCampo_Coluna != null && sCampo_Legenda != string.Empty)
                    {
                        oCampo_Coluna.Caption = sCampo_Legenda;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only if it reached the open state, so a failure while
                // opening does not cause a second error here.
                if (oCon_SIG != null && oCon_SIG.Estado_Conexao == ConnectionState.Open)
                {
                    oCon_SIG.Fechar();
                }
            }
        }

        /// <summary>
        /// Errors are returned rather than thrown so callers can stop the busy indicator before
        /// reporting them. myPedido is stored first, so after a failed Grade_Itens the control
        /// holds the new order while the grid still shows the old rows.
        /// </summary>
        public Exception Carregar(Negocios.Vendas.Pedidos.Pedido_Venda pedido)
        {
            try
            {
                myPedido = pedido;
            
                Exception ex = pedido.Grade_Itens(out myLinhas);
                
                if (ex != null)
                    return ex;
            
                gridControl_Itens.DataSource = myLinhas;
            
                // Column rules need the new rows bound first, because free-field visibility
                // depends on their values.
                Aplicar_Regras_Colunas();
            
                ex = myEdicao_Grade.Ligar();
            
                if (ex != null)
                    return ex;
            
                textEdit_Desconto_Medio.Text = $"{pedido.Percentual_Desconto_Documento():N2}%";

                myFator_TALBELOR?.Atualizar();

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private void Aplicar_Regras_Colunas()
        {
            if (myPedido == null)
                return;
            
            // The currency columns are hidden for an order without a foreign currency and shown
            // again for one with it.
            if (string.IsNullOrWhiteSpace(myPedido.Cabecalho.Pedido.Moeda_Estrangeira_ID))
            {
                gridColumn_Preco_Moeda_Estrangeira.Visible = false;
                gridColumn_Cotacao_Moeda.Visible = false;
            }
            else
            {
                gridColumn_Preco_Moeda_Estrangeira.Visible = true;
                gridColumn_Cotacao_Moeda.Visible = true;
            }

            Renlatra_Grade_Itens.Ligar_Subtotal_Custo_NET(gridView_Itens);

            // Free-field columns are only ever switched on here, never off. A column becomes
            // visible when any row has a value above zero in it; for example, one row with
            // Campo_Livre_05 = 2.5 shows that column, and it stays visible after later loads.
            for (int i = 1; i <= 20; i++)
            {
                DevExpress.XtraGrid.Columns.GridColumn oCampo_Coluna = gridView_Itens.Columns[$"Campo_Livre_{i:00}"];

                PropertyInfo objCampo = typeof(Venda_Grade_Item).GetProperty($"Campo_Livre_{i:00}");

                if (oCampo_Coluna != null && !oCampo_Coluna.Visible && myLinhas.Any(l => (decimal)objCampo.GetValue(l) > 0))
                {
                    oCampo_Coluna.Visible = true;
                }
            }
        }
    }
}
