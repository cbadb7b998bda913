/*
 * Shows the attachments of a sales quote inside a layout that holds a file repository browser and
 * a message panel, with only one of the two visible at a time. Carregar checks the quote and looks
 * up its attachments folder, then either shows a notice or loads that folder into the repository.
 * Uploads and deletions made in the repository are passed to Util_Orcamento together with the
 * quote ID, number and base folder kept from the last successful load. Until Carregar finds a
 * folder, only the unavailable-service notice is shown.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using CALTARIX;
using System;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXPainelMensagem;
using BriveVan.Componentes.CALTARIXRepositorioAnexos;
using BriveVan.Componentes.CALTARIXRepositorioDrive;
using static BriveVan.Componentes.CALTARIXRepositorioDrive.Util;
using BriveVan.Objetos;
using System.ComponentModel;
using CALTARIX.Extensions;
using BriveVan.Negocios.Vendas.Orcamento;

namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    /// <summary>
    /// Anexos de um orçamento. A inclusão e a exclusão de arquivos no repositório são registradas
    /// em <see cref="Util_Orcamento"/>.
    /// </summary>
    public class uscOrcamento_Anexos : XtraUserControl
    {
        #region Components

        private IContainer components;
        private CALTARIXRepositorioDrive caltarixRepositorioDrive;
        private LayoutControl layoutControl_Anexos;
        private LayoutControlGroup Root;
        private LayoutControlItem layoutControlItem_Anexos;
        private CALTARIXPainelMensagem caltarixPainelMensagem;
        private LayoutControlItem layoutControlItem_Mensagem;

        #endregion

        #region Variaveis Propriedades

        /// <summary>
        /// int.MinValue is the same marker Carregar treats as an unsaved quote, so events fired
        /// before any folder is loaded carry this ID with an empty number and folder.
        /// </summary>
        private int myOrcamento_ID = int.MinValue;
        private string myOrcamento_Numero = string.Empty;
        private string myPasta_Base = string.Empty;

        #endregion

        #region Construtor

        /// <summary>
        /// InitializeComponent has to run first, because both the handlers and Mostrar_Mensagem use
        /// the controls it creates.
        /// </summary>
        public uscOrcamento_Anexos()
        {
            InitializeComponent();

            // The handlers read the fields when an event fires, not when they are attached, so
            // each upload or deletion is recorded against the quote from the last load that
            // reached the folder.
            caltarixRepositorioDrive.CALTARIX_Upload += (s, e) => Util_Orcamento.Registrar_Anexos_Incluidos(caltarixRepositorioDrive, e, myOrcamento_ID, myOrcamento_Numero, myPasta_Base);
            caltarixRepositorioDrive.CALTARIX_Excluir += (s, e) => Util_Orcamento.Registrar_Anexo_Excluido(e, myOrcamento_ID, myOrcamento_Numero, myPasta_Base);

            // The repository stays hidden until Carregar resolves a folder.
            Mostrar_Mensagem("Recurso Indisponível. O serviço de repositório não está configurado ou disponível no servidor.");
        }

        #endregion

        /// <summary>
        /// The notice and the repository are never visible at the same time.
        /// </summary>
        private void Mostrar_Mensagem(string sMensagem)
        {
            // The designer already sets this same text, so the constructor call mainly makes sure
            // the repository item is hidden.
            caltarixPainelMensagem.CALTARIX_Mensagem = sMensagem;
            layoutControlItem_Mensagem.Visibility = LayoutVisibility.Always;
            layoutControlItem_Anexos.Visibility = LayoutVisibility.Never;
        }

        /// <summary>
        /// Carrega/atualiza os anexos do orçamento informado.
        /// </summary>
        public Exception Carregar(clsOrcamento objOrcamento, ConexaoSqlClient objConexao = null)
        {
            // int.MinValue marks a quote that has not been saved yet; this is a notice, not an
            // error, so null is returned.
            if (objOrcamento == null || objOrcamento.ID == int.MinValue)
            {
                Mostrar_Mensagem("Salve o orçamento para anexar arquivos.");
                return null;
            }

            // Filled by Pasta_Anexos through its out parameter, and read only when no exception
            // comes back.
            string sPasta;
            // On an error the exception goes back to the caller, and whichever panel was showing
            // stays as it was.
            Exception ex = BriveVan.Negocios.Vendas.Orcamento.Orcamento.Pasta_Anexos(objOrcamento.ID, out sPasta, objConexao);
            if (ex != null)
            {
                return ex;
            }

            // A blank folder means no attachment storage is configured.
            if (sPasta.IsNullOrWhiteSpace())
            {
                Mostrar_Mensagem("O serviço de anexos de orçamento não está configurado no seu banco de dados.");
                return null;
            }

            // This is the reverse of Mostrar_Mensagem, and it is reached only when a non-blank
            // folder was returned.
            layoutControlItem_Mensagem.Visibility = LayoutVisibility.Never;
            layoutControlItem_Anexos.Visibility = LayoutVisibility.Always;

            // These are set only after a folder is found, so the early returns keep the previous
            // quote's values.
            myOrcamento_ID = objOrcamento.ID;
            myOrcamento_Numero = objOrcamento.Numero;
            myPasta_Base = sPasta;

            // The simple grid gets the all-files option and the typed view does not.
            CaregarPastaParams objParams = new CaregarPastaParams();
            objParams.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Grid_Simples = true;
            objParams.CALTARIX_Adicionar_Opcao_Todos_os_Arquivos_Tipado = false;
            // Each call loads the folder again, so calling Carregar a second time for the same
            // quote refreshes the list.
            caltarixRepositorioDrive.CALTARIX_Carregar_Pasta_Full(sPasta, objParams);

            return null;
        }

        #region Dispose

        /// <summary>
        /// Disposes the designer container only when called from Dispose rather than from a
        /// finalizer, then hands over to the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds a 482-pixel-high layout with two 241-pixel items, the repository above and the
        /// message panel below. The repository's logo is hidden and navigation to its root folder
        /// is allowed.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Anexos = new DevExpress.XtraLayout.LayoutControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.caltarixPainelMensagem = new BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
            this.caltarixRepositorioDrive = new BriveVan.Componentes.CALTARIXRepositorioDrive.CALTARIXRepositorioDrive();
            this.layoutControlItem_Anexos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Mensagem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Anexos)).BeginInit();
            this.layoutControl_Anexos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anexos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).BeginInit();
            this.SuspendLayout();
            this.layoutControl_Anexos.Controls.Add(this.caltarixPainelMensagem);
            this.layoutControl_Anexos.Controls.Add(this.caltarixRepositorioDrive);
            this.layoutControl_Anexos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Anexos.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Anexos.Name = "layoutControl_Anexos";
            this.layoutControl_Anexos.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(530, 382, 650, 400);
            this.layoutControl_Anexos.Root = this.Root;
            this.layoutControl_Anexos.Size = new System.Drawing.Size(802, 482);
            this.layoutControl_Anexos.TabIndex = 11;
            this.layoutControl_Anexos.Text = "layoutControl1";
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Anexos,
            this.layoutControlItem_Mensagem});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(802, 482);
            this.Root.TextVisible = false;
            this.caltarixPainelMensagem.BackColor = System.Drawing.SystemColors.Info;
            this.caltarixPainelMensagem.CALTARIX_Mensagem = "Recurso Indisponível. O serviço de repositório não está configurado ou disponível " +
    "no servidor.";
            this.caltarixPainelMensagem.CALTARIX_Mensagem_Fonte = new System.Drawing.Font("Tahoma", 8.25F);
            this.caltarixPainelMensagem.CALTARIX_Mensagem_ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.caltarixPainelMensagem.Location = new System.Drawing.Point(2, 243);
            this.caltarixPainelMensagem.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPainelMensagem.Name = "caltarixPainelMensagem";
            this.caltarixPainelMensagem.Size = new System.Drawing.Size(798, 237);
            this.caltarixPainelMensagem.TabIndex = 11;
            this.caltarixRepositorioDrive.CALTARIX_Exibir_Logotipo_CALTARIX = false;
            this.caltarixRepositorioDrive.CALTARIX_Exibir_Painel_Logotipo = false;
            this.caltarixRepositorioDrive.CALTARIX_Permitir_Navegar_Root = true;
            this.caltarixRepositorioDrive.Location = new System.Drawing.Point(2, 2);
            this.caltarixRepositorioDrive.Name = "caltarixRepositorioDrive";
            this.caltarixRepositorioDrive.Size = new System.Drawing.Size(798, 237);
            this.caltarixRepositorioDrive.TabIndex = 10;
            this.layoutControlItem_Anexos.Control = this.caltarixRepositorioDrive;
            this.layoutControlItem_Anexos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Anexos.Name = "layoutControlItem_Anexos";
            this.layoutControlItem_Anexos.Size = new System.Drawing.Size(802, 241);
            this.layoutControlItem_Anexos.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Anexos.TextVisible = false;
            this.layoutControlItem_Mensagem.Control = this.caltarixPainelMensagem;
            this.layoutControlItem_Mensagem.Location = new System.Drawing.Point(0, 241);
            this.layoutControlItem_Mensagem.Name = "layoutControlItem_Mensagem";
            this.layoutControlItem_Mensagem.Size = new System.Drawing.Size(802, 241);
            this.layoutControlItem_Mensagem.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Mensagem.TextVisible = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.layoutControl_Anexos);
            base.Name = "uscOrcamento_Anexos";
            base.Size = new System.Drawing.Size(802, 482);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Anexos)).EndInit();
            this.layoutControl_Anexos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anexos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).EndInit();
            this.ResumeLayout(false);
        }


        #endregion
    }
}
