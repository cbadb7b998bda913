/*
 * Builds print menus for report definitions stored as rows of CALTARIX_Custom_Report, selected by
 * ccrpt_class and sorted by ccrpt_order then ccrpt_id. Criar_Botoes attaches them to a ribbon
 * group and Carregar_PopupMenu attaches them to a DropDownButton; each menu item keeps its DataRow
 * in Tag. Gerenciar_Ribbon then enables or disables those items by comparing the number of
 * selected keys with each row's threshold. On click, _Imprimir raises the event that matches the
 * row's print mode so the host can supply the report file and selection formula, and renders the
 * report only if the handler clears Cancelar.
 */
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXCrystalReports;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Idiomas;
using BriveVan.Global;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXCustomRPT
{
    public class CALTARIXCustomRPT : Component
    {
        /// <summary>
        /// Set only by Criar_Botoes; its Tag holds the first report row, which is printed when the
        /// main part of the button is clicked.
        /// </summary>
        private BarButtonItem myBarButtonItem_Imprimir;
        /// <summary>
        /// Holds one item per report row; Criar_Botoes creates it only when more than one row
        /// exists, and Carregar_PopupMenu creates it whenever any row exists.
        /// </summary>
        private PopupMenu myPopupMenu;

        public event EventHandler<CALTARIXImprimirEventArgs> CALTARIX_Imprimir_Modo_SingleKey;
        public event EventHandler<CALTARIXImprimirEventArgs> CALTARIX_Imprimir_Modo_MultiKey;
        public event EventHandler<CALTARIXImprimirEventArgs> CALTARIX_Imprimir_Modo_Procedure;

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Carries data between _Imprimir and the host's handler; the handler can fill RPT and
        /// SelectionFormula and must set Cancelar to false, or the report is not rendered.
        /// </summary>
        public class CALTARIXImprimirEventArgs : EventArgs
        {
            /// <summary>
            /// Defaults to true, so when no handler is attached, or a handler leaves it alone,
            /// printing stops for print modes 0, 1 and 2.
            /// </summary>
            public bool Cancelar { get; set; } = true;

            public string RPT { get; set; } = string.Empty;
            public string SelectionFormula { get; set; } = string.Empty;


            public CALTARIXImprimirEventArgs(CALTARIXCrystalReports.CALTARIXCrystalReports caltarixCrystalReports, string RPT)
            {
                this.caltarixCrystalReports = caltarixCrystalReports;
                this.RPT = RPT;
            }
            public CALTARIXCrystalReports.CALTARIXCrystalReports caltarixCrystalReports { get; private set; }

            /// <summary>
            /// The full report definition row, so the handler can read any column besides
            /// ccrpt_rpt.
            /// </summary>
            public System.Data.DataRow CALTARIX_Custom_Report_Row { get; set; }
        }

        public CALTARIXCustomRPT()
        {
            InitializeComponent();
        }
         

        public CALTARIXCustomRPT(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Returns null when it finishes; a failure closes an open connection and rethrows instead
        /// of returning the exception. With zero matching rows nothing is added to the ribbon
        /// group.
        /// </summary>
        public Exception Criar_Botoes(RibbonPageGroup ribbonPageGroup, string sClass, string sCaption = "", ItemClickEventHandler eventHandler= null)
        {
            CALTARIX.ConexaoSqlClient oConexao = null;

            try
            {
                oConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // Single quotes in sClass are doubled so the value stays inside the SQL string
                // literal, e.g. O'Brien becomes O''Brien.
                string query = "SELECT * FROM CALTARIX_Custom_Report where ccrpt_class = '" + (sClass ?? string.Empty).Replace("'", "''") + "' ORDER BY ccrpt_order, ccrpt_id";

                DataSet ds = oConexao.Carregar_DataSet(query);

                if(ds.Tables[0].Rows.Count > 0)
                {
                    if(sCaption.IsNullOrWhiteSpace())
                       sCaption = Idioma.CALTARIXCustomRPT_Print_Caption;

                    myBarButtonItem_Imprimir = ribbonPageGroup.CALTARIX_Criar_Botao(sCaption, "barButtonItem_Imprimir", CALTARIX.Resources.Icones_16.Imprimir, CALTARIX.Resources.Icones_32.Imprimir, null, true, false);
                    myBarButtonItem_Imprimir.ItemClick += BarButtonItem_Imprimir_ItemClick;
                    // With one row this is the only report; with several, the main button still
                    // prints the first row by sort order.
                    myBarButtonItem_Imprimir.Tag = ds.Tables[0].Rows[0];

                    // With two or more rows the button becomes a drop-down whose menu lists every
                    // row, including the first one.
                    if (ds.Tables[0].Rows.Count > 1)
                    {
                        myPopupMenu = new PopupMenu();
                        myPopupMenu.Ribbon = ribbonPageGroup.Ribbon;

                        BarManager barManager = new BarManager();

                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            BarButtonItem newItem = new BarButtonItem(barManager, dr["ccrpt_name_pt"].ToString());

                            newItem.ItemClick += BarButtonItem_Imprimir_ItemClick;
                            newItem.Tag = dr;

                            BarItemLink tags_barItemLink = myPopupMenu.AddItem(newItem);
                            // The column is converted to bool, so a DBNull value there would throw
                            // and reach the outer catch.
                            tags_barItemLink.BeginGroup = Convert.ToBoolean(dr["ccrpt_begin_group"]);
                        }
           

                        myBarButtonItem_Imprimir.ButtonStyle = BarButtonStyle.DropDown;
                        myBarButtonItem_Imprimir.DropDownControl = myPopupMenu;
                    }
                }


                oConexao.Fechar();
                return null;
            }
            catch (Exception)
            {
                if (oConexao != null && oConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    oConexao.Fechar();

                throw;
            }
        }

        public Exception Carregar_PopupMenu(DropDownButton dropDownButton, string sClass, string sCaption = "")
        {
            CALTARIX.ConexaoSqlClient oConexao = null;

            try
            {
                oConexao = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                string query = "SELECT * FROM CALTARIX_Custom_Report where ccrpt_class = '" + (sClass ?? string.Empty).Replace("'", "''") + "' ORDER BY ccrpt_order, ccrpt_id";

                DataSet ds = oConexao.Carregar_DataSet(query);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (sCaption.IsNullOrWhiteSpace())
                        sCaption = Idioma.CALTARIXCustomRPT_Print_Caption;

                    myPopupMenu = new PopupMenu();

                    BarManager barManager = new BarManager();

                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        BarButtonItem newItem = new BarButtonItem(barManager, dr["ccrpt_name_pt"].ToString());

                        newItem.ItemClick += BarButtonItem_Imprimir_ItemClick;
                        newItem.Tag = dr;

                        BarItemLink tags_barItemLink = myPopupMenu.AddItem(newItem);
                        tags_barItemLink.BeginGroup = Convert.ToBoolean(dr["ccrpt_begin_group"]);
                    }

                    // The button's own click prints whatever row is in its Tag, set below to the
                    // first row; menu items print their own rows.
                    dropDownButton.Click += (s, e) =>
                    {
                        try
                        {
                            var row = dropDownButton.Tag as DataRow;
                            _Imprimir(row);
                        }
                        catch (Exception ex)
                        {
                            GlobalUtil.Trabalho.Descansar();
                            GlobalUtil.Erros.Processar_Erro(ex);
                        }
                    };

                    dropDownButton.Tag = ds.Tables[0].Rows[0];
                    dropDownButton.DropDownControl = myPopupMenu;
                }


                oConexao.Fechar();
                return null;
            }
            catch (Exception)
            {
                if (oConexao != null && oConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    oConexao.Fechar();

                throw;
            }
        }

        /// <summary>
        /// Call after the selection changes; items whose comparison symbol is not recognised keep
        /// their current Enabled state.
        /// </summary>
        public void Gerenciar_Ribbon(List<string> listChaves)
        {
            if(myBarButtonItem_Imprimir != null)
               _Gerenciar_Ribbon(listChaves, myBarButtonItem_Imprimir);

            if(myPopupMenu != null)
            {
                foreach (BarItemLink bl in myPopupMenu.ItemLinks)
                {
                    BarButtonItem bbi = bl.Item as BarButtonItem;

                    _Gerenciar_Ribbon(listChaves, bbi);

                    // The main button is turned on when any menu item is enabled, even if its own
                    // first-row rule disabled it. This loop never turns it off.
                    if(myBarButtonItem_Imprimir != null && bbi.Enabled && !myBarButtonItem_Imprimir.Enabled)
                       myBarButtonItem_Imprimir.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Compares the selected key count with ccrpt_enable_qty using ccrpt_enable_symb. Example:
        /// symbol "&gt;=" with quantity 1 disables the item for 0 keys and enables it for 2 keys.
        /// </summary>
        private void _Gerenciar_Ribbon(List<string> listChaves, BarButtonItem botao)
        {
            if (botao != null)
            {
                var row = botao.Tag as DataRow;
                int iQtyDefault = Convert.ToInt32(row["ccrpt_enable_qty"]);

                if (row["ccrpt_enable_symb"].ToString() == "=")
                    botao.Enabled = listChaves.Count == iQtyDefault;
                else if (row["ccrpt_enable_symb"].ToString() == ">=")
                    botao.Enabled = listChaves.Count >= iQtyDefault;
                else if (row["ccrpt_enable_symb"].ToString() == ">")
                    botao.Enabled = listChaves.Count > iQtyDefault;
            }
        }

        /// <summary>
        /// Shared by the main ribbon button and every popup item; each passes the row stored in its
        /// own Tag.
        /// </summary>
        private void BarButtonItem_Imprimir_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                var row = e.Item.Tag as DataRow;
                _Imprimir(row);
            }
            catch (Exception ex)
            {
                GlobalUtil.Trabalho.Descansar();
                GlobalUtil.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Every exit path after Iniciar calls Descansar, including cancellation, a returned render
        /// error and an exception.
        /// </summary>
        private void _Imprimir(DataRow dr)
        {
            try
            {
                GlobalUtil.Trabalho.Iniciar(true);

                BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports caltarixCrystalReports = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                // Preloads RPT from ccrpt_rpt, so a handler can clear Cancelar and keep that file
                // name.
                CALTARIXImprimirEventArgs e = new CALTARIXImprimirEventArgs(caltarixCrystalReports, dr["ccrpt_rpt"].ToString());
                e.CALTARIX_Custom_Report_Row = dr;

  
                // A print mode other than 0, 1 or 2 raises no event and renders straight away with
                // ccrpt_rpt and an empty selection formula.
                if (dr["ccrpt_print_mode"].ToString() == "0") // 0 - SingleKey
                {
                    CALTARIX_Imprimir_Modo_SingleKey?.Invoke(this, e);

                    if (e.Cancelar)
                    {
                        GlobalUtil.Trabalho.Descansar();
                        return;
                    }
                }
                else if (dr["ccrpt_print_mode"].ToString() == "1") // 1 - MultiKey
                {
                    CALTARIX_Imprimir_Modo_MultiKey?.Invoke(this, e);

                    if (e.Cancelar)
                    {
                        GlobalUtil.Trabalho.Descansar();
                        return;
                    }
                }
                else if (dr["ccrpt_print_mode"].ToString() == "2") //  2 - Procedure
                {
                    CALTARIX_Imprimir_Modo_Procedure?.Invoke(this, e);

                    if (e.Cancelar)
                    {
                        GlobalUtil.Trabalho.Descansar();
                        return;
                    }
                }

                // Only the selection formula is copied back; any other setup the handler did on
                // caltarixCrystalReports stays on that same instance.
                caltarixCrystalReports.CALTARIX_SelectionFormula = e.SelectionFormula;


                // The error comes back as a return value instead of being thrown, so it is
                // reported separately below.
                Exception erro = caltarixCrystalReports.CALTARIX_Renderizar_e_Exibir(e.RPT, "");

                GlobalUtil.Trabalho.Descansar();

                if (erro != null)
                {
                    GlobalUtil.Erros.Processar_Erro(erro);
                }
            }
            catch (Exception ex)
            {
                GlobalUtil.Trabalho.Descansar();
                GlobalUtil.Erros.Processar_Erro(ex);
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
