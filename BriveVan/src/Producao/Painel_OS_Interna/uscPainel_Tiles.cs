/*
 * Builds a vertical DevExpress tile wall of work orders, with one large tile per row returned by a
 * stored procedure, and hosts it in a user control together with a wait panel. Atualizar_Tiles
 * shows the wait panel and throws away the current TileControl. It then builds a fresh one, fills
 * a single group from Pegar_Dados, re-adds the control and hides the panel. Each tile rotates
 * through three frames: title and problem text; a status icon with the OS number, nature and
 * elapsed time; and the operator name with photo. The connection passed in is used both for the
 * row query and for reading the frame interval parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using DevExpress.Utils.Animation;

namespace BriveVan.Producao.Painel_OS_Interna
{
    public partial class uscPainel_Tiles : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Starting tile control that gives the constructor something to dock. Every call to
        /// Atualizar_Tiles disposes it and replaces the field with a new instance, so no other code
        /// should hold on to a reference to it.
        /// </summary>
        private DevExpress.XtraEditors.TileControl myTileControl = new DevExpress.XtraEditors.TileControl();


        public uscPainel_Tiles()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because that call creates progressPanel_Aguarde,
            // which this method docks.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.Dock = DockStyle.Fill;
            // Controls.Add appends to the collection, so the designer's progress panel stays
            // earlier and is drawn over the tile control even though both are docked Fill.
            // Atualizar_Tiles keeps that order when it adds the new control.
            this.Controls.Add(myTileControl);
            this.progressPanel_Aguarde.Dock = DockStyle.Fill;
        }

        public void Atualizar_Tiles(ConexaoSqlClient objConexao)
        {
            this.progressPanel_Aguarde.Visible = true;
            // DoEvents lets the wait panel paint before the query and the tile building block the
            // UI thread.
            Application.DoEvents();
            // The old control leaves Controls before it is disposed. The rebuilt control is only
            // added back once every tile exists, so a half-filled wall is never shown.
            this.Controls.Remove(this.myTileControl);

            //Remover os tiles existente?
            this.myTileControl.Dispose();
            myTileControl = null;
            myTileControl = new DevExpress.XtraEditors.TileControl();
            this.myTileControl.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.myTileControl.ShowGroupText = false;
            this.myTileControl.AnimateArrival = false;
            this.myTileControl.Dock = DockStyle.Fill;

            // Paired with EndUpdate at the end of the method, so layout is held back while all
            // items are added.
            this.myTileControl.BeginUpdate();
            // Every tile goes into this single group, and ShowGroupText is off, so no group header
            // is drawn.
            TileGroup objTileGroup = new TileGroup();
            this.myTileControl.Groups.Add(objTileGroup);

            // An empty result leaves the group empty and shows no tiles.
            DataTable objDataTable = this.Pegar_Dados(objConexao);

            foreach (DataRow objDataRow in objDataTable.Rows)
            {
                TileItem objTileItem_0 = new TileItem();
                objTileItem_0.Text = "Novo Item";

                objTileItem_0.TextShowMode = TileItemContentShowMode.Always;
                // The Maquina_Parada value below must not be DBNull, because Convert.ToBoolean
                // throws on it; a true value paints the tile red.
                objTileItem_0.ItemSize = TileItemSize.Large;

                //Existe algum motivo de problema na máquina ligado a essa O.S?
                if (Convert.ToBoolean(objDataRow["Maquina_Parada"]))
                    objTileItem_0.AppearanceItem.Normal.BackColor = Color.Red;

                //Inserir na Tile Group
                objTileGroup.Items.Add(objTileItem_0);

                // Element 0 is the title taken from ouqu_desc. Frames 0 and 1 both hold it, so the
                // title stays visible across those two frames.
                TileItemElement objTileItemElement_0 = new TileItemElement
                {
                    Text = objDataRow["ouqu_desc"].ToString(),
                    TextAlignment = TileItemContentAlignment.TopLeft
                };

                // TextLocation offsets the text from its TopLeft alignment. In a Large tile the
                // title is at y 0, the problem at 40, the OS number at 60 and the nature at 110.
                if (objTileItem_0.ItemSize == TileItemSize.Wide)
                {
                    objTileItemElement_0.TextLocation = new Point(0, 0);
                    objTileItemElement_0.Appearance.Normal.Font = new Font("Segoe UI", 21, FontStyle.Bold);
                }
                else if (objTileItem_0.ItemSize == TileItemSize.Large)
                {
                    objTileItemElement_0.TextLocation = new Point(0, 0);
                    objTileItemElement_0.Appearance.Normal.Font = new Font("Segoe UI", 23, FontStyle.Bold);
                }

                // UseFont makes the element use the font set here rather than the inherited
                // appearance font.
                objTileItemElement_0.Appearance.Normal.Options.UseFont = true;

                // UseTextOptions has to be on for the trimming and wrap settings that follow to
                // take effect.
                objTileItemElement_0.Appearance.Normal.Options.UseTextOptions = true;
                objTileItemElement_0.Appearance.Normal.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
                objTileItemElement_0.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;

                // Element 1 holds the problem description on a single line, cut with an ellipsis
                // when too long; it appears only in frame 0.
                TileItemElement objTileItemElement_1 = new TileItemElement
                {
                    Text = objDataRow["osin_descricao_problema"].ToString(),
                    TextAlignment = TileItemContentAlignment.TopLeft
                };

                if (objTileItem_0.ItemSize == TileItemSize.Wide)
                {
                    objTileItemElement_1.TextLocation = new Point(0, 35);
                    objTileItemElement_1.Appearance.Normal.Font = new Font("Segoe UI", 14, FontStyle.Bold);
                }
                else if (objTileItem_0.ItemSize == TileItemSize.Large)
                {
                    objTileItemElement_1.TextLocation = new Point(0, 40);
                    objTileItemElement_1.Appearance.Normal.Font = new Font("Segoe UI", 14, FontStyle.Bold);
                }

                objTileItemElement_1.Appearance.Normal.Options.UseFont = true;

                objTileItemElement_1.Appearance.Normal.Options.UseTextOptions = true;
                objTileItemElement_1.Appearance.Normal.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
                objTileItemElement_1.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

                //Pegar natureza de produção
                TileItemElement objTileItemElement_2 = new TileItemElement
                {
                    Text = objDataRow["Natureza"].ToString(),
                    TextAlignment = TileItemContentAlignment.TopLeft
                };

                if (objTileItem_0.ItemSize == TileItemSize.Wide)
                {
                    objTileItemElement_2.TextLocation = new Point(75, 70);
                    objTileItemElement_2.Appearance.Normal.Font = new Font("Segoe UI", 18, FontStyle.Bold);
                }
                else if (objTileItem_0.ItemSize == TileItemSize.Large)
                {
                    objTileItemElement_2.TextLocation = new Point(0, 110);
                    objTileItemElement_2.Appearance.Normal.Font = new Font("Segoe UI", 22, FontStyle.Bold);
                }

                objTileItemElement_2.Appearance.Normal.Options.UseFont = true;

                objTileItemElement_2.Appearance.Normal.Options.UseTextOptions = true;
                objTileItemElement_2.Appearance.Normal.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
                objTileItemElement_2.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;

                //Pegar Número da O.S
                TileItemElement objTileItemElement_3 = new TileItemElement();
                string sNumero_OS;
                try
                {
                    // Numeric values are normalized, e.g. 000512 becomes 512. A value that cannot
                    // convert falls back to its raw text, e.g. A-17 stays A-17.
                    sNumero_OS = Convert.ToInt32(objDataRow["osin_docu_numb"]).ToString();
                }
                catch (Exception)
                {
                    sNumero_OS = objDataRow["osin_docu_numb"].ToString();
                }
                objTileItemElement_3.Text = "OS " + sNumero_OS;
                objTileItemElement_3.TextAlignment = TileItemContentAlignment.TopLeft;

                if (objTileItem_0.ItemSize == TileItemSize.Wide)
                {
                    objTileItemElement_3.TextLocation = new Point(75, 40);
                    objTileItemElement_3.Appearance.Normal.Font = new Font("Segoe UI", 18, FontStyle.Bold);
                }
                else if (objTileItem_0.ItemSize == TileItemSize.Large)
                {
                    objTileItemElement_3.TextLocation = new Point(0, 60);
                    objTileItemElement_3.Appearance.Normal.Font = new Font("Segoe UI", 22, FontStyle.Bold);
                }

                objTileItemElement_3.Appearance.Normal.Options.UseFont = true;

                objTileItemElement_3.Appearance.Normal.Options.UseTextOptions = true;
                objTileItemElement_3.Appearance.Normal.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
                objTileItemElement_3.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;


                //Exibir o tempo de abertura
                int nMinutos = Convert.ToInt32(objDataRow["Tempo_Abertura"]);
                // Tempo_Abertura is a count of minutes. Hours are the truncated quotient and
                // minutes the remainder: 135 gives 2 and 15, shown as 02:15. 6000 gives 100:00,
                // because the 00 format only pads to at least two digits.
                int nHoras = Convert.ToInt32(Math.Truncate(Convert.ToDecimal(nMinutos) / Convert.ToDecimal(60)));
                nMinutos = (nMinutos - (nHoras * 60));
                string sTempo = nHoras.ToString("00") + ":" + nMinutos.ToString("00");

                // The elapsed time is the only element anchored BottomRight, and it appears only
                // in frame 1.
                TileItemElement objTileItemElement_4 = new TileItemElement
                {
                    Text = sTempo,
                    TextAlignment = TileItemContentAlignment.BottomRight
                };

                if (objTileItem_0.ItemSize == TileItemSize.Wide)
                {
                    objTileItemElement_4.TextLocation = new Point(0, 8);
                    objTileItemElement_4.Appearance.Normal.Font = new Font("Segoe UI", 18, FontStyle.Bold);
                }
                else if (objTileItem_0.ItemSize == TileItemSize.Large)
                {
                    objTileItemElement_4.TextLocation = new Point(0, 8);
                    objTileItemElement_4.Appearance.Normal.Font = new Font("Segoe UI", 22, FontStyle.Bold);
                }

                objTileItemElement_4.Appearance.Normal.Options.UseFont = true;

                objTileItemElement_4.Appearance.Normal.Options.UseTextOptions = true;
                objTileItemElement_4.Appearance.Normal.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;
                objTileItemElement_4.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;


                //Exibir informações do Operador
                TileItemElement objTileItemElement_5 = new TileItemElement
                {
                    Text = objDataRow["Operador"].ToString(),
                    ImageToTextAlignment = TileControlImageToTextAlignment.Left,
                    ImageAlignment = TileItemContentAlignment.TopCenter,
                    TextAlignment = TileItemContentAlignment.BottomLeft
                };


                // The operator element puts the photo to the left of the name; in a Large tile the
                // name stays on one line at size 20.
                if (objTileItem_0.ItemSize == TileItemSize.Wide)
                {
                    objTileItemElement_5.TextLocation = new Point(0, 0);
                    objTileItemElement_5.Appearance.Normal.Font = new Font("Segoe UI", 14, FontStyle.Bold);
                    objTileItemElement_5.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
                }
                else if (objTileItem_0.ItemSize == TileItemSize.Large)
                {
                    objTileItemElement_5.TextLocation = new Point(0, 0);
                    objTileItemElement_5.Appearance.Normal.Font = new Font("Segoe UI", 20, FontStyle.Bold);
                    objTileItemElement_5.Appearance.Normal.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
                }

                objTileItemElement_5.Appearance.Normal.Options.UseFont = true;

                objTileItemElement_5.Appearance.Normal.Options.UseTextOptions = true;
                objTileItemElement_5.Appearance.Normal.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisCharacter;

                byte[] objByte;
                System.Drawing.Image objImageOperador;

                //Pegar a foto do Operador
                try
                {
                    // Any failure here, such as a DBNull photo failing the byte[] cast or bytes
                    // that are not a readable image, falls back to the shared avatar resource.
                    objByte = (byte[])objDataRow["Operador_Foto"];
                    System.IO.MemoryStream objMemoryStream = new System.IO.MemoryStream(objByte);//ler a imagem da memória
                    objImageOperador = System.Drawing.Image.FromStream(objMemoryStream); //converte para imagem
                }
                catch
                {
                    objImageOperador = CALTARIX.Resources.Icones_Diversos.Avatar_100x100;
                }

                //Só redimensiono a imagem de avatar caso o tile seja maior
                //O padrão é a imagem não delimensionada
                if (objTileItem_0.ItemSize == TileItemSize.Wide)
                    objTileItemElement_5.Image = CALTARIX.Funcoes.Imagens.Redimensionar(objImageOperador, 70);
                else if (objTileItem_0.ItemSize == TileItemSize.Large)
                    objTileItemElement_5.Image = CALTARIX.Funcoes.Imagens.Redimensionar(objImageOperador, 150);

                TileItemFrame objTileItemFrame_0 = new TileItemFrame();
                int nInterval;
                try
                {
                    // The interval comes from the ERP_PAINEL_OSIN_TILE_FRAME_INTERVAL parameter,
                    // read again for each row. A missing or non-numeric value lands in the catch
                    // and becomes 0, and the same value is applied to all three frames.
                    nInterval = Convert.ToInt32(clsParametro.Pegar(objConexao, "ERP_PAINEL_OSIN_TILE_FRAME_INTERVAL", "").Valor);
                }
                catch
                {
                    nInterval = 0;
                }

                objTileItemFrame_0.Elements.Add(objTileItemElement_0);
                objTileItemFrame_0.Elements.Add(objTileItemElement_1);
                objTileItemFrame_0.Animation = TileItemContentAnimationType.RandomSegmentedFade;
                objTileItemFrame_0.Interval = nInterval;

                TileItemFrame objTileItemFrame_1 = new TileItemFrame();
                // An Operador_Trabalhando value of 0 shows the unlike icon and any other value
                // shows the like icon; a DBNull value makes Convert.ToInt16 throw.
                if (Convert.ToInt16(objDataRow["Operador_Trabalhando"]) == 0)
                    objTileItemFrame_1.Image = CALTARIX.Resources.Icones_64.Unlike_1;
                else
                    objTileItemFrame_1.Image = CALTARIX.Resources.Icones_64.Like_1;
                objTileItemFrame_1.AnimateImage = true;
                objTileItemFrame_1.Animation = TileItemContentAnimationType.RandomSegmentedFade;
                // Frame 1 repeats the title element next to the OS number, nature and elapsed
                // time.
                objTileItemFrame_1.Elements.Add(objTileItemElement_0);
                objTileItemFrame_1.Elements.Add(objTileItemElement_3);
                objTileItemFrame_1.Elements.Add(objTileItemElement_2);
                objTileItemFrame_1.Elements.Add(objTileItemElement_4);
                objTileItemFrame_1.Interval = nInterval;

                TileItemFrame objTileItemFrame_2 = new TileItemFrame();
                objTileItemFrame_2.Elements.Add(objTileItemElement_5);
                objTileItemFrame_2.Animation = TileItemContentAnimationType.RandomSegmentedFade;
                objTileItemFrame_2.Interval = nInterval;

                // Frames are added in this order: title and problem, then status, then operator.
                objTileItem_0.Frames.Add(objTileItemFrame_0);
                objTileItem_0.Frames.Add(objTileItemFrame_1);
                objTileItem_0.Frames.Add(objTileItemFrame_2);
            }

            // The new control is attached before EndUpdate releases the held-back layout, and then
            // the wait panel is hidden to show the tiles.
            this.Controls.Add(this.myTileControl);
            this.myTileControl.EndUpdate();
            this.progressPanel_Aguarde.Visible = false;
        }

        /// <summary>
        /// Runs sp_frmPainel_OS_Interna_Pegar_Dados_V2 with no parameters and returns only the
        /// first result table. Every column that Atualizar_Tiles reads must be present in that
        /// table, from Maquina_Parada through Operador_Trabalhando.
        /// </summary>
        private DataTable Pegar_Dados(ConexaoSqlClient objConexao)
        {
            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_frmPainel_OS_Interna_Pegar_Dados_V2");
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            return objStored_Procedure.Retorno_DataSet.Tables[0];
        }
    }
}
