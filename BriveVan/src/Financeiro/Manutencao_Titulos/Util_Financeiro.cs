/*
 * Static helpers for the screens that maintain payable and receivable títulos, covering five
 * areas. The first flips a título's audited flag straight from a grid click, and another adds
 * group subtotals to a grid. The largest part builds the "Movimentar Título" ribbon button and its
 * popup menu from the rows of a stored procedure. Its click handlers send the marked títulos to
 * individual, batch, advance or advanced settlement. Each of these loaders, and both deletion
 * phases, follows the same pattern: open a fresh connection, load a business object, close the
 * connection and set Conexao to null in finally, report any exception and return false, or else
 * show a modal form and return true only on DialogResult.OK, which the callers use to raise
 * CALTARIX_Atualizar_Grid. The rest validates and deletes títulos with confirmations, and fills in
 * a default bank account and history for settlements from the active branch's parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Financeiro.Baixa;
using BriveVan.Negocios.Financeiro.Credito;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Util;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.CALTARIXFormularios.Genericos;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using System.Windows.Forms;
using BriveVan.Componentes.Filtros;
using static BriveVan.Negocios.Financeiro.Credito.Adiantamento_Titulo;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    /// <summary>
    /// Holds no fields besides the constants below, so every call starts from its arguments,
    /// Util.Sessao, Util.Logon and the database, and nothing carries over between calls.
    /// </summary>
    static class Util_Financeiro
    {
        #region CONSTANTES

        // Parâmetros de auto preenchimento das baixas.
        // O operacional parametriza uma conta e um histórico por tipo de operação.
        internal const string cntBaixa_Receber_Conta     = "FINA_BAIXA_RECEBER_CONTA_CORRENTE";
        internal const string cntBaixa_Receber_Historico = "FINA_BAIXA_RECEBER_HISTORICO_BANCARIO";
        /// <summary>
        /// Sugerir_Conta_Historico_Baixa uses the Receber pair when bReceber is true and the Pagar
        /// pair otherwise. Each name is looked up per branch through _Padrao_Baixa.
        /// </summary>
        internal const string cntBaixa_Pagar_Conta       = "FINA_BAIXA_PAGAR_CONTA_CORRENTE";
        internal const string cntBaixa_Pagar_Historico   = "FINA_BAIXA_PAGAR_HISTORICO_BANCARIO";

        #endregion

        #region INVERTA CONFERIDO NO GRID

        // Marca/desmarca o título como auditado sem abrir o detalhe. Só vale para quem pode editar.
        public static bool Inverter_Conferido_Grid(DevExpress.XtraGrid.Views.Grid.GridView gridView, eNatureza_Titulo Natureza, string sFonte)
        {
            // The return value tells the caller whether the click was consumed. False means the
            // view is read-only or the click was not on a GridCol_Auditado cell, so the caller's
            // default handling can run. True means the click was handled, even when it hit a group
            // row or the update failed.
            if (!gridView.OptionsBehavior.Editable)
            {
                return false;
            }

            // The hit test uses the mouse position at the moment of the call, converted to grid
            // client coordinates. It only finds the clicked cell when this is called from the
            // mouse event itself.
            GridHitInfo objInfo = gridView.CalcHitInfo(gridView.GridControl.PointToClient(Control.MousePosition));

            if (!objInfo.InRowCell || objInfo.Column == null || objInfo.Column.FieldName != "GridCol_Auditado")
            {
                return false;
            }

            int iHandle = objInfo.RowHandle;

            // Group and other non-data rows on the audited column are consumed without changing
            // anything.
            if (!gridView.IsDataRow(iHandle))
            {
                return true;
            }

            string sPkey    = Convert.ToString(gridView.GetRowCellValue(iHandle, "GridCol_Pkey"));
            // A current value of 1 flips to false; any other integer value flips to true. For
            // example, 0 becomes bAuditar = true, which writes Conferido = true with the
            // description "Sim".
            bool   bAuditar = !(Convert.ToInt32(gridView.GetRowCellValue(iHandle, "GridCol_Auditado")) == 1);

            // A single-field mass change limited to one Pkey reuses the same path as the bulk edit
            // instead of a separate update.
            List<Alteracao_Massa_Titulo.Valor_Campo> listValores = new List<Alteracao_Massa_Titulo.Valor_Campo>()
            {
                new Alteracao_Massa_Titulo.Valor_Campo()
                {
                    Campo     = Alteracao_Massa_Titulo.eCampo.Conferido,
                    Valor     = bAuditar,
                    Descricao = bAuditar ? "Sim" : "Não",
                }
            };

            // Aplicar can fail in two ways: it can return an exception, or it can report a
            // per-título error through the result callback. The callback captures its error here.
            Exception objException = null;

            Exception exTitulo = Alteracao_Massa_Titulo.Aplicar(Natureza, new List<string>() { sPkey }, listValores, sFonte,
                                                                objResultado => { objException = objResultado.Erro; },
                                                                null);

            // The returned exception takes precedence. The error from the callback is only looked
            // at when Aplicar itself returned null.
            if (exTitulo == null)
            {
                exTitulo = objException;
            }

            if (exTitulo != null)
            {
                Util.Erros.Processar_Erro(exTitulo);
                return true;
            }

            // The cell is updated locally only after a successful save, so the grid shows the new
            // state without reloading, and it is left untouched when the save fails.
            gridView.SetRowCellValue(iHandle, "GridCol_Auditado", bAuditar ? 1 : 0);

            return true;
        }

        #endregion

        #region SUBTOTAL

        // Uma linha de subtotal por grupo, com soma e contagem, a partir dos resumos já definidos nas colunas.
        // A célula do rodapé do grupo segue o alinhamento do cabeçalho da coluna.
        public static List<GridGroupSummaryItem> Criar_Subtotal_Grupo(DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            // Collects every group summary item created here and returns it to the caller, in the
            // same order it was added to GroupSummary.
            List<GridGroupSummaryItem> listResumo = new List<GridGroupSummaryItem>();

            foreach (GridColumn objColuna in gridView.Columns)
            {
                // Only Sum and Count column summaries become group subtotals. Any other summary
                // type, such as Average, Min or Max, is skipped.
                foreach (GridColumnSummaryItem objColunaResumo in objColuna.Summary)
                {
                    string sFormato, sCampo;

                    if (objColunaResumo.SummaryType == DevExpress.Data.SummaryItemType.Sum)
                    {
                        sFormato = objColunaResumo.DisplayFormat;
                        sCampo   = objColunaResumo.FieldName;
                    }
                    else if (objColunaResumo.SummaryType == DevExpress.Data.SummaryItemType.Count)
                    {
                        // For a Count summary the field is just the column's own field, since
                        // counting rows does not read values. A group of 3 rows shows "3 títulos".
                        sFormato = "{0} títulos";
                        sCampo   = objColuna.FieldName; // qualquer coluna serve, o count não soma nada
                    }
                    else
                    {
                        continue;
                    }

                    // The constructor's show-in-column argument is left null, and
                    // ShowInGroupColumnFooter on the next line puts the subtotal in the group
                    // footer cell under the same column that carries the total summary.
                    GridGroupSummaryItem objResumo = new GridGroupSummaryItem(objColunaResumo.SummaryType, sCampo, null, sFormato);

                    objResumo.ShowInGroupColumnFooter = objColuna;

                    gridView.GroupSummary.Add(objResumo);
                    listResumo.Add(objResumo);
                }
            }

            // Group footers show only while their group is expanded, so collapsed groups show no
            // subtotal row.
            gridView.OptionsView.GroupFooterShowMode = GroupFooterShowMode.VisibleIfExpanded;

            // Each call adds new items to GroupSummary and attaches another draw handler to the
            // view.
            gridView.CustomDrawRowFooterCell += (s, e) =>
            {
                if (e.Column != null)
                {
                    // Footer cells with no column keep their default alignment; the others copy
                    // the header alignment, so a right-aligned value column has its subtotal
                    // right-aligned too.
                    e.Appearance.TextOptions.HAlignment = e.Column.AppearanceHeader.HAlignment;
                }
            };

            return listResumo;
        }

        #endregion

        #region CRIAR BOTÕES DE MOVIMENTAÇÃO DA TELA DE MANUTENÇÃO

        /// <summary>
        /// This grid-based overload builds the marked-títulos callback from gridView_Titulos and
        /// ignores the bool the main overload passes in. Pkeys and IDs are each taken through
        /// CALTARIX_Pegar_Chaves and deduplicated with Distinct, and the callback never returns
        /// null.
        /// </summary>
        public static void Criar_Botoes_Grupo_Movimentar_Tela_Manutencao(ConexaoSqlClient      objConexao,
                                                                         System.Windows.Forms.Form            owner,
                                                                         DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Movimentar,
                                                                         DevExpress.Utils.SvgImageCollection        svgImageCollection,
                                                                         bool bEh_Titulo_Pagar,
                                                                         DevExpress.XtraGrid.Views.Grid.GridView    gridView_Titulos,
                                                                         EventHandler<BriveVan.Componentes.Util.CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid)
        {
            Criar_Botoes_Grupo_Movimentar_Tela_Manutencao(objConexao, owner, objRibbonPageGroup_Movimentar, svgImageCollection,
                bAvisar => new Titulos_Marcados
                {
                    Eh_Pagar = bEh_Titulo_Pagar,
                    Pkeys    = gridView_Titulos.CALTARIX_Pegar_Chaves("GridCol_Pkey").Distinct().ToList(),
                    IDs      = gridView_Titulos.CALTARIX_Pegar_Chaves("GridCol_ID").Distinct().ToList()
                },
                CALTARIX_Atualizar_Grid);
        }

        /// <summary>
        /// Builds a popup menu of movements from
        /// sp_UtilFinanceiro_Criar_Botao_Movimentar_Pegar_Movimentos and adds two ribbon buttons: a
        /// drop-down "Movimentar Título" and "Baixa Avançada". Click handlers call
        /// fnMarcados(true); the popup's BeforePopup calls fnMarcados(false). A null result means
        /// there is nothing to act on.
        /// </summary>
        public static void Criar_Botoes_Grupo_Movimentar_Tela_Manutencao(ConexaoSqlClient              objConexao,
                                                                         System.Windows.Forms.Form                   owner,
                                                                         DevExpress.XtraBars.Ribbon.RibbonPageGroup  objRibbonPageGroup_Movimentar,
                                                                         DevExpress.Utils.SvgImageCollection         svgImageCollection,
                                                                         Func<bool, Titulos_Marcados>                fnMarcados,
                                                                         EventHandler<BriveVan.Componentes.Util.CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid)
        {
            // The popup's bar items are registered with this BarManager through the BarButtonItem
            // constructor that takes a manager.
            BarManager barManager = new BarManager();

            CALTARIX.Stored_Procedure objProcedure_Pegar_Movimentos_Baixa = new CALTARIX.Stored_Procedure("sp_UtilFinanceiro_Criar_Botao_Movimentar_Pegar_Movimentos");

            // The procedure runs once, when the buttons are built. Later changes to its rows only
            // show up when the buttons are created again.
            objConexao.Carregar_Stored_Procedure(objProcedure_Pegar_Movimentos_Baixa);

            PopupMenu popupMenu_Movimentar_Titulo = new PopupMenu();

            // The first popup entry runs the same Movimentar call as clicking the ribbon button
            // itself, without any preselected movement.
            BarButtonItem barButtonItem_Movimentar_Menu_Acesso_Rapido = new DevExpress.XtraBars.BarButtonItem(barManager, "Movimentar Título")
            {
                Name = "barButton_Movimentar_Menu",
            };

            barButtonItem_Movimentar_Menu_Acesso_Rapido.ImageOptions.SvgImage = svgImageCollection["productquickcomparisons"];

            barButtonItem_Movimentar_Menu_Acesso_Rapido.ItemClick += (s, e) => Movimentar(s, owner, fnMarcados, CALTARIX_Atualizar_Grid);

            popupMenu_Movimentar_Titulo.AddItem(barButtonItem_Movimentar_Menu_Acesso_Rapido);

            BarHeaderItem barHeaderItem_Cabecalho_Movimentar_Baixa = new BarHeaderItem();

            barHeaderItem_Cabecalho_Movimentar_Baixa.Caption = "Movimentos de Quitação";

            popupMenu_Movimentar_Titulo.AddItem(barHeaderItem_Cabecalho_Movimentar_Baixa);

            // Itens de cada cabeçalho e os que não valem para vários títulos marcados, usados ao abrir o menu.
            Dictionary<DevExpress.XtraBars.BarHeaderItem, List<DevExpress.XtraBars.BarButtonItem>> dicItens_Por_Cabecalho = new Dictionary<DevExpress.XtraBars.BarHeaderItem, List<DevExpress.XtraBars.BarButtonItem>>();

            // The quitação header always exists, and rows before any credit or other row are
            // placed under it.
            dicItens_Por_Cabecalho[barHeaderItem_Cabecalho_Movimentar_Baixa] = new List<DevExpress.XtraBars.BarButtonItem>();

            // Items listed here are hidden by BeforePopup when more than one título is marked.
            HashSet<DevExpress.XtraBars.BarButtonItem> hsFora_Do_Lote = new HashSet<DevExpress.XtraBars.BarButtonItem>();

            DevExpress.XtraBars.BarHeaderItem barHeaderItem_Secao_Atual = barHeaderItem_Cabecalho_Movimentar_Baixa;

            // mofi_valo_liquid is optional in the procedure's result. When the column is absent,
            // every row counts as eligible for the batch in the bItem_No_Lote test below.
            bool bTem_Retorno_Liquido             = objProcedure_Pegar_Movimentos_Baixa.Retorno_DataSet.Tables[0].Columns.Contains("mofi_valo_liquid");
            bool bOutros_Cabecalho_Mostrado       = false;
            bool bCredito_Cabecalho_Mostrado      = false;

            // Each header is created the first time a matching row appears, and every item joins
            // the section opened most recently. The rows therefore have to come grouped, with
            // quitação rows first, for each item to land under its own header.
            foreach (DataRow dr in objProcedure_Pegar_Movimentos_Baixa.Retorno_DataSet.Tables[0].Rows)
            {
                // Na primeira vez que um movimento de crédito aparece, mostra o cabeçalho de crédito.
                if (!bCredito_Cabecalho_Mostrado && Convert.ToBoolean(dr["mofi_credito"]))
                {
                    BarHeaderItem barHeaderItem_Cabecalho_Movimentar_Credito = new BarHeaderItem();
                    barHeaderItem_Cabecalho_Movimentar_Credito.Caption = "Movimentos de Crédito";
                    popupMenu_Movimentar_Titulo.AddItem(barHeaderItem_Cabecalho_Movimentar_Credito);

                    bCredito_Cabecalho_Mostrado = true;
                    barHeaderItem_Secao_Atual   = barHeaderItem_Cabecalho_Movimentar_Credito;

                    dicItens_Por_Cabecalho[barHeaderItem_Secao_Atual] = new List<DevExpress.XtraBars.BarButtonItem>();
                }

                // Na primeira vez que um movimento que não é de quitação nem de crédito aparece, mostra o cabeçalho de Outros
                if (!bOutros_Cabecalho_Mostrado && !Convert.ToBoolean(dr["mofi_quit"]) 
                                                && !Convert.ToBoolean(dr["mofi_credito"]))
                {
                    BarHeaderItem barHeaderItem_Cabecalho_Movimentar_Outros = new BarHeaderItem();
                    barHeaderItem_Cabecalho_Movimentar_Outros.Caption = "Outros Movimentos";
                    popupMenu_Movimentar_Titulo.AddItem(barHeaderItem_Cabecalho_Movimentar_Outros);

                    bOutros_Cabecalho_Mostrado = true;
                    barHeaderItem_Secao_Atual  = barHeaderItem_Cabecalho_Movimentar_Outros;

                    dicItens_Por_Cabecalho[barHeaderItem_Secao_Atual] = new List<DevExpress.XtraBars.BarButtonItem>();
                }

                // The caption joins code and upper-cased description. For example, code 12 with
                // description "baixa parcial" shows "12 - BAIXA PARCIAL". The name carries
                // mofi_pkey.
                DevExpress.XtraBars.BarButtonItem barButtonItem_Movimentar = new DevExpress.XtraBars.BarButtonItem(barManager, $"{dr["mofi_code"]} - {dr["mofi_desc"].ToString().ToUpper()}")
                {
                    Name = $"barButtonItem_Movimentar_Mofi_{dr["mofi_pkey"]}"
                };

                // The handler captures dr, so each item keeps its own row. With one título marked,
                // a non-credit movement opens the individual settlement and a credit movement
                // opens the advance screen. With several títulos marked, the batch settlement
                // opens preset to this movement. With none marked, nothing happens.
                barButtonItem_Movimentar.ItemClick += (s, e) =>
                {
                    Titulos_Marcados objMarcados = fnMarcados(true);

                    if (objMarcados == null)
                        return;

                    // The count of IDs decides the branch, but the Pkeys list is what gets passed
                    // on. When IDs has one entry, Pkeys.First() relies on Pkeys not being empty.
                    List<string> listMarcados = objMarcados.IDs;

                    if (objMarcados.Eh_Pagar && listMarcados.Count == 1 && !Convert.ToBoolean(dr["mofi_credito"]))
                    {
                        if (Movimentar_Titulo_Individual(owner, objMarcados.Pkeys.First(), dr["mofi_pkey"].ToString(), eNatureza_Titulo.Pagar))
                        {
                            CALTARIX_Atualizar_Grid?.Invoke(s, new BriveVan.Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
                        }

                        return;
                    }
                    else if (!objMarcados.Eh_Pagar && listMarcados.Count == 1 && !Convert.ToBoolean(dr["mofi_credito"]))
                    {
                        if (Movimentar_Titulo_Individual(owner, objMarcados.Pkeys.First(), dr["mofi_pkey"].ToString(), eNatureza_Titulo.Receber))
                        {
                            CALTARIX_Atualizar_Grid?.Invoke(s, new BriveVan.Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
                        }

                        return;
                    }
                    
                    // Movimento de crédito com um título marcado: adiantamento, ou estorno dele.
                    if (listMarcados.Count == 1)
                    {
                        // mofi_estorno picks the operation: true opens a Devolucao and false opens
                        // a Concessao of the advance.
                        Adiantamento_Titulo.eOperacao Operacao = Convert.ToBoolean(dr["mofi_estorno"]) ? eOperacao.Devolucao : eOperacao.Concessao;

                        if (Adiantar_Titulo(owner, objMarcados.Pkeys.First(), Operacao, objMarcados.Eh_Pagar))
                        {
                            CALTARIX_Atualizar_Grid?.Invoke(s, new BriveVan.Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
                        }

                        return;
                    }

                    // A count of 0 falls through every branch and the click does nothing.
                    if (listMarcados.Count > 1)
                    {
                        eNatureza_Titulo Natureza = objMarcados.Eh_Pagar ? eNatureza_Titulo.Pagar : eNatureza_Titulo.Receber;
                        if (Baixar_Titulos_Lote(owner, objMarcados.Pkeys, dr["mofi_pkey"].ToString(), Natureza))
                        {
                            CALTARIX_Atualizar_Grid?.Invoke(s, new BriveVan.Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
                        }
                    }
                };

                popupMenu_Movimentar_Titulo.AddItem(barButtonItem_Movimentar);

                // Registers the item under its section so BeforePopup can hide a header whose
                // items are all hidden.
                dicItens_Por_Cabecalho[barHeaderItem_Secao_Atual].Add(barButtonItem_Movimentar);

                // With the column present, an item counts as in the batch only when
                // mofi_valo_liquid is not null and equals -1. For example, 0 or DBNull gives
                // false; without the column it is always true.
                bool bItem_No_Lote = !bTem_Retorno_Liquido
                                     || dr["mofi_valo_liquid"] != DBNull.Value
                                        && Convert.ToInt32(dr["mofi_valo_liquid"]) == -1;

                // An item stays out of batch use if it is a reversal, a credit movement, or a
                // non-quitação movement not flagged for the batch. A quitação row that is neither
                // reversal nor credit is always offered for batches.
                if (Convert.ToBoolean(dr["mofi_estorno"]) || Convert.ToBoolean(dr["mofi_credito"])
                                                          || (!Convert.ToBoolean(dr["mofi_quit"]) && !bItem_No_Lote))
                {
                    hsFora_Do_Lote.Add(barButtonItem_Movimentar);
                }
            }

            // Com vários títulos marcados, esconde os movimentos que não valem para lote
            // e os cabeçalhos que ficarem sem item.
            popupMenu_Movimentar_Titulo.BeforePopup += (s, e) =>
            {
                Titulos_Marcados objMarcados = fnMarcados(false);

                // A null result is treated like several marked títulos, so items that are not
                // valid for a batch are hidden as a precaution.
                bool bVarios = objMarcados == null || objMarcados.IDs.Count > 1;

                foreach (KeyValuePair<DevExpress.XtraBars.BarHeaderItem, List<DevExpress.XtraBars.BarButtonItem>> itemSecao in dicItens_Por_Cabecalho)
                {
                    bool bMostrou = false;

                    foreach (DevExpress.XtraBars.BarButtonItem objItem in itemSecao.Value)
                    {
                        // With at most one título marked, every item shows; with several, only
                        // items outside hsFora_Do_Lote show.
                        bool bVisivel = !bVarios || !hsFora_Do_Lote.Contains(objItem);

                        objItem.Visibility = bVisivel ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;

                        bMostrou |= bVisivel;
                    }

                    // A header stays visible only while at least one of its own items is visible.
                    // For example, with two títulos marked, the credit header disappears because
                    // all its items are in hsFora_Do_Lote.
                    itemSecao.Key.Visibility = bMostrou ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
                }
            };

            DevExpress.XtraBars.BarButtonItem barButtonItem_Movimentar_Manutencao = objRibbonPageGroup_Movimentar.CALTARIX_Criar_Botao("Movimentar Título", "barButton_Movimentar",
                                                                                                                                   svgImageCollection["productquickcomparisons"]);

            // In DropDown style, the arrow opens the popup of movements, while clicking the button
            // body runs Movimentar without a preset movement.
            barButtonItem_Movimentar_Manutencao.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            barButtonItem_Movimentar_Manutencao.DropDownControl = popupMenu_Movimentar_Titulo;

            barButtonItem_Movimentar_Manutencao.ItemClick += (s, e) => Movimentar(s, owner, fnMarcados, CALTARIX_Atualizar_Grid);

            DevExpress.XtraBars.BarButtonItem barButtonItem_Baixa_Avancada = objRibbonPageGroup_Movimentar.CALTARIX_Criar_Botao("Baixa Avançada", "barButtonItem_Baixa_Avancada",
                                                                                                                            svgImageCollection["currency"]);

            // All marked Pkeys go to the advanced settlement whatever their count, unlike
            // Movimentar, which branches on the number of IDs.
            barButtonItem_Baixa_Avancada.ItemClick += (s, e) =>
            {
                Titulos_Marcados objMarcados = fnMarcados(true);

                if (objMarcados == null)
                    return;

                eNatureza_Titulo Natureza = objMarcados.Eh_Pagar ? eNatureza_Titulo.Pagar : eNatureza_Titulo.Receber;

                if (Baixar_Avancada(owner, objMarcados.Pkeys, Natureza))
                {
                    CALTARIX_Atualizar_Grid?.Invoke(s, new BriveVan.Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
                }
            };
        }

        /// <summary>
        /// Snapshot of the marked títulos passed between the grid and the handlers. Both lists
        /// start empty, so a caller can fill only what it needs. IDs count decides which screen
        /// opens, while Pkeys are what the loaders receive.
        /// </summary>
        internal class Titulos_Marcados
        {
            public bool Eh_Pagar { get; set; }

            public List<string> Pkeys { get; set; } = new List<string>();

            public List<string> IDs { get; set; } = new List<string>();
        }

        public static void Processar_Retorno_Cobranca(System.Windows.Forms.Form owner)
        {
            // The using block disposes the return form once its modal dialog closes.
            using (BriveVan.Financeiro.CNAB.frmRetorno_Cobranca frm = new BriveVan.Financeiro.CNAB.frmRetorno_Cobranca())
            {
                frm.ShowDialog(owner);
            }
        }

        public static void Gerar_Remessa_Cobranca(System.Windows.Forms.Form owner, List<string> listTitulos_ID)
        {
            // Null or empty input stops here with an information message, so the remittance form
            // only opens with at least one ID.
            if (listTitulos_ID == null || listTitulos_ID.Count == 0)
            {
                Util.Mensagem.Exibir_Informacao("Marque um ou mais títulos a receber para a remessa.");
                return;
            }

            new BriveVan.Financeiro.CNAB.frmRemessa_Cobranca(listTitulos_ID).ShowDialog(owner);
        }

        /// <summary>
        /// Loads the marked títulos into a Baixa_Avancada object, then opens frmBaixa_Avancada with
        /// it. Returns true only when the form closes with OK, which the caller uses to refresh the
        /// grid.
        /// </summary>
        private static bool Baixar_Avancada(System.Windows.Forms.Form owner, List<string> listTitulos_Pkey, eNatureza_Titulo Natureza)
        {
            Baixa_Avancada objBaixa_Avancada = new Baixa_Avancada(Util.Sessao.Sessao_Atual);

            CALTARIX.ConexaoSqlClient objConexao      = null;
            Exception            exTitulo        = null;

            try
            {
                // Util.Trabalho.Iniciar is paired with Descansar in finally, so the busy state
                // ends even when loading throws.
                Util.Trabalho.Iniciar(true);

                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objBaixa_Avancada.Conexao = objConexao;

                exTitulo = objBaixa_Avancada.Carregar_Titulos(listTitulos_Pkey, Natureza);
            }
            catch (Exception ex)
            {
                exTitulo = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();

                // The connection is closed only if it reports Open, and Conexao is cleared. The
                // object reaches the dialog with Conexao set to null.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                objBaixa_Avancada.Conexao = null;
            }

            // Exceptions returned by Carregar_Titulos and exceptions thrown in the try block are
            // reported the same way, and in both cases no form opens.
            if (exTitulo != null)
            {
                Util.Erros.Processar_Erro(exTitulo);
                return false;
            }

            return new Baixa.frmBaixa_Avancada(objBaixa_Avancada).ShowDialog(owner) == System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Runs without a preset movement, so string.Empty is passed as the movement key. More than
        /// one marked ID opens the batch settlement; exactly one opens the individual settlement
        /// with the natureza taken from Eh_Pagar; zero does nothing.
        /// </summary>
        private static void Movimentar(object sender, System.Windows.Forms.Form owner, Func<bool, Titulos_Marcados> fnMarcados, 
                                       EventHandler<BriveVan.Componentes.Util.CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid)
        {
            Titulos_Marcados objMarcados = fnMarcados(true);

            if (objMarcados == null)
                return;

            List<string> listMarcados = objMarcados.IDs;

            if (listMarcados.Count > 1)
            {
                eNatureza_Titulo Natureza = objMarcados.Eh_Pagar ? eNatureza_Titulo.Pagar : eNatureza_Titulo.Receber;

                if (Baixar_Titulos_Lote(owner, objMarcados.Pkeys, string.Empty, Natureza))
                {
                    CALTARIX_Atualizar_Grid?.Invoke(sender, new BriveVan.Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
                }
            }
            else if (objMarcados.Eh_Pagar && listMarcados.Count == 1)
            {
                if (Movimentar_Titulo_Individual(owner, objMarcados.Pkeys.First(), string.Empty, eNatureza_Titulo.Pagar))
                {
                    CALTARIX_Atualizar_Grid?.Invoke(sender, new BriveVan.Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
                }
            }
            else if (!objMarcados.Eh_Pagar && listMarcados.Count == 1)
            {
                if (Movimentar_Titulo_Individual(owner, objMarcados.Pkeys.First(), string.Empty, eNatureza_Titulo.Receber))
                {
                    CALTARIX_Atualizar_Grid?.Invoke(sender, new BriveVan.Componentes.Util.CALTARIX_Atualizar_GridEventArgs());
                }
            }
        }

        /// <summary>
        /// Loads the títulos for a batch settlement and opens frmBaixa_Titulos_Lote with the preset
        /// movement key and the bTem_Retorno_Liquido flag.
        /// </summary>
        private static bool Baixar_Titulos_Lote(System.Windows.Forms.Form owner, List<string> listTitulos_Pkey, string sMofi_Pkey, eNatureza_Titulo Natureza)
        {
            Baixa_Titulos_Lote objBaixa_Titulos_Lote = new Baixa_Titulos_Lote(Util.Sessao.Sessao_Atual);

            CALTARIX.ConexaoSqlClient objConexao      = null;
            Exception            exTitulo        = null;

            // Starts as true and only changes when a movement key is given, through the ref
            // argument of Conferir_Movimento_Inicial. A run without a preset movement always
            // passes true to the form.
            bool bTem_Retorno_Liquido = true;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                objBaixa_Titulos_Lote.Conexao = objConexao;

                // A blank sMofi_Pkey, as sent by Movimentar, skips the movement check entirely.
                if (!string.IsNullOrWhiteSpace(sMofi_Pkey))
                {
                    exTitulo = objBaixa_Titulos_Lote.Conferir_Movimento_Inicial(sMofi_Pkey, ref bTem_Retorno_Liquido);
                }

                // The títulos are loaded only after the movement check succeeded, so a rejected
                // movement never loads anything.
                if (exTitulo == null)
                {
                    exTitulo = objBaixa_Titulos_Lote.Carregar_Titulos(listTitulos_Pkey, Natureza);
                }
            }
            catch (Exception ex)
            {
                exTitulo = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                objBaixa_Titulos_Lote.Conexao = null;
            }

            if (exTitulo != null)
            {
                Util.Erros.Processar_Erro(exTitulo);
                return false;
            }

            // The same sMofi_Pkey, possibly empty, reaches the form so it can start from the
            // chosen movement.
            return new Baixa.frmBaixa_Titulos_Lote(objBaixa_Titulos_Lote,
                                                   sMofi_Pkey,
                                                   bTem_Retorno_Liquido).ShowDialog(owner) == System.Windows.Forms.DialogResult.OK;
        }

        // Tela de adiantamento da manutenção. O parâmetro Operacao recebe eOperacao.Concessao ou
        // eOperacao.Devolucao; bEh_Titulo_Pagar indica que o título é de pagar.
        private static bool Adiantar_Titulo(System.Windows.Forms.Form owner, string sTitulo_Pkey, Adiantamento_Titulo.eOperacao Operacao, bool bEh_Titulo_Pagar)
        {
            // Passing null as the hook means nothing runs between loading the título and showing
            // the advance form.
            return _Adiantar_Titulo(owner, sTitulo_Pkey, Operacao, bEh_Titulo_Pagar, null);
        }

        // Adiantamento gerado a partir do extrato: o movimento do extrato é vinculado logo após a carga do título.
        internal static bool Adiantar_Titulo_Extrato(System.Windows.Forms.Form owner,
                                                     string   sTitulo_Pkey,
                                                     bool     bEh_Titulo_Pagar,
                                                     int      iConta_Bancaria_ID,
                                                     DateTime dData,
                                                     decimal  dValor,
                                                     string   sDocumento,
                                                     string   sHistorico,
                                                     string   sID_Registro)
        {
            // Always a Concessao. Vincular_Extrato runs inside _Adiantar_Titulo after the título
            // loads, while the connection is still open, and an exception it returns cancels the
            // form like a load error.
            return _Adiantar_Titulo(owner, sTitulo_Pkey, eOperacao.Concessao, bEh_Titulo_Pagar,
                                    objAdiantamento => objAdiantamento.Vincular_Extrato(iConta_Bancaria_ID, dData, dValor,
                                                                                        sDocumento, sHistorico, sID_Registro));
        }

        /// <summary>
        /// Shared body for both advance entry points. It loads a payable or receivable título into
        /// Adiantamento_Titulo for the given operation, runs the optional hook, then opens
        /// frmAdiantamento_Titulo and returns true on OK.
        /// </summary>
        private static bool _Adiantar_Titulo(System.Windows.Forms.Form owner, string sTitulo_Pkey, eOperacao Operacao, bool bEh_Titulo_Pagar,
                                             Func<Adiantamento_Titulo, Exception> fDepois_Da_Carga)
        {
            Adiantamento_Titulo objAdiantamento = new Adiantamento_Titulo(Util.Sessao.Sessao_Atual);

            CALTARIX.ConexaoSqlClient objConexao = null;
            Exception            exTitulo   = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao             = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objAdiantamento.Conexao = objConexao;

                // bEh_Titulo_Pagar selects which loader runs. Both receive the same key and
                // operation.
                exTitulo = bEh_Titulo_Pagar
                         ? objAdiantamento.Carregar_Titulo_Pagar(sTitulo_Pkey, Operacao)
                         : objAdiantamento.Carregar_Titulo_Receber(sTitulo_Pkey, Operacao);

                // The hook only runs after a successful load, so it always sees a loaded título.
                if (exTitulo == null && fDepois_Da_Carga != null)
                {
                    exTitulo = fDepois_Da_Carga(objAdiantamento);
                }
            }
            catch (Exception ex)
            {
                exTitulo = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                objAdiantamento.Conexao = null;
            }

            if (exTitulo != null)
            {
                Util.Erros.Processar_Erro(exTitulo);
                return false;
            }

            // Reached only when neither the load nor the hook produced an exception.
            return new Baixa.frmAdiantamento_Titulo(objAdiantamento).ShowDialog(owner) == System.Windows.Forms.DialogResult.OK;
        }

        /// <summary>
        /// Same load-then-dialog pattern as the others, but errors are reported inside the try
        /// block. The early return false still lets finally close the connection and end the busy
        /// state.
        /// </summary>
        private static bool Movimentar_Titulo_Individual(System.Windows.Forms.Form owner, string sTitulo_Pkey, string sMofi_Pkey, eNatureza_Titulo Natureza)
        {
            Baixa_Titulo_Individual objBaixa_Titulo_Individual = new Baixa_Titulo_Individual(Util.Sessao.Sessao_Atual);

            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objBaixa_Titulo_Individual.Conexao = objConexao;

                Exception exTitulo = objBaixa_Titulo_Individual.Carregar_Titulo(sTitulo_Pkey, Natureza);

                if (exTitulo != null)
                {
                    Util.Erros.Processar_Erro(exTitulo);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                objBaixa_Titulo_Individual.Conexao = null;
            }

            // sMofi_Pkey may be empty, in which case the form opens without a preselected
            // movement.
            return new Baixa.frmBaixa_Titulo_Individual(objBaixa_Titulo_Individual, sMofi_Pkey).ShowDialog(owner) == System.Windows.Forms.DialogResult.OK;
        }

        #endregion

        #region EXCLUSÃO DE TÍTULOS

        /// <summary>
        /// Three-step deletion on a single Exclusao_Titulo object. Carregar sorts the títulos into
        /// Liberados and Barrados, the user confirms only the deletable ones, and Excluir runs with
        /// sFonte. Returns true only when the deletion ran without error; every early exit returns
        /// false.
        /// </summary>
        public static bool Excluir_Titulos(System.Windows.Forms.Form owner, List<string> listChaves, eNatureza_Titulo Natureza, string sFonte)
        {
            if (listChaves == null || listChaves.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Marque ao menos um título na lista.");
                return false;
            }

            // Any natureza other than Receber reads as "a pagar" in the messages.
            string sTipo = Natureza == eNatureza_Titulo.Receber ? "a receber" : "a pagar";

            Exclusao_Titulo objExclusao = new Exclusao_Titulo(Util.Sessao.Sessao_Atual);

            // Carrega e valida primeiro, sem confirmar nem excluir nada: cada título volta com o motivo
            // que barra a exclusão dele, e a confirmação descreve só o que é realmente excluível.
            if (!_Executar_Exclusao_Titulo(objExclusao, () => objExclusao.Carregar(listChaves, Natureza)))
            {
                return false;
            }

            // These lists are filled by Carregar and read here after the connection used for
            // loading is already closed.
            List<Exclusao_Titulo.Titulo> listLiberados = objExclusao.Liberados;
            List<Exclusao_Titulo.Titulo> listBarrados  = objExclusao.Barrados;

            // When nothing can be deleted the method stops here: one blocked título gets a plain
            // warning with its reason, several get the grid window.
            if (listLiberados.Count == 0)
            {
                if (listBarrados.Count == 1)
                {
                    // Um título só: a mensagem do motivo basta, sem abrir a janela da lista.
                    Util.Mensagem.Exibir_Aviso(listBarrados[0].Motivo_Bloqueio);
                }
                else
                {
                    _Exibir_Titulos_Barrados(owner, listBarrados, "Nenhum dos títulos marcados pode ser excluído. Veja abaixo o motivo de cada um.");
                }

                return false;
            }

            // In a partial case the blocked list is shown first, then a yes/no question. For
            // example, with 5 marked and 2 blocked it asks about "2 dos 5" and the other 3.
            if (listBarrados.Count > 0)
            {
                _Exibir_Titulos_Barrados(owner, listBarrados, "Estes títulos não podem ser excluídos e ficarão fora da exclusão. Veja abaixo o motivo de cada um.");

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"{listBarrados.Count} dos {objExclusao.Titulos.Count} títulos marcados não podem ser excluídos. Deseja seguir com a exclusão dos outros {listLiberados.Count}?") != DialogResult.Yes)
                {
                    return false;
                }
            }

            // A single deletable título gets a detailed yes/no message with document, installment,
            // participant and amount formatted with N2.
            if (listLiberados.Count == 1)
            {
                Exclusao_Titulo.Titulo objTitulo = listLiberados[0];

                string sMensagem = $"Confirma a exclusão do título {sTipo} {objTitulo.Documento}, parcela {objTitulo.Parcela}, de {objTitulo.Participante_Nome}, no valor de {objTitulo.Valor_Emissao:N2}?";

                // Título gerado pela nota de terceiros: a confirmação avisa que a nota continua cadastrada.
                if (!string.IsNullOrWhiteSpace(objTitulo.Nota_Terceiros))
                {
                    sMensagem += $"{Environment.NewLine}{Environment.NewLine}Atenção: este título foi gerado pela nota fiscal de terceiros {objTitulo.Nota_Terceiros}. A nota continua cadastrada, só o título sai.";
                }

                sMensagem += $"{Environment.NewLine}{Environment.NewLine}Não será possível desfazer.";

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sMensagem) != DialogResult.Yes)
                {
                    return false;
                }
            }
            else
            {
                // For several títulos the total of Valor_Emissao is formatted with N2. For
                // example, 100 and 250.5 give "R$ 350,50" under a Brazilian culture.
                string sResumoTotal = $"{listLiberados.Count} títulos {sTipo} serão excluídos, no total de R$ {listLiberados.Sum(x => x.Valor_Emissao):N2}. ";

                // Counts how many deletable títulos came from a third-party invoice, so the
                // summary uses the singular or plural sentence.
                int iTerceiros = listLiberados.Count(x => !string.IsNullOrWhiteSpace(x.Nota_Terceiros));

                if (iTerceiros > 0)
                {
                    sResumoTotal += iTerceiros == 1
                                  ? "1 deles foi gerado por nota fiscal de terceiros, e a nota continua cadastrada. "
                                  : $"{iTerceiros} deles foram gerados por nota fiscal de terceiros, e as notas continuam cadastradas. ";
                }

                sResumoTotal += $"A exclusão não pode ser desfeita e fica registrada no log de eventos.";

                CALTARIXFormularios objFormulario_Confirmacao = new CALTARIXFormularios();

                // Batch deletions go through the critical confirmation dialog instead of a plain
                // yes/no question.
                if (!objFormulario_Confirmacao.CALTARIX_Exibir_Confirmacao_Critica("Exclusão de títulos em lote", sResumoTotal))
                {
                    return false;
                }
            }

            // Excluir runs through the same wrapper as Carregar, but on a new connection, since
            // each wrapper call opens and closes its own.
            if (!_Executar_Exclusao_Titulo(objExclusao, () => objExclusao.Excluir(sFonte)))
            {
                return false;
            }

            // The toast only appears when more than one título was deleted. A single deletion
            // returns true without it.
            if (objExclusao.Excluidos > 1)
            {
                owner.CALTARIX_Exibir_Toast($"{objExclusao.Excluidos} título(s) {sTipo} excluído(s).", 2);
            }

            return true;
        }

        /// <summary>
        /// Runs one Exclusao_Titulo action on a fresh connection, with the busy indicator on. An
        /// exception returned by the action or thrown during it is reported through Util.Erros and
        /// turns into false.
        /// </summary>
        private static bool _Executar_Exclusao_Titulo(Exclusao_Titulo objExclusao, Func<Exception> funcAcao)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            Exception            exTitulo   = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                objConexao             = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // The connection is attached before funcAcao runs, so the action reads
                // objExclusao.Conexao already set; finally clears it again.
                objExclusao.Conexao    = objConexao;

                exTitulo = funcAcao();
            }
            catch (Exception ex)
            {
                exTitulo = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();

                objExclusao.Conexao = null;
            }

            if (exTitulo != null)
            {
                Util.Erros.Processar_Erro(exTitulo);
                return false;
            }

            return true;
        }

        private static void _Exibir_Titulos_Barrados(System.Windows.Forms.Form owner, List<Exclusao_Titulo.Titulo> listBarrados, string sInstrucoes)
        {
            // Column names here must match the field names passed to CALTARIX_Adicionar_Coluna
            // below, or the grid columns stay empty.
            DataTable dtBarrados = new DataTable();

            dtBarrados.Columns.Add("Documento",     typeof(string));
            dtBarrados.Columns.Add("Parcela",       typeof(string));
            dtBarrados.Columns.Add("Participante",  typeof(string));
            dtBarrados.Columns.Add("Valor",         typeof(decimal));
            dtBarrados.Columns.Add("Motivo",        typeof(string));

            foreach (Exclusao_Titulo.Titulo objTitulo in listBarrados)
            {
                // One row per blocked título, in the order Barrados holds them, with
                // Motivo_Bloqueio as the last column.
                dtBarrados.Rows.Add(objTitulo.Documento, objTitulo.Parcela, objTitulo.Participante_Nome, objTitulo.Valor_Emissao, objTitulo.Motivo_Bloqueio);
            }

            // The informative grid window shows sInstrucoes above the list.
            frmGenerico_GridView frmGrid = CALTARIXFormularios.CALTARIX_Pegar_Janela_GridView_Informativa("Títulos que não podem ser excluídos", sInstrucoes);

            frmGrid.CALTARIX_Adicionar_Coluna("Documento",    "Documento",            120, "",   DevExpress.Utils.FormatType.Numeric, false);
            frmGrid.CALTARIX_Adicionar_Coluna("Parcela",      "Parcela",               60,  "",   DevExpress.Utils.FormatType.Numeric, false);
            frmGrid.CALTARIX_Adicionar_Coluna("Participante", "Beneficiário / Pagador", 220,  "",   DevExpress.Utils.FormatType.Numeric, false);
            // Only the Valor column has a display format, N2. The others pass an empty format
            // string.
            frmGrid.CALTARIX_Adicionar_Coluna("Valor",        "Valor",                 100,  "N2", DevExpress.Utils.FormatType.Numeric, false);
            frmGrid.CALTARIX_Adicionar_Coluna("Motivo",       "Motivo",                520,  "",   DevExpress.Utils.FormatType.Numeric, false);

            // The columns are defined before the table is loaded, so each field binds to its
            // captioned column.
            frmGrid.CALTARIX_Carregar(dtBarrados);

            frmGrid.Size = new System.Drawing.Size(1100, 480);
            frmGrid.ShowDialog(owner);
            // The window is disposed explicitly once its modal dialog closes.
            frmGrid.Dispose();
        }

        #endregion

        #region AUTO PREENCHIMENTO DAS BASES DA BAIXA

        // Sugere a conta corrente e o histórico de baixa conforme os parâmetros da filial ativa.
        // A sugestão só entra quando o campo está vazio e o valor existe na lista, e nunca sobrescreve
        // o que o usuário já escolheu.
        internal static void Sugerir_Conta_Historico_Baixa(bool bReceber, CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixConta,
                                                           CALTARIXFiltro_Historico_Bancario_searchLookUpEdit caltarixHistorico)
        {
            // One connection serves both parameter lookups and is closed in finally.
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                // Without an active branch the filial key is empty, _Padrao_Baixa returns an empty
                // default, and only the single-item fallback in _Sugerir_Item can still fill a
                // field.
                string sFilial = Util.Logon.Filial_Atual?.ID ?? string.Empty;

                // Either control may be null; a null control is skipped, so a screen can ask only
                // for the account or only for the history.
                if (caltarixConta != null)
                {
                    _Sugerir_Item(caltarixConta.CALTARIX_Controle_SearchLookUpEdit,
                                  _Padrao_Baixa(objConexao, bReceber ? cntBaixa_Receber_Conta : cntBaixa_Pagar_Conta, sFilial));
                }

                if (caltarixHistorico != null)
                {
                    _Sugerir_Item(caltarixHistorico.CALTARIX_Controle_SearchLookUpEdit,
                                  _Padrao_Baixa(objConexao, bReceber ? cntBaixa_Receber_Historico : cntBaixa_Pagar_Historico, sFilial));
                }
            }
            catch (Exception ex)
            {
                // Falha na sugestão não derruba a tela: a baixa segue digitável.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Reads the branch parameter for sParametro and returns it trimmed. An empty filial key or
        /// a missing value gives string.Empty, which Pegar_Valor_Lista then treats as no match.
        /// </summary>
        private static string _Padrao_Baixa(ConexaoSqlClient objConexao, string sParametro, string sFilial)
        {
            if (string.IsNullOrWhiteSpace(sFilial))
            {
                return string.Empty;
            }

            // Valor em branco quando o parâmetro não existe na filial.
            return (clsParametro.Pegar(objConexao, sParametro, new clsFilial(null) { ID = sFilial }, "").Valor ?? string.Empty).Trim();
        }

        /// <summary>
        /// Fills the lookup only when it is empty, meaning null, DBNull or whitespace. The value
        /// comes from the parameter if it matches a list ID, or else from the only row when the
        /// list has exactly one.
        /// </summary>
        private static void _Sugerir_Item(DevExpress.XtraEditors.SearchLookUpEdit objEdit, string sPadrao)
        {
            if (objEdit.EditValue != null && objEdit.EditValue != (object)DBNull.Value && objEdit.EditValue.ToString().Trim() != string.Empty)
            {
                return;
            }

            System.Data.DataTable objTabela = objEdit.Properties.DataSource as System.Data.DataTable;

            // Needs a DataTable data source with an ID column; any other source leaves the edit
            // untouched.
            if (objTabela == null || !objTabela.Columns.Contains("ID"))
            {
                return;
            }

            object objValor = Pegar_Valor_Lista(objEdit, sPadrao);

            // Parâmetro sem valor válido: cai para o único item da lista, quando só há um.
            if (objValor == null && objTabela.Rows.Count == 1)
            {
                // Example: no matching parameter and a list with a single row whose ID is 7 sets
                // EditValue to 7; with two or more rows the field stays empty.
                objValor = objTabela.Rows[0]["ID"];
            }

            if (objValor != null)
            {
                objEdit.EditValue = objValor;
            }
        }

        /// <summary>
        /// Retorna o valor (ID) da fonte do lookup que corresponde ao código informado, ou null se não houver.
        /// A comparação ignora caixa e espaços nas bordas.
        /// </summary>
        internal static object Pegar_Valor_Lista(DevExpress.XtraEditors.SearchLookUpEdit objEdit, string sID)
        {
            // Returns the ID cell's own object rather than its string, so EditValue keeps the data
            // source's type. For example, " 001 " matches a row whose ID is "001", and "abc"
            // matches "ABC".
            System.Data.DataTable objTabela = objEdit.Properties.DataSource as System.Data.DataTable;

            // A null or whitespace code returns null before the rows are scanned, as does a source
            // that is not a DataTable with an ID column.
            if (objTabela == null || !objTabela.Columns.Contains("ID") || string.IsNullOrWhiteSpace(sID))
            {
                return null;
            }

            foreach (System.Data.DataRow objLinha in objTabela.Rows)
            {
                // The first matching row wins, so a duplicate ID later in the table is never
                // returned.
                if (string.Equals(objLinha["ID"].ToString().Trim(), sID.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return objLinha["ID"];
                }
            }

            return null;
        }

        #endregion
    }
}
