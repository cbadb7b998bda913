/*
 * Two WinForms user controls for browsing image files by path, plus the event data they raise. The
 * thumbnail control collects paths through Adicionar and builds one tile per path only when
 * Carregar runs, so callers add paths first and then load. A single click on a tile raises
 * CALTARIX_Selecionou_Imagem with the path kept in the tile's Tag. A double click opens a modal,
 * maximized form hosting the single-image control. That control shows one file, lets the user pick
 * how it is fitted, and enables zooming only in real-size mode; both controls show a shared error
 * icon when a file fails to load.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing;

using static BriveVan.Util;
using System.IO;
using CALTARIX.Resources;
using System.Collections.Generic;

namespace BriveVan._Especifico.FENVETOR.Navegador_Imagens
{
    #region Imagem...
    public class uscNavegador_Imagens_Imagem : UserControl
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private ComboBoxEdit comboBoxEdit_Enquadramento;
        private ZoomTrackBarControl zoomTrackBarControl_Zoom;
        private PictureEdit pictureEdit_Imagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Write-only: assigning a path loads it at once, with the full path shown as the picture
        /// caption.
        /// </summary>
        public string Imagem
        {
            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    pictureEdit_Imagem.Properties.Caption.Text = value;

                    // Any exception from Image.FromFile, such as a missing file or unsupported
                    // format, is swallowed and replaced by the error icon, while the caption still
                    // shows the path.
                    try
                    {
                        pictureEdit_Imagem.Image = Image.FromFile(value);
                    }
                    catch
                    {
                        pictureEdit_Imagem.Image = Icones_Diversos.Erro_Carregar_Imagem;
                    }
                }
                else
                {
                    // Null, empty or whitespace-only input clears both the caption and the
                    // picture.
                    pictureEdit_Imagem.Properties.Caption.Text = String.Empty;
                    pictureEdit_Imagem.Image = null;
                }
            }
        }

        #region Controle de Inicialização...
        /// <summary>
        /// Construtor padrão do controle.
        /// </summary>
        public uscNavegador_Imagens_Imagem()
        {
            InitializeComponent();

            // Handlers are attached before Inicializar_Componentes, so the SelectedIndex
            // assignment made there fires SelectedIndexChanged and applies the initial fit mode
            // and zoom-bar state.
            zoomTrackBarControl_Zoom.ValueChanged += ZoomTrackBarControl_Zoom_ValueChanged;
            comboBoxEdit_Enquadramento.SelectedIndexChanged += ComboBoxEdit_Enquadramento_SelectedIndexChanged;

            Inicializar_Componentes();
        }

        /// <summary>
        /// Método responsável por inicializar os componentes necessários do controle.
        /// </summary>
        private void Inicializar_Componentes()
        {
            comboBoxEdit_Enquadramento.Properties.BeginUpdate();
            comboBoxEdit_Enquadramento.Properties.Items.Add("Tamanho Real");
            comboBoxEdit_Enquadramento.Properties.Items.Add("Esticar");
            comboBoxEdit_Enquadramento.Properties.Items.Add("Zoom Automático");
            comboBoxEdit_Enquadramento.Properties.Items.Add("Squeeze");
            comboBoxEdit_Enquadramento.Properties.EndUpdate();
            // Index 2 is "Zoom Automático" because of the order of the Add calls above; reordering
            // them changes the starting mode.
            comboBoxEdit_Enquadramento.SelectedIndex = 2;
        }

        /// <summary>
        /// Método responsável por tratar as mudanças de indice de seleção no enquadramento da imagem.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxEdit_Enquadramento_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The bar is disabled first so that only the real-size branch turns it back on.
            // Matching is by displayed text, so these strings must equal the items added in
            // Inicializar_Componentes; unmatched text leaves SizeMode unchanged with the bar
            // disabled.
            zoomTrackBarControl_Zoom.Enabled = false;

            if (comboBoxEdit_Enquadramento.Text == "Tamanho Real")
            {
                // Clip draws the image at its own pixel size, the mode in which the zoom bar is
                // enabled.
                pictureEdit_Imagem.Properties.SizeMode = PictureSizeMode.Clip;
                zoomTrackBarControl_Zoom.Enabled = true;
            }
            else if (comboBoxEdit_Enquadramento.Text == "Esticar")
                pictureEdit_Imagem.Properties.SizeMode = PictureSizeMode.Stretch;
            else if (comboBoxEdit_Enquadramento.Text == "Zoom Automático")
                pictureEdit_Imagem.Properties.SizeMode = PictureSizeMode.Zoom;
            else if (comboBoxEdit_Enquadramento.Text == "Squeeze")
                pictureEdit_Imagem.Properties.SizeMode = PictureSizeMode.Squeeze;
        }

        /// <summary>
        /// Método reponsável por tratar a mudança do nivel de zoom.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZoomTrackBarControl_Zoom_ValueChanged(object sender, EventArgs e)
        {
            // The bar value is used directly as a percentage; the designer sets Maximum to 100 and
            // starts it at 100.
            pictureEdit_Imagem.Properties.ZoomPercent = zoomTrackBarControl_Zoom.Value;
        }
        #endregion

        /// <summary>
        /// Disposes the designer component container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: the zoom bar (514 wide) and fit combo (261 wide) sit in a
        /// 50-pixel top row with spacers, and the picture fills the area below from y = 50.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Enquadramento = new ComboBoxEdit();
            this.zoomTrackBarControl_Zoom = new ZoomTrackBarControl();
            this.pictureEdit_Imagem = new PictureEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Enquadramento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl_Zoom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl_Zoom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Imagem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Enquadramento);
            this.layoutControl_Principal.Controls.Add(this.zoomTrackBarControl_Zoom);
            this.layoutControl_Principal.Controls.Add(this.pictureEdit_Imagem);
            this.layoutControl_Principal.Dock = DockStyle.Fill;
            this.layoutControl_Principal.Location = new Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new Size(924, 506);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // comboBoxEdit_Enquadramento
            // 
            this.comboBoxEdit_Enquadramento.Location = new Point(518, 20);
            this.comboBoxEdit_Enquadramento.Name = "comboBoxEdit_Enquadramento";
            this.comboBoxEdit_Enquadramento.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboBoxEdit_Enquadramento.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Enquadramento.Size = new Size(257, 20);
            this.comboBoxEdit_Enquadramento.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Enquadramento.TabIndex = 11;
            // 
            // zoomTrackBarControl_Zoom
            // 
            this.zoomTrackBarControl_Zoom.EditValue = 100;
            this.zoomTrackBarControl_Zoom.Enabled = false;
            this.zoomTrackBarControl_Zoom.Location = new Point(4, 20);
            this.zoomTrackBarControl_Zoom.Name = "zoomTrackBarControl_Zoom";
            this.zoomTrackBarControl_Zoom.Properties.LargeChange = 1;
            this.zoomTrackBarControl_Zoom.Properties.Maximum = 100;
            this.zoomTrackBarControl_Zoom.Size = new Size(510, 16);
            this.zoomTrackBarControl_Zoom.StyleController = this.layoutControl_Principal;
            this.zoomTrackBarControl_Zoom.TabIndex = 10;
            this.zoomTrackBarControl_Zoom.Value = 100;
            // 
            // pictureEdit_Imagem
            // 
            this.pictureEdit_Imagem.Location = new Point(4, 54);
            this.pictureEdit_Imagem.Name = "pictureEdit_Imagem";
            this.pictureEdit_Imagem.Properties.Caption.Appearance.BackColor = Color.White;
            this.pictureEdit_Imagem.Properties.Caption.Appearance.ForeColor = Color.Black;
            this.pictureEdit_Imagem.Properties.Caption.Appearance.Options.UseBackColor = true;
            this.pictureEdit_Imagem.Properties.Caption.Appearance.Options.UseForeColor = true;
            this.pictureEdit_Imagem.Properties.SizeMode = PictureSizeMode.Zoom;
            this.pictureEdit_Imagem.Size = new Size(916, 448);
            this.pictureEdit_Imagem.StyleController = this.layoutControl_Principal;
            this.pictureEdit_Imagem.TabIndex = 9;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.emptySpaceItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new Size(924, 506);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEdit_Enquadramento;
            this.layoutControlItem1.Location = new Point(514, 0);
            this.layoutControlItem1.MaxSize = new Size(261, 40);
            this.layoutControlItem1.MinSize = new Size(261, 40);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(261, 40);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Enquadramento:";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new Size(80, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new Point(514, 40);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new Size(261, 10);
            this.emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.pictureEdit_Imagem;
            this.layoutControlItem3.Location = new Point(0, 50);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new Size(920, 452);
            this.layoutControlItem3.TextSize = new Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.zoomTrackBarControl_Zoom;
            this.layoutControlItem2.Location = new Point(0, 0);
            this.layoutControlItem2.MaxSize = new Size(514, 50);
            this.layoutControlItem2.MinSize = new Size(514, 50);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(514, 50);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Nível de Zoom:";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new Size(80, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new Point(775, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new Size(145, 50);
            this.emptySpaceItem2.TextSize = new Size(0, 0);
            // 
            // uscNavegador_Imagens_Imagem
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscNavegador_Imagens_Imagem";
            this.Size = new Size(924, 506);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Enquadramento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl_Zoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zoomTrackBarControl_Zoom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Imagem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);
        }
    }
    #endregion

    #region Thumbs...
    public class uscNavegador_Imagens_Thumb : UserControl
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private TileControl tileControl_Imagens;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Pending paths; tiles reflect this list only after Carregar. Duplicates are kept and each
        /// gets its own tile.
        /// </summary>
        private List<string> myImagens = new List<string>();
        /// <summary>
        /// Raised on a single tile click; the sender is the clicked TileItem, not this control.
        /// </summary>
        public event EventHandler<ImagemSelecionada_EventArgs>CALTARIX_Selecionou_Imagem;

        /// <summary>
        /// Construtor padrão do controle.
        /// </summary>
        public uscNavegador_Imagens_Thumb()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Método utilizado para adicionar uma nova imagem no thumb.
        /// </summary>
        /// <param name="sImagem"></param>
        public void Adicionar(string sImagem)
        {
            // No validation here; the path becomes a tile on the next Carregar call.
            myImagens.Add(sImagem);
        }

        /// <summary>
        /// Método utilizado para limpar as imagens do thumb.
        /// </summary>
        public void Limpar()
        {
            // Clears both tiles and the path list, whereas Carregar clears only the tiles.
            tileControl_Imagens.Groups.Clear();
            myImagens.Clear();
        }

        /// <summary>
        /// Método responsável por carregar as imagens no controle.
        /// </summary>
        public void Carregar()
        {
            // Rebuilds from scratch, so repeated calls do not duplicate tiles; an empty list
            // yields one empty group.
            tileControl_Imagens.Groups.Clear();

            TileGroup objTileGroup = new TileGroup();
            objTileGroup.Text = "Novo Grupo";
            tileControl_Imagens.Groups.Add(objTileGroup);

            for (int i = 0; i < myImagens.Count; i++)
            {
                TileItem objTileItem = new TileItem();
                // The tile shows only the file name while Tag keeps the full path that both click
                // handlers read back, e.g. "C:\fotos\a.png" shows "a.png".
                objTileItem.Text = Path.GetFileName(myImagens[i]);
                objTileItem.Tag = myImagens[i];
                objTileItem.AppearanceItem.Normal.ForeColor = Color.Black;
                objTileItem.AppearanceItem.Normal.BackColor = Color.White;
                objTileItem.ItemSize = TileItemSize.Large;

                try
                {
                    // Every file is loaded in full during Carregar; a failing file gets the error
                    // icon instead of stopping the loop.
                    objTileItem.BackgroundImage = Image.FromFile(myImagens[i]);
                }
                catch
                {
                    objTileItem.BackgroundImage = Icones_Diversos.Erro_Carregar_Imagem;
                }

                objTileItem.BackgroundImageScaleMode = TileItemImageScaleMode.ZoomInside;
                objTileItem.BackgroundImageAlignment = TileItemContentAlignment.MiddleCenter;
                objTileItem.ItemDoubleClick += ObjTileItem_ItemDoubleClick;
                objTileItem.ItemClick += ObjTileItem_ItemClick;
                objTileGroup.Items.Add(objTileItem);
            }
        }

        /// <summary>
        /// Método reponsável por tratar o evento de click simples em uma imagem do thumb.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObjTileItem_ItemClick(object sender, TileItemEventArgs e)
        {
            // The Tag set in Carregar carries the path into the event arguments.
            ImagemSelecionada_EventArgs objArgs = new ImagemSelecionada_EventArgs(((TileItem)sender).Tag.ToString());            
            // The null-conditional call means clicks with no subscribers do nothing.
            CALTARIX_Selecionou_Imagem?.Invoke(sender, objArgs);
        }

        /// <summary>
        /// Método responsável por tratar o evento de click duplo em uma imagem do thumb.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ObjTileItem_ItemDoubleClick(object sender, TileItemEventArgs e)
        {
            // A new form is built per double click; the Shown handler finishes setting it up once
            // it is displayed, and the close action passed to Guidelines closes that same form.
            XtraForm objForm = new XtraForm();
            objForm.Shown += new EventHandler(
                (s, ee) =>
                {
                    Guidelines.Ajustar_UI_Tela_Alreraa((XtraForm)s, Guidelines.eTamanho_Imagem_Botao.Imagem_16, Guidelines.eTipo_Acao_Desistencia.Fechar,
                        new Action(() =>
                        {
                            ((XtraForm)s).Close();
                        })
                    );

                    objForm.ControlBox = true;
                    objForm.Icon = Icon.FromHandle(Icones_48.Objeto.GetHicon());
                    objForm.WindowState = FormWindowState.Maximized;
                });

            TileItem objObjeto = (TileItem)sender;

            uscNavegador_Imagens_Imagem objControle = new uscNavegador_Imagens_Imagem();
            objControle.Dock = DockStyle.Fill;
            // Assigning Imagem makes the viewer load its own copy of the file from the path.
            objControle.Imagem = objObjeto.Tag.ToString();

            objForm.Text = objObjeto.Text;
            objForm.Controls.Add(objControle);
            // Modal: blocks until the viewer form is closed; its title is the tile's file name.
            objForm.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: a vertically oriented tile control with a scroll bar fills
        /// the whole control.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.tileControl_Imagens = new TileControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.tileControl_Imagens);
            this.layoutControl_Principal.Dock = DockStyle.Fill;
            this.layoutControl_Principal.Location = new Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new Size(1025, 421);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // tileControl_Imagens
            // 
            this.tileControl_Imagens.Location = new Point(4, 4);
            this.tileControl_Imagens.Name = "tileControl_Imagens";
            this.tileControl_Imagens.Orientation = Orientation.Vertical;
            this.tileControl_Imagens.ScrollMode = TileControlScrollMode.ScrollBar;
            this.tileControl_Imagens.Size = new Size(1017, 413);
            this.tileControl_Imagens.TabIndex = 4;
            this.tileControl_Imagens.Text = "tileControl1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new Size(1025, 421);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.tileControl_Imagens;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(1021, 417);
            this.layoutControlItem1.TextSize = new Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // uscNavegador_Imagens_Thumb
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscNavegador_Imagens_Thumb";
            this.Size = new Size(1025, 421);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }
    }
    #endregion

    #region Eventos...
    /// <summary>
    /// Classe EventArgs utilizado quando seleciona uma imagem com evento de click/double do controle.
    /// </summary>
    public class ImagemSelecionada_EventArgs : EventArgs
    {
        /// <summary>
        /// The empty default is always overwritten by the constructor argument.
        /// </summary>
        public string Imagem_Selecionada { get; set; } = string.Empty;
        public ImagemSelecionada_EventArgs(string sImagem)
        {
            Imagem_Selecionada = sImagem;
        }
    }
    #endregion
}
