/*
 * Shows one item of a fiscal note in a dialog form, with the detail user control docked in the
 * upper panel and a button bar docked at the bottom. The caller builds the form and then calls
 * Carregar with the item key. Carregar opens a connection, loads the item and hands it to the
 * detail control. Missing items and exceptions are reported to the user and make Carregar return
 * false. The Fechar button closes the form with a Cancel result.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DevExpress.XtraEditors;
using CALTARIX;
using Util;
using BriveVan.Objetos;
using BriveVan.Global;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public class frmNota_Fiscal_Propria_Item : XtraForm
    {
        DevExpress.XtraEditors.PanelControl panelControl_Detalhe;
        DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        DevExpress.XtraEditors.SimpleButton simpleButton_Exportacao;
        DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        uscNota_Fiscal_Propria_Item_Detalhe myUscDetalhe = new uscNota_Fiscal_Propria_Item_Detalhe();
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Inicializar_Componentes must run after InitializeComponent, because it adds the detail
        /// control to panelControl_Detalhe, which InitializeComponent creates.
        /// </summary>
        public frmNota_Fiscal_Propria_Item()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Setting DialogResult to Cancel before Close lets a caller that used ShowDialog tell
            // a plain close apart from any other result.
            simpleButton_Fechar.Click += (s, e) =>
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                };
        }
        void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(true);

            myUscDetalhe.Dock = DockStyle.Fill;
            panelControl_Detalhe.Controls.Add(myUscDetalhe);
        }
        /// <summary>
        /// Returns true only when the item was found and passed to the detail control.
        /// </summary>
        public bool Carregar(string sItem_Pkey)
        {
            ConexaoSqlClient con = new ConexaoSqlClient(Logon.String_Conexao);
            try
            {
                try
                {
                    clsNota_Fiscal_Propria_Item itmItem = new clsNota_Fiscal_Propria_Item(Sessao.Sessao_Atual, con);
                    itmItem.Pkey = sItem_Pkey;

                    // When Carregar on the item returns false, the user sees a warning and the
                    // detail control is left as it was.
                    if (!itmItem.Carregar())
                    {
                        Trabalho.Descansar();
                        Mensagem.Exibir_Aviso("Item da nota fiscal não encontrado.");
                        return false;
                    }
                    myUscDetalhe.Carregar(itmItem);
                }
                catch (Exception ex)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro(ex, null);
                    return false;
                }
            }
            finally
            {
                // The finally block runs on every path, including the early returns, so the
                // connection is closed whenever it is still open.
                if (con.Estado_Conexao == ConnectionState.Open)
                    con.Fechar();
            }
            return true;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNota_Fiscal_Propria_Item));
            this.panelControl_Detalhe = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Exportacao = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Detalhe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_Detalhe
            // 
            this.panelControl_Detalhe.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Detalhe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Detalhe.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Detalhe.Name = "panelControl_Detalhe";
            this.panelControl_Detalhe.Size = new System.Drawing.Size(1010, 670);
            this.panelControl_Detalhe.TabIndex = 1;
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Exportacao);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Salvar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Fechar);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Botoes.Location = new System.Drawing.Point(0, 670);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl_Botoes.Size = new System.Drawing.Size(1010, 50);
            this.panelControl_Botoes.TabIndex = 0;
            // 
            // simpleButton_Exportacao
            // 
            this.simpleButton_Exportacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Exportacao.Enabled = false;
            this.simpleButton_Exportacao.Location = new System.Drawing.Point(5, 3);
            this.simpleButton_Exportacao.Name = "simpleButton_Exportacao";
            this.simpleButton_Exportacao.Size = new System.Drawing.Size(200, 44);
            this.simpleButton_Exportacao.TabIndex = 2;
            this.simpleButton_Exportacao.Text = "Detalhe da Exportação para o Item";
            // 
            // simpleButton_Salvar
            // 
            this.simpleButton_Salvar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.simpleButton_Salvar.Appearance.Options.UseFont = true;
            this.simpleButton_Salvar.Enabled = false;
            this.simpleButton_Salvar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Salvar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Salvar.ImageOptions.SvgImage")));
            this.simpleButton_Salvar.ImageOptions.SvgImageSize = new System.Drawing.Size(28, 28);
            this.simpleButton_Salvar.Location = new System.Drawing.Point(775, 3);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new System.Drawing.Size(114, 44);
            this.simpleButton_Salvar.TabIndex = 1;
            this.simpleButton_Salvar.Text = "&Salvar";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Fechar.ImageOptions.SvgImage")));
            this.simpleButton_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Fechar.Location = new System.Drawing.Point(893, 3);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(114, 44);
            this.simpleButton_Fechar.TabIndex = 0;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // frmNota_Fiscal_Propria_Item
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1010, 720);
            this.Controls.Add(this.panelControl_Detalhe);
            this.Controls.Add(this.panelControl_Botoes);
            this.Name = "frmNota_Fiscal_Propria_Item";
            this.Text = "Item da Nota Fiscal Própria";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Detalhe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
