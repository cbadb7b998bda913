// Written from its callers (frmManutencao_Complemento, its row class clsDados and Objetos clsComplemento_Custo): no part
// holds the cost-complement panel. The user names a document and the cost to complement; the document's products come
// through sp_uscManutencao_Complemento_Sintetico_Atualizar_Grid (@Documento) with their apportionment base (quantity
// and unit cost) and current stock (balance, average cost). The cost is spread over the products by the share of each
// one's base total (quantity x cost), in cents, the rounding left on the largest share, so the absorbed amounts add up
// to the cost; each new total cost is the current total plus what it absorbs, and the new average that total over the
// balance. Processing records the complement (clsComplemento_Custo.Inserir) and each product's absorbed cost through
// sp_uscManutencao_Complemento_Sintetico_Processar, in one transaction.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Custos.Complemento_Custo
{
    [ToolboxItem(false)]
    public class uscManutencao_Complemento_Sintetico : XtraUserControl
    {
        /// <summary>
        /// Top strip holding the document, cost and notes fields at fixed positions.
        /// </summary>
        private readonly PanelControl panelControl_Dados = new PanelControl { Dock = DockStyle.Top, Height = 60 };
        private readonly TextEdit textEdit_Documento = new TextEdit { Name = "textEdit_Documento", Left = 90, Top = 6, Width = 160 };
        /// <summary>
        /// Every change to this value re-runs the distribution, so the grid always shows the spread
        /// of the cost currently typed.
        /// </summary>
        private readonly TextEdit textEdit_Custo = new TextEdit { Name = "textEdit_Custo", Left = 350, Top = 6, Width = 120 };
        private readonly TextEdit textEdit_Observacoes = new TextEdit { Name = "textEdit_Observacoes", Left = 90, Top = 32, Width = 380 };
        private readonly GridControl gridControl_Sintetico = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Sintetico" };
        /// <summary>
        /// Read-only view over myDados; its columns' field names are clsDados property names.
        /// </summary>
        private readonly GridView gridView_Sintetico;
        /// <summary>
        /// Rows for the loaded document. Carregar replaces the list, Distribuir rewrites its
        /// derived fields in place, and Processar saves what they hold.
        /// </summary>
        private List<clsDados> myDados = new List<clsDados>();

        public uscManutencao_Complemento_Sintetico()
        {
            gridView_Sintetico = new GridView(gridControl_Sintetico);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridView_Sintetico.OptionsBehavior.Editable = false;
            string[,] aColunas = {
                { "Codigo", "Código" }, { "Descricao", "Descrição" }, { "UN", "UN" }, { "Base_Rateio_Quantidade", "Base Qtde" },
                { "Base_Rateio_Custo", "Base Custo" }, { "Base_Rateio_Total", "Base Total" }, { "Percentual", "%" },
                { "Saldo_Atual", "Saldo Atual" }, { "Custo_Medio_Atual", "Custo Médio Atual" }, { "Custo_Total_Atual", "Custo Total Atual" },
                { "Custo_Absorvido_Total", "Custo Absorvido" }, { "Novo_Custo_Medio", "Novo Custo Médio" }, { "Novo_Custo_Total", "Novo Custo Total" } };
            for (int i = 0; i < aColunas.GetLength(0); i++)
                gridView_Sintetico.Columns.Add(new GridColumn { FieldName = aColunas[i, 0], Caption = aColunas[i, 1], Visible = true, VisibleIndex = i });

            // Makes the cost a numeric field with two decimals and thousands separators.
            textEdit_Custo.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,###,##0.00");
            // Enter in the document field loads its products, as the ribbon's refresh button does.
            textEdit_Documento.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Carregar(); };
            textEdit_Custo.EditValueChanged += (s, e) => Distribuir();
            panelControl_Dados.Controls.Add(new LabelControl { Text = "Documento:", Left = 8, Top = 9 });
            panelControl_Dados.Controls.Add(textEdit_Documento);
            panelControl_Dados.Controls.Add(new LabelControl { Text = "Custo:", Left = 300, Top = 9 });
            panelControl_Dados.Controls.Add(textEdit_Custo);
            panelControl_Dados.Controls.Add(new LabelControl { Text = "Observações:", Left = 8, Top = 35 });
            panelControl_Dados.Controls.Add(textEdit_Observacoes);
            // The grid is added before the panel because WinForms docks the last-added control
            // first: the panel takes the top strip and the grid fills what is left.
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Dados);
        }

        /// <summary>
        /// Spreads dCusto over the rows by the share of each base total. Shares and amounts are rounded (4 and 2 places); the
        /// cents the rounding leaves go to the row of the largest base, so the absorbed amounts add up to dCusto.
        /// </summary>
        public static void Distribuir(List<clsDados> listDados, decimal dCusto)
        {
            foreach (clsDados objDado in listDados)
            {
                // Base and current totals are rebuilt on every call from the four loaded inputs;
                // for example, quantity 3 at cost 1.50 gives a base of 4.50.
                objDado.Base_Rateio_Total = Math.Round(objDado.Base_Rateio_Quantidade * objDado.Base_Rateio_Custo, 2, MidpointRounding.AwayFromZero);
                objDado.Custo_Total_Atual = Math.Round(objDado.Saldo_Atual * objDado.Custo_Medio_Atual, 2, MidpointRounding.AwayFromZero);
            }
            decimal dBase = listDados.Sum(d => d.Base_Rateio_Total);
            foreach (clsDados objDado in listDados)
            {
                // A zero base total (no rows, or all bases zero) gives every row 0% and 0
                // absorbed, so nothing of the cost is spread; shares are never corrected, so three
                // equal rows show 33.3333% each.
                objDado.Percentual = dBase == 0 ? 0 : Math.Round(objDado.Base_Rateio_Total / dBase * 100, 4, MidpointRounding.AwayFromZero);
                // With a cost of 100.00 and three bases of 3.00, dBase is 9.00 and each row first
                // gets 33.33, which adds up to 99.99.
                objDado.Custo_Absorvido_Total = dBase == 0 ? 0 : Math.Round(dCusto * objDado.Base_Rateio_Total / dBase, 2, MidpointRounding.AwayFromZero);
            }
            // Checking dBase also keeps First from running on an empty list.
            if (dBase != 0)
            {
                // OrderByDescending is stable, so on a tie the first such row in list order takes
                // the remainder; in the example above the first row gets the 0.01 left over and
                // absorbs 33.34.
                clsDados objMaior = listDados.OrderByDescending(d => d.Base_Rateio_Total).First();
                objMaior.Custo_Absorvido_Total += dCusto - listDados.Sum(d => d.Custo_Absorvido_Total);
            }
            foreach (clsDados objDado in listDados)
            {
                objDado.Novo_Custo_Total = objDado.Custo_Total_Atual + objDado.Custo_Absorvido_Total;
                // With no balance nothing can be divided, so the average stays as it was.
                // Otherwise, balance 10 at average 2.50 (total 25.00) absorbing 33.34 gives 58.34
                // and a new average of 5.8340.
                objDado.Novo_Custo_Medio = objDado.Saldo_Atual == 0 ? objDado.Custo_Medio_Atual : Math.Round(objDado.Novo_Custo_Total / objDado.Saldo_Atual, 4, MidpointRounding.AwayFromZero);
            }
        }

        /// <summary>
        /// Re-spreads the typed cost, with decimal.Zero passed as the default, over the current
        /// rows, then redraws the grid because its values were changed in place.
        /// </summary>
        private void Distribuir()
        {
            Distribuir(myDados, textEdit_Custo.CALTARIX_ToDecimal(decimal.Zero));
            gridControl_Sintetico.RefreshDataSource();
        }

        /// <summary>Loads the document's products; with no document the grid is emptied.</summary>
        public void Carregar()
        {
            // A fresh list on every call means an empty document leaves the grid empty and nothing
            // from a previous document is kept.
            myDados = new List<clsDados>();
            if (!string.IsNullOrWhiteSpace(textEdit_Documento.Text))
            {
                ConexaoSqlClient objConexao = null;
                try
                {
                    Util.Trabalho.Iniciar(true);
                    objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                    Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Complemento_Sintetico_Atualizar_Grid");
                    // The document is trimmed here and in Processar, so loading and recording use
                    // the same value.
                    objSP.Adicionar_Parametro("@Documento", SqlDbType.VarChar, textEdit_Documento.Text.Trim());
                    objConexao.Carregar_Stored_Procedure(objSP);
                    // Only the inputs come from the procedure; totals, shares and new costs are
                    // filled in by Distribuir below.
                    foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
                    {
                        myDados.Add(new clsDados
                        {
                            prod_pkey = objRow["prod_pkey"].ToString(),
                            Codigo = objRow["Codigo"].ToString(),
                            Descricao = objRow["Descricao"].ToString(),
                            UN = objRow["UN"].ToString(),
                            Base_Rateio_Quantidade = Convert.ToDecimal(objRow["Base_Rateio_Quantidade"]),
                            Base_Rateio_Custo = Convert.ToDecimal(objRow["Base_Rateio_Custo"]),
                            Saldo_Atual = Convert.ToDecimal(objRow["Saldo_Atual"]),
                            Custo_Medio_Atual = Convert.ToDecimal(objRow["Custo_Medio_Atual"])
                        });
                    }
                }
                catch (Exception ex)
                {
                    Util.Trabalho.Descansar();
                    Util.Erros.Processar_Erro(ex, null);
                }
                finally
                {
                    // Closes only a connection that is open; the busy indicator started above is
                    // ended here in every case.
                    if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                    Util.Trabalho.Descansar();
                }
            }
            // Rebinding and distributing run whether or not a document was given, so the grid
            // always matches myDados.
            gridControl_Sintetico.DataSource = myDados;
            Distribuir();
        }

        private void Processar()
        {
            decimal dCusto = textEdit_Custo.CALTARIX_ToDecimal(decimal.Zero);
            // Nothing is recorded without loaded products and a non-zero cost.
            if (myDados.Count == 0 || dCusto == 0)
            {
                Util.Mensagem.Exibir_Aviso("Informe o documento e o custo a complementar.");
                return;
            }
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o complemento de custo do documento " + textEdit_Documento.Text.Trim() + "?") != DialogResult.Yes)
                return;

            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The complement and all product updates share one transaction, so a failure in
                // any of them rolls back everything written.
                objConexao.Transacao_Begin();
                clsComplemento_Custo objComplemento = new clsComplemento_Custo(Util.Sessao.Sessao_Atual, objConexao)
                {
                    Documento = textEdit_Documento.Text.Trim(),
                    Custo_Complementado = dCusto,
                    Observacoes = textEdit_Observacoes.Text.Trim()
                };
                // Inserted first because its ID, read after Inserir, is passed as @ccsto_id to
                // each product's call.
                objComplemento.Inserir();
                foreach (clsDados objDado in myDados)
                {
                    Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Complemento_Sintetico_Processar");
                    objSP.Adicionar_Parametro("@ccsto_id", SqlDbType.Int, objComplemento.ID);
                    objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.VarChar, objDado.prod_pkey);
                    // The saved amounts are the ones Distribuir last put on the rows, which is the
                    // spread shown in the grid for the cost in the field.
                    objSP.Adicionar_Parametro("@Custo_Absorvido_Total", SqlDbType.Decimal, objDado.Custo_Absorvido_Total);
                    objSP.Adicionar_Parametro("@Novo_Custo_Medio", SqlDbType.Decimal, objDado.Novo_Custo_Medio);
                    objConexao.Executar_Stored_Procedure(objSP);
                }
                objConexao.Transacao_Commit();
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("Complemento de custo registrado.");
                // Reloads the document after the commit, with the cost field left as typed, so the
                // grid shows the products as the procedure now returns them.
                Carregar();
            }
            catch (Exception ex)
            {
                // Rolls back only when a transaction was begun; a failure while connecting has
                // nothing to undo.
                if (objConexao != null && objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                Util.Trabalho.Descansar();
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            RibbonPageGroup objGrupo = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupo.Tag = "##";
            objGrupo.CALTARIX_Criar_Botao_Atualizar_Grid().ItemClick += (s, e) => Carregar();
            objGrupo.CALTARIX_Criar_Botao_Processar().ItemClick += (s, e) => Processar();
            RibbonPageGroup objGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            // ParentForm is null when the control sits on no form, and then the button does
            // nothing.
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm?.Close();
        }
    }
}
