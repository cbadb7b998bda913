/*
 * Builds a panel of animated tiles, one per row returned by a stored procedure, each showing a
 * work order with its description, number, elapsed time and operator. The constructor lays out the
 * controls once. After that, each call to Atualizar_Tiles throws away the current tile control and
 * builds a new one from fresh data, with a wait panel shown while it works. Pegar_Dados is the
 * only data source, and the loop expects the row columns it reads by name. Every tile gets three
 * frames that share element objects, and their animation interval comes from a system parameter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Funcoes;
using CALTARIX.Resources;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Producao.Painel_OS_Interna
{
    #region CLASSE DE MONTAGEM DO TILE CONTROL

    public class uscPainel_Tiles : UserControl
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraWaitForm.ProgressPanel progressPanel_Aguarde;
        /// <summary>
        /// Created when the field is initialised so the constructor can dock it before any refresh
        /// has run; each refresh swaps it for a new instance.
        /// </summary>
        private DevExpress.XtraEditors.TileControl myTileControl = new DevExpress.XtraEditors.TileControl();

        public uscPainel_Tiles()
        {
            // Must run before Inicializar_Componentes, which docks progressPanel_Aguarde; that
            // field is null until InitializeComponent creates it.
            InitializeComponent();

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;

            // The progress panel was added first in InitializeComponent, so the tile control comes
            // later in the collection and sits behind it; the wait panel can then cover the tiles
            // when it is shown.
            this.Controls.Add(myTileControl);

            progressPanel_Aguarde.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Rebuilds every tile from the database on the UI thread. It shows the wait panel,
        /// replaces the tile control, queries, adds one Large tile per row, then re-adds the
        /// control and hides the panel. Any exception from the data conversions leaves this method
        /// before EndUpdate and before the panel is hidden.
        /// </summary>
        public void Atualizar_Tiles(ConexaoSqlClient objConexao)
        {
            
            

            progressPanel_Aguarde.Visible = true;

            // Lets the wait panel paint before the synchronous query and tile building block the
            // message loop.
            Application.DoEvents();

            // Removing and disposing the old control drops every tile, group and frame from the
            // previous refresh at once, so nothing has to be cleared item by item.
            this.Controls.Remove(myTileControl);
            myTileControl.Dispose();
            myTileControl = null;
            myTileControl = new DevExpress.XtraEditors.TileControl();

            myTileControl.Orientation = System.Windows.Forms.Orientation.Vertical;
            myTileControl.ShowGroupText = false;
            myTileControl.AnimateArrival = false;
            myTileControl.Dock = DockStyle.Fill;
          
            // Holds layout and painting until EndUpdate, so the tiles appear together instead of
            // one at a time.
            myTileControl.BeginUpdate();

            DataTable objDados = Pegar_Dados(objConexao);

            TileGroup tileGroup1 = new TileGroup();
            myTileControl.Groups.Add(tileGroup1);

            // One tile per row, in the order the procedure returns them. An empty table leaves a
            // single empty group.
            foreach (DataRow drDados in objDados.Rows)
            {
                #region TILE ITEM

                TileItem tileTopLeft = new DevExpress.XtraEditors.TileItem();
                tileTopLeft.Text = "Novo Item";
                tileTopLeft.TextShowMode = TileItemContentShowMode.Always;

                // Every tile is set to Large here, so the size checks below take their Large
                // branch.
                tileTopLeft.ItemSize = TileItemSize.Large;

                

                #region Maquina parada

                // Convert.ToBoolean throws on a null value, so the procedure must always supply
                // this column.
                if (Convert.ToBoolean(drDados["Maquina_Parada"]))
                {
                    tileTopLeft.AppearanceItem.Normal.BackColor = Color.Red;
                }

                #endregion

                tileGroup1.Items.Add(tileTopLeft);

                #endregion

                #region TILE ELEMENT

                #region TILE ITEM ELEMENT Contagem Fase 1

                TileItemElement objItemElement_Contagem1 = new TileItemElement();
                objItemElement_Contagem1.Text = drDados["ouqu_desc"].ToString();

                objItemElement_Contagem1.TextAlignment = TileItemContentAlignment.TopLeft;

                
                  

                

                // Position and font depend on tile size. With Large, the first line sits at the
                // top-left corner at 23pt bold.
                if (tileTopLeft.ItemSize == TileItemSize.Wide)
                {

                    #region CONTADOR : FORMATAÇÃO

                    objItemElement_Contagem1.TextLocation = new Point(0, 0);
                    objItemElement_Contagem1.Appearance.Normal.Font = new Font("Segoe UI", Convert.ToSingle(21), FontStyle.Bold);

                    #endregion

                }
                else
                {
                    if (tileTopLeft.ItemSize == TileItemSize.Large)
                    {
                        
                        #region CONTADOR : FORMATAÇÃO

                        objItemElement_Contagem1.TextLocation = new Point(0, 0);
                        objItemElement_Contagem1.Appearance.Normal.Font = new Font("Segoe UI", Convert.ToSingle(23), FontStyle.Bold);

                        #endregion

                    }
                }

                // UseFont and UseTextOptions must be set for the font, trimming and wrap values on
                // this appearance to be used. NoWrap with an ellipsis keeps the first line to a
                // single trimmed line.
                objItemElement_Contagem1.Appearance.Normal.Options.UseFont = true;
                objItemElement_Contagem1.Appearance.Normal.Options.UseTextOptions = true;
                objItemElement_Contagem1.Appearance.Normal.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
                objItemElement_Contagem1.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

                #endregion

                #region TILE ITEM ELEMENT Contagem Fase 2

                TileItemElement objItemElement_Contagem2 = new TileItemElement();
                objItemElement_Contagem2.Text = drDados["osin_descricao_problema"].ToString();

                objItemElement_Contagem2.TextAlignment = TileItemContentAlignment.TopLeft;

                if (tileTopLeft.ItemSize == TileItemSize.Wide)
                {

                    #region CONTADOR : FORMATAÇÃO

                    objItemElement_Contagem2.TextLocation = new Point(0, 35);
                    objItemElement_Contagem2.Appearance.Normal.Font = new Font("Segoe UI", Convert.ToSingle(14), FontStyle.Bold);

                    #endregion

                }
                else
                {
                    if (tileTopLeft.ItemSize == TileItemSize.Large)
                    {
                       

                        #region CONTADOR : FORMATAÇÃO

                        // For Large tiles the problem text starts 40 pixels down, under the 23pt
                        // first line, and wraps onto further lines.
                        objItemElement_Contagem2.TextLocation = new Point(0, 40);
                        objItemElement_Contagem2.Appearance.Normal.Font = new Font("Segoe UI", Convert.ToSingle(14), FontStyle.Bold);

                        #endregion

                    }
                }

                objItemElement_Contagem2.Appearance.Normal.Options.UseFont = true;
                objItemElement_Contagem2.Appearance.Normal.Options.UseTextOptions = true;
                objItemElement_Contagem2.Appearance.Normal.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
                objItemElement_Contagem2.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                #endregion

                #region TILE ITEM ELEMENT Prioridade

                TileItemElement objItemElement_Spri_Desc = new TileItemElement();
                objItemElement_Spri_Desc.Text = drDados["Natureza"].ToString();

                objItemElement_Spri_Desc.TextAlignment = TileItemContentAlignment.TopLeft;

                if (tileTopLeft.ItemSize == TileItemSize.Wide)
                {
                    
                    #region CONTADOR : FORMATAÇÃO

                    objItemElement_Spri_Desc.TextLocation = new Point(75, 70);
                    objItemElement_Spri_Desc.Appearance.Normal.Font = new Font("Segoe UI", Convert.ToSingle(18), FontStyle.Bold);

                    #endregion

                }
                else
                {
                    if (tileTopLeft.ItemSize == TileItemSize.Large)
                    {
                        

                        #region CONTADOR : FORMATAÇÃO

                        // For Large tiles the Natureza text goes at y=110, below the order number
                        // at y=60, so the two do not overlap in the same frame.
                        objItemElement_Spri_Desc.TextLocation = new Point(0, 110);
                        objItemElement_Spri_Desc.Appearance.Normal.Font = new Font("Segoe UI", Convert.ToSingle(22), FontStyle.Bold);

                        #endregion

                    }
                }

                objItemElement_Spri_Desc.Appearance.Normal.Options.UseFont = true;
                objItemElement_Spri_Desc.Appearance.Normal.Options.UseTextOptions = true;
                objItemElement_Spri_Desc.Appearance.Normal.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
                objItemElement_Spri_Desc.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

                #endregion

                #region TILE ITEM ELEMENT MODO

                TileItemElement objItemElement_Spri_Nomi = new TileItemElement();

                string strSprint = "";

                // Going through an integer drops leading zeros and formatting, so a value "0042"
                // is shown as "OS 42". A value that cannot be converted, such as null or
                // non-numeric text, is shown as its raw string instead; a null gives "OS ".
                try
                {
                    strSprint = System.Convert.ToInt32((drDados["osin_docu_numb"])).ToString();
                }
                catch (Exception)
                {

                    strSprint = (drDados["osin_docu_numb"]).ToString();
                }
                

                objItemElement_Spri_Nomi.Text = "OS " + strSprint;
                objItemElement_Spri_Nomi.TextAlignment = TileItemContentAlignment.TopLeft;

                

                


                if (tileTopLeft.ItemSize == TileItemSize.Wide)
                {
                    #region CONTADOR : FORMATAÇÃO

                    objItemElement_Spri_Nomi.TextLocation = new Point(75, 40);
                    objItemElement_Spri_Nomi.Appearance.Normal.Font = new Font("Segoe UI", Convert.ToSingle(18), FontStyle.Bold);

                    #endregion

                }
                else
                {
                    if (tileTopLeft.ItemSize == TileItemSize.Large)
                    {

                        #region CONTADOR : FORMATAÇÃO

                        objItemElement_Spri_Nomi.TextLocation = new Point(0, 60);
                        objItemElement_Spri_Nomi.Appearance.Normal.Font = new Font("Segoe UI", Convert.ToSingle(22), FontStyle.Bold);

                        #endregion

                    }
                }

                objItemElement_Spri_Nomi.Appearance.Normal.Options.UseFont = true;
                objItemElement_Spri_Nomi.Appearance.Normal.Options.UseTextOptions = true;
                objItemElement_Spri_Nomi.Appearance.Normal.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
                objItemElement_Spri_Nomi.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

                #endregion

                #region TILE ITEM ELEMENT TEMPO

                // Seconds become minutes:seconds with no hour part. For example, 125 gives minutos
                // = 2 and segundos2 = 5, so the text is "02:05"; 3725 gives "62:05".
                int segundos = Convert.ToInt32(drDados["Tempo_Abertura"]);

                int minutos = Convert.ToInt32((Math.Truncate(Convert.ToDecimal(segundos) / 60)));
                int segundos2 = segundos - (minutos * 60);

                string strTempo = minutos.ToString("00") + ":" + segundos2.ToString("00");

                TileItemElement objItemElement_Status_Tempo = new TileItemElement();
                objItemElement_Status_Tempo.Text = strTempo;

                // Bottom-right alignment with a small y offset keeps the time in the tile's lower
                // corner, away from the top-left texts in the same frame.
                objItemElement_Status_Tempo.TextAlignment = TileItemContentAlignment.BottomRight;

                if (tileTopLeft.ItemSize == TileItemSize.Wide)
                {
                    #region CONTADOR : FORMATAÇÃO

                    objItemElement_Status_Tempo.TextLocation = new Point(0, 8);
                    objItemElement_Status_Tempo.Appearance.Normal.Font = new Font("Segoe UI", Convert.ToSingle(18), FontStyle.Bold);

                    #endregion

                }
                else
                {
                    if (tileTopLeft.ItemSize == TileItemSize.Large)
                    {

                        #region CONTADOR : FORMATAÇÃO

                        objItemElement_Status_Tempo.TextLocation = new Point(0, 8);
                        objItemElement_Status_Tempo.Appearance.Normal.Font = new Font("Segoe UI", Convert.ToSingle(22), FontStyle.Bold);

                        #endregion

                    }
                }

                objItemElement_Status_Tempo.Appearance.Normal.Options.UseFont = true;
                objItemElement_Status_Tempo.Appearance.Normal.Options.UseTextOptions = true;
                objItemElement_Status_Tempo.Appearance.Normal.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
                objItemElement_Status_Tempo.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

                #endregion

                #region TILE ITEM ELEMENT Operador

                TileItemElement objItemElement_Operador = new TileItemElement();
                objItemElement_Operador.Text = drDados["Operador"].ToString();

                // The photo sits to the left of the text. With the text aligned bottom-left and
                // the image top-center, the name ends up under the photo on a Large tile.
                objItemElement_Operador.ImageToTextAlignment = TileControlImageToTextAlignment.Left;
                objItemElement_Operador.ImageAlignment = TileItemContentAlignment.TopCenter;
                objItemElement_Operador.TextAlignment = TileItemContentAlignment.BottomLeft;

                if (tileTopLeft.ItemSize == TileItemSize.Wide)
                {
                    #region CONTADOR : FORMATAÇÃO

                    objItemElement_Operador.TextLocation = new Point(0, 0);
                    objItemElement_Operador.Appearance.Normal.Font = new Font("Segoe UI", Convert.ToSingle(14), FontStyle.Bold);
                    objItemElement_Operador.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

                    #endregion

                }
                else
                {
                    if (tileTopLeft.ItemSize == TileItemSize.Large)
                    {

                        #region CONTADOR : FORMATAÇÃO

                        objItemElement_Operador.TextLocation = new Point(0, 0);
                        objItemElement_Operador.Appearance.Normal.Font = new Font("Segoe UI", Convert.ToSingle(20), FontStyle.Bold);
                        objItemElement_Operador.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

                        #endregion

                    }
                }

                objItemElement_Operador.Appearance.Normal.Options.UseFont = true;
                objItemElement_Operador.Appearance.Normal.Options.UseTextOptions = true;
                objItemElement_Operador.Appearance.Normal.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;

                
                

                // Any failure, whether a null column (invalid cast) or bytes that are not an
                // image, falls back to the default avatar, so every tile has a picture.
                Image objImagem;

                try
                {
                    objImagem = Image.FromStream(new System.IO.MemoryStream((byte[])drDados["Operador_Foto"]));
                }
                catch
                {
                    objImagem = Icones_Diversos.Avatar_100x100;
                }

                

                if (tileTopLeft.ItemSize == TileItemSize.Wide)
                {
                    objItemElement_Operador.Image = Imagens.Redimensionar(objImagem, 70);
                }
                else
                {
                    if (tileTopLeft.ItemSize == TileItemSize.Large)
                    {
                        // The photo is scaled to 150 for Large tiles so it fits above the 20pt
                        // name.
                        objItemElement_Operador.Image = Imagens.Redimensionar(objImagem, 150);
                    }
                }

                #endregion


                // The parameter is read again for every row. If the read or the integer conversion
                // throws, the interval is 0 and the frames keep that value.
                int intInterval = 0;

                try
                {
                    intInterval = Convert.ToInt32(clsParametro.Pegar(objConexao, "ERP_PAINEL_OSIN_TILE_FRAME_INTERVAL", "").Valor);
                }
                catch
                {
                    intInterval = 0;
                }
               

                #region FRAMES

                // Each frame is a separate view that the tile cycles through in the order added
                // below: name and problem, then order details with a status image, then the
                // operator.
                TileItemFrame frame1 = new TileItemFrame();
                frame1.Elements.Add(objItemElement_Contagem1);

                frame1.Elements.Add(objItemElement_Contagem2);

                frame1.Animation = TileItemContentAnimationType.RandomSegmentedFade;
                frame1.Interval = intInterval;

                TileItemFrame frame2 = new TileItemFrame();

                // 0 means the operator is not working and gets the unlike icon; any other value
                // gets the like icon. A null value throws from Convert.ToInt16.
                if (Convert.ToInt16(drDados["Operador_Trabalhando"]) == 0)
                {
                    frame2.Image = Icones_64.Unlike_1; 
                }
                else
                {
                    frame2.Image = Icones_64.Like_1; 
                }

                frame2.AnimateImage = true;
                frame2.Animation = TileItemContentAnimationType.RandomSegmentedFade;
                // The same element object as in frame1 is added again, so the name line keeps the
                // same text and place across the two frames.
                frame2.Elements.Add(objItemElement_Contagem1);
                frame2.Elements.Add(objItemElement_Spri_Nomi);
                frame2.Elements.Add(objItemElement_Spri_Desc);
                frame2.Elements.Add(objItemElement_Status_Tempo);
                frame2.Interval = intInterval;

                TileItemFrame frame3 = new TileItemFrame();
               
                frame3.Elements.Add(objItemElement_Operador);

                frame3.Animation = TileItemContentAnimationType.RandomSegmentedFade;
                frame3.Interval = intInterval;

                tileTopLeft.Frames.Add(frame1);
                tileTopLeft.Frames.Add(frame2);
                tileTopLeft.Frames.Add(frame3);

                #endregion
                #endregion
            }


            // The new control is added only once its groups are filled. It is added after the
            // progress panel, so the panel stays in front.
            Controls.Add(myTileControl);



            myTileControl.EndUpdate();

            this.progressPanel_Aguarde.Visible = false;
        }

        /// <summary>
        /// Runs the panel's stored procedure on the given connection and returns the first table of
        /// its result. The tile loop reads these columns by name: Maquina_Parada, ouqu_desc,
        /// osin_descricao_problema, Natureza, osin_docu_numb, Tempo_Abertura, Operador,
        /// Operador_Foto and Operador_Trabalhando.
        /// </summary>
        private System.Data.DataTable Pegar_Dados(global::CALTARIX.ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored = new Stored_Procedure("sp_frmPainel_OS_Interna_Pegar_Dados_V2");
            objConexao.Carregar_Stored_Procedure(objStored);
            return objStored.Retorno_DataSet.Tables[0];
        }

        #region CONTROLE Dispose Containers etc

        /// <summary>
        /// Disposes the components container when there is one; the child controls are disposed by
        /// the base UserControl.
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
        /// The progress panel starts hidden and is added as the first child, which Atualizar_Tiles
        /// depends on to keep it in front of the tiles.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressPanel_Aguarde = new DevExpress.XtraWaitForm.ProgressPanel();
            this.SuspendLayout();
            // 
            // progressPanel_Aguarde
            // 
            this.progressPanel_Aguarde.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel_Aguarde.Appearance.Options.UseBackColor = true;
            this.progressPanel_Aguarde.BarAnimationElementThickness = 2;
            this.progressPanel_Aguarde.Caption = "Por Favor, aguarde...";
            this.progressPanel_Aguarde.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressPanel_Aguarde.Description = "Carregando...";
            this.progressPanel_Aguarde.Location = new System.Drawing.Point(323, 451);
            this.progressPanel_Aguarde.Name = "progressPanel_Aguarde";
            this.progressPanel_Aguarde.Size = new System.Drawing.Size(246, 66);
            this.progressPanel_Aguarde.TabIndex = 7;
            this.progressPanel_Aguarde.Text = "progressPanel1";
            this.progressPanel_Aguarde.Visible = false;
            this.progressPanel_Aguarde.WaitAnimationType = DevExpress.Utils.Animation.WaitingAnimatorType.Bar;
            // 
            // uscPainel_Tiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.progressPanel_Aguarde);
            this.Name = "uscPainel_Tiles";
            this.Size = new System.Drawing.Size(893, 969);
            this.ResumeLayout(false);

        }
        #endregion
    }

    #endregion

}
