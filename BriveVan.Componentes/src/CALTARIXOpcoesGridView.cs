/*
 * A toolbar user control that serves one of three DevExpress data controls, a GridView, a TreeList
 * or a PivotGridControl, assigned through its three Controlado properties. Most buttons and export
 * menu items follow one pattern: raise CALTARIX_Antes_Clique_Botao with an args object whose
 * Cancelar can abort, act on the controlled controls, then raise CALTARIX_Apos_Clique_Botao.
 * Export, layout capture and layout restore use only the first non-null control, while expand,
 * collapse, print and column customization act on every control that is set. Layout state is
 * shared across the class: a system snapshot stream taken on the first data source, the myLayouts
 * list loaded from the database by CALTARIX_Carregar_Layouts, the user's default layout, and
 * myLayout_Aplicado. The combo box, the check edits and the manager form read and change that
 * state. The control's width is rebuilt from the widths of the visible buttons whenever a button
 * is shown or hidden, or the control is resized or made visible.
 */
namespace BriveVan.Componentes
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using global::DevExpress.XtraEditors;
    using global::DevExpress.XtraGrid.Columns;
    using global::DevExpress.XtraPivotGrid;
    using global::DevExpress.XtraPrinting;
    using CALTARIX;
    using BriveVan.Componentes.CALTARIXFormularios;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Componentes.Idiomas;
    using BriveVan.Componentes.Util;
    using BriveVan.Global;
    using BriveVan.Objetos;

    [Serializable]
    public partial class CALTARIXOpcoesGridView : UserControl
    {

        /// <summary>
        /// Formats accepted by CALTARIX_Exportar. Each member name is turned into a string and
        /// compared with the literal branches in _Exportar. A member with no matching branch would
        /// make the call do nothing: no event is raised and no dialog is shown.
        /// </summary>
        public enum eFormato_Exportacao
        {

            XLSX,

            CSV,

            PDF,

            HTML,

            MHT,

            PNG,

            RTF,

            TXT

        }

        /// <summary>
        /// Assigning a control subscribes to its DataSourceChanged event. The handler is then
        /// called at once with null arguments, so a control that already has data gets its system
        /// layout snapshot right away. Each assignment of a non-null control adds a new
        /// subscription.
        /// </summary>
        [Browsable(true)]
        public PivotGridControl CALTARIX_PivotGridControl_Controlado
        {
            // Returns the backing field that the export, print, expand and layout methods check
            // for null.
            get { return myPivotGridControl_Controlado; }
            set
            {
                myPivotGridControl_Controlado = value;
                if (myPivotGridControl_Controlado is not null)
                {
                    myPivotGridControl_Controlado.DataSourceChanged += PivotGridControl_Controlado_DataSourceChanged;
                    PivotGridControl_Controlado_DataSourceChanged(null, null);
                }
            }
        }

        /// <summary>
        /// Same pattern as the pivot property. The handler is subscribed, then called once so that
        /// a tree list that is already bound is snapshotted immediately.
        /// </summary>
        [Browsable(true)]
        public DevExpress.XtraTreeList.TreeList CALTARIX_TreeList_Controlado
        {
            get { return myTreeList_Controlado; }
            set
            {
                myTreeList_Controlado = value;
                if (myTreeList_Controlado is not null)
                {
                    myTreeList_Controlado.DataSourceChanged += TreeList_Controlado_DataSourceChanged;
                    TreeList_Controlado_DataSourceChanged(null, null);
                }
            }
        }

        /// <summary>
        /// The grid view takes first place in every first-non-null chain in this class. If a grid
        /// view is set, the tree list and pivot are ignored for export, layout capture and layout
        /// restore.
        /// </summary>
        [Browsable(true)]
        public DevExpress.XtraGrid.Views.Grid.GridView CALTARIX_GridView_Controlado
        {
            get { return myGridView_Controlado; }
            set
            {
                myGridView_Controlado = value;
                if (myGridView_Controlado is not null)
                {
                    myGridView_Controlado.DataSourceChanged += GridView_Controlado_DataSourceChanged;
                    // The handler is invoked directly with null sender and args. It reads the
                    // field itself, so the null arguments do no harm.
                    GridView_Controlado_DataSourceChanged(null, null);
                }
            }
        }

        /// <summary>
        /// The Habilitar properties pass straight through to the button's Enabled state. They do
        /// not recalculate the size, because a disabled button stays visible and keeps its place in
        /// the width sum.
        /// </summary>
        [Browsable(true)]
        [Description("Habilita ou Desabilita o botão Imprimir")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Habilitar_Botao_Imprimir
        {
            get { return simpleButton_Imprimir.Enabled; }
            set { simpleButton_Imprimir.Enabled = value; }
        }

        [Browsable(true)]
        [Description("Habilita ou Desabilita o botão Exportar")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Habilitar_Botao_Exportar
        {
            get { return dropDownButton_Exportar.Enabled; }
            set { dropDownButton_Exportar.Enabled = value; }
        }

        [Browsable(true)]
        [Description("Habilita ou Desabilita o botão Personalizar Colunas")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Habilitar_Botao_Colunas
        {
            get { return simpleButton_Colunas.Enabled; }
            set { simpleButton_Colunas.Enabled = value; }
        }

        [Browsable(true)]
        [Description("Habilita ou Desabilita o botão Processar")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Habilitar_Botao_Processar
        {
            get { return simpleButton_Processar.Enabled; }
            set { simpleButton_Processar.Enabled = value; }
        }

        [Browsable(true)]
        [Description("Habilita ou Desabilita o botão Editar")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Habilitar_Botao_Editar
        {
            get { return simpleButton_Editar.Enabled; }
            set { simpleButton_Editar.Enabled = value; }
        }

        [Browsable(true)]
        [Description("Habilita ou Desabilita o botão Recolher Grupos")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Habilitar_Botao_Recolher
        {
            get { return simpleButton_Recolher.Enabled; }
            set { simpleButton_Recolher.Enabled = value; }
        }

        [Browsable(true)]
        [Description("Habilita ou Desabilita o botão Expandir Grupos")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Habilitar_Botao_Expandir
        {
            get { return simpleButton_Expandir.Enabled; }
            set { simpleButton_Expandir.Enabled = value; }
        }

        [Browsable(true)]
        [Description("Habilita ou Desabilita o botão Marcar Todos")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Habilitar_Botao_Marcar
        {
            get { return simpleButton_Marcar.Enabled; }
            set { simpleButton_Marcar.Enabled = value; }
        }

        [Browsable(true)]
        [Description("Habilita ou Desabilita o botão Desmarcar Todos")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Habilitar_Botao_Desmarcar
        {
            get { return simpleButton_Desmarcar.Enabled; }
            set { simpleButton_Desmarcar.Enabled = value; }
        }

        /// <summary>
        /// The Exibir properties change a button's visibility and then recompute the panel width.
        /// Only visible buttons are counted, so the panel would otherwise keep a gap or cut off a
        /// button. While the control itself is hidden, the recompute returns early;
        /// OnVisibleChanged catches up later.
        /// </summary>
        [Browsable(true)]
        [Description("Exibe ou Esconde o botão Imprimir")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Botao_Imprimir
        {
            get { return simpleButton_Imprimir.Visible; }
            set
            {
                simpleButton_Imprimir.Visible = value;
                CALTARIX_Atualizar_Tamanho();
            }
        }

        /// <summary>
        /// The export button is a DropDownButton rather than a plain SimpleButton. Its visibility
        /// is still followed by the same size recalculation.
        /// </summary>
        [Browsable(true)]
        [Description("Exibe ou Esconde o botão Exportar")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Botao_Exportar
        {
            get { return dropDownButton_Exportar.Visible; }
            set
            {
                dropDownButton_Exportar.Visible = value;
                CALTARIX_Atualizar_Tamanho();
            }
        }

        [Browsable(true)]
        [Description("Exibe ou Esconde o botão Personalizar Colunas")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Botao_Colunas
        {
            get { return simpleButton_Colunas.Visible; }
            set
            {
                simpleButton_Colunas.Visible = value;
                CALTARIX_Atualizar_Tamanho();
            }
        }

        /// <summary>
        /// Processar has no click handler in this class. The host reacts to it through its own
        /// wiring or through the click events of this control.
        /// </summary>
        [Browsable(true)]
        [Description("Exibe ou Esconde o botão Processar")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Botao_Processar
        {
            get { return simpleButton_Processar.Visible; }
            set
            {
                simpleButton_Processar.Visible = value;
                CALTARIX_Atualizar_Tamanho();
            }
        }

        [Browsable(true)]
        [Description("Exibe ou Esconde o botão Editar")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Botao_Editar
        {
            get { return simpleButton_Editar.Visible; }
            set
            {
                simpleButton_Editar.Visible = value;
                CALTARIX_Atualizar_Tamanho();
            }
        }

        [Browsable(true)]
        [Description("Exibe ou Esconde o botão Recolher Grupos")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Botao_Recolher
        {
            get { return simpleButton_Recolher.Visible; }
            set
            {
                simpleButton_Recolher.Visible = value;
                CALTARIX_Atualizar_Tamanho();
            }
        }

        [Browsable(true)]
        [Description("Exibe ou Esconde o botão Expandir Grupos")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Botao_Expandir
        {
            get { return simpleButton_Expandir.Visible; }
            set
            {
                simpleButton_Expandir.Visible = value;
                CALTARIX_Atualizar_Tamanho();
            }
        }

        [Browsable(true)]
        [Description("Exibe ou Esconde o botão Marcar Todos")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Botao_Marcar
        {
            get { return simpleButton_Marcar.Visible; }
            set
            {
                simpleButton_Marcar.Visible = value;
                CALTARIX_Atualizar_Tamanho();
            }
        }

        [Browsable(true)]
        [Description("Exibe ou Esconde o botão Desmarcar Todos")]
        [Category("CALTARIX")]
        [DefaultValue(true)]
        public bool CALTARIX_Exibir_Botao_Desmarcar
        {
            get { return simpleButton_Desmarcar.Visible; }
            set
            {
                simpleButton_Desmarcar.Visible = value;
                CALTARIX_Atualizar_Tamanho();
            }
        }

        [Browsable(true)]
        [Description("Informa se o botão [Meus Layouts] está disponível")]
        [Category("CALTARIX")]
        [DefaultValue(false)]
        public bool CALTARIX_Exibir_Botao_Layouts
        {
            // Read-only; the button is made visible only by CALTARIX_Carregar_Layouts.
            get { return dropDownButton_Layout.Visible; }
        }

        /// <summary>
        /// Raised after an action has been carried out. For exports it is raised only when the user
        /// confirms the save dialog, and it fires even if no controlled control was set.
        /// </summary>
        public event System.EventHandler<CALTARIXOpcoesGridView_Clique_BotaoEventArgs> CALTARIX_Apos_Clique_Botao;
        /// <summary>
        /// Raised before each action. A handler can set Cancelar on the args to stop the action.
        /// When it does, CALTARIX_Apos_Clique_Botao is not raised either.
        /// </summary>
        public event System.EventHandler<CALTARIXOpcoesGridView_Clique_BotaoEventArgs> CALTARIX_Antes_Clique_Botao;

        /// <summary>
        /// The public CALTARIX_ methods below run the same handlers as a user click, with this
        /// control as the sender. Both the before and after events are raised, and a subscriber can
        /// still cancel the call.
        /// </summary>
        public void CALTARIX_Exibir_Colunas()
        {
            this.simpleButton_Colunas_Click(this, EventArgs.Empty);
        }

        public void CALTARIX_Imprimir()
        {
            this.simpleButton_Imprimir_Click(this, EventArgs.Empty);
        }

        public void CALTARIX_Expandir()
        {
            this.simpleButton_Expandir_Click(this, EventArgs.Empty);
        }

        public void CALTARIX_Recolher()
        {
            this.simpleButton_Recolher_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Formato.ToString() gives the enum member name, for example "XLSX". _Exportar matches
        /// that name against its string branches. The menu items reach the same method through
        /// their Tag values.
        /// </summary>
        public void CALTARIX_Exportar(eFormato_Exportacao Formato)
        {
            this._Exportar(this, Formato.ToString());
        }

        public void CALTARIX_Gerenciar_Layouts()
        {
            this.Abrir_Gerenciador_Layouts();
        }

        /// <summary>
        /// Picks a branch by the format string. In each branch it raises the before event, stops if
        /// Cancelar is set, then configures the shared save dialog with a filter, extension and
        /// suggested file name. On OK it builds format options, exports from the first non-null
        /// control in the order grid, tree, pivot, and raises the after event. Any other string
        /// falls through every branch and does nothing.
        /// </summary>
        private void _Exportar(object sender, string sTAG)
        {
            // The same SaveFileDialog is also used to save layout files. Each branch therefore
            // resets Filter, DefaultExt and FileName, so nothing carries over from the previous
            // use.
            this.saveFileDialog_Exportar.AddExtension = true;
            this.saveFileDialog_Exportar.InitialDirectory = Application.StartupPath;
            this.saveFileDialog_Exportar.Title = "Exportar Dados";

            if (sTAG == "PDF")
            {
                CALTARIXOpcoesGridView_Clique_BotaoEventArgs e = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Exportar_PDF);
                CALTARIX_Antes_Clique_Botao?.Invoke(sender, e);

                // A cancelled export returns before the dialog opens, so the user never sees a
                // file prompt.
                if (e.Cancelar)
                {
                    return;
                }

                this.saveFileDialog_Exportar.Filter = "Arquivo PDF | *.pdf";
                this.saveFileDialog_Exportar.DefaultExt = "pdf";
                this.saveFileDialog_Exportar.FileName = "exportacao.pdf";

                if (this.saveFileDialog_Exportar.ShowDialog() == DialogResult.OK)
                {
                    // PDF is compressed, images use medium JPEG quality, and the application's
                    // company name is written as the document author.
                    var opts = new PdfExportOptions();
                    opts.Compressed = true;
                    opts.ImageQuality = PdfJpegImageQuality.Medium;
                    opts.DocumentOptions.Author = Application.CompanyName;

                    // Order of checks is grid view, then tree list, then pivot. When several are
                    // assigned, only the grid view is exported.
                    if (CALTARIX_GridView_Controlado != null)
                    {
                        CALTARIX_GridView_Controlado.ExportToPdf(this.saveFileDialog_Exportar.FileName, opts);

                    }
                    else if (myTreeList_Controlado != null)
                    {
                        myTreeList_Controlado.ExportToPdf(this.saveFileDialog_Exportar.FileName, opts);

                    }
                    else if (myPivotGridControl_Controlado != null)
                    {
                        myPivotGridControl_Controlado.ExportToPdf(this.saveFileDialog_Exportar.FileName, opts);

                    }

                    CALTARIX_Apos_Clique_Botao?.Invoke(sender, e);
                }

            }
            else if (sTAG == "CSV")
            {
                CALTARIXOpcoesGridView_Clique_BotaoEventArgs e = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Exportar_CSV);
                CALTARIX_Antes_Clique_Botao?.Invoke(sender, e);

                if (e.Cancelar)
                {
                    return;
                }

                this.saveFileDialog_Exportar.Filter = "Arquivo CSV | *.csv";
                this.saveFileDialog_Exportar.DefaultExt = "csv";
                this.saveFileDialog_Exportar.FileName = "exportacao.csv";

                if (this.saveFileDialog_Exportar.ShowDialog() == DialogResult.OK)
                {
                    var opts = new CsvExportOptions();
                    // CSV and TXT are both written with Encoding.Unicode, which is UTF-16
                    // little-endian in .NET, so accented text keeps its characters.
                    opts.Encoding = Encoding.Unicode;

                    if (CALTARIX_GridView_Controlado != null)
                    {
                        CALTARIX_GridView_Controlado.ExportToCsv(this.saveFileDialog_Exportar.FileName, opts);

                    }
                    else if (myTreeList_Controlado != null)
                    {
                        myTreeList_Controlado.ExportToCsv(this.saveFileDialog_Exportar.FileName, opts);

                    }
                    else if (myPivotGridControl_Controlado != null)
                    {
                        myPivotGridControl_Controlado.ExportToCsv(this.saveFileDialog_Exportar.FileName, opts);

                    }

                    CALTARIX_Apos_Clique_Botao?.Invoke(sender, e);
                }

            }
            else if (sTAG == "HTML")
            {
                CALTARIXOpcoesGridView_Clique_BotaoEventArgs e = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Exportar_HTML);
                CALTARIX_Antes_Clique_Botao?.Invoke(sender, e);

                if (e.Cancelar)
                {
                    return;
                }

                this.saveFileDialog_Exportar.Filter = "Arquivo HTML | *.html";
                this.saveFileDialog_Exportar.DefaultExt = "html";
                this.saveFileDialog_Exportar.FileName = "exportacao.html";

                if (this.saveFileDialog_Exportar.ShowDialog() == DialogResult.OK)
                {
                    var opts = new HtmlExportOptions();
                    // HTML and MHT declare a UTF-8 character set. RemoveSecondarySymbols is turned
                    // off in both, so the export keeps those symbols.
                    opts.CharacterSet = "UTF-8";
                    opts.RemoveSecondarySymbols = false;

                    if (CALTARIX_GridView_Controlado != null)
                    {
                        CALTARIX_GridView_Controlado.ExportToHtml(this.saveFileDialog_Exportar.FileName, opts);

                    }
                    else if (myTreeList_Controlado != null)
                    {
                        myTreeList_Controlado.ExportToHtml(this.saveFileDialog_Exportar.FileName, opts);

                    }
                    else if (myPivotGridControl_Controlado != null)
                    {
                        myPivotGridControl_Controlado.ExportToHtml(this.saveFileDialog_Exportar.FileName, opts);

                    }

                    CALTARIX_Apos_Clique_Botao?.Invoke(sender, e);
                }

            }
            else if (sTAG == "MHT")
            {
                CALTARIXOpcoesGridView_Clique_BotaoEventArgs e = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Exportar_MHT);
                CALTARIX_Antes_Clique_Botao?.Invoke(sender, e);

                if (e.Cancelar)
                {
                    return;
                }

                this.saveFileDialog_Exportar.Filter = "Arquivo MHT | *.mht";
                this.saveFileDialog_Exportar.DefaultExt = "mht";
                this.saveFileDialog_Exportar.FileName = "exportacao.mht";

                if (this.saveFileDialog_Exportar.ShowDialog() == DialogResult.OK)
                {

                    var opts = new MhtExportOptions();
                    opts.CharacterSet = "UTF-8";
                    opts.RemoveSecondarySymbols = false;

                    if (CALTARIX_GridView_Controlado != null)
                    {
                        CALTARIX_GridView_Controlado.ExportToMht(this.saveFileDialog_Exportar.FileName, opts);

                    }
                    else if (myTreeList_Controlado != null)
                    {
                        myTreeList_Controlado.ExportToMht(this.saveFileDialog_Exportar.FileName, opts);

                    }
                    else if (myPivotGridControl_Controlado != null)
                    {
                        myPivotGridControl_Controlado.ExportToMht(this.saveFileDialog_Exportar.FileName, opts);

                    }

                    CALTARIX_Apos_Clique_Botao?.Invoke(sender, e);
                }

            }
            else if (sTAG == "PNG")
            {
                CALTARIXOpcoesGridView_Clique_BotaoEventArgs e = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Exportar_PNG);
                CALTARIX_Antes_Clique_Botao?.Invoke(sender, e);

                if (e.Cancelar)
                {
                    return;
                }

                this.saveFileDialog_Exportar.Filter = "Arquivo PNG | *.png";
                this.saveFileDialog_Exportar.DefaultExt = "png";
                this.saveFileDialog_Exportar.FileName = "exportacao.png";

                if (this.saveFileDialog_Exportar.ShowDialog() == DialogResult.OK)
                {
                    var opts = new ImageExportOptions();
                    opts.Format = System.Drawing.Imaging.ImageFormat.Png;

                    if (CALTARIX_GridView_Controlado != null)
                    {
                        // The grid view has no ExportToImage in this code path. The generic Export
                        // call with ExportTarget.Image writes the PNG using the options given
                        // above.
                        CALTARIX_GridView_Controlado.Export(ExportTarget.Image, this.saveFileDialog_Exportar.FileName, opts);

                    }
                    else if (myTreeList_Controlado != null)
                    {
                        // For a tree list the PNG branch only shows a warning, and no file is
                        // written. The after event is still raised below, because the dialog
                        // returned OK.
                        BriveVan.Global.GlobalUtil.Mensagem.Exibir_Aviso("O componente não suporta exportações para este formato, escolha outro compatível.");

                    }
                    else if (myPivotGridControl_Controlado != null)
                    {
                        myPivotGridControl_Controlado.ExportToImage(this.saveFileDialog_Exportar.FileName, opts);

                    }

                    CALTARIX_Apos_Clique_Botao?.Invoke(sender, e);
                }

            }
            else if (sTAG == "RTF")
            {
                CALTARIXOpcoesGridView_Clique_BotaoEventArgs e = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Exportar_RTF);
                CALTARIX_Antes_Clique_Botao?.Invoke(sender, e);

                if (e.Cancelar)
                {
                    return;
                }

                this.saveFileDialog_Exportar.Filter = "Arquivo RTF | *.rtf";
                this.saveFileDialog_Exportar.DefaultExt = "rtf";
                this.saveFileDialog_Exportar.FileName = "exportacao.rtf";

                if (this.saveFileDialog_Exportar.ShowDialog() == DialogResult.OK)
                {
                    // RTF is exported with library defaults, and no options object is built.
                    if (CALTARIX_GridView_Controlado != null)
                    {
                        CALTARIX_GridView_Controlado.ExportToRtf(this.saveFileDialog_Exportar.FileName);

                    }
                    else if (myTreeList_Controlado != null)
                    {
                        myTreeList_Controlado.ExportToRtf(this.saveFileDialog_Exportar.FileName);

                    }
                    else if (myPivotGridControl_Controlado != null)
                    {
                        myPivotGridControl_Controlado.ExportToRtf(this.saveFileDialog_Exportar.FileName);

                    }

                    CALTARIX_Apos_Clique_Botao?.Invoke(sender, e);
                }

            }
            else if (sTAG == "TXT")
            {
                CALTARIXOpcoesGridView_Clique_BotaoEventArgs e = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Exportar_TXT);
                CALTARIX_Antes_Clique_Botao?.Invoke(sender, e);

                if (e.Cancelar)
                {
                    return;
                }

                this.saveFileDialog_Exportar.Filter = "Arquivo TXT | *.txt";
                this.saveFileDialog_Exportar.DefaultExt = "txt";
                this.saveFileDialog_Exportar.FileName = "exportacao.txt";

                if (this.saveFileDialog_Exportar.ShowDialog() == DialogResult.OK)
                {
                    var opts = new TextExportOptions();
                    opts.Encoding = Encoding.Unicode;

                    if (CALTARIX_GridView_Controlado != null)
                    {
                        CALTARIX_GridView_Controlado.ExportToText(this.saveFileDialog_Exportar.FileName, opts);

                    }
                    else if (myTreeList_Controlado != null)
                    {
                        myTreeList_Controlado.ExportToText(this.saveFileDialog_Exportar.FileName, opts);

                    }
                    else if (myPivotGridControl_Controlado != null)
                    {
                        myPivotGridControl_Controlado.ExportToText(this.saveFileDialog_Exportar.FileName, opts);

                    }

                    CALTARIX_Apos_Clique_Botao?.Invoke(sender, e);
                }

            }
            else if (sTAG == "XLSX")
            {
                CALTARIXOpcoesGridView_Clique_BotaoEventArgs e = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Exportar_XLSX);
                CALTARIX_Antes_Clique_Botao?.Invoke(sender, e);

                if (e.Cancelar)
                {
                    return;
                }

                this.saveFileDialog_Exportar.Filter = "Arquivo XLSX | *.xlsx";
                this.saveFileDialog_Exportar.DefaultExt = "xlsx";
                this.saveFileDialog_Exportar.FileName = "exportacao.xlsx";

                if (this.saveFileDialog_Exportar.ShowDialog() == DialogResult.OK)
                {
                    var opts = new XlsxExportOptions();
                    // The XLSX sheet is written without grid lines, under a fixed sheet name, as a
                    // single file.
                    opts.ShowGridLines = false;
                    opts.SheetName = "Página 1";
                    // TextExportMode.Value writes the cell values rather than their display text,
                    // so numbers and dates reach the spreadsheet as typed values instead of
                    // formatted strings.
                    opts.TextExportMode = TextExportMode.Value;
                    opts.ExportMode = XlsxExportMode.SingleFile;

                    if (CALTARIX_GridView_Controlado != null)
                    {
                        // Print styles are switched off on the grid view before export, so the
                        // output uses the view's own appearance. The setting is not restored
                        // afterwards and stays in effect for later prints.
                        CALTARIX_GridView_Controlado.OptionsPrint.UsePrintStyles = false;
                        CALTARIX_GridView_Controlado.ExportToXlsx(this.saveFileDialog_Exportar.FileName, opts);

                    }
                    else if (myTreeList_Controlado != null)
                    {
                        myTreeList_Controlado.ExportToXlsx(this.saveFileDialog_Exportar.FileName, opts);

                    }
                    else if (myPivotGridControl_Controlado != null)
                    {
                        myPivotGridControl_Controlado.ExportToXlsx(this.saveFileDialog_Exportar.FileName, opts);

                    }

                    CALTARIX_Apos_Clique_Botao?.Invoke(sender, e);
                }

            }
        }

        /// <summary>
        /// Recomputes the size of the control and of its button panel. It sums the widths of the
        /// visible SimpleButton children and adds 4, and the height is the fixed panel height.
        /// Inside a LayoutControl the control keeps the width that the layout gave it, and only its
        /// height changes. Elsewhere the control shrinks to the panel width. The panel is then
        /// right-aligned. Example: visible buttons of 80, 90 and 100 give 274. With a width of 400
        /// in a LayoutControl, the panel sits at x = 126. Outside one, the width becomes 274 and x
        /// = 0.
        /// </summary>
        public void CALTARIX_Atualizar_Tamanho()
        {
            int iLargura_Maxima = 0;

            // Returns early while the control is hidden. OnVisibleChanged redoes the work once the
            // control is shown.
            if (!this.Visible)
            {
                return;
            }

            foreach (Control objControle in this.panelControl_Fundo.Controls)
            {
                // Only SimpleButton instances that are visible add to the width. Other child types
                // in the panel are not measured.
                if (objControle is SimpleButton
                    && objControle.Visible)
                {
                    iLargura_Maxima += objControle.Size.Width;
                }
            }

            iLargura_Maxima += 4;

            this.panelControl_Fundo.Size = new Size(iLargura_Maxima, cntAltura_Painel);

            if (this.Parent is DevExpress.XtraLayout.LayoutControl)
            {
                this.Size = new Size(this.Width, this.panelControl_Fundo.Size.Height);

            }
            else
            {
                this.Size = new Size(iLargura_Maxima, this.panelControl_Fundo.Size.Height);
            }

            // Math.Max keeps the panel from getting a negative x. If the layout makes the control
            // narrower than the buttons need, the panel starts at 0, and its right end runs past
            // the control's edge.
            this.panelControl_Fundo.Location = new Point(Math.Max(0, this.Width - iLargura_Maxima), 0);
        }

        /// <summary>
        /// The base call comes first so that Visible already holds the new state when the size is
        /// recomputed.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            CALTARIX_Atualizar_Tamanho();
        }

        #region Layouts do Componente

        /// <summary>
        /// Fixed height in pixels used for both the panel and the control.
        /// </summary>
        private const int cntAltura_Painel = 32;
        private const int cntBorda_Lateral = 2;
        /// <summary>
        /// Key that scopes saved layouts in the database. It stays Guid.Empty until
        /// CALTARIX_Carregar_Layouts sets it, and the layout manager refuses to open while it is
        /// empty.
        /// </summary>
        private Guid myComponente_Id;
        private DevExpress.XtraGrid.Views.Grid.GridView myGridView_Controlado;
        private DevExpress.XtraTreeList.TreeList myTreeList_Controlado;
        private PivotGridControl myPivotGridControl_Controlado;

        /// <summary>
        /// Snapshot of the controlled control's layout as it was when data first arrived. It is
        /// used for the system default entry. An empty stream means no snapshot has been taken yet.
        /// The three DataSourceChanged handlers share this stream, so the first control that gets
        /// data fills it and later controls do not.
        /// </summary>
        private MemoryStream myMemoryStream_Layout_Padrao_Sistema = new MemoryStream();
        /// <summary>
        /// Saved layouts from the last load. The list is replaced, not cleared, on each call to
        /// CALTARIX_Carregar_Layouts.
        /// </summary>
        private List<CALTARIXOpcoesGridView_Layout> myLayouts = new List<CALTARIXOpcoesGridView_Layout>();
        /// <summary>
        /// The layout marked as default that belongs to the signed-in user. It is applied
        /// automatically when the system snapshot is taken, and it is null when there is none.
        /// </summary>
        private CALTARIXOpcoesGridView_Layout myLayout_Padrao_Usuario;
        /// <summary>
        /// Set after the first successful Editar click on a grid view. Later clicks skip the setup
        /// step.
        /// </summary>
        private bool _Comando_Edicao_Efetuado;
        private string[] _CALTARIX_Definir_Campos_Editaveis_Campos;
        private Control myControlPainelFiltro;
        /// <summary>
        /// Re-entrancy guard. While it is true, SelectedIndexChanged and both CheckedChanged
        /// handlers ignore changes, so changes made by code do not reapply a layout or write to the
        /// database.
        /// </summary>
        private bool myOn_ComboBoxEdit_Layout_SelectedIndexChanged = false;
        private const bool cntUsar_Gerenciador_Layouts = true;
        /// <summary>
        /// Saved layout currently shown on the control, or null when the system snapshot (or no
        /// layout) is in effect.
        /// </summary>
        private CALTARIXOpcoesGridView_Layout myLayout_Aplicado;

        public CALTARIXOpcoesGridView()
        {
            // InitializeComponent must run first, because Inicializar_Componentes sets tags, texts
            // and states on the controls that the designer creates.
            this.InitializeComponent();
            this.Inicializar_Componentes();

            // Keeps the button panel right-aligned, and recomputes the height, whenever the host
            // resizes the control.
            this.Resize += (s, ee) => CALTARIX_Atualizar_Tamanho();

            this.simpleButton_Ampliar_Reduzir.Click += SimpleButton_Ampliar_Reduzir_Click;
            this.simpleButton_Imprimir.Click += simpleButton_Imprimir_Click;
            this.simpleButton_Colunas.Click += simpleButton_Colunas_Click;
            this.simpleButton_Recolher.Click += simpleButton_Recolher_Click;
            this.simpleButton_Expandir.Click += simpleButton_Expandir_Click;
            this.simpleButton_Marcar.Click += simpleButton_Marcar_Click;
            this.simpleButton_Desmarcar.Click += simpleButton_Desmarcar_Click;
            this.simpleButton_Editar.Click += SimpleButton_Editar_Click;
            // The refresh button skips the before and after click events. It only raises
            // CALTARIX_Atualizar_Grid for the host to reload its data.
            this.simpleButton_Atualizar_Grid.Click += (s, e) => CALTARIX_Atualizar_Grid?.Invoke(this, new CALTARIX_Atualizar_GridEventArgs());
            this.simpleButton_Layout_Salvar_Arquivo.Click += SimpleButton_Layout_Salvar_Arquivo_Click;
            this.simpleButton_Layout_Carregar.Click += SimpleButton_Layout_Carregar_Click;
            this.simpleButton_Layout_Salvar_Repositorio.Click += SimpleButton_Layout_Salvar_Repositorio_Click;
            this.simpleButton_Layout_Excluir.Click += SimpleButton_Layout_Excluir_Click;

            // The designer attaches the layout popup to this button. Clearing DropDownControl here
            // makes a click open the layout manager dialog instead.
            this.dropDownButton_Layout.DropDownControl = null;
            this.dropDownButton_Layout.Click += (s, e) => Abrir_Gerenciador_Layouts();

            this.barButtonItem_Exportar_CSV.ItemClick += BarButtonItem_Exportar_ItemClick;
            this.barButtonItem_Exportar_PDF.ItemClick += BarButtonItem_Exportar_ItemClick;
            this.barButtonItem_Exportar_HTML.ItemClick += BarButtonItem_Exportar_ItemClick;
            this.barButtonItem_Exportar_MHT.ItemClick += BarButtonItem_Exportar_ItemClick;
            this.barButtonItem_Exportar_PNG.ItemClick += BarButtonItem_Exportar_ItemClick;
            this.barButtonItem_Exportar_RTF.ItemClick += BarButtonItem_Exportar_ItemClick;
            this.barButtonItem_Exportar_TXT.ItemClick += BarButtonItem_Exportar_ItemClick;
            this.barButtonItem_Exportar_XLSX.ItemClick += BarButtonItem_Exportar_ItemClick;

            this.comboBoxEdit_Layout.SelectedIndexChanged += ComboBoxEdit_Layout_SelectedIndexChanged;
            // Closing the popup resets the selection to -1. Through SelectedIndexChanged this
            // disables the delete button and both check edits, without changing the applied
            // layout.
            this.popupControlContainer_Layout.CloseUp += (s, ee) =>
            {
                this.comboBoxEdit_Layout.SelectedIndex = -1;
            };

            // Toggles whether the selected saved layout is public. It ignores changes made by code
            // and indices 0 (system default) and -1. After the database update, the list is
            // reloaded and the same index is selected again under the guard, so the layout is not
            // applied a second time.
            this.checkEdit_Layout_Global.CheckedChanged += (s, e) =>
            {
                if (myOn_ComboBoxEdit_Layout_SelectedIndexChanged || this.comboBoxEdit_Layout.SelectedIndex <= 0) return;

                // Index 0 was excluded above, so the selected item here is a saved layout object,
                // not the default entry string.
                CALTARIXOpcoesGridView_Layout objSelecionado = comboBoxEdit_Layout.SelectedItem as CALTARIXOpcoesGridView_Layout;
                ConexaoSqlClient objConexao = null;

                try
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    clsGrid_Layout objLayout = new clsGrid_Layout(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                    {
                        ID = objSelecionado.ID
                    };
                    objLayout.Tornar_Publico(this.checkEdit_Layout_Global.Checked);

                    int iSelected = this.comboBoxEdit_Layout.SelectedIndex;

                    this.myOn_ComboBoxEdit_Layout_SelectedIndexChanged = true;

                    // Reloading rebuilds the combo items, so the selection is lost. It is put back
                    // by index on the next line.
                    CALTARIX_Carregar_Layouts(this.myComponente_Id, GlobalUtil.Logon.Usuario_Logado);
                    this.comboBoxEdit_Layout.SelectedIndex = iSelected;

                    this.myOn_ComboBoxEdit_Layout_SelectedIndexChanged = false;
                }
                catch (Exception)
                {

                }
                finally
                {
                    // The connection is closed only if it was created and is still open.
                    if (objConexao != null
                        && objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
            };

            // Same flow as the Global check edit, but it marks the selected layout as the user's
            // default through Tornar_Padrao.
            this.checkEdit_Layout_Padrao.CheckedChanged += (s, e) =>
            {
                if (myOn_ComboBoxEdit_Layout_SelectedIndexChanged || this.comboBoxEdit_Layout.SelectedIndex <= 0) return;

                CALTARIXOpcoesGridView_Layout objSelecionado = comboBoxEdit_Layout.SelectedItem as CALTARIXOpcoesGridView_Layout;
                ConexaoSqlClient objConexao = null;

                try
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    clsGrid_Layout objLayout = new clsGrid_Layout(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                    {
                        ID = objSelecionado.ID
                    };
                    objLayout.Tornar_Padrao(this.checkEdit_Layout_Padrao.Checked);

                    int iSelected = this.comboBoxEdit_Layout.SelectedIndex;

                    this.myOn_ComboBoxEdit_Layout_SelectedIndexChanged = true;

                    CALTARIX_Carregar_Layouts(this.myComponente_Id, GlobalUtil.Logon.Usuario_Logado);
                    this.comboBoxEdit_Layout.SelectedIndex = iSelected;

                    this.myOn_ComboBoxEdit_Layout_SelectedIndexChanged = false;
                }
                catch (Exception)
                {

                }
                finally
                {
                    if (objConexao != null
                        && objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
            };
        }

        /// <summary>
        /// Runs from the property setter and on each DataSourceChanged event. It acts only once,
        /// when data is present and no snapshot exists. Later data source changes leave both the
        /// snapshot and the applied layout as they are.
        /// </summary>
        private void TreeList_Controlado_DataSourceChanged(object sender, EventArgs e)
        {
            if (myTreeList_Controlado.DataSource != null
                && this.myMemoryStream_Layout_Padrao_Sistema.Length == 0)
            {
                myTreeList_Controlado.SaveLayoutToStream(this.myMemoryStream_Layout_Padrao_Sistema);
                // The stream is rewound so that later reads and restores start at the beginning of
                // the saved layout.
                this.myMemoryStream_Layout_Padrao_Sistema.Seek(0, SeekOrigin.Begin);

                // The user's default layout is applied only here, when the snapshot is taken.
                // CALTARIX_Carregar_Layouts must therefore run before the controlled control
                // receives its data. If the data source is already set, the stream is no longer
                // empty and the user default is never applied automatically.
                if (this.myLayout_Padrao_Usuario != null)
                {
                    _Carregar_Layout(this.myLayout_Padrao_Usuario);
                }

                // The layout button starts disabled in Inicializar_Componentes. It becomes usable
                // only after a system snapshot exists to fall back on.
                this.dropDownButton_Layout.Enabled = true;
            }
        }

        /// <summary>
        /// Pivot version of the snapshot handler, with the same once-only condition and the same
        /// user-default step.
        /// </summary>
        private void PivotGridControl_Controlado_DataSourceChanged(object sender, EventArgs e)
        {
            if (myPivotGridControl_Controlado.DataSource != null
                && this.myMemoryStream_Layout_Padrao_Sistema.Length == 0)
            {
                myPivotGridControl_Controlado.SaveLayoutToStream(this.myMemoryStream_Layout_Padrao_Sistema);
                this.myMemoryStream_Layout_Padrao_Sistema.Seek(0, SeekOrigin.Begin);

                if (this.myLayout_Padrao_Usuario != null)
                {
                    _Carregar_Layout(this.myLayout_Padrao_Usuario);
                }

                this.dropDownButton_Layout.Enabled = true;
            }
        }

        /// <summary>
        /// Grid view version of the snapshot handler, with the same once-only condition and the
        /// same user-default step.
        /// </summary>
        private void GridView_Controlado_DataSourceChanged(object sender, EventArgs e)
        {
            if (myGridView_Controlado.DataSource != null
                && this.myMemoryStream_Layout_Padrao_Sistema.Length == 0)
            {
                myGridView_Controlado.SaveLayoutToStream(this.myMemoryStream_Layout_Padrao_Sistema); ;
                this.myMemoryStream_Layout_Padrao_Sistema.Seek(0, SeekOrigin.Begin);

                if (this.myLayout_Padrao_Usuario != null)
                {
                    _Carregar_Layout(this.myLayout_Padrao_Usuario);
                }

                this.dropDownButton_Layout.Enabled = true;
            }
        }

        private void SimpleButton_Ampliar_Reduzir_Click(object sender, EventArgs e)
        {
            if (this.myControlPainelFiltro == null)
            {
                return;
            }

            // Hiding the filter panel shows the refresh button, and showing the panel hides it, so
            // exactly one of the two is visible. The button does nothing until
            // CALTARIX_Setar_Painel_Filtro has supplied a panel.
            if (this.myControlPainelFiltro.Visible)
            {
                // The button's image and caption switch between the two resource pairs so that
                // they match the panel's new state.
                this.simpleButton_Ampliar_Reduzir.ImageOptions.SvgImage = this.svgImageCollection["ChevronDown.svg"];
                this.simpleButton_Ampliar_Reduzir.Text = Idioma.EVRANOOpcoesGridView_Reduzir;

                this.myControlPainelFiltro.Visible = false;
                this.simpleButton_Atualizar_Grid.Visible = true;

            }
            else
            {
                this.simpleButton_Ampliar_Reduzir.ImageOptions.SvgImage = this.svgImageCollection["ChevronUp.svg"];
                this.simpleButton_Ampliar_Reduzir.Text = Idioma.EVRANOOpcoesGridView_Ampliar;

                this.myControlPainelFiltro.Visible = true;
                this.simpleButton_Atualizar_Grid.Visible = false;
            }

            // The refresh button's visibility has just changed, so the button widths are summed
            // again.
            CALTARIX_Atualizar_Tamanho();
        }

        /// <summary>
        /// Applies only to a grid view, and only on the first click that is not cancelled. It makes
        /// the view editable, selects all text on entering an editor, and limits editing to the
        /// fields given to CALTARIX_Definir_Campos_Editaveis. The data is then refreshed. Later
        /// clicks still raise both events but change nothing.
        /// </summary>
        private void SimpleButton_Editar_Click(object sender, EventArgs e)
        {
            CALTARIXOpcoesGridView_Clique_BotaoEventArgs ee = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Editar);
            CALTARIX_Antes_Clique_Botao?.Invoke(sender, ee);

            if (ee.Cancelar)
            {
                return;
            }

            if (myGridView_Controlado != null
                && !_Comando_Edicao_Efetuado)
            {
                myGridView_Controlado.OptionsBehavior.Editable = true;
                myGridView_Controlado.OptionsBehavior.AutoSelectAllInEditor = true;
                // The field list comes from CALTARIX_Definir_Campos_Editaveis. If that method was
                // never called, the stored array is still null here.
                myGridView_Controlado.CALTARIX_Definir_Campos_Editaveis(_CALTARIX_Definir_Campos_Editaveis_Campos);
                myGridView_Controlado.RefreshData();
                _Comando_Edicao_Efetuado = true;
            }

            CALTARIX_Apos_Clique_Botao?.Invoke(sender, ee);
        }

        private void SimpleButton_Layout_Salvar_Repositorio_Click(object sender, EventArgs e)
        {
            // The popup is closed first, so the name prompt opens over the form and not over the
            // popup.
            this.popupControlContainer_Layout.HidePopup();

            string sNome = string.Empty;
            var objForms = new CALTARIXFormularios.CALTARIXFormularios();

            // Returns if the user cancels the name prompt. Nothing is captured or saved in that
            // case.
            if (!objForms.CALTARIX_Exibir_Janela_TextEdit("Salvar Layout", "Indique um nome para o layout que seja curto, amigável e facilite sua localização para uso posterior.", true, ref sNome, false))
            {
                return;
            }

            var objLayout = new CALTARIXOpcoesGridView_Layout();
            objLayout.Nome = sNome;

            try
            {
                // Captures the current layout of the first non-null control as a string. If this
                // fails, the method stops before opening a connection.
                objLayout.Conteudo = Capturar_Layout_Atual();
            }
            catch (Exception ex)
            {
                GlobalUtil.Mensagem.Exibir_Erro("Não foi possível salvar o layout devido ao erro abaixo:\n\n" + ex.Message);
                return;
            }

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // A new layout is always stored as private. It can be made public later through
                // the Global check edit.
                clsGrid_Layout objGrid_Layout = new clsGrid_Layout(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                {
                    Componente_ID = this.myComponente_Id.ToString(),
                    ID = objLayout.ID,
                    Nome = objLayout.Nome,
                    Layout = objLayout.Conteudo,
                    Publico = false
                };

                // A save error is shown to the user. The list is still reloaded below, so a
                // failed save simply leaves the new name missing from it.
                objGrid_Layout.Salvar();
            }
            catch (Exception ex)
            {
                GlobalUtil.Mensagem.Exibir_Erro("Não foi possível salvar o layout devido ao erro abaixo:\n\n" + ex.Message);
            }
            finally
            {
                // Fechar sits in its own try because objConexao stays null if the connection
                // constructor threw. The resulting exception is swallowed.
                try { objConexao.Fechar(); }
                catch { }
            }

            // Reloads from the database so that the new layout appears in the combo and in
            // myLayouts.
            CALTARIX_Carregar_Layouts(this.myComponente_Id, GlobalUtil.Logon.Usuario_Logado);

        }

        /// <summary>
        /// Loads a layout from an XML file into the first non-null control, in the order grid,
        /// pivot, tree. Note that this order differs from the export order. It leaves
        /// myLayout_Aplicado unchanged and does not raise CALTARIX_Layout_Aplicado.
        /// </summary>
        private void SimpleButton_Layout_Carregar_Click(object sender, EventArgs e)
        {
            this.openFileDialog_Abrir.AddExtension = true;
            this.openFileDialog_Abrir.InitialDirectory = Application.StartupPath;
            this.openFileDialog_Abrir.Title = "Carregar Layout a partir de Arquivo";
            this.openFileDialog_Abrir.Filter = "Arquivo de Layout | *.cpdlayout";
            this.openFileDialog_Abrir.DefaultExt = "cpdlayout";
            this.openFileDialog_Abrir.FileName = "meu layout.cpdlayout";

            if (this.openFileDialog_Abrir.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (myGridView_Controlado != null)
                    {
                        this.myGridView_Controlado.RestoreLayoutFromXml(this.openFileDialog_Abrir.FileName);

                    }
                    else if (myPivotGridControl_Controlado != null)
                    {
                        this.myPivotGridControl_Controlado.RestoreLayoutFromXml(this.openFileDialog_Abrir.FileName);

                    }
                    else if (myTreeList_Controlado != null)
                    {
                        this.myTreeList_Controlado.RestoreLayoutFromXml(this.openFileDialog_Abrir.FileName);
                    }

                    // The success message is shown even when no controlled control is set and
                    // nothing was loaded.
                    GlobalUtil.Mensagem.Exibir_Informacao("Layout carregado com sucesso.");

                }
                catch (Exception ex)
                {
                    GlobalUtil.Mensagem.Exibir_Erro("Não foi possível carregar o layout devido ao erro abaixo:\n\n" + ex.Message);
                }

            }
        }

        /// <summary>
        /// Writes the current layout of the first non-null control (grid, pivot, tree) to an XML
        /// file. It reuses the export dialog and resets that dialog's filter, extension and file
        /// name.
        /// </summary>
        private void SimpleButton_Layout_Salvar_Arquivo_Click(object sender, EventArgs e)
        {
            this.saveFileDialog_Exportar.AddExtension = true;
            this.saveFileDialog_Exportar.InitialDirectory = Application.StartupPath;
            this.saveFileDialog_Exportar.Title = "Salvar Layout em Arquivo";
            this.saveFileDialog_Exportar.Filter = "Arquivo de Layout | *.cpdlayout";
            this.saveFileDialog_Exportar.DefaultExt = "cpdlayout";
            this.saveFileDialog_Exportar.FileName = "meu layout.cpdlayout";

            if (this.saveFileDialog_Exportar.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (CALTARIX_GridView_Controlado != null)
                    {
                        this.CALTARIX_GridView_Controlado.SaveLayoutToXml(this.saveFileDialog_Exportar.FileName);

                    }
                    else if (myPivotGridControl_Controlado != null)
                    {
                        this.myPivotGridControl_Controlado.SaveLayoutToXml(this.saveFileDialog_Exportar.FileName);

                    }
                    else if (myTreeList_Controlado != null)
                    {
                        this.myTreeList_Controlado.SaveLayoutToXml(this.saveFileDialog_Exportar.FileName);

                    }

                    GlobalUtil.Mensagem.Exibir_Informacao("Layout salvo com sucesso. Para utilizá-lo, carregue no mesmo local ou consulta onde ele foi gerado.");

                }
                catch (Exception ex)
                {
                    GlobalUtil.Mensagem.Exibir_Erro("Não foi possível salvar o layout devido ao erro abaixo:\n\n" + ex.Message);
                }
            }
        }

        /// <summary>
        /// Deletes the selected saved layout. Indices -1 and 0 have nothing to delete, so the
        /// button is disabled and the method returns. The layout must belong to the session user
        /// and the deletion must be confirmed. After the database delete, the combo moves to the
        /// default entry and the deleted item is removed.
        /// </summary>
        private void SimpleButton_Layout_Excluir_Click(object sender, EventArgs e)
        {
            if (comboBoxEdit_Layout.SelectedIndex == -1
                || comboBoxEdit_Layout.SelectedIndex == 0)
            {
                this.simpleButton_Layout_Excluir.Enabled = false;
                return;
            }

            CALTARIXOpcoesGridView_Layout objLayout = comboBoxEdit_Layout.SelectedItem as CALTARIXOpcoesGridView_Layout;

            // Ownership is checked by comparing the session user ID with the layout's owner key.
            // Layouts shared by other users can be applied but not deleted.
            if (GlobalUtil.Sessao.Sessao_Atual.Usuario.ID != objLayout.Dono_Cuse_Fkey)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("Esse layout não pode ser excluído por pertencer a outro usuário.");
                return;
            }

            if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma exclusão do layout?") == GlobalUtil.Mensagem.WindowsDialogResult.No)
            {
                return;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                var objGrid_Layout = new clsGrid_Layout(GlobalUtil.Sessao.Sessao_Atual, objConexao)
                {
                    Componente_ID = this.myComponente_Id.ToString(),
                    ID = objLayout.ID
                };
                objGrid_Layout.Excluir();
            }
            catch (Exception ex)
            {
                GlobalUtil.Mensagem.Exibir_Erro("Não foi possível excluir o layout devido ao erro abaixo:\n\n" + ex.Message);
                // A failed delete returns here, so the combo keeps the item. The finally block
                // still runs first and closes the connection.
                return;
            }
            finally
            {
                try { objConexao.Fechar(); }
                catch { }
            }

            int iSelectedIndex = this.comboBoxEdit_Layout.SelectedIndex;
            // Selecting index 0 first runs SelectedIndexChanged, which restores the system
            // snapshot and disables the owner controls. The removal that follows is then not on
            // the selected item. myLayouts keeps the deleted entry until the next reload.
            this.comboBoxEdit_Layout.SelectedIndex = 0;

            this.comboBoxEdit_Layout.Properties.Items.RemoveAt(iSelectedIndex);
        }

        private void simpleButton_Desmarcar_Click(object sender, EventArgs e)
        {
            CALTARIXOpcoesGridView_Clique_BotaoEventArgs ee = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Desmarcar);
            CALTARIX_Antes_Clique_Botao?.Invoke(sender, ee);

            if (ee.Cancelar)
            {
                return;
            }

            // Runs only for a grid view with a column whose field name is "Sel". Values 0 to
            // DataRowCount - 1 are passed as row handles, and each cell is set to false.
            if (this.CALTARIX_GridView_Controlado != null
                && this.CALTARIX_GridView_Controlado.Columns.ColumnByFieldName("Sel") != null)
            {
                for (int i = 0; i < CALTARIX_GridView_Controlado.DataRowCount; i++)
                {
                    this.CALTARIX_GridView_Controlado.SetRowCellValue(i, "Sel", false);
                }
            }

            CALTARIX_Apos_Clique_Botao?.Invoke(sender, ee);
        }

        private void simpleButton_Marcar_Click(object sender, EventArgs e)
        {
            CALTARIXOpcoesGridView_Clique_BotaoEventArgs ee = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Marcar);
            CALTARIX_Antes_Clique_Botao?.Invoke(sender, ee);

            if (ee.Cancelar)
            {
                return;
            }

            // Same rule as Desmarcar: a grid view with a "Sel" column is required, and each handle
            // from 0 to DataRowCount - 1 is set to true.
            if (this.CALTARIX_GridView_Controlado != null
                && this.CALTARIX_GridView_Controlado.Columns.ColumnByFieldName("Sel") != null)
            {
                for (int i = 0; i < CALTARIX_GridView_Controlado.DataRowCount; i++)
                {
                    this.CALTARIX_GridView_Controlado.SetRowCellValue(i, "Sel", true);
                }
            }

            CALTARIX_Apos_Clique_Botao?.Invoke(sender, ee);
        }

        /// <summary>
        /// Unlike export, this checks each controlled control separately and expands every one that
        /// is set.
        /// </summary>
        private void simpleButton_Expandir_Click(object sender, EventArgs e)
        {
            CALTARIXOpcoesGridView_Clique_BotaoEventArgs ee = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Expandir);
            CALTARIX_Antes_Clique_Botao?.Invoke(sender, ee);

            if (ee.Cancelar)
            {
                return;
            }

            if (myGridView_Controlado != null)
            {
                myGridView_Controlado.ExpandAllGroups();

            }
            if (myTreeList_Controlado != null)
            {
                myTreeList_Controlado.ExpandAll();

            }
            if (myPivotGridControl_Controlado != null)
            {
                myPivotGridControl_Controlado.ExpandAll();
            }

            CALTARIX_Apos_Clique_Botao?.Invoke(sender, ee);
        }

        /// <summary>
        /// Collapses every assigned control, checking grid, tree and pivot in turn.
        /// </summary>
        private void simpleButton_Recolher_Click(object sender, EventArgs e)
        {
            CALTARIXOpcoesGridView_Clique_BotaoEventArgs ee = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Recolher);
            CALTARIX_Antes_Clique_Botao?.Invoke(sender, ee);

            if (ee.Cancelar)
            {
                return;
            }

            if (myGridView_Controlado != null)
            {
                myGridView_Controlado.CollapseAllGroups();

            }
            if (myTreeList_Controlado != null)
            {
                myTreeList_Controlado.CollapseAll();

            }
            if (myPivotGridControl_Controlado != null)
            {
                myPivotGridControl_Controlado.CollapseAll();

            }

            CALTARIX_Apos_Clique_Botao?.Invoke(sender, ee);
        }

        /// <summary>
        /// Opens a ribbon print preview for each assigned control in turn. Print styles or print
        /// appearance are turned off first, so the preview uses the on-screen look, and that
        /// setting stays in place after the preview closes.
        /// </summary>
        private void simpleButton_Imprimir_Click(object sender, EventArgs e)
        {
            CALTARIXOpcoesGridView_Clique_BotaoEventArgs ee = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Imprimir);
            CALTARIX_Antes_Clique_Botao?.Invoke(sender, ee);

            if (ee.Cancelar)
            {
                return;
            }

            if (myGridView_Controlado != null)
            {
                myGridView_Controlado.OptionsPrint.UsePrintStyles = false;
                myGridView_Controlado.ShowRibbonPrintPreview();

            }
            if (myTreeList_Controlado != null)
            {
                myTreeList_Controlado.OptionsPrint.UsePrintStyles = false;
                myTreeList_Controlado.ShowRibbonPrintPreview();

            }
            if (myPivotGridControl_Controlado != null)
            {
                myPivotGridControl_Controlado.OptionsPrint.UsePrintAppearance = false;
                myPivotGridControl_Controlado.ShowRibbonPrintPreview();

            }

            CALTARIX_Apos_Clique_Botao?.Invoke(sender, ee);
        }

        /// <summary>
        /// Opens the column customization window for the grid view and the tree list. A pivot grid
        /// gets no action here, although both events are still raised.
        /// </summary>
        private void simpleButton_Colunas_Click(object sender, EventArgs e)
        {
            CALTARIXOpcoesGridView_Clique_BotaoEventArgs ee = new CALTARIXOpcoesGridView_Clique_BotaoEventArgs(CALTARIXOpcoesGridView_Clique_BotaoEventArgs.eBotao.Colunas);
            CALTARIX_Antes_Clique_Botao?.Invoke(sender, ee);

            if (ee.Cancelar)
            {
                return;
            }

            if (myGridView_Controlado != null)
            {
                myGridView_Controlado.ShowCustomization();

            }
            if (myTreeList_Controlado != null)
            {
                myTreeList_Controlado.ShowCustomization();

            }

            CALTARIX_Apos_Clique_Botao?.Invoke(sender, ee);
        }

        /// <summary>
        /// Reacts to a layout choice in the combo. Index -1 only disables the delete button and the
        /// check edits. Index 0 does the same and then restores the system snapshot, if one exists.
        /// Any other index applies that saved layout and enables the owner controls only for the
        /// layout's owner. The guard stays set throughout, so setting Checked here does not trigger
        /// the database writes in the CheckedChanged handlers.
        /// </summary>
        private void ComboBoxEdit_Layout_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (this.myOn_ComboBoxEdit_Layout_SelectedIndexChanged)
            {
                return;
            }

            // Every exit path below resets the guard to false. An early return that skipped this
            // reset would leave the combo and both check edits unresponsive.
            this.myOn_ComboBoxEdit_Layout_SelectedIndexChanged = true;

            if (this.comboBoxEdit_Layout.SelectedIndex == -1)
            {
                this.simpleButton_Layout_Excluir.Enabled = false;

                this.checkEdit_Layout_Global.Checked = false;
                this.checkEdit_Layout_Global.Enabled = false;

                this.checkEdit_Layout_Padrao.Checked = false;
                this.checkEdit_Layout_Padrao.Enabled = false;

                this.myOn_ComboBoxEdit_Layout_SelectedIndexChanged = false;
                return;
            }

            if (this.comboBoxEdit_Layout.SelectedIndex == 0)
            {
                this.simpleButton_Layout_Excluir.Enabled = false;

                this.checkEdit_Layout_Global.Checked = false;
                this.checkEdit_Layout_Global.Enabled = false;

                this.checkEdit_Layout_Padrao.Checked = false;
                this.checkEdit_Layout_Padrao.Enabled = false;

                // With no snapshot taken yet there is nothing to restore, and myLayout_Aplicado is
                // left unchanged.
                if (this.myMemoryStream_Layout_Padrao_Sistema.Length == 0)
                {
                    this.myOn_ComboBoxEdit_Layout_SelectedIndexChanged = false;
                    return;
                }

                this.Restaurar_Layout(this.myMemoryStream_Layout_Padrao_Sistema);
                // Null marks that the system default, not a saved layout, is now in effect.
                myLayout_Aplicado = null;

            }
            else
            {
                CALTARIXOpcoesGridView_Layout objLayout = this.comboBoxEdit_Layout.SelectedItem as CALTARIXOpcoesGridView_Layout;
                _Carregar_Layout(objLayout);

                if (GlobalUtil.Sessao.Sessao_Atual.Usuario.ID == objLayout.Dono_Cuse_Fkey)
                {
                    this.simpleButton_Layout_Excluir.Enabled = true;

                    this.checkEdit_Layout_Global.Enabled = true;
                    // The check boxes take the layout's stored flags, so they show its public and
                    // default state.
                    this.checkEdit_Layout_Global.Checked = objLayout.Layout_Publico;

                    this.checkEdit_Layout_Padrao.Enabled = true;
                    this.checkEdit_Layout_Padrao.Checked = objLayout.Layout_Padrao;

                }
                else
                {
                    this.simpleButton_Layout_Excluir.Enabled = false;

                    this.checkEdit_Layout_Global.Enabled = false;

                    this.checkEdit_Layout_Padrao.Enabled = false;
                }
            }

            this.myOn_ComboBoxEdit_Layout_SelectedIndexChanged = false;
        }

        /// <summary>
        /// Turns the stored layout text back into a stream using UTF-8, the encoding that
        /// Capturar_Layout_Atual reads with by default. It restores that stream and records the
        /// layout as applied. A restore error is shown by Restaurar_Layout, and the layout is still
        /// recorded.
        /// </summary>
        private void _Carregar_Layout(CALTARIXOpcoesGridView_Layout layout)
        {
            var myMemoryStream_Layout = new MemoryStream(Encoding.UTF8.GetBytes(layout.Conteudo));
            this.Restaurar_Layout(myMemoryStream_Layout);
            myLayout_Aplicado = layout;
        }

        /// <summary>
        /// Read-only access to the layout key set by CALTARIX_Carregar_Layouts, kept within the
        /// assembly.
        /// </summary>
        internal Guid Componente_Id
        {
            get { return myComponente_Id; }
        }

        /// <summary>
        /// The saved layout currently applied, or null for the system default.
        /// </summary>
        internal CALTARIXOpcoesGridView_Layout Layout_Aplicado
        {
            get { return myLayout_Aplicado; }
        }

        private void Abrir_Gerenciador_Layouts()
        {
            // The manager needs the component key set by CALTARIX_Carregar_Layouts. Before that, a
            // click does nothing.
            if (myComponente_Id == Guid.Empty)
            {
                return;
            }

            // The manager form is shown modally and is given this control. Any exception it throws
            // is passed to the application's error handler rather than shown here.
            try
            {
                using (frmGerenciar_Layouts objForm = new frmGerenciar_Layouts(this))
                {
                    objForm.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                GlobalUtil.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Serializes the layout of the first non-null control (grid, pivot, tree) into a memory
        /// stream and reads it back as text. StreamReader detects the encoding from a byte-order
        /// mark and uses UTF-8 otherwise. If no control is set, the stream is empty and an empty
        /// string is returned.
        /// </summary>
        internal string Capturar_Layout_Atual()
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                if (myGridView_Controlado != null)
                {
                    myGridView_Controlado.SaveLayoutToStream(memoryStream);

                }
                else if (myPivotGridControl_Controlado != null)
                {
                    myPivotGridControl_Controlado.SaveLayoutToStream(memoryStream);

                }
                else if (myTreeList_Controlado != null)
                {
                    myTreeList_Controlado.SaveLayoutToStream(memoryStream);
                }

                memoryStream.Seek(0, SeekOrigin.Begin);

                using (StreamReader reader = new StreamReader(memoryStream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Returns the system snapshot as text, or an empty string when none has been taken. The
        /// stream is rewound before and after the read, and leaveOpen keeps it alive, because
        /// Restaurar_Layout reuses the same stream later.
        /// </summary>
        internal string Conteudo_Layout_Padrao_Sistema()
        {
            if (myMemoryStream_Layout_Padrao_Sistema.Length == 0)
            {
                return string.Empty;
            }

            myMemoryStream_Layout_Padrao_Sistema.Seek(0, SeekOrigin.Begin);

            string content;
            using (StreamReader reader = new StreamReader(myMemoryStream_Layout_Padrao_Sistema, Encoding.UTF8, true, 1024, leaveOpen: true))
            {
                content = reader.ReadToEnd();
            }

            myMemoryStream_Layout_Padrao_Sistema.Seek(0, SeekOrigin.Begin);

            return content;

        }

        /// <summary>
        /// Applies a saved layout, or, when given null, the system snapshot. With null and no
        /// snapshot taken, Restaurar_Layout does nothing, but myLayout_Aplicado is still cleared.
        /// </summary>
        internal void Aplicar_Layout(CALTARIXOpcoesGridView_Layout layout)
        {
            if (layout == null)
            {
                Restaurar_Layout(myMemoryStream_Layout_Padrao_Sistema);
                myLayout_Aplicado = null;
                return;
            }

            _Carregar_Layout(layout);
        }

        /// <summary>
        /// Points the applied layout at the entry with this ID in the current list. If no entry
        /// matches, FirstOrDefault gives null.
        /// </summary>
        internal void Marcar_Layout_Aplicado(string sID)
        {
            myLayout_Aplicado = myLayouts.FirstOrDefault(l => l.ID == sID);
        }

        /// <summary>
        /// Reloads the layouts using the stored key and the signed-in user. It throws if no key has
        /// been set yet.
        /// </summary>
        internal void Recarregar_Layouts()
        {
            CALTARIX_Carregar_Layouts(this.myComponente_Id, GlobalUtil.Logon.Usuario_Logado);
        }

        private void BarButtonItem_Exportar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The Tag strings are set in Inicializar_Componentes. An item without a Tag would make
            // ToString throw a NullReferenceException here.
            _Exportar(sender, e.Item.Tag.ToString());
        }

        /// <summary>
        /// Raised by the refresh button so the host can reload its data. This control does not
        /// refresh anything itself.
        /// </summary>
        public event EventHandler<CALTARIX_Atualizar_GridEventArgs> CALTARIX_Atualizar_Grid;

        /// <summary>
        /// Raised by Restaurar_Layout after a layout has been restored without error, including a
        /// restore of the system snapshot.
        /// </summary>
        public event EventHandler CALTARIX_Layout_Aplicado;

        private void Inicializar_Componentes()
        {
            this.panelControl_Fundo.Location = new Point(0, 0);

            // Disabled until a snapshot exists. One of the DataSourceChanged handlers enables it.
            this.dropDownButton_Layout.Enabled = false;

            // The toolbar buttons cannot take focus, so a click does not pull focus or an active
            // editor out of the controlled grid.
            this.simpleButton_Ampliar_Reduzir.AllowFocus = false;
            this.simpleButton_Ampliar_Reduzir.Text = Idioma.EVRANOOpcoesGridView_Ampliar;

            this.simpleButton_Expandir.AllowFocus = false;
            this.simpleButton_Colunas.AllowFocus = false;
            this.simpleButton_Desmarcar.AllowFocus = false;
            this.simpleButton_Imprimir.AllowFocus = false;
            this.simpleButton_Editar.AllowFocus = false;
            this.simpleButton_Marcar.AllowFocus = false;
            this.simpleButton_Processar.AllowFocus = false;
            this.simpleButton_Recolher.AllowFocus = false;

            // These strings must equal the literals tested in _Exportar and the names of
            // eFormato_Exportacao. CALTARIX_Exportar passes Formato.ToString() into the same
            // comparison.
            this.barButtonItem_Exportar_PDF.Tag = "PDF";
            this.barButtonItem_Exportar_CSV.Tag = "CSV";
            this.barButtonItem_Exportar_HTML.Tag = "HTML";
            this.barButtonItem_Exportar_MHT.Tag = "MHT";
            this.barButtonItem_Exportar_PNG.Tag = "PNG";
            this.barButtonItem_Exportar_RTF.Tag = "RTF";
            this.barButtonItem_Exportar_TXT.Tag = "TXT";
            this.barButtonItem_Exportar_XLSX.Tag = "XLSX";

            this.simpleButton_Layout_Excluir.Enabled = false;
            this.checkEdit_Layout_Global.Enabled = false;
            this.checkEdit_Layout_Padrao.Enabled = false;
            // myLayouts is still empty at this point, so the combo holds only the default entry.
            this.Carregar_ComboBoxEdit_Layout();

            this.CALTARIX_Atualizar_Tamanho();
        }

        /// <summary>
        /// Restores a stream into the first non-null control (grid, pivot, tree) and raises
        /// CALTARIX_Layout_Aplicado. A null or empty stream is ignored. Errors become a warning.
        /// The finally block rewinds the stream in every case, which lets the system snapshot be
        /// restored again and again.
        /// </summary>
        private void Restaurar_Layout(MemoryStream myMemoryStream_Layout)
        {
            if (myMemoryStream_Layout != null
                && myMemoryStream_Layout.Length > 0)
            {
                try
                {
                    if (myGridView_Controlado != null)
                    {
                        myGridView_Controlado.RestoreLayoutFromStream(myMemoryStream_Layout);


                    }
                    else if (myPivotGridControl_Controlado != null)
                    {
                        myPivotGridControl_Controlado.RestoreLayoutFromStream(myMemoryStream_Layout);

                    }
                    else if (myTreeList_Controlado != null)
                    {
                        myTreeList_Controlado.RestoreLayoutFromStream(myMemoryStream_Layout);
                    }

                    // Raised even when no controlled control is set, because the chain above may
                    // match nothing.
                    this.CALTARIX_Layout_Aplicado?.Invoke(this, EventArgs.Empty);

                }
                catch (Exception ex)
                {
                    GlobalUtil.Mensagem.Exibir_Aviso("Não foi possível aplicar o layout\n\n" + ex.Message);
                    return;

                }
                finally
                {
                    myMemoryStream_Layout.Seek(0, SeekOrigin.Begin);
                }
            }
        }

        /// <summary>
        /// Item 0 is the localized default entry, and each saved layout follows in myLayouts order.
        /// Combo index i above 0 therefore maps to myLayouts[i - 1], which is why every handler
        /// treats 0 as the system default.
        /// </summary>
        private void Carregar_ComboBoxEdit_Layout()
        {
            this.comboBoxEdit_Layout.Properties.Items.Clear();

            this.comboBoxEdit_Layout.Properties.Items.Add(Idioma.EVRANOOpcoesGridView_comboBoxEdit_Layout_Padrao);
            foreach (CALTARIXOpcoesGridView_Layout objLayout in myLayouts)
            {
                this.comboBoxEdit_Layout.Properties.Items.Add(objLayout);
            }

        }

        /// <summary>
        /// Returns the live list. It is replaced on every reload, so hold no reference across calls
        /// to CALTARIX_Carregar_Layouts.
        /// </summary>
        public List<CALTARIXOpcoesGridView_Layout> Pegar_Layouts()

        {
            return myLayouts;
        }

        /// <summary>
        /// Loads the layouts visible to the user for this component key. The key is stored, the
        /// list and the user default are reset, and each returned row becomes a layout object. It
        /// then re-links the applied layout, rebuilds the combo and shows the layout button.
        /// Database errors are swallowed, which leaves only the rows read before the failure.
        /// Example: rows A (default, owned by the current user) and B (another user's public
        /// layout) give combo [default, A, B] and set the user default to A.
        /// </summary>
        public void CALTARIX_Carregar_Layouts(Guid objComponente_Id, clsUsuario objUsuario)
        {
            // An empty key is rejected before any field is changed, so the previous layouts and
            // key stay in place.
            if (objComponente_Id == Guid.Parse("00000000-0000-0000-0000-000000000000"))
            {
                throw new Exception("Forneça uma Chave/ID de layout válida.");
            }

            myComponente_Id = objComponente_Id;

            myLayouts = new List<CALTARIXOpcoesGridView_Layout>();
            myLayout_Padrao_Usuario = null;

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_CALTARIXOpcoesGridView_CALTARIX_Carregar_Layouts");
                // The user ID is passed as Char and the component key as UniqueIdentifier. Both
                // are sent as required parameters.
                objStored_Procedure.Adicionar_Parametro("@sessa_cuse_fkey", SqlDbType.Char, objUsuario.ID, false);
                objStored_Procedure.Adicionar_Parametro("@grlay_componente_id", SqlDbType.UniqueIdentifier, objComponente_Id, false);

                objConexao.Carregar_Stored_Procedure(objStored_Procedure);

                foreach (DataRow dRow in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
                {
                    CALTARIXOpcoesGridView_Layout l = new CALTARIXOpcoesGridView_Layout();
                    l.ID = dRow["grlay_id"].ToString();
                    l.Nome = dRow["grlay_nome"].ToString();
                    l.Conteudo = dRow["grlay_layout"].ToString();
                    l.Layout_Publico = Convert.ToBoolean(dRow["grlay_publico"]);
                    l.Layout_Padrao = Convert.ToBoolean(dRow["grlay_padrao"]);
                    l.Dono_Cuse_Fkey = dRow["sessa_cuse_fkey"].ToString();
                    l.Dono_Cuse_Desc = dRow["cuse_desc"].ToString();

                    // The creation date is optional. It is read only when the result set has that
                    // column and the value is not DBNull.
                    if (dRow.Table.Columns.Contains("grlay_data_criacao")
                        && dRow["grlay_data_criacao"] != DBNull.Value)
                    {
                        l.Data_Criacao = Convert.ToDateTime(dRow["grlay_data_criacao"]);

                    }

                    this.myLayouts.Add(l);

                    // A layout becomes the user default only if it is flagged as default and owned
                    // by the session user. If several rows match, the last one read wins.
                    if (l.Layout_Padrao
                        && GlobalUtil.Sessao.Sessao_Atual.Usuario.ID == l.Dono_Cuse_Fkey)
                    {
                        this.myLayout_Padrao_Usuario = l;
                    }
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                // Fechar is guarded because objConexao stays null when the connection could not be
                // created.
                try
                {
                    objConexao.Fechar();
                }
                catch { }
            }

            // Se tem layout selecionado já, atualiza para o layout dele que pode ter sido atualizado
            if (this.myLayout_Aplicado is not null)
            {
                // The reload created new objects, so the applied layout is looked up again by ID.
                // If it was deleted, the result is null.
                myLayout_Aplicado = myLayouts.FirstOrDefault(l => l.ID == myLayout_Aplicado.ID);
            }

            this.Carregar_ComboBoxEdit_Layout();

            // From here on CALTARIX_Exibir_Botao_Layouts reports true.
            this.dropDownButton_Layout.Visible = true;
            this.CALTARIX_Atualizar_Tamanho();
        }

        /// <summary>
        /// Prepares the Editar flow. It shows the Editar button, stores the fields that may be
        /// edited, and makes the grid view read-only until Editar is clicked. The grid is changed
        /// only if it is assigned at the time of this call.
        /// </summary>
        public void CALTARIX_Definir_Campos_Editaveis(params string[] Campos)
        {
            if (!this.CALTARIX_Exibir_Botao_Editar)
            {
                // Shown through the property, so the panel width is recomputed for the extra
                // button.
                this.CALTARIX_Exibir_Botao_Editar = true;
            }

            _CALTARIX_Definir_Campos_Editaveis_Campos = Campos;

            if (myGridView_Controlado != null)
            {
                myGridView_Controlado.OptionsBehavior.Editable = false;

            }
        }

        /// <summary>
        /// Stores the panel that the Ampliar/Reduzir button shows and hides, and makes that button
        /// visible. Until this is called, a click on that button returns at once.
        /// </summary>
        public void CALTARIX_Setar_Painel_Filtro(Control controlPainelFiltro)
        {
            this.myControlPainelFiltro = controlPainelFiltro;

            this.simpleButton_Ampliar_Reduzir.Visible = true;
        }
        #endregion

    }
}
