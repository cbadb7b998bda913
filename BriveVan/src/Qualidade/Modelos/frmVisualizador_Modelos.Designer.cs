using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Qualidade.Modelos
{
    public class frmVisualizador_Modelos : DevExpress.XtraEditors.XtraForm
    {
        private BriveVan.Objetos.clsModelo myModelo;

        DevExpress.XtraEditors.PanelControl panelControl_Top;
        DevExpress.XtraEditors.SimpleButton simpleButton_Concluir;
        DevExpress.XtraEditors.SimpleButton simpleButton_Novo;
        DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        DevExpress.XtraEditors.PanelControl panelControl_Main;
        DevExpress.XtraEditors.TextEdit textEdit_Modelo_Descricao;
        DevExpress.XtraEditors.PanelControl panelControl1;
        DevExpress.XtraEditors.CheckButton checkButton_Dimensional;

        DevExpress.XtraBars.Docking.DockManager dockManager_Visualizador;
        DevExpress.XtraBars.Docking.AutoHideContainer hideContainerRight;
        DevExpress.XtraBars.Docking.DockPanel dockPanel_Amostra;
        DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        DevExpress.XtraEditors.PanelControl panelControl_Dimensional;

        BriveVan._Componentes.uscMenu_Navegacao uscMenu_Navegacao_Main;

        System.ComponentModel.IContainer components = null;

        public frmVisualizador_Modelos()
        {
            InitializeComponent();
        }

        void frmVisualizador_Modelos_Load(object sender, EventArgs e)
        {
            KeyDown += new KeyEventHandler(FrmVisualizador_Modelos_KeyDown);

            simpleButton_Fechar.Click += (ss, ee) =>
            {
                _F12();
            };

            simpleButton_Novo.Click += (ss, ee) =>
            {
                _F2();
            };

            simpleButton_Concluir.Click += (ss, ee) =>
            {
                _F11();
            };

            checkButton_Dimensional.CheckedChanged += new EventHandler(CheckButton_Dimensional_CheckedChanged);

            Inicializar_Componentes();
        }

        void FrmVisualizador_Modelos_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
                _F2();
            else if (e.KeyCode == Keys.F11)
                _F11();
            else if (e.KeyCode == Keys.F12)
                _F12();
            else if (e.KeyCode == Keys.F7)
                _F7();
            else if (e.KeyCode == Keys.F8)
                _F8();
        }

        void _F2()
        {
            frmVisualizador_Modelo_Numero frm_Consulta = new frmVisualizador_Modelo_Numero();
            if (frm_Consulta.ShowDialog() == DialogResult.OK)
            {
                Carregar_Modelo(frm_Consulta.CALTARIX_Modelo);
            }
            frm_Consulta.Dispose();
            frm_Consulta = null;
        }

        void _F7() // Anterior
        {
            if (uscMenu_Navegacao_Main.CALTARIX_UserControl_Selecionado != null)
            {
                if (uscMenu_Navegacao_Main.CALTARIX_UserControl_Selecionado is uscVisualizador_Modelos_Fotos)
                {
                    ((uscVisualizador_Modelos_Fotos)uscMenu_Navegacao_Main.CALTARIX_UserControl_Selecionado).Navegar_Foto_Anterior();
                }
            }
        }

        void _F8() // Proximo
        {
            if (uscMenu_Navegacao_Main.CALTARIX_UserControl_Selecionado != null)
            {
                if (uscMenu_Navegacao_Main.CALTARIX_UserControl_Selecionado is uscVisualizador_Modelos_Fotos)
                {
                    ((uscVisualizador_Modelos_Fotos)uscMenu_Navegacao_Main.CALTARIX_UserControl_Selecionado).Navegar_Foto_Proxima();
                }
            }
        }

        void _F11()
        {
            uscMenu_Navegacao_Main.CALTARIX_Limpar();
            panelControl_Dimensional.Controls.Clear();
            checkButton_Dimensional.Visible = false;
            dockPanel_Amostra.HideImmediately();
            panelControl_Main.Visible = false;
            GC.Collect();
        }

        void _F12() // Sair
        {
            uscMenu_Navegacao_Main.CALTARIX_Limpar();
            uscMenu_Navegacao_Main.Dispose();
            this.Dispose();
            GC.Collect();
            this.Close();
            GC.Collect();
        }

        void CheckButton_Dimensional_CheckedChanged(object sender, EventArgs e)
        {
            if (checkButton_Dimensional.Checked)
            {
                dockPanel_Amostra.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Visible;
                if (panelControl_Dimensional.Controls.Count > 0)
                    panelControl_Dimensional.Controls[0].Focus();
            }
            else
            {
                dockPanel_Amostra.Visibility = DevExpress.XtraBars.Docking.DockVisibility.Hidden;
            }
        }

        void Inicializar_Componentes()
        {
            this.Icon = System.Drawing.Icon.FromHandle(CALTARIX.Resources.Icones_48.Atmos_1.GetHicon());
            this.Text = BriveVan.Global.GlobalUtil.Titulo_Sistema + " - Visualizador de Modelos";

            try
            {
                BackgroundImage = System.Drawing.Image.FromFile(@"..\COLETOR_BKG.jpg");
                BackgroundImageLayout = ImageLayout.Center;
            }
            catch { }

            simpleButton_Novo.ImageOptions.Image = CALTARIX.Resources.Icones_32.Buscar;
            simpleButton_Novo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;

            simpleButton_Concluir.ImageOptions.Image = CALTARIX.Resources.Icones_32.Novo;
            simpleButton_Concluir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;

            simpleButton_Fechar.ImageOptions.Image = CALTARIX.Resources.Icones_32.Fechar;

            checkButton_Dimensional.ImageOptions.Image = CALTARIX.Resources.Icones_32.Merge;
        }

        void Carregar_Modelo(string sModelo)
        {
            Util.Trabalho.Iniciar();

            checkButton_Dimensional.Checked = false;
            panelControl_Dimensional.Controls.Clear();

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            myModelo = new BriveVan.Objetos.clsModelo(Util.Sessao.Sessao_Atual, objConexao);
            myModelo.Numero = sModelo;
            if (myModelo.Carregar_Por_Numero())
            {
                checkButton_Dimensional.Visible = true;

                Carregar_Grupos_Midia(objConexao);

                uscDimensional_Cotas uscDimensional = new uscDimensional_Cotas();
                uscDimensional.Modelo = myModelo;
                panelControl_Dimensional.Controls.Clear();
                panelControl_Dimensional.Controls.Add(uscDimensional);

                textEdit_Modelo_Descricao.Text = myModelo.Numero + " - " + myModelo.Descricao;
                textEdit_Modelo_Descricao.Visible = true;

                panelControl_Main.Visible = true;
                Util.Trabalho.Descansar();
            }
            else
            {
                myModelo = null;
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("Modelo não encontrado.", this);
            }

            objConexao.Fechar();
            objConexao = null;
        }

        void Carregar_Grupos_Midia(CALTARIX.ConexaoSqlClient objConexao)
        {
            uscMenu_Navegacao_Main.CALTARIX_Limpar();

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_frmVisualizador_Modelos_Carregar_Grupos_Midia_Imagem");
            objSP.Adicionar_Parametro("@model_numero", System.Data.SqlDbType.VarChar, myModelo.Numero);
            objConexao.Carregar_Stored_Procedure(objSP);

            uscMenu_Navegacao_Main.CALTARIX_Adicionar_Grupo("Imagens", CALTARIX.Resources.Icones_16.Foto);
            if (objSP.Retorno_DataSet.Tables[0].Rows.Count > 1)
            {
                uscVisualizador_Modelos_Fotos uscFotos = new uscVisualizador_Modelos_Fotos();
                uscFotos.Carregar_Imagens(myModelo, "");
                uscMenu_Navegacao_Main.CALTARIX_Adicionar_Item("Todas as Imagens", uscFotos);
            }
            foreach (DataRow drGrupo in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                uscVisualizador_Modelos_Fotos uscFotos = new uscVisualizador_Modelos_Fotos();
                uscFotos.Carregar_Imagens(myModelo, drGrupo["modmd_grupo"].ToString());
                uscMenu_Navegacao_Main.CALTARIX_Adicionar_Item(drGrupo["modmd_grupo"].ToString(), uscFotos);
            }

            objSP = new CALTARIX.Stored_Procedure("sp_frmVisualizador_Modelos_Carregar_Grupos_Midia_Video");
            objSP.Adicionar_Parametro("@model_numero", System.Data.SqlDbType.VarChar, myModelo.Numero);
            objConexao.Carregar_Stored_Procedure(objSP);

            uscMenu_Navegacao_Main.CALTARIX_Adicionar_Grupo("Vídeos", CALTARIX.Resources.Icones_16.Play_2);
            foreach (DataRow drGrupo in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                uscVisualizador_Modelos_Video uscVideo = new uscVisualizador_Modelos_Video();
                uscVideo.Carregar_Documento(drGrupo["modmd_arquivo_caminho"].ToString());
                uscMenu_Navegacao_Main.CALTARIX_Adicionar_Item(drGrupo["modmd_descricao"].ToString(), uscVideo);
            }

            objSP = new CALTARIX.Stored_Procedure("sp_frmVisualizador_Modelos_Carregar_Grupos_Midia_PDF");
            objSP.Adicionar_Parametro("@model_numero", System.Data.SqlDbType.VarChar, myModelo.Numero);
            objConexao.Carregar_Stored_Procedure(objSP);

            uscMenu_Navegacao_Main.CALTARIX_Adicionar_Grupo("Arquivos PDF", CALTARIX.Resources.Icones_16.Adobe);
            foreach (DataRow drGrupo in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                uscVisualizador_Modelos_PDF uscPDF = new uscVisualizador_Modelos_PDF();
                uscPDF.Carregar_Documento(drGrupo["modmd_arquivo_caminho"].ToString());
                uscMenu_Navegacao_Main.CALTARIX_Adicionar_Item(drGrupo["modmd_descricao"].ToString(), uscPDF);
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
            panelControl_Top = new DevExpress.XtraEditors.PanelControl();
            simpleButton_Concluir = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Novo = new DevExpress.XtraEditors.SimpleButton();
            checkButton_Dimensional = new DevExpress.XtraEditors.CheckButton();
            simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            textEdit_Modelo_Descricao = new DevExpress.XtraEditors.TextEdit();
            panelControl_Main = new DevExpress.XtraEditors.PanelControl();
            uscMenu_Navegacao_Main = new BriveVan._Componentes.uscMenu_Navegacao();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            dockManager_Visualizador = new DevExpress.XtraBars.Docking.DockManager(components);
            hideContainerRight = new DevExpress.XtraBars.Docking.AutoHideContainer();
            dockPanel_Amostra = new DevExpress.XtraBars.Docking.DockPanel();
            dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
            panelControl_Dimensional = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)panelControl_Top).BeginInit();
            panelControl_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Modelo_Descricao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Main).BeginInit();
            panelControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dockManager_Visualizador).BeginInit();
            hideContainerRight.SuspendLayout();
            dockPanel_Amostra.SuspendLayout();
            dockPanel1_Container.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl_Dimensional).BeginInit();
            SuspendLayout();
            // 
            // panelControl_Top
            // 
            panelControl_Top.Controls.Add(simpleButton_Concluir);
            panelControl_Top.Controls.Add(simpleButton_Novo);
            panelControl_Top.Controls.Add(checkButton_Dimensional);
            panelControl_Top.Controls.Add(simpleButton_Fechar);
            panelControl_Top.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_Top.Location = new System.Drawing.Point(0, 0);
            panelControl_Top.Name = "panelControl_Top";
            panelControl_Top.Size = new System.Drawing.Size(907, 66);
            panelControl_Top.TabIndex = 0;
            // 
            // simpleButton_Concluir
            // 
            simpleButton_Concluir.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            simpleButton_Concluir.Appearance.Options.UseFont = true;
            simpleButton_Concluir.Location = new System.Drawing.Point(112, 5);
            simpleButton_Concluir.Name = "simpleButton_Concluir";
            simpleButton_Concluir.Size = new System.Drawing.Size(105, 56);
            simpleButton_Concluir.TabIndex = 6;
            simpleButton_Concluir.Text = "F11 - Limpar";
            // 
            // simpleButton_Novo
            // 
            simpleButton_Novo.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            simpleButton_Novo.Appearance.Options.UseFont = true;
            simpleButton_Novo.Location = new System.Drawing.Point(5, 5);
            simpleButton_Novo.Name = "simpleButton_Novo";
            simpleButton_Novo.Size = new System.Drawing.Size(105, 56);
            simpleButton_Novo.TabIndex = 6;
            simpleButton_Novo.Text = "F2 - Consultar";
            // 
            // checkButton_Dimensional
            // 
            checkButton_Dimensional.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            checkButton_Dimensional.Appearance.Options.UseTextOptions = true;
            checkButton_Dimensional.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            checkButton_Dimensional.Location = new System.Drawing.Point(671, 5);
            checkButton_Dimensional.Name = "checkButton_Dimensional";
            checkButton_Dimensional.Size = new System.Drawing.Size(123, 56);
            checkButton_Dimensional.TabIndex = 5;
            checkButton_Dimensional.Text = "Dimensional de Amostra";
            checkButton_Dimensional.Visible = false;
            // 
            // simpleButton_Fechar
            // 
            simpleButton_Fechar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Fechar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            simpleButton_Fechar.Appearance.Options.UseFont = true;
            simpleButton_Fechar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            simpleButton_Fechar.Location = new System.Drawing.Point(797, 5);
            simpleButton_Fechar.Name = "simpleButton_Fechar";
            simpleButton_Fechar.Size = new System.Drawing.Size(105, 56);
            simpleButton_Fechar.TabIndex = 0;
            simpleButton_Fechar.Text = "F12 - Sair";
            // 
            // textEdit_Modelo_Descricao
            // 
            textEdit_Modelo_Descricao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textEdit_Modelo_Descricao.EditValue = "";
            textEdit_Modelo_Descricao.Location = new System.Drawing.Point(7, 7);
            textEdit_Modelo_Descricao.Name = "textEdit_Modelo_Descricao";
            textEdit_Modelo_Descricao.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textEdit_Modelo_Descricao.Properties.Appearance.Options.UseFont = true;
            textEdit_Modelo_Descricao.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Modelo_Descricao.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            textEdit_Modelo_Descricao.Properties.ReadOnly = true;
            textEdit_Modelo_Descricao.Size = new System.Drawing.Size(890, 24);
            textEdit_Modelo_Descricao.TabIndex = 5;
            textEdit_Modelo_Descricao.Visible = false;
            // 
            // panelControl_Main
            // 
            panelControl_Main.Controls.Add(uscMenu_Navegacao_Main);
            panelControl_Main.Controls.Add(panelControl1);
            panelControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl_Main.Location = new System.Drawing.Point(0, 66);
            panelControl_Main.Name = "panelControl_Main";
            panelControl_Main.Size = new System.Drawing.Size(907, 408);
            panelControl_Main.TabIndex = 2;
            panelControl_Main.Visible = false;
            // 
            // uscMenu_Navegacao_Main
            // 
            uscMenu_Navegacao_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            uscMenu_Navegacao_Main.Location = new System.Drawing.Point(2, 41);
            uscMenu_Navegacao_Main.Name = "uscMenu_Navegacao_Main";
            uscMenu_Navegacao_Main.Size = new System.Drawing.Size(903, 365);
            uscMenu_Navegacao_Main.TabIndex = 5;
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(textEdit_Modelo_Descricao);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(2, 2);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(903, 39);
            panelControl1.TabIndex = 4;
            // 
            // dockManager_Visualizador
            // 
            dockManager_Visualizador.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] { hideContainerRight });
            dockManager_Visualizador.Form = this;
            dockManager_Visualizador.TopZIndexControls.AddRange(new string[] { "DevExpress.XtraBars.BarDockControl", "DevExpress.XtraBars.StandaloneBarDockControl", "System.Windows.Forms.StatusBar", "System.Windows.Forms.MenuStrip", "System.Windows.Forms.StatusStrip", "DevExpress.XtraBars.Ribbon.RibbonStatusBar", "DevExpress.XtraBars.Ribbon.RibbonControl", "DevExpress.XtraBars.Navigation.OfficeNavigationBar", "DevExpress.XtraBars.Navigation.TileNavPane", "DevExpress.XtraBars.TabFormControl" });
            // 
            // hideContainerRight
            // 
            hideContainerRight.BackColor = System.Drawing.Color.FromArgb(235, 236, 239);
            hideContainerRight.Controls.Add(dockPanel_Amostra);
            hideContainerRight.Dock = System.Windows.Forms.DockStyle.Right;
            hideContainerRight.Location = new System.Drawing.Point(907, 0);
            hideContainerRight.Name = "hideContainerRight";
            hideContainerRight.Size = new System.Drawing.Size(20, 474);
            // 
            // dockPanel_Amostra
            // 
            dockPanel_Amostra.Controls.Add(dockPanel1_Container);
            dockPanel_Amostra.Dock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            dockPanel_Amostra.ID = new Guid("f91e3c0f-26f6-4d55-9876-42d39a9910ee");
            dockPanel_Amostra.Location = new System.Drawing.Point(0, 0);
            dockPanel_Amostra.Name = "dockPanel_Amostra";
            dockPanel_Amostra.OriginalSize = new System.Drawing.Size(334, 200);
            dockPanel_Amostra.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Right;
            dockPanel_Amostra.SavedIndex = 0;
            dockPanel_Amostra.Size = new System.Drawing.Size(334, 474);
            dockPanel_Amostra.Text = "Dimensional de Amostra";
            dockPanel_Amostra.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
            // 
            // dockPanel1_Container
            // 
            dockPanel1_Container.Controls.Add(panelControl_Dimensional);
            dockPanel1_Container.Location = new System.Drawing.Point(5, 23);
            dockPanel1_Container.Name = "dockPanel1_Container";
            dockPanel1_Container.Size = new System.Drawing.Size(325, 447);
            dockPanel1_Container.TabIndex = 0;
            // 
            // panelControl_Dimensional
            // 
            panelControl_Dimensional.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl_Dimensional.Location = new System.Drawing.Point(0, 0);
            panelControl_Dimensional.Name = "panelControl_Dimensional";
            panelControl_Dimensional.Size = new System.Drawing.Size(325, 447);
            panelControl_Dimensional.TabIndex = 0;
            // 
            // frmVisualizador_Modelos
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(927, 474);
            Controls.Add(panelControl_Main);
            Controls.Add(panelControl_Top);
            Controls.Add(hideContainerRight);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            KeyPreview = true;
            Name = "frmVisualizador_Modelos";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Visualizador de Modelos";
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmVisualizador_Modelos_Load);
            ((System.ComponentModel.ISupportInitialize)panelControl_Top).EndInit();
            panelControl_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Modelo_Descricao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Main).EndInit();
            panelControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dockManager_Visualizador).EndInit();
            hideContainerRight.ResumeLayout(false);
            dockPanel_Amostra.ResumeLayout(false);
            dockPanel1_Container.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl_Dimensional).EndInit();
            ResumeLayout(false);
        }
    }
}
