/*
 * Collects signers in a list and sends a PDF for signing through a modal form. Signers are added
 * one at a time or in batches; CALTARIX_Enviar_PDF then hands that list, the notes, and the file,
 * vault and folder identifiers to the form, shows it, and reads the resulting document back once
 * the dialog closes.
 */
using CALTARIX.D4Sign;
using CALTARIX.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Componentes.CPDD4Sign
{
    public class CPDD4Sign : System.ComponentModel.Component
    {
        
        /// <summary>
        /// Never cleared here, so signers added before one send are still present for the next send
        /// on the same instance.
        /// </summary>
        private List<clsSignatario> mySignatarios = new List<clsSignatario>();

        public CPDD4Sign()
        {
            InitializeComponent();
        }
        public CPDD4Sign(System.ComponentModel.IContainer container)
        {
            container.Add(this);

            InitializeComponent();
        }

        public void Adicionar_Signatario(clsSignatario signatario)
        {
            mySignatarios.Add(signatario);
        }

        public void Adicionar_Signatarios(List<clsSignatario> signatario)
        {
            foreach (clsSignatario objSignatario in signatario)
            {
                mySignatarios.Add(objSignatario);
            }
        }

        
        public Exception CALTARIX_Enviar_PDF(String sArquivo, String sCofre_ID, String sPasta_ID, String sObservacoes, out clsDocumento objDocumento)
        {
            frmD4Sign_Envio_PDF form = new frmD4Sign_Envio_PDF();
            form.Signatarios = this.mySignatarios;
            form.Observacoes = sObservacoes;
            form.Carregar(sArquivo, sCofre_ID, sPasta_ID);
            
            // ShowDialog blocks until the form closes, so Documento is read only after the user is
            // done; the method then returns null, and the document comes back only through the out
            // parameter.
            form.ShowDialog();

            objDocumento = form.Documento;

            return null;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
