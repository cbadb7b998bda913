/*
 * Lists the romaneios linked to an own fiscal note and lets the user link, reverse, print or open
 * them, writing each change straight away instead of waiting for the note's Save. Carregar must
 * run first: it stores the note, reads from the stored procedure whether the note works with OP
 * shipping romaneios or entry romaneios, and fills the grid. Every action reads the focused grid
 * row and goes through the note business layer, with each result passed to Tratar_Retorno. After a
 * successful link or reversal, Nota_Alterada is raised so the owner can react. Habilitar_Botoes
 * re-derives which ribbon buttons are enabled whenever the note or the focused row changes.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using CALTARIX;
using CALTARIX.Dominio;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;
using Componentes = BriveVan.Componentes;

using DevExpress.XtraGrid.Columns;

using static BriveVan.Util;
#endregion

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    // Aba "Outros Romaneios" da nota fiscal própria: vincula à nota um romaneio de
    // embarque de OP (os componentes são baixados do estoque) ou um romaneio de
    // entrada (os componentes voltam ao estoque), estorna o vínculo, imprime o
    // romaneio e abre a OP. O vínculo é gravado na hora, sem depender do Salvar da nota.
    public class uscNota_Fiscal_Propria_Outros_Romaneios : XtraUserControl
    {
        #region Properties
        /// <summary>
        /// Note set by Carregar; while it is null, Habilitar_Botoes treats the tab as read-only and
        /// Vincular and Estornar return at once.
        /// </summary>
        private BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria myNota_Fiscal;
        /// <summary>
        /// True when the note works with OP shipping romaneios and false for entry romaneios; set
        /// by Carregar and read by the captions, Imprimir and the text built in Estornar.
        /// </summary>
        private bool myRomaneio_OP;
        #endregion

        public uscNota_Fiscal_Propria_Outros_Romaneios()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it subscribes to events of the grid and
            // buttons that the designer creates.
            Inicializar_Componentes();
        }

        // Avisa que a nota foi alterada (entrou ou saiu um romaneio).
        public event EventHandler Nota_Alterada;

        #region Inicializar_Componentes
        private void Inicializar_Componentes()
        {
            // The grid is display only; every change goes through the ribbon buttons.
            gridView_Romaneios.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
            });
            barButtonItem_Vincular.ItemClick += (s, e) => { Vincular(); };
            barButtonItem_Estornar.ItemClick += (s, e) => { Estornar(); };
            barButtonItem_Imprimir.ItemClick += (s, e) => { Imprimir(); };
            barButtonItem_Detalhar.ItemClick += (s, e) => { Detalhar(); };
            // Button availability depends on the focused row, so it is re-evaluated on every focus
            // change.
            gridView_Romaneios.FocusedRowChanged += (s, e) => { Habilitar_Botoes(); };
        }
        #endregion

        #region Carregar
        public void Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal)
        {
            myNota_Fiscal = objNota_Fiscal;

            clsNota_Fiscal_Propria objNota = objNota_Fiscal.Cabecalho.Nota_Fiscal;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                // The procedure returns two tables: table 0 has one row whose Romaneio_OP flag
                // picks the mode, and table 1 holds the grid rows.
                Stored_Procedure objSP = new Stored_Procedure("sp_uscNota_Fiscal_Propria_Outros_Romaneios_Atualizar_Grid");

                objSP.Adicionar_Parametro("@fiou_id", SqlDbType.Int, objNota.ID, false);

                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // Reads Rows[0] with no check, so the procedure must always return that first row.
                bool op = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["Romaneio_OP"]);

                myRomaneio_OP = op;

                // The designer defaults match the OP mode; this branch sets them again because the
                // same control can be reloaded with a note in the other mode.
                if (op)
                {
                    layoutControlItem_Romaneios.Text = "Romaneios de Embarque de OP Vinculados:";
                    gridColumn_Documento.Caption = "OP";
                    gridColumn_Sequencia.Caption = "Sequência";
                }
                else
                {
                    layoutControlItem_Romaneios.Text = "Romaneios de Entrada Vinculados:";
                    gridColumn_Documento.Caption = "Documento";
                    gridColumn_Sequencia.Caption = "Criação";
                }

                gridControl_Romaneios.DataSource = objSP.Retorno_DataSet.Tables[1];
            }
            finally
            {
                // The connection is closed even when the load throws; Habilitar_Botoes below is
                // then skipped.
                if (objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            Habilitar_Botoes();
        }

        private void Habilitar_Botoes()
        {
            // Falls back to the enum's zero value when no note is loaded, so the status test below
            // can still run.
            clsNota_Fiscal_Propria.eNota_Propria_Situacao objStatus = myNota_Fiscal == null ? 0 : myNota_Fiscal.Cabecalho.Nota_Fiscal.Situacao;

            DataRow objLinha = gridView_Romaneios.GetFocusedDataRow();

            bool somente_consulta = myNota_Fiscal == null || myNota_Fiscal.Somente_Consulta;

            // Linking is allowed only for editable notes whose status is Aguardando_Impressao or
            // Impressa.
            barButtonItem_Vincular.Enabled = !somente_consulta && (objStatus == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Aguardando_Impressao || objStatus == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Impressa);
            // A reversal needs a focused row; the note's status is not checked here.
            barButtonItem_Estornar.Enabled = objLinha != null && !somente_consulta;
            // Only OP shipping romaneios have a report, so printing is off in entry mode.
            barButtonItem_Imprimir.Enabled = objLinha != null && myRomaneio_OP;
            // GridCol_OP_ID is not a grid column but a field of the row's table; a DBNull value
            // there means there is no OP to open.
            barButtonItem_Detalhar.Enabled = objLinha != null && objLinha["GridCol_OP_ID"] != DBNull.Value;
        }
        #endregion

        private void Vincular()
        {
            if (myNota_Fiscal == null)
            {
                return;
            }

            // The source string names this class and method; it is passed to the directive check
            // and to each business call.
            string sFonte = this.GetType().FullName + ".Vincular()";

            if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(sFonte))
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            Nota_Fiscal_Propria_Romaneios.Vinculo_Info objInfo;

            // Preparar_Vinculo fills objInfo; when its result is refused, nothing is shown and the
            // link stops.
            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Nota_Fiscal_Propria_Romaneios.Preparar_Vinculo(myNota_Fiscal, out objInfo)))
            {
                return;
            }

            // objInfo.Saida decides whether components leave stock (shipping) or return to it
            // (entry).
            if (objInfo.Saida)
            {
                Vincular_Saida(objInfo, sFonte);
            }
            else
            {
                Vincular_Entrada(objInfo, sFonte);
            }
        }

        // Saída: escolhe o romaneio de embarque pendente de baixa, confere o saldo dos
        // componentes na data do movimento (a falta exige a diretiva de baixa sem
        // saldo físico) e baixa os componentes do estoque.
        private void Vincular_Saida(Nota_Fiscal_Propria_Romaneios.Vinculo_Info objInfo, string sFonte)
        {
            string sProm_Pkey;
            string sRomaneio;

            DateTime? dtData;

            // The block is disposed when the using ends, so the key, text and date are copied into
            // locals first.
            using (uscNota_Fiscal_Propria_Outros_Romaneio_Saida objBloco = new uscNota_Fiscal_Propria_Outros_Romaneio_Saida())
            {
                objBloco.Configurar(myNota_Fiscal.Cabecalho.Nota_Fiscal.ID, objInfo);

                CALTARIXFormularios objFormularios = new CALTARIXFormularios();

                // Conferir returns an empty string when the block is complete; any other text
                // blocks confirmation and is shown as the reason.
                objFormularios.CALTARIX_Formulario_Generico_Validar += (s, e) =>
                {
                    string sFalta = objBloco.Conferir();

                    e.CALTARIX_Preenchido = sFalta == string.Empty;
                    e.CALTARIX_Mensagem_Nao_Preenchimento = sFalta;
                };

                // Returns false when the user cancels the window, which ends the link with nothing
                // written.
                if (!objFormularios.CALTARIX_Exibir_Janela_UserControl("Vincular Romaneio de Embarque de OP",
                     "Busque a OP, escolha o romaneio pendente de baixa e a data do movimento. Ao confirmar, a alteração é gravada na hora, sem depender do Salvar da nota.",
                     objBloco,
                     new Size(680, 300),
                     new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10)))
                {
                    return;
                }

                sProm_Pkey = objBloco.Prom_Pkey;
                sRomaneio = objBloco.Romaneio_Texto;
                dtData = objBloco.Data_Movimento;
            }

            Util.Trabalho.Iniciar(true);

            List<string> lstSobra;

            // lstSobra receives one entry for each component that lacks the balance on the
            // movement date.
            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Nota_Fiscal_Propria_Romaneios.Conferir_Saldo_Saida(myNota_Fiscal, sProm_Pkey, dtData, out lstSobra)))
            {
                return;
            }

            // A shortage does not stop the link by itself: every short item is checked against the
            // directive for posting without physical balance, and a single refusal cancels
            // everything.
            if (lstSobra.Count > 0)
            {
                clsRestricoes objRestricoes = new clsRestricoes();

                foreach (string sItem in lstSobra)
                {
                    objRestricoes.Adicionar(sItem, "DRTV_PCP_BAIXA_SEM_SALDO_FISICO");
                }

                if (!objRestricoes.Validar(myNota_Fiscal.Cabecalho.Nota_Fiscal.Numero, sProm_Pkey, sFonte, "", null))
                {
                    return;
                }
            }

            // A null date is written as "data e hora atuais" in the prompt; otherwise it uses
            // day/month/year with 24-hour time.
            string sData = dtData.HasValue ? dtData.Value.ToString("dd/MM/yyyy HH:mm") : "data e hora atuais";

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a vinculação desta nota ao romaneio " + sRomaneio + "?\r\n\r\nOs componentes serão baixados do estoque em " + sData + ".") == DialogResult.No)
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            int iBaixados;

            // iBaixados returns the number of components posted out of stock, which is shown to
            // the user.
            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Nota_Fiscal_Propria_Romaneios.Vincular_Saida(myNota_Fiscal, sProm_Pkey, dtData, sFonte, out iBaixados)))
            {
                return;
            }

            Util.Mensagem.Exibir_Informacao("Romaneio vinculado: " + iBaixados + " componente(s) baixado(s). Confira a movimentação na ficha kardex.");

            // Raised only after the write has succeeded; every earlier return leaves the note
            // untouched.
            Nota_Alterada?.Invoke(this, EventArgs.Empty);
        }

        // Entrada: os componentes de um romaneio já baixado voltam ao estoque.
        private void Vincular_Entrada(Nota_Fiscal_Propria_Romaneios.Vinculo_Info objInfo, string sFonte)
        {
            string sProm_Pkey;
            string sRomaneio;

            DateTime? dtData;
            List<Nota_Fiscal_Propria_Romaneios.Linha_Entrada> lstLinhas;

            using (uscNota_Fiscal_Propria_Outros_Romaneio_Entrada objBloco = new uscNota_Fiscal_Propria_Outros_Romaneio_Entrada())
            {
                objBloco.Configurar(myNota_Fiscal.Cabecalho.Nota_Fiscal.ID, objInfo);

                CALTARIXFormularios objFormularios = new CALTARIXFormularios();

                objFormularios.CALTARIX_Formulario_Generico_Validar += (s, e) =>
                {
                    string sFalta = objBloco.Conferir();

                    e.CALTARIX_Preenchido = sFalta == string.Empty;
                    e.CALTARIX_Mensagem_Nao_Preenchimento = sFalta;
                };

                if (!objFormularios.CALTARIX_Exibir_Janela_UserControl("Romaneio de Entrada",
                     "Busque a OP e escolha o romaneio já baixado cujos componentes voltam ao estoque. Ajuste a quantidade e o custo de cada componente. Ao confirmar, a alteração é gravada na hora, sem depender do Salvar da nota.",
                     objBloco,
                     new Size(920, 580),
                     new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10)))
                {
                    return;
                }

                sProm_Pkey = objBloco.Prom_Pkey;
                sRomaneio = objBloco.Romaneio_Texto;
                dtData = objBloco.Data_Movimento;
                // The lines carry the quantity and cost the user adjusted in the block, and they
                // are sent as they are to Vincular_Entrada.
                lstLinhas = objBloco.Linhas;
            }

            // Entry skips the balance check, because components come back into stock rather than
            // leaving it.
            string sData = dtData.HasValue ? dtData.Value.ToString("dd/MM/yyyy HH:mm") : "data e hora atuais";

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a entrada dos componentes do romaneio " + sRomaneio + "?\r\n\r\nO movimento ocorrerá em " + sData + ".") == DialogResult.No)
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Nota_Fiscal_Propria_Romaneios.Vincular_Entrada(myNota_Fiscal, sProm_Pkey, lstLinhas, dtData, sFonte)))
            {
                return;
            }

            Util.Mensagem.Exibir_Informacao("Romaneio de entrada gravado. Confira a movimentação na ficha kardex.");

            Nota_Alterada?.Invoke(this, EventArgs.Empty);
        }

        // Estorno: um lançamento de cancelamento para cada componente do romaneio (custo,
        // quantidade e data preservados) e o romaneio deixa de estar vinculado a esta nota.
        private void Estornar()
        {
            DataRow objLinha = gridView_Romaneios.GetFocusedDataRow();

            // Both a loaded note and a focused row are required; the button state alone is not
            // relied on.
            if (myNota_Fiscal == null || objLinha == null)
            {
                return;
            }

            string sFonte = this.GetType().FullName + ".Estornar()";

            if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(sFonte))
            {
                return;
            }

            // Builds the text for the prompt; for example, sequence 3 of OP 1234 becomes "de
            // embarque 3 da OP 1234", while entry mode uses only the document column.
            string sRomaneio = myRomaneio_OP
                ? "de embarque " + Convert.ToString(objLinha["GridCol_Sequencia"]) + " da OP " + Convert.ToString(objLinha["GridCol_Documento"])
                : "de entrada " + Convert.ToString(objLinha["GridCol_Documento"]);

            CALTARIXFormularios objFormularios = new CALTARIXFormularios();

            // A critical confirmation is used because the reversal writes cancellation entries and
            // removes the link straight away.
            if (!objFormularios.CALTARIX_Exibir_Confirmacao_Critica("Estornar Romaneio",
                "O romaneio " + sRomaneio + " será estornado: cada componente recebe um lançamento de cancelamento na ficha kardex, com o mesmo custo, quantidade e data, e o romaneio deixa de estar vinculado a esta nota."))
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            // The hidden GridCol_ID column holds the key of the romaneio to reverse.
            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Nota_Fiscal_Propria_Romaneios.Estornar(myNota_Fiscal, Convert.ToString(objLinha["GridCol_ID"]), sFonte)))
            {
                return;
            }

            Util.Mensagem.Exibir_Informacao("Romaneio estornado. Confira os lançamentos de cancelamento na ficha kardex.");

            Nota_Alterada?.Invoke(this, EventArgs.Empty);
        }

        private void Imprimir()
        {
            DataRow objLinha = gridView_Romaneios.GetFocusedDataRow();

            // Repeats the enable rule, so entry romaneios are never printed.
            if (objLinha == null || !myRomaneio_OP)
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            // The selection formula compares prom_pkey to the trimmed row key with each single
            // quote doubled, so a key of O'K yields '{...} = 'O''K''.
            UtilNota_Fiscal_Propria.Tratar_Retorno(new BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports()
            {
                CALTARIX_SelectionFormula = "{Production_Order_Moviment.prom_pkey} = '" + Convert.ToString(objLinha["GridCol_ID"]).Trim().Replace("'", "''") + "'"
            }.CALTARIX_Renderizar_e_Exibir("Production_Order_Moviment_Romaneio.rpt", "Romaneio " + Convert.ToString(objLinha["GridCol_Sequencia"]) + " da OP " + Convert.ToString(objLinha["GridCol_Documento"])));
        }

        private void Detalhar()
        {
            DataRow objLinha = gridView_Romaneios.GetFocusedDataRow();

            if (objLinha == null || objLinha["GridCol_OP_ID"] == DBNull.Value)
            {
                return;
            }

            // Opens the OP form with the row's OP id converted to int.
            Util.Navegacao_Rapida.Abrir_Ordem_Producao(Convert.ToInt32(objLinha["GridCol_OP_ID"]), false);
        }

        #region Designer
        /// <summary>
        /// Designer container; Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Vincular;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Estornar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Imprimir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraGrid.GridControl gridControl_Romaneios;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Romaneios;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sequencia;
        /// <summary>
        /// This column has no Visible setting, so it stays hidden while still binding GridCol_ID,
        /// the key used by Estornar and Imprimir.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Romaneios;

        /// <summary>
        /// Standard designer disposal; the grid, ribbon and layout are released as child controls
        /// of this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the ribbon is docked above a layout that holds the grid, and all four
        /// buttons start disabled until Habilitar_Botoes runs after Carregar.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscNota_Fiscal_Propria_Outros_Romaneios));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Romaneios = new DevExpress.XtraGrid.GridControl();
            this.gridView_Romaneios = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Sequencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Romaneios = new DevExpress.XtraLayout.LayoutControlItem();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Vincular = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Estornar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Imprimir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Detalhar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Romaneios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Romaneios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Romaneios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.gridControl_Romaneios);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 57);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(500, 203);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Romaneios
            // 
            this.gridControl_Romaneios.Location = new System.Drawing.Point(2, 18);
            this.gridControl_Romaneios.MainView = this.gridView_Romaneios;
            this.gridControl_Romaneios.Name = "gridControl_Romaneios";
            this.gridControl_Romaneios.Size = new System.Drawing.Size(496, 183);
            this.gridControl_Romaneios.TabIndex = 4;
            this.gridControl_Romaneios.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Romaneios});
            // 
            // gridView_Romaneios
            // 
            this.gridView_Romaneios.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Documento,
            this.gridColumn_Sequencia,
            this.gridColumn_ID});
            this.gridView_Romaneios.GridControl = this.gridControl_Romaneios;
            this.gridView_Romaneios.Name = "gridView_Romaneios";
            // 
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Documento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Documento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Documento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Documento.Caption = "OP";
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 0;
            this.gridColumn_Documento.Width = 160;
            // 
            // gridColumn_Sequencia
            // 
            this.gridColumn_Sequencia.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Sequencia.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Sequencia.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Sequencia.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Sequencia.Caption = "Sequência";
            this.gridColumn_Sequencia.FieldName = "GridCol_Sequencia";
            this.gridColumn_Sequencia.Name = "gridColumn_Sequencia";
            this.gridColumn_Sequencia.Visible = true;
            this.gridColumn_Sequencia.VisibleIndex = 1;
            this.gridColumn_Sequencia.Width = 160;
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "GridCol_ID";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.Width = 80;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Romaneios});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(500, 203);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Romaneios
            // 
            this.layoutControlItem_Romaneios.Control = this.gridControl_Romaneios;
            this.layoutControlItem_Romaneios.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Romaneios.Name = "layoutControlItem_Romaneios";
            this.layoutControlItem_Romaneios.Size = new System.Drawing.Size(500, 203);
            this.layoutControlItem_Romaneios.Text = "Romaneios de Embarque de OP Vinculados:";
            this.layoutControlItem_Romaneios.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Romaneios.TextSize = new System.Drawing.Size(207, 13);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.barButtonItem_Vincular,
            this.barButtonItem_Estornar,
            this.barButtonItem_Imprimir,
            this.barButtonItem_Detalhar});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 5;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(500, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Vincular
            // 
            this.barButtonItem_Vincular.Caption = "Vincular";
            this.barButtonItem_Vincular.Enabled = false;
            this.barButtonItem_Vincular.Id = 1;
            this.barButtonItem_Vincular.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Vincular.ImageOptions.SvgImage")));
            this.barButtonItem_Vincular.Name = "barButtonItem_Vincular";
            // 
            // barButtonItem_Estornar
            // 
            this.barButtonItem_Estornar.Caption = "Estornar";
            this.barButtonItem_Estornar.Enabled = false;
            this.barButtonItem_Estornar.Id = 2;
            this.barButtonItem_Estornar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Estornar.ImageOptions.SvgImage")));
            this.barButtonItem_Estornar.Name = "barButtonItem_Estornar";
            // 
            // barButtonItem_Imprimir
            // 
            this.barButtonItem_Imprimir.Caption = "Imprimir";
            this.barButtonItem_Imprimir.Enabled = false;
            this.barButtonItem_Imprimir.Id = 3;
            this.barButtonItem_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Imprimir.ImageOptions.SvgImage")));
            this.barButtonItem_Imprimir.Name = "barButtonItem_Imprimir";
            // 
            // barButtonItem_Detalhar
            // 
            this.barButtonItem_Detalhar.Caption = "Detalhar";
            this.barButtonItem_Detalhar.Enabled = false;
            this.barButtonItem_Detalhar.Id = 4;
            this.barButtonItem_Detalhar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Detalhar.ImageOptions.SvgImage")));
            this.barButtonItem_Detalhar.Name = "barButtonItem_Detalhar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Vincular);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Estornar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Imprimir);
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Detalhar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // uscNota_Fiscal_Propria_Outros_Romaneios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "uscNota_Fiscal_Propria_Outros_Romaneios";
            this.Size = new System.Drawing.Size(500, 260);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Romaneios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Romaneios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Romaneios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
