/*
 * A Windows Forms user control that shows the cadastral-extension editor for pre-expense records.
 * The constructor lays out the control, opens a SQL connection from the logon connection string
 * and has the extension set itself up with it. It then docks the extension into the control and
 * closes the connection. Limpar, Carregar and Salvar hand their work to the extension, and the
 * last two pass the record's Extensao_Cadastral.
 */
using BriveVan.Objetos;
using System;
using System.Windows.Forms;
using System.Drawing;
using BriveVan.Componentes.CALTARIXExtensaoCadastral;
using static BriveVan.Util;
using BriveVan.Componentes.Extensoes;
using BriveVan._Util.Seguranca;

namespace BriveVan.Financeiro.Pre_Despesa
{
    public class uscPre_Despesa_Dicionario : System.Windows.Forms.UserControl
    {
        // Componentes do usuário/programador
        private CALTARIXExtensaoCadastral myExtensao = new CALTARIXExtensaoCadastral();

        /// <summary>
        /// Dispose releases this container only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // --------------------------------------------------------------------------------------------------------------
        //                          M É T O D O S   P R I V A D O S
        // --------------------------------------------------------------------------------------------------------------

        /// <summary> 
        /// Constructor
        /// </summary>
        public uscPre_Despesa_Dicionario()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the designer layout is applied before the
            // extension is added.
            Inicializar_Componentes();
        }
        // -------------------------------------------------------------
        private void Inicializar_Componentes()
        {
            // Both controls use Fill: this control fills its parent, and the extension fills this
            // control.
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            myExtensao.Dock = System.Windows.Forms.DockStyle.Fill;

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);

            myExtensao.Inicializar_Extensao_Pre_Despesa(objConexao);
            this.Controls.Add(myExtensao);

            // The connection stays open only while the extension initializes and is added, then it
            // is closed.
            objConexao.Fechar();
        }
        // --------------------------------------------------------------------------------------------------------------
        //                          M É T O D O S   P U B L I C O S
        // --------------------------------------------------------------------------------------------------------------
        public void Limpar()
        {
            myExtensao.CALTARIX_Limpar();
        }
        // -------------------------------------------------------------
        public Exception Carregar(clsPre_Despesa pre_despesa)
        {
            try
            {
                // A null pre_despesa makes this throw a NullReferenceException, which reaches the
                // caller.
                myExtensao.CALTARIX_Carregar(pre_despesa.Extensao_Cadastral);
                return null;
            }
            catch
            {
                // The bare throw rethrows the same exception with its stack trace, so the method
                // only ever returns null.
                throw;
            }
        }
        // -------------------------------------------------------------
        public Exception Salvar(clsPre_Despesa pre_despesa)
        {
            try
            {
                myExtensao.CALTARIX_Salvar(pre_despesa.Extensao_Cadastral);
                return null;
            }
            catch
            {
                throw;
            }
        }
        // -------------------------------------------------------------
        public void Validar(clsRestricoes objRestricoes)
        {
        }

        // --------------------------------------------------------------------------------------------------------------
        //                          D E S I G N E R   G E R A D O
        // --------------------------------------------------------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// The 716 by 488 size applies only at design time, because Dock Fill sizes the control to
        /// its parent at run time.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // uscCad_Fornecedor_Dicionario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "uscCad_Fornecedor_Dicionario";
            this.Size = new System.Drawing.Size(716, 488);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
