namespace BriveVan._Especifico.ZALVEREN.Gerador
{
    partial class uscGerador_ZALVEREN_Transporte_04_Sanfona_02
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            simpleButton_Resumo = new DevExpress.XtraEditors.SimpleButton();
            textEdit_Sanfona_UN = new DevExpress.XtraEditors.TextEdit();
            textEdit_Sanfona_Descricao = new DevExpress.XtraEditors.TextEdit();
            textEdit_Sanfona_Codigo = new DevExpress.XtraEditors.TextEdit();
            pictureBox_Imagem = new System.Windows.Forms.PictureBox();
            textEdit_Recuo_Direito = new DevExpress.XtraEditors.TextEdit();
            textEdit_Recuo_Esquerdo = new DevExpress.XtraEditors.TextEdit();
            checkEdit_Direito = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Esquerdo = new DevExpress.XtraEditors.CheckEdit();
            textEdit_MP_UN = new DevExpress.XtraEditors.TextEdit();
            textEdit_MP_Codigo = new DevExpress.XtraEditors.TextEdit();
            textEdit_MP_Descricao = new DevExpress.XtraEditors.TextEdit();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            simpleLabelItem3 = new DevExpress.XtraLayout.SimpleLabelItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(components);
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).BeginInit();
            layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Sanfona_UN.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Sanfona_Descricao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Sanfona_Codigo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_Imagem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Recuo_Direito.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Recuo_Esquerdo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Direito.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Esquerdo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_MP_UN.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_MP_Codigo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_MP_Descricao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).BeginInit();
            SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            layoutControl_Principal.Controls.Add(simpleButton_Resumo);
            layoutControl_Principal.Controls.Add(textEdit_Sanfona_UN);
            layoutControl_Principal.Controls.Add(textEdit_Sanfona_Descricao);
            layoutControl_Principal.Controls.Add(textEdit_Sanfona_Codigo);
            layoutControl_Principal.Controls.Add(pictureBox_Imagem);
            layoutControl_Principal.Controls.Add(textEdit_Recuo_Direito);
            layoutControl_Principal.Controls.Add(textEdit_Recuo_Esquerdo);
            layoutControl_Principal.Controls.Add(checkEdit_Direito);
            layoutControl_Principal.Controls.Add(checkEdit_Esquerdo);
            layoutControl_Principal.Controls.Add(textEdit_MP_UN);
            layoutControl_Principal.Controls.Add(textEdit_MP_Codigo);
            layoutControl_Principal.Controls.Add(textEdit_MP_Descricao);
            layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            layoutControl_Principal.Name = "layoutControl_Principal";
            layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1382, 158, 920, 581);
            layoutControl_Principal.Root = Root;
            layoutControl_Principal.Size = new System.Drawing.Size(684, 488);
            layoutControl_Principal.TabIndex = 0;
            layoutControl_Principal.Text = "layoutControl1";
            // 
            // simpleButton_Resumo
            // 
            simpleButton_Resumo.Location = new System.Drawing.Point(2, 2);
            simpleButton_Resumo.Name = "simpleButton_Resumo";
            simpleButton_Resumo.Size = new System.Drawing.Size(680, 22);
            simpleButton_Resumo.StyleController = layoutControl_Principal;
            simpleButton_Resumo.TabIndex = 61;
            simpleButton_Resumo.Text = "Exibir Resumo";
            // 
            // textEdit_Sanfona_UN
            // 
            textEdit_Sanfona_UN.Location = new System.Drawing.Point(620, 85);
            textEdit_Sanfona_UN.Name = "textEdit_Sanfona_UN";
            textEdit_Sanfona_UN.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            textEdit_Sanfona_UN.Properties.Appearance.Options.UseFont = true;
            textEdit_Sanfona_UN.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Sanfona_UN.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit_Sanfona_UN.Properties.ReadOnly = true;
            textEdit_Sanfona_UN.Size = new System.Drawing.Size(50, 20);
            textEdit_Sanfona_UN.StyleController = layoutControl_Principal;
            textEdit_Sanfona_UN.TabIndex = 60;
            // 
            // textEdit_Sanfona_Descricao
            // 
            textEdit_Sanfona_Descricao.Location = new System.Drawing.Point(143, 85);
            textEdit_Sanfona_Descricao.Name = "textEdit_Sanfona_Descricao";
            textEdit_Sanfona_Descricao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            textEdit_Sanfona_Descricao.Properties.Appearance.Options.UseFont = true;
            textEdit_Sanfona_Descricao.Properties.ReadOnly = true;
            textEdit_Sanfona_Descricao.Size = new System.Drawing.Size(473, 20);
            textEdit_Sanfona_Descricao.StyleController = layoutControl_Principal;
            textEdit_Sanfona_Descricao.TabIndex = 59;
            // 
            // textEdit_Sanfona_Codigo
            // 
            textEdit_Sanfona_Codigo.Location = new System.Drawing.Point(14, 85);
            textEdit_Sanfona_Codigo.Name = "textEdit_Sanfona_Codigo";
            textEdit_Sanfona_Codigo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            textEdit_Sanfona_Codigo.Properties.Appearance.Options.UseFont = true;
            textEdit_Sanfona_Codigo.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Sanfona_Codigo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit_Sanfona_Codigo.Properties.ReadOnly = true;
            textEdit_Sanfona_Codigo.Size = new System.Drawing.Size(125, 20);
            textEdit_Sanfona_Codigo.StyleController = layoutControl_Principal;
            textEdit_Sanfona_Codigo.TabIndex = 58;
            // 
            // pictureBox_Imagem
            // 
            pictureBox_Imagem.Location = new System.Drawing.Point(105, 162);
            pictureBox_Imagem.Name = "pictureBox_Imagem";
            pictureBox_Imagem.Size = new System.Drawing.Size(474, 273);
            pictureBox_Imagem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            pictureBox_Imagem.TabIndex = 57;
            pictureBox_Imagem.TabStop = false;
            // 
            // textEdit_Recuo_Direito
            // 
            textEdit_Recuo_Direito.Location = new System.Drawing.Point(410, 463);
            textEdit_Recuo_Direito.Name = "textEdit_Recuo_Direito";
            textEdit_Recuo_Direito.Size = new System.Drawing.Size(81, 20);
            textEdit_Recuo_Direito.StyleController = layoutControl_Principal;
            textEdit_Recuo_Direito.TabIndex = 56;
            // 
            // textEdit_Recuo_Esquerdo
            // 
            textEdit_Recuo_Esquerdo.Location = new System.Drawing.Point(171, 463);
            textEdit_Recuo_Esquerdo.Name = "textEdit_Recuo_Esquerdo";
            textEdit_Recuo_Esquerdo.Size = new System.Drawing.Size(87, 20);
            textEdit_Recuo_Esquerdo.StyleController = layoutControl_Principal;
            textEdit_Recuo_Esquerdo.TabIndex = 55;
            // 
            // checkEdit_Direito
            // 
            checkEdit_Direito.Location = new System.Drawing.Point(344, 439);
            checkEdit_Direito.Name = "checkEdit_Direito";
            checkEdit_Direito.Properties.Appearance.BackColor = System.Drawing.Color.DarkGray;
            checkEdit_Direito.Properties.Appearance.Options.UseBackColor = true;
            checkEdit_Direito.Properties.Caption = "";
            checkEdit_Direito.Properties.ContentAlignment = DevExpress.Utils.HorzAlignment.Center;
            checkEdit_Direito.Size = new System.Drawing.Size(235, 20);
            checkEdit_Direito.StyleController = layoutControl_Principal;
            checkEdit_Direito.TabIndex = 54;
            // 
            // checkEdit_Esquerdo
            // 
            checkEdit_Esquerdo.Location = new System.Drawing.Point(105, 439);
            checkEdit_Esquerdo.Name = "checkEdit_Esquerdo";
            checkEdit_Esquerdo.Properties.Appearance.BackColor = System.Drawing.Color.DarkGray;
            checkEdit_Esquerdo.Properties.Appearance.Options.UseBackColor = true;
            checkEdit_Esquerdo.Properties.Caption = "";
            checkEdit_Esquerdo.Properties.ContentAlignment = DevExpress.Utils.HorzAlignment.Center;
            checkEdit_Esquerdo.Size = new System.Drawing.Size(235, 20);
            checkEdit_Esquerdo.StyleController = layoutControl_Principal;
            checkEdit_Esquerdo.TabIndex = 53;
            // 
            // textEdit_MP_UN
            // 
            textEdit_MP_UN.Location = new System.Drawing.Point(620, 61);
            textEdit_MP_UN.Name = "textEdit_MP_UN";
            textEdit_MP_UN.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            textEdit_MP_UN.Properties.Appearance.Options.UseFont = true;
            textEdit_MP_UN.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_MP_UN.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit_MP_UN.Properties.ReadOnly = true;
            textEdit_MP_UN.Size = new System.Drawing.Size(50, 20);
            textEdit_MP_UN.StyleController = layoutControl_Principal;
            textEdit_MP_UN.TabIndex = 52;
            // 
            // textEdit_MP_Codigo
            // 
            textEdit_MP_Codigo.Location = new System.Drawing.Point(14, 61);
            textEdit_MP_Codigo.Name = "textEdit_MP_Codigo";
            textEdit_MP_Codigo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            textEdit_MP_Codigo.Properties.Appearance.Options.UseFont = true;
            textEdit_MP_Codigo.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_MP_Codigo.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit_MP_Codigo.Properties.ReadOnly = true;
            textEdit_MP_Codigo.Size = new System.Drawing.Size(125, 20);
            textEdit_MP_Codigo.StyleController = layoutControl_Principal;
            textEdit_MP_Codigo.TabIndex = 51;
            // 
            // textEdit_MP_Descricao
            // 
            textEdit_MP_Descricao.Location = new System.Drawing.Point(143, 61);
            textEdit_MP_Descricao.Name = "textEdit_MP_Descricao";
            textEdit_MP_Descricao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            textEdit_MP_Descricao.Properties.Appearance.Options.UseFont = true;
            textEdit_MP_Descricao.Properties.ReadOnly = true;
            textEdit_MP_Descricao.Size = new System.Drawing.Size(473, 20);
            textEdit_MP_Descricao.StyleController = layoutControl_Principal;
            textEdit_MP_Descricao.TabIndex = 48;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup2, layoutControlGroup3, layoutControlItem12 });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(684, 488);
            Root.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            layoutControlGroup2.AppearanceGroup.Options.UseFont = true;
            layoutControlGroup2.AppearanceGroup.Options.UseTextOptions = true;
            layoutControlGroup2.AppearanceGroup.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { simpleLabelItem1, simpleLabelItem2, simpleLabelItem3, layoutControlItem1, layoutControlItem3, layoutControlItem4, layoutControlItem7, emptySpaceItem4, emptySpaceItem5, layoutControlItem8 });
            layoutControlGroup2.Location = new System.Drawing.Point(0, 119);
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup2.Size = new System.Drawing.Size(684, 369);
            layoutControlGroup2.Text = "Sanfona";
            // 
            // simpleLabelItem1
            // 
            simpleLabelItem1.AllowHotTrack = false;
            simpleLabelItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            simpleLabelItem1.AppearanceItemCaption.Options.UseFont = true;
            simpleLabelItem1.AppearanceItemCaption.Options.UseTextOptions = true;
            simpleLabelItem1.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            simpleLabelItem1.Location = new System.Drawing.Point(0, 0);
            simpleLabelItem1.Name = "simpleLabelItem1";
            simpleLabelItem1.Size = new System.Drawing.Size(678, 17);
            simpleLabelItem1.Text = "VISÃO SUPERIOR";
            simpleLabelItem1.TextSize = new System.Drawing.Size(96, 13);
            // 
            // simpleLabelItem2
            // 
            simpleLabelItem2.AllowHotTrack = false;
            simpleLabelItem2.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            simpleLabelItem2.AppearanceItemCaption.Options.UseFont = true;
            simpleLabelItem2.AppearanceItemCaption.Options.UseTextOptions = true;
            simpleLabelItem2.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            simpleLabelItem2.Location = new System.Drawing.Point(0, 17);
            simpleLabelItem2.MaxSize = new System.Drawing.Size(100, 17);
            simpleLabelItem2.MinSize = new System.Drawing.Size(100, 17);
            simpleLabelItem2.Name = "simpleLabelItem2";
            simpleLabelItem2.Size = new System.Drawing.Size(100, 325);
            simpleLabelItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            simpleLabelItem2.Text = "Esquerda";
            simpleLabelItem2.TextSize = new System.Drawing.Size(96, 13);
            // 
            // simpleLabelItem3
            // 
            simpleLabelItem3.AllowHotTrack = false;
            simpleLabelItem3.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            simpleLabelItem3.AppearanceItemCaption.Options.UseFont = true;
            simpleLabelItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            simpleLabelItem3.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            simpleLabelItem3.Location = new System.Drawing.Point(578, 17);
            simpleLabelItem3.MaxSize = new System.Drawing.Size(100, 17);
            simpleLabelItem3.MinSize = new System.Drawing.Size(100, 17);
            simpleLabelItem3.Name = "simpleLabelItem3";
            simpleLabelItem3.Size = new System.Drawing.Size(100, 325);
            simpleLabelItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            simpleLabelItem3.Text = "Direita";
            simpleLabelItem3.TextSize = new System.Drawing.Size(96, 13);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = checkEdit_Esquerdo;
            layoutControlItem1.Location = new System.Drawing.Point(100, 294);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(239, 24);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = checkEdit_Direito;
            layoutControlItem3.Location = new System.Drawing.Point(339, 294);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(239, 24);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = textEdit_Recuo_Esquerdo;
            layoutControlItem4.Location = new System.Drawing.Point(100, 318);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(157, 24);
            layoutControlItem4.Text = "Recuo (MM):";
            layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem4.TextSize = new System.Drawing.Size(61, 13);
            layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = textEdit_Recuo_Direito;
            layoutControlItem7.Location = new System.Drawing.Point(339, 318);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(151, 24);
            layoutControlItem7.Text = "Recuo (MM):";
            layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem7.TextSize = new System.Drawing.Size(61, 13);
            layoutControlItem7.TextToControlDistance = 5;
            // 
            // emptySpaceItem4
            // 
            emptySpaceItem4.AllowHotTrack = false;
            emptySpaceItem4.Location = new System.Drawing.Point(257, 318);
            emptySpaceItem4.Name = "emptySpaceItem4";
            emptySpaceItem4.Size = new System.Drawing.Size(82, 24);
            emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            emptySpaceItem5.AllowHotTrack = false;
            emptySpaceItem5.Location = new System.Drawing.Point(490, 318);
            emptySpaceItem5.Name = "emptySpaceItem5";
            emptySpaceItem5.Size = new System.Drawing.Size(88, 24);
            emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = pictureBox_Imagem;
            layoutControlItem8.Location = new System.Drawing.Point(100, 17);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(478, 277);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem5, layoutControlItem2, layoutControlItem6, layoutControlItem9, layoutControlItem10, layoutControlItem11 });
            layoutControlGroup3.Location = new System.Drawing.Point(0, 26);
            layoutControlGroup3.Name = "layoutControlGroup3";
            layoutControlGroup3.Size = new System.Drawing.Size(684, 93);
            layoutControlGroup3.Text = "Matéria-Prima Base";
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = textEdit_MP_Codigo;
            layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            layoutControlItem5.MaxSize = new System.Drawing.Size(129, 24);
            layoutControlItem5.MinSize = new System.Drawing.Size(129, 24);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(129, 24);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEdit_MP_Descricao;
            layoutControlItem2.Location = new System.Drawing.Point(129, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(477, 24);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = textEdit_MP_UN;
            layoutControlItem6.Location = new System.Drawing.Point(606, 0);
            layoutControlItem6.MaxSize = new System.Drawing.Size(54, 24);
            layoutControlItem6.MinSize = new System.Drawing.Size(54, 24);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(54, 24);
            layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = textEdit_Sanfona_Codigo;
            layoutControlItem9.Location = new System.Drawing.Point(0, 24);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(129, 24);
            layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = textEdit_Sanfona_Descricao;
            layoutControlItem10.Location = new System.Drawing.Point(129, 24);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(477, 24);
            layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = textEdit_Sanfona_UN;
            layoutControlItem11.Location = new System.Drawing.Point(606, 24);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Size = new System.Drawing.Size(54, 24);
            layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = simpleButton_Resumo;
            layoutControlItem12.Location = new System.Drawing.Point(0, 0);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Size = new System.Drawing.Size(684, 26);
            layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem12.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // uscGerador_HP_Transporte_04_Sanfona_02
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl_Principal);
            Name = "uscGerador_HP_Transporte_04_Sanfona_02";
            Size = new System.Drawing.Size(684, 488);
            ((System.ComponentModel.ISupportInitialize)layoutControl_Principal).EndInit();
            layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Sanfona_UN.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Sanfona_Descricao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Sanfona_Codigo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox_Imagem).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Recuo_Direito.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Recuo_Esquerdo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Direito.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Esquerdo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_MP_UN.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_MP_Codigo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_MP_Descricao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem11).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem12).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_MP_Descricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.TextEdit textEdit_MP_UN;
        private DevExpress.XtraEditors.TextEdit textEdit_MP_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Direito;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Esquerdo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.TextEdit textEdit_Recuo_Direito;
        private DevExpress.XtraEditors.TextEdit textEdit_Recuo_Esquerdo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private System.Windows.Forms.PictureBox pictureBox_Imagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.TextEdit textEdit_Sanfona_UN;
        private DevExpress.XtraEditors.TextEdit textEdit_Sanfona_Descricao;
        private DevExpress.XtraEditors.TextEdit textEdit_Sanfona_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Resumo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
    }
}
