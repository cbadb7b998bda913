/*
 * Reads the CALTARIX_Custom_Report rows for one screen class, ordered by ccrpt_order then
 * ccrpt_id. It puts them either on a ribbon button, with a drop-down when there are several, or
 * into a DropDownButton menu. Every item keeps its row in Tag. A click sends that row to
 * _Imprimir, which picks an event from ccrpt_print_mode, then renders and shows the report. The
 * first row becomes the default model used by Imprimir_Padrao. Gerenciar_Ribbon enables the items
 * from the number of selected keys, following each row's ccrpt_enable_symb and ccrpt_enable_qty.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXCustomRPT
{
	/// <summary>
	/// Builds print buttons from CALTARIX_Custom_Report rows for one screen class. Before each
	/// print it raises one of three events so the screen can set the selection formula or cancel.
	/// </summary>
	public class CALTARIXCustomRPT : System.ComponentModel.Component
	{
        private BarButtonItem myBarButtonItem_Imprimir;
        private PopupMenu myPopupMenu;
        private System.Data.DataRow myModelo_Padrao;

        public event EventHandler<CALTARIXImprimirEventArgs> CALTARIX_Imprimir_Modo_SingleKey;
		public event EventHandler<CALTARIXImprimirEventArgs> CALTARIX_Imprimir_Modo_MultiKey;
		public event EventHandler<CALTARIXImprimirEventArgs> CALTARIX_Imprimir_Modo_Procedure;

        private System.ComponentModel.IContainer components;

		public CALTARIXCustomRPT()
		{
			InitializeComponent();
		}

		public CALTARIXCustomRPT(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			InitializeComponent();
		}

		/// <summary>
		/// Returns null on success and rethrows any exception after closing an open connection, so
		/// it never returns an error object. With no rows, no button is created and Possui_Modelo
		/// stays false.
		/// </summary>
		public System.Exception Criar_Botoes(RibbonPageGroup ribbonPageGroup, string sClass, string sCaption = "", DevExpress.XtraBars.ItemClickEventHandler eventHandler = null)
		{
            CALTARIX.ConexaoSqlClient conexao = null;
            try
			{ 
				conexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

				// Single quotes in sClass are doubled before it is placed inside the SQL literal.
				string select = "SELECT * FROM CALTARIX_Custom_Report where ccrpt_class = '" + sClass?.Replace("'", "''") + "' ORDER BY ccrpt_order, ccrpt_id";
				System.Data.DataSet dsCALTARIXCustomReports = conexao.Carregar_DataSet(select);

				if (dsCALTARIXCustomReports.Tables[0].Rows.Count > 0)
				{
                    if (sCaption.IsNullOrWhiteSpace())
                    {
                        sCaption = Idiomas.Idioma.CALTARIXCustomRPT_Print_Caption;
                    }

                    myBarButtonItem_Imprimir = ribbonPageGroup.CALTARIX_Criar_Botao(sCaption, "barButtonItem_Imprimir", CALTARIX.Resources.Icones_16.Imprimir, CALTARIX.Resources.Icones_32.Imprimir, null, true, false);
                    myBarButtonItem_Imprimir.ItemClick += BarButtonItem_Imprimir_ItemClick;
                    // The main button carries the first row, so clicking it directly prints the
                    // default model without opening the list.
                    myBarButtonItem_Imprimir.Tag = dsCALTARIXCustomReports.Tables[0].Rows[0];
                    myModelo_Padrao = dsCALTARIXCustomReports.Tables[0].Rows[0];

                    // With more than one row, the button becomes a drop-down that lists every row,
                    // including the first one.
                    if (dsCALTARIXCustomReports.Tables[0].Rows.Count > 1) //arrow
                    {
                        myPopupMenu = new PopupMenu();
                        myPopupMenu.Ribbon = ribbonPageGroup.Ribbon;
                        BarManager barManager = new BarManager();

                        foreach (System.Data.DataRow dr in dsCALTARIXCustomReports.Tables[0].Rows)
						{
							BarButtonItem CALTARIXCustomReport = new BarButtonItem(barManager, dr["ccrpt_name_pt"].ToString());
							CALTARIXCustomReport.ItemClick += BarButtonItem_Imprimir_ItemClick;
							CALTARIXCustomReport.Tag = dr;

							// A true ccrpt_begin_group starts a new group in the menu, shown
							// before that item.
							myPopupMenu.AddItem(CALTARIXCustomReport).BeginGroup = System.Convert.ToBoolean(dr["ccrpt_begin_group"]);
						}

                        myBarButtonItem_Imprimir.ButtonStyle = BarButtonStyle.DropDown;
                        myBarButtonItem_Imprimir.DropDownControl = myPopupMenu;
                    }
				}
                conexao.Fechar();
                return null;
			}
			catch (System.Exception)
			{
				if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
				{
                    conexao.Fechar();
                }
				throw;
			}
		}

		/// <summary>
		/// Same query and return rules as Criar_Botoes. bClique_Abre_Lista chooses whether clicking
		/// the button body opens the list or prints the row held in dropDownButton.Tag.
		/// </summary>
		public System.Exception Carregar_PopupMenu(DevExpress.XtraEditors.DropDownButton dropDownButton, string sClass, string sCaption = "", bool bClique_Abre_Lista = false)
		{
            CALTARIX.ConexaoSqlClient conexao = null;
			try
			{ 
				conexao = new CALTARIX.ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);

				string select = "SELECT * FROM CALTARIX_Custom_Report where ccrpt_class = '" + sClass?.Replace("'", "''") + "' ORDER BY ccrpt_order, ccrpt_id";
				System.Data.DataSet dsCALTARIXCustomReports = conexao.Carregar_DataSet(select);

				if (dsCALTARIXCustomReports.Tables[0].Rows.Count > 0)
				{
					if (sCaption.IsNullOrWhiteSpace())
					{
						sCaption = Idiomas.Idioma.CALTARIXCustomRPT_Print_Caption;
					}

					BarManager barManager = new BarManager();
					Form form = dropDownButton.FindForm();
					if (form != null)
					{
						barManager.Form = form;
					}

					myPopupMenu = new PopupMenu(barManager);

					foreach (System.Data.DataRow dr in dsCALTARIXCustomReports.Tables[0].Rows)
					{
						BarButtonItem CALTARIXCustomReport = new BarButtonItem(barManager, dr["ccrpt_name_pt"].ToString());
						CALTARIXCustomReport.ItemClick += BarButtonItem_Imprimir_ItemClick;
						CALTARIXCustomReport.Tag = dr;

						myPopupMenu.AddItem(CALTARIXCustomReport).BeginGroup = System.Convert.ToBoolean(dr["ccrpt_begin_group"]);
					}

					// Each call adds another Click handler to the button. The Tag is read at click
					// time, so the row assigned below is the one printed.
					dropDownButton.Click += (s, e) =>
					{
						if (bClique_Abre_Lista)
						{
							dropDownButton.ShowDropDown();
						}
						else
						{
							try
							{
								System.Data.DataRow dr = dropDownButton.Tag as System.Data.DataRow;
								_Imprimir(dr);
							}
							catch (System.Exception ex)
							{
								BriveVan.Global.GlobalUtil.Trabalho.Descansar();
								BriveVan.Global.GlobalUtil.Erros.Processar_Erro(ex);
							}
						}
					};

					dropDownButton.Tag = dsCALTARIXCustomReports.Tables[0].Rows[0];
					dropDownButton.DropDownControl = myPopupMenu;
					myModelo_Padrao = dsCALTARIXCustomReports.Tables[0].Rows[0];
				}
				conexao.Fechar();
				return null;
			}
			catch (System.Exception)
			{
				if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
				{
					conexao.Fechar();
				}
				throw;
			}
		}

		public bool Possui_Modelo
		{
			get
			{
				return myModelo_Padrao != null;
			}
		}

		public void Imprimir_Padrao()
		{
			if (myModelo_Padrao != null)
			{ 
				_Imprimir(myModelo_Padrao);
			}
		}   

		/// <summary>
		/// The main button follows the first row's rule, and then every menu item is evaluated.
		/// Worked example: row 1 is "=" 1 and row 2 is "&gt;=" 1, with 3 keys selected. Row 1 is
		/// disabled and row 2 enabled, so the main button is re-enabled, and clicking it still
		/// prints row 1.
		/// </summary>
		public void Gerenciar_Ribbon(List<string> listChaves)
        {
            if (myBarButtonItem_Imprimir != null)
			{
                _Gerenciar_Ribbon(listChaves, myBarButtonItem_Imprimir);
			}

            if (myPopupMenu != null)
            {      
                foreach (BarItemLink itemLink in myPopupMenu.ItemLinks)
                {
                    BarButtonItem botao  = itemLink.Item as BarButtonItem;
                    _Gerenciar_Ribbon(listChaves, botao);

                    if (botao.Enabled && myBarButtonItem_Imprimir != null && myBarButtonItem_Imprimir.Enabled == false)
					{
                        myBarButtonItem_Imprimir.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// With "&gt;" and a quantity of 0, the button is enabled at one or more keys. Any other
        /// symbol leaves Enabled as it was.
        /// </summary>
        private void _Gerenciar_Ribbon(List<string> listChaves, BarButtonItem botao)
        {
            if (botao != null)
            {
                System.Data.DataRow drBotao = botao.Tag as System.Data.DataRow;
                int iEnable_Qty = System.Convert.ToInt32(drBotao["ccrpt_enable_qty"]);
                if (drBotao["ccrpt_enable_symb"].ToString() == "=")
                {
                    botao.Enabled = listChaves.Count == iEnable_Qty;
                }
                else if (drBotao["ccrpt_enable_symb"].ToString() == ">=")
                {
                    botao.Enabled = listChaves.Count >= iEnable_Qty;
                }
                else if (drBotao["ccrpt_enable_symb"].ToString() == ">")
                {
                    botao.Enabled = listChaves.Count > iEnable_Qty;
                }
            }
        }

        /// <summary>
        /// Errors are reported through Processar_Erro after Trabalho.Descansar, which matches the
        /// Trabalho.Iniciar call made in _Imprimir.
        /// </summary>
        private void BarButtonItem_Imprimir_ItemClick(object sender, ItemClickEventArgs e)
		{
			try
			{ 
				System.Data.DataRow dr = e.Item.Tag as System.Data.DataRow;

				_Imprimir(dr);
			}
			catch (System.Exception ex)
			{
				BriveVan.Global.GlobalUtil.Trabalho.Descansar();
				BriveVan.Global.GlobalUtil.Erros.Processar_Erro(ex);
			}
		}

		/// <summary>
		/// Creates a new report object for each print. Mode "0", "1" or "2" raises the matching
		/// event. Because Cancelar starts true, nothing prints unless a handler sets it to false.
		/// Any other mode raises no event and prints with an empty formula. Every exit path calls
		/// Trabalho.Descansar after Trabalho.Iniciar.
		/// </summary>
		private void _Imprimir(System.Data.DataRow dr)
		{ 
			try
			{ 
				BriveVan.Global.GlobalUtil.Trabalho.Iniciar(true);

                BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports rCP = new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports();
                CALTARIXImprimirEventArgs caltarixImprimirEventArgs = new CALTARIXImprimirEventArgs(rCP, dr["ccrpt_rpt"].ToString());
                caltarixImprimirEventArgs.CALTARIX_Custom_Report_Row = dr;

                if (dr["ccrpt_print_mode"].ToString() == "0")
				{
					CALTARIX_Imprimir_Modo_SingleKey?.Invoke(this, caltarixImprimirEventArgs);
					if (caltarixImprimirEventArgs.Cancelar)
					{
						BriveVan.Global.GlobalUtil.Trabalho.Descansar();
						return;
					}
				}
				else if (dr["ccrpt_print_mode"].ToString() == "1")
				{
					CALTARIX_Imprimir_Modo_MultiKey?.Invoke(this, caltarixImprimirEventArgs);
					if (caltarixImprimirEventArgs.Cancelar)
					{
						BriveVan.Global.GlobalUtil.Trabalho.Descansar();
						return;
					}
				}
				else if (dr["ccrpt_print_mode"].ToString() == "2")
				{
					CALTARIX_Imprimir_Modo_Procedure?.Invoke(this, caltarixImprimirEventArgs);
					if (caltarixImprimirEventArgs.Cancelar)
					{
						BriveVan.Global.GlobalUtil.Trabalho.Descansar();
						return;
					}
				}

                // Both the formula and the RPT path come from the event args, so a handler may
                // replace either one before rendering.
                rCP.CALTARIX_SelectionFormula = caltarixImprimirEventArgs.SelectionFormula;
                System.Exception eErro = rCP.CALTARIX_Renderizar_e_Exibir(caltarixImprimirEventArgs.RPT, "");
				BriveVan.Global.GlobalUtil.Trabalho.Descansar();

				if (eErro != null)
				{
					BriveVan.Global.GlobalUtil.Erros.Processar_Erro(eErro);
				}
			}
			catch (System.Exception ex)
			{
				BriveVan.Global.GlobalUtil.Trabalho.Descansar();
				BriveVan.Global.GlobalUtil.Erros.Processar_Erro(ex);
			}
		} 

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		public class CALTARIXImprimirEventArgs : System.EventArgs
		{
			/// <summary>
			/// Defaults to true, so a print is cancelled when its event has no subscriber.
			/// </summary>
			public bool Cancelar { get; set; } = true;
			
			public string RPT { get; set; } = string.Empty;
			public string SelectionFormula { get; set; } = string.Empty;

			public CALTARIXImprimirEventArgs(CALTARIXCrystalReports.CALTARIXCrystalReports caltarixCrystalReports, string RPT)
			{
				this.caltarixCrystalReports = caltarixCrystalReports;
				this.RPT = RPT;
			}

			/// <summary>
			/// The report object that will be rendered, exposed so handlers can configure it before
			/// printing.
			/// </summary>
			public CALTARIXCrystalReports.CALTARIXCrystalReports caltarixCrystalReports { get; private set; }

            public System.Data.DataRow CALTARIX_Custom_Report_Row { get; set; }
        }
	}
}
