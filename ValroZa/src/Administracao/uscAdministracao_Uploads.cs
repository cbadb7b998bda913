/*
 * A DevExpress user control that lists upload log records in a grid, with a ribbon holding a
 * refresh button and a check item that switches between a 30-day and a 90-day window. The
 * constructor builds the controls, applies the shared grid look and wires both ribbon items to
 * Atualizar. Atualizar asks clsUpload_Log.Listar for a DataTable and adds three string columns. It
 * fills them from the raw size and duration fields through Formatar_Tamanho and Formatar_Duracao,
 * then binds the table. A busy state wraps the whole load and is always ended in a finally block.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using ValroZa.FTP;
using Util;

namespace ValroZa.Administracao
{
    public class uscAdministracao_Uploads : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Uploads;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        /// <summary>
        /// Its Checked state is read on every load: checked passes 90 days to Listar, unchecked
        /// passes 30.
        /// </summary>
        private DevExpress.XtraBars.BarCheckItem barCheckItem_90_Dias;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Uploads;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Lista;
        private DevExpress.XtraGrid.GridControl gridControl_Uploads;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Uploads;
        /// <summary>
        /// Bound to the raw csupl_data value and shown through the dd/MM/yyyy HH:mm display format,
        /// so the stored date keeps its full precision.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tecnico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Estacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Contrato;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Servidor_SQL;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arquivo;
        /// <summary>
        /// This column and the next two bind to the derived string columns, so the grid sorts them
        /// as text, for example "10.00 KB" before "9.00 KB".
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tamanho;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tamanho_Bak;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Duracao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Host;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pasta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mensagem;

        /// <summary>
        /// Tela Administração do CALTARIX Diag da aba que exibe o log de uploads de atualização executados
        /// pelos técnicos em campo. Simples, já que fica exibindo uma listagem com as informações
        /// importantes da tabela de histórico de execuções de upload.
        /// </summary>
        public uscAdministracao_Uploads()
        {
            // Must run before the lines below, which use gridView_Uploads and the bar items that
            // it creates.
            InitializeComponent();

            /* Instanciando a classe de atributos de um grátil com os itens padrões para serem usados
            de compatíveis com a tela de trabalho do CALTARIX */
            var oAtributos = new GridView_Atributos {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            /* Tratando visualização padrão do grátil */
            gridView_Uploads.CALTARIX_Ajustar_UI(oAtributos);

            /* Eventos dos botões */
            barButtonItem_Atualizar.ItemClick += (s, e) => Atualizar();
            // Toggling the check reloads right away. The constructor does no first load, so the
            // grid stays empty until Atualizar is called.
            barCheckItem_90_Dias.CheckedChanged += (s, e) => Atualizar();
        }

        /// <summary>
        /// Atualiza o grátil com os dados da tabela de log dos uploads executados
        /// dos últimos 30 ou 90 dias.
        /// </summary>
        internal void Atualizar()
        {
            // This is paired with CALTARIX_Trabalho_Descansar in the finally block, so the busy state
            // ends even when reading fails.
            this.CALTARIX_Trabalho_Iniciar();

            // A single try covers reading, adding columns, formatting and binding, so any failure
            // in these steps ends in the same error message.
            try {
                // The rows must carry csupl_tamanho, csupl_tamanho_bak and csupl_duracao_ms, which
                // the loop reads by name. A missing one makes the indexer throw, and the catch
                // below handles it.
                var dtbLog = clsUpload_Log.Listar(barCheckItem_90_Dias.Checked ? 90 : 30);

                // The designer binds the Tamanho, Tamanho do .bak and Duração columns to these
                // field names, so they must exist before the grid is bound. If Listar already
                // returned a column with one of these names, Add throws and the catch below
                // reports it.
                dtbLog.Columns.Add("Tamanho_Texto", typeof(string));
                dtbLog.Columns.Add("Tamanho_Bak_Texto", typeof(string));
                dtbLog.Columns.Add("Duracao_Texto", typeof(string));

                // An empty table skips the loop and is still bound, which clears the grid.
                foreach (System.Data.DataRow r in dtbLog.Rows) {
                    // A null size is shown as an empty cell rather than passed to Convert, which
                    // would throw on DBNull.
                    r["Tamanho_Texto"] = r["csupl_tamanho"] == DBNull.Value ? string.Empty : Formatar_Tamanho(Convert.ToInt64(r["csupl_tamanho"]));
                    // The .bak size follows the same rule as the file size: DBNull gives an empty
                    // cell and any other value goes through Formatar_Tamanho.
                    r["Tamanho_Bak_Texto"] = r["csupl_tamanho_bak"] == DBNull.Value ? string.Empty : Formatar_Tamanho(Convert.ToInt64(r["csupl_tamanho_bak"]));
                    // Integer division drops the milliseconds, so 59,999 ms shows as "59 s" and
                    // anything under one second shows as "0 s".
                    r["Duracao_Texto"] = r["csupl_duracao_ms"] == DBNull.Value ? string.Empty : Formatar_Duracao(Convert.ToInt64(r["csupl_duracao_ms"]) / 1000);
                }

                // The table is bound only after every row has its text columns filled. If anything
                // above fails, the grid keeps its previous data.
                gridControl_Uploads.DataSource = dtbLog;
            } catch (Exception p_Excecao) {
                // The exception text is appended to the fixed prefix, and this control is passed
                // as the owner of the message.
                Mensagem.Exibir_Erro("Não foi possível ler o log de uploads. " + p_Excecao.Message, this);
            } finally {
                // Runs after the catch as well, so an error message never leaves the busy state
                // on.
                this.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// The thresholds are binary (1024). For example, 1,536 bytes gives "1.50 KB" in the
        /// current culture's number format. Negative values fall into the bytes branch.
        /// </summary>
        private static string Formatar_Tamanho(long lBytes)
        {
            // The N0 format adds group separators with no decimals, so 1,023 gives "1,023 bytes"
            // under an en-US culture.
            if (lBytes < 1024) {
                return string.Format("{0:N0} bytes", lBytes);
            }

            // The bound is 1,048,576. A value just below it, 1,048,575, divides to 1023.999… and
            // N2 rounds it to "1,024.00 KB".
            if (lBytes < 1024L * 1024L) {
                return string.Format("{0:N2} KB", lBytes / 1024.0);
            }

            // The upper bound is 1,073,741,824. As with KB, values just under it can round up to
            // "1,024.00 MB".
            if (lBytes < 1024L * 1024L * 1024L) {
                return string.Format("{0:N2} MB", lBytes / (1024.0 * 1024.0));
            }

            // There is no larger unit, so 2 TiB shows as "2,048.00 GB".
            return string.Format("{0:N2} GB", lBytes / (1024.0 * 1024.0 * 1024.0));
        }

        /// <summary>
        /// Above one hour the seconds are dropped. For example, 3,725 s gives "1 h 02 min" and 125
        /// s gives "2 min 05 s".
        /// </summary>
        private static string Formatar_Duracao(long lSegundos)
        {
            // Whole seconds are shown without padding, so 7 gives "7 s".
            if (lSegundos < 60) {
                return string.Format("{0} s", lSegundos);
            }

            // The {1:00} format pads the seconds to two digits, so 60 gives "1 min 00 s".
            if (lSegundos < 3600) {
                return string.Format("{0} min {1:00} s", lSegundos / 60, lSegundos % 60);
            }

            // Hours are not capped, so 90,000 s gives "25 h 00 min".
            return string.Format("{0} h {1:00} min", lSegundos / 3600, (lSegundos % 3600) / 60);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only during explicit disposal. The base call
            // then releases the control and its child controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscAdministracao_Uploads));
            this.ribbonControl_Uploads = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_90_Dias = new DevExpress.XtraBars.BarCheckItem();
            this.ribbonPage_Uploads = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Lista = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Uploads = new DevExpress.XtraGrid.GridControl();
            this.gridView_Uploads = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tecnico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Estacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Contrato = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Servidor_SQL = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Arquivo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tamanho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tamanho_Bak = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Duracao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Host = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pasta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Mensagem = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Uploads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Uploads)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Uploads)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Uploads
            // 
            this.ribbonControl_Uploads.AllowMinimizeRibbon = false;
            this.ribbonControl_Uploads.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Uploads.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Uploads.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Uploads.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Uploads.ExpandCollapseItem,
            this.barButtonItem_Atualizar,
            this.barCheckItem_90_Dias});
            this.ribbonControl_Uploads.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Uploads.MaxItemId = 3;
            this.ribbonControl_Uploads.Name = "ribbonControl_Uploads";
            this.ribbonControl_Uploads.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Uploads});
            this.ribbonControl_Uploads.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Uploads.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Uploads.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Uploads.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Uploads.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Uploads.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Uploads.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Uploads.ShowQatLocationSelector = false;
            this.ribbonControl_Uploads.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Uploads.Size = new System.Drawing.Size(1100, 57);
            this.ribbonControl_Uploads.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Uploads.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar";
            this.barButtonItem_Atualizar.Hint = "Relê o log de uploads";
            this.barButtonItem_Atualizar.Id = 1;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barCheckItem_90_Dias
            // 
            this.barCheckItem_90_Dias.Caption = "Últimos 90 dias";
            this.barCheckItem_90_Dias.Hint = "Desmarcado, mostra os últimos 30 dias";
            this.barCheckItem_90_Dias.Id = 2;
            this.barCheckItem_90_Dias.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_90_Dias.ImageOptions.SvgImage")));
            this.barCheckItem_90_Dias.Name = "barCheckItem_90_Dias";
            // 
            // ribbonPage_Uploads
            // 
            this.ribbonPage_Uploads.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Lista});
            this.ribbonPage_Uploads.Name = "ribbonPage_Uploads";
            this.ribbonPage_Uploads.Text = "Principal";
            // 
            // ribbonPageGroup_Lista
            // 
            this.ribbonPageGroup_Lista.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup_Lista.ItemLinks.Add(this.barCheckItem_90_Dias);
            this.ribbonPageGroup_Lista.Name = "ribbonPageGroup_Lista";
            this.ribbonPageGroup_Lista.Text = "Lista";
            // 
            // gridControl_Uploads
            // 
            this.gridControl_Uploads.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Uploads.Location = new System.Drawing.Point(0, 57);
            this.gridControl_Uploads.MainView = this.gridView_Uploads;
            this.gridControl_Uploads.Name = "gridControl_Uploads";
            this.gridControl_Uploads.Size = new System.Drawing.Size(1100, 543);
            this.gridControl_Uploads.TabIndex = 0;
            this.gridControl_Uploads.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Uploads});
            // 
            // gridView_Uploads
            // 
            this.gridView_Uploads.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Data,
            this.gridColumn_Tecnico,
            this.gridColumn_Estacao,
            this.gridColumn_Tipo,
            this.gridColumn_Situacao,
            this.gridColumn_Contrato,
            this.gridColumn_Servidor_SQL,
            this.gridColumn_Base,
            this.gridColumn_Arquivo,
            this.gridColumn_Tamanho,
            this.gridColumn_Tamanho_Bak,
            this.gridColumn_Duracao,
            this.gridColumn_Host,
            this.gridColumn_Pasta,
            this.gridColumn_Mensagem});
            this.gridView_Uploads.GridControl = this.gridControl_Uploads;
            this.gridView_Uploads.Name = "gridView_Uploads";
            this.gridView_Uploads.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Data
            // 
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.FieldName = "csupl_data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 0;
            this.gridColumn_Data.Width = 110;
            // 
            // gridColumn_Tecnico
            // 
            this.gridColumn_Tecnico.Caption = "Técnico";
            this.gridColumn_Tecnico.FieldName = "Tecnico";
            this.gridColumn_Tecnico.Name = "gridColumn_Tecnico";
            this.gridColumn_Tecnico.Visible = true;
            this.gridColumn_Tecnico.VisibleIndex = 1;
            this.gridColumn_Tecnico.Width = 140;
            // 
            // gridColumn_Estacao
            // 
            this.gridColumn_Estacao.Caption = "Estação";
            this.gridColumn_Estacao.FieldName = "csupl_estacao";
            this.gridColumn_Estacao.Name = "gridColumn_Estacao";
            this.gridColumn_Estacao.Visible = true;
            this.gridColumn_Estacao.VisibleIndex = 2;
            this.gridColumn_Estacao.Width = 110;
            // 
            // gridColumn_Tipo
            // 
            this.gridColumn_Tipo.Caption = "Tipo";
            this.gridColumn_Tipo.FieldName = "Tipo";
            this.gridColumn_Tipo.Name = "gridColumn_Tipo";
            this.gridColumn_Tipo.Visible = true;
            this.gridColumn_Tipo.VisibleIndex = 3;
            this.gridColumn_Tipo.Width = 110;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 4;
            this.gridColumn_Situacao.Width = 80;
            // 
            // gridColumn_Contrato
            // 
            this.gridColumn_Contrato.Caption = "Contrato";
            this.gridColumn_Contrato.FieldName = "Contrato";
            this.gridColumn_Contrato.Name = "gridColumn_Contrato";
            this.gridColumn_Contrato.Visible = true;
            this.gridColumn_Contrato.VisibleIndex = 5;
            this.gridColumn_Contrato.Width = 90;
            // 
            // gridColumn_Servidor_SQL
            // 
            this.gridColumn_Servidor_SQL.Caption = "Servidor SQL";
            this.gridColumn_Servidor_SQL.FieldName = "csupl_servidor_sql";
            this.gridColumn_Servidor_SQL.Name = "gridColumn_Servidor_SQL";
            this.gridColumn_Servidor_SQL.Visible = true;
            this.gridColumn_Servidor_SQL.VisibleIndex = 6;
            this.gridColumn_Servidor_SQL.Width = 120;
            // 
            // gridColumn_Base
            // 
            this.gridColumn_Base.Caption = "Base";
            this.gridColumn_Base.FieldName = "csupl_base";
            this.gridColumn_Base.Name = "gridColumn_Base";
            this.gridColumn_Base.Visible = true;
            this.gridColumn_Base.VisibleIndex = 7;
            this.gridColumn_Base.Width = 120;
            // 
            // gridColumn_Arquivo
            // 
            this.gridColumn_Arquivo.Caption = "Arquivo";
            this.gridColumn_Arquivo.FieldName = "csupl_arquivo";
            this.gridColumn_Arquivo.Name = "gridColumn_Arquivo";
            this.gridColumn_Arquivo.Visible = true;
            this.gridColumn_Arquivo.VisibleIndex = 8;
            this.gridColumn_Arquivo.Width = 200;
            // 
            // gridColumn_Tamanho
            // 
            this.gridColumn_Tamanho.Caption = "Tamanho";
            this.gridColumn_Tamanho.FieldName = "Tamanho_Texto";
            this.gridColumn_Tamanho.Name = "gridColumn_Tamanho";
            this.gridColumn_Tamanho.Visible = true;
            this.gridColumn_Tamanho.VisibleIndex = 9;
            this.gridColumn_Tamanho.Width = 80;
            // 
            // gridColumn_Tamanho_Bak
            // 
            this.gridColumn_Tamanho_Bak.Caption = "Tamanho do .bak";
            this.gridColumn_Tamanho_Bak.FieldName = "Tamanho_Bak_Texto";
            this.gridColumn_Tamanho_Bak.Name = "gridColumn_Tamanho_Bak";
            this.gridColumn_Tamanho_Bak.Visible = true;
            this.gridColumn_Tamanho_Bak.VisibleIndex = 10;
            this.gridColumn_Tamanho_Bak.Width = 80;
            // 
            // gridColumn_Duracao
            // 
            this.gridColumn_Duracao.Caption = "Duração";
            this.gridColumn_Duracao.FieldName = "Duracao_Texto";
            this.gridColumn_Duracao.Name = "gridColumn_Duracao";
            this.gridColumn_Duracao.Visible = true;
            this.gridColumn_Duracao.VisibleIndex = 11;
            this.gridColumn_Duracao.Width = 80;
            // 
            // gridColumn_Host
            // 
            this.gridColumn_Host.Caption = "Host";
            this.gridColumn_Host.FieldName = "csupl_host_nome";
            this.gridColumn_Host.Name = "gridColumn_Host";
            this.gridColumn_Host.Visible = true;
            this.gridColumn_Host.VisibleIndex = 12;
            this.gridColumn_Host.Width = 110;
            // 
            // gridColumn_Pasta
            // 
            this.gridColumn_Pasta.Caption = "Pasta";
            this.gridColumn_Pasta.FieldName = "csupl_pasta";
            this.gridColumn_Pasta.Name = "gridColumn_Pasta";
            this.gridColumn_Pasta.Visible = true;
            this.gridColumn_Pasta.VisibleIndex = 13;
            this.gridColumn_Pasta.Width = 200;
            // 
            // gridColumn_Mensagem
            // 
            this.gridColumn_Mensagem.Caption = "Mensagem";
            this.gridColumn_Mensagem.FieldName = "csupl_mensagem";
            this.gridColumn_Mensagem.Name = "gridColumn_Mensagem";
            this.gridColumn_Mensagem.Visible = true;
            this.gridColumn_Mensagem.VisibleIndex = 14;
            this.gridColumn_Mensagem.Width = 300;
            // 
            // uscAdministracao_Uploads
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Uploads);
            this.Controls.Add(this.ribbonControl_Uploads);
            this.Name = "uscAdministracao_Uploads";
            this.Size = new System.Drawing.Size(1100, 600);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Uploads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Uploads)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Uploads)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
