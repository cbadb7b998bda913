/*
 * Hosts a filter panel inside a scrollable area, with a right-docked column of three buttons. The
 * Load handler localizes and places the buttons and forwards the clear and refresh clicks to the
 * two public events. The expand button moves the scroll area into a maximized dialog and back.
 * Atualizar_Tamanho_Painel keeps the inner panel at the scroll origin, at least as tall as the
 * viewport and as wide as the viewport minus any vertical scroll bar, and runs whenever this
 * control, its dock or the inner panel changes size.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using BriveVan.Componentes.Extensoes;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using static CALTARIX.Resources.Idiomas.Compartilhado;

namespace BriveVan.Componentes
{
    [Designer(typeof(MyInnerControlDesigner))]
    public partial class CALTARIXMenu_Navegacao_Filtro_Container : UserControl
    {
        public CALTARIXMenu_Navegacao_Filtro_Container()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Layout and event wiring happen on Load rather than in the constructor, so they override
        /// the designer values; each Load adds another set of handlers.
        /// </summary>
        private void uscMenu_Navegacao_Filtro_Container_Load(object sender, EventArgs e)
        {
            //-----------------------------------------------------//
            //----------------- BTN_LIMPAR_FILTROS ----------------//
            //-----------------------------------------------------//
            simpleButton_Limpar_Filtros.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            simpleButton_Limpar_Filtros.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            simpleButton_Limpar_Filtros.Size = new Size(89, 36);
            // Right-aligns the button in the button column: with the designer width of 95, 95 - 89
            // - 3 gives x = 3, and the Right anchor keeps that 3-pixel margin when the column
            // resizes.
            simpleButton_Limpar_Filtros.Location = new Point(panelControl_Botoes.Width - simpleButton_Limpar_Filtros.Size.Width - 3, 3);
            simpleButton_Limpar_Filtros.TabStop = false;
            simpleButton_Limpar_Filtros.Text = RES_LBL_00016;
            // The tooltip uses the localized title, a 16x16 render of the button's resource SVG
            // and a localized description, so the designer must have set SvgImage.
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(simpleButton_Limpar_Filtros, RES_LBL_00016, simpleButton_Limpar_Filtros.ImageOptions.SvgImage.CALTARIX_GetImage(16, 16), RES_LBL_00015);
            simpleButton_Limpar_Filtros.Click += (ss, ee) =>
            {
                // Forwards the click with the button, not this control, as sender; nothing happens
                // when no handler is attached.
                this.CALTARIX_Limpar_Filtros?.Invoke(ss, ee);
            };
            //-----------------------------------------------------//
            //------------------- BTN_ATUALIZAR -------------------//
            //-----------------------------------------------------//
            simpleButton_Atualizar_Grid.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            simpleButton_Atualizar_Grid.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            simpleButton_Atualizar_Grid.Size = new Size(89, 49);
            simpleButton_Atualizar_Grid.Location = new Point(panelControl_Botoes.Width - simpleButton_Atualizar_Grid.Size.Width - 3, 41);
            simpleButton_Atualizar_Grid.TabStop = false;
            simpleButton_Atualizar_Grid.Text = RES_LBL_00006;
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(simpleButton_Atualizar_Grid, RES_LBL_00006, simpleButton_Atualizar_Grid.ImageOptions.SvgImage.CALTARIX_GetImage(16, 16), RES_LBL_00019);
            simpleButton_Atualizar_Grid.Click += (ss, ee) =>
            {
                this.CALTARIX_Atualizar_Grid?.Invoke(ss, ee);
            };
            //-----------------------------------------------------//
            //------------------ BTN_EXPANDIR_FILTROS -------------//
            //-----------------------------------------------------//
            simpleButton_Expandir_Filtros.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            simpleButton_Expandir_Filtros.Appearance.Options.UseTextOptions = true;
            simpleButton_Expandir_Filtros.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            simpleButton_Expandir_Filtros.Size = new Size(89, 28); 
            simpleButton_Expandir_Filtros.Location = new Point(panelControl_Botoes.Width - simpleButton_Expandir_Filtros.Size.Width - 3, 92);
            simpleButton_Expandir_Filtros.TabStop = false;
            simpleButton_Expandir_Filtros.Text = RES_LBL_00014;
            ExtSuperToolTip.CALTARIX_Criar_SuperToolTip(simpleButton_Expandir_Filtros, RES_LBL_00014, simpleButton_Expandir_Filtros.ImageOptions.SvgImage.CALTARIX_GetImage(16, 16), RES_LBL_00013);
            simpleButton_Expandir_Filtros.Click += (ss, ee) =>
            {
                // The height is saved because the dialog's resize handler stretches the panel to
                // the maximized form's height.
                int Altura_Antiga = panelControl_InternalControl.Height;
                XtraForm objForm = new XtraForm();
                // Adding the scroll area to the dialog takes it out of panelControl_Fundo_Geral,
                // since a control has one parent; it is put back after ShowDialog returns, which
                // blocks until the dialog closes.
                objForm.Controls.Add(xtraScrollableControl_Container);
                objForm.Text = RES_LBL_00014;
                objForm.WindowState = FormWindowState.Maximized;
                objForm.Resize += (sss, eee) => {
                    try
                    {
                        // Looks up a descendant named InternalPanel; any exception from the lookup
                        // or the resizing is swallowed by the empty catch.
                        PanelControl pc_Info_Gerais = (PanelControl)((XtraForm)sss).Controls.Find("InternalPanel", true)[0];
                        if (pc_Info_Gerais != null)
                        {
                            objForm.Controls[0].BringToFront();
                            pc_Info_Gerais.Top = 0;
                            pc_Info_Gerais.Left = 0;
                            // The panel takes the dialog's full client height and its width minus
                            // the scroll bar width.
                            pc_Info_Gerais.Width = _Pegar_Width_XtraScroll_Sem_Scroll();
                            pc_Info_Gerais.Height = xtraScrollableControl_Container.Height;
                            objForm.Controls[0].Refresh();

                        }
                    }
                    catch { }
                };
                objForm.ShowDialog();
                // Re-parents the scroll area, restores the saved height, then recomputes the
                // layout, which also decides again whether this button stays visible.
                panelControl_Fundo_Geral.Controls.Add(xtraScrollableControl_Container);
                this.panelControl_InternalControl.Height = Altura_Antiga;
                Atualizar_Tamanho_Painel();
            };

            //-------------------------------------------//
            //--------------- OUTROS EVENTOS ------------//
            //-------------------------------------------//
            this.Resize += (s, ee) =>
            {
                Atualizar_Tamanho_Painel();
            };
            panelControl_InternalControl.Resize += (s, ee) =>
            {
                // Setting the panel's size inside Atualizar_Tamanho_Painel raises this event
                // again, but the second pass assigns the values just set.
                this.Atualizar_Tamanho_Painel();
            };
            this.DockChanged += (s, ee) =>
            {
                Atualizar_Tamanho_Painel();
            };
        }

        /// <summary>
        /// Raised by the refresh and clear buttons; the sender passed is the clicked button.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;
        public event EventHandler<EventArgs> CALTARIX_Limpar_Filtros;

        //PAINEL INTERNO==============================
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PanelControl InternalPanel
        {
            // Content serialization lets the designer save the controls dropped onto this panel in
            // the host form's code.
            get
            {
                return this.panelControl_InternalControl;
            }
            set { this.panelControl_InternalControl = value; }
        }
        private void Atualizar_Tamanho_Painel()
        {
            // Z-order sets docking order: the button column, sent to the back, docks first on the
            // right, and the fill-docked scroll area takes the remaining width.
            xtraScrollableControl_Container.BringToFront();
            panelControl_Botoes.SendToBack();
            //reset scroll
            this.xtraScrollableControl_Container.AutoScrollPosition = new Point(0, 0);
            //Verificação altura

            this.panelControl_InternalControl.Top = 0;
            // Scrolling back to the origin first makes Top and Left of 0 land on the content
            // origin, since child positions in a scrolled control are relative to the visible
            // area.
            this.panelControl_InternalControl.Left = 0;
            if (panelControl_InternalControl.Height < xtraScrollableControl_Container.Height) panelControl_InternalControl.Height = xtraScrollableControl_Container.Height;
            // A panel taller than the viewport brings a vertical scroll bar, so its width leaves
            // room for it: with a 657-pixel viewport and a 17-pixel bar the panel gets 640.
            if (panelControl_InternalControl.Height > xtraScrollableControl_Container.Height)
                this.panelControl_InternalControl.Width = _Pegar_Width_XtraScroll_Sem_Scroll();
            else
                this.panelControl_InternalControl.Width = xtraScrollableControl_Container.Width;
            this.panelControl_InternalControl.BorderStyle = BorderStyles.NoBorder;
            this.xtraScrollableControl_Container.Refresh();
            // The expand button shows only when the filters overflow the viewport vertically.
            simpleButton_Expandir_Filtros.Visible = xtraScrollableControl_Container.VerticalScroll.Visible;
        }
        private int _Pegar_Width_XtraScroll_Sem_Scroll()
        {
            int widthsv = SystemInformation.VerticalScrollBarWidth;
            // Clamps to 0 when the scroll area is narrower than a scroll bar, so the width is
            // never negative.
            if ((this.xtraScrollableControl_Container.Width - widthsv >= 0))
            {
                return this.xtraScrollableControl_Container.Width - widthsv;
            }
            else
            {
                return 0; ;
            }
        }

        //Scroll
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public XtraScrollableControl InternalPanel_xtraScrollableControl
        {
            get
            {
                return this.xtraScrollableControl_Container;
            }
            set { this.xtraScrollableControl_Container = value; }
        }
        //Panel
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PanelControl InternalPanel_panelControl_Fundo
        {
            get
            {
                return this.panelControl_Fundo_Geral;
            }
            set { this.panelControl_Fundo_Geral = value; }
        }
    }

}
