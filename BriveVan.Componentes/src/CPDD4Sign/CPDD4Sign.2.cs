#region Usings

using System;
using System.Collections.Generic;
using System.ComponentModel;

using CALTARIX.D4Sign;

#endregion //Usings

namespace BriveVan.Componentes.CPDD4Sign
{
    /// <summary>
    /// Componente para envio de arquivos para assinatura no
    /// D4Sign (https://www.d4sign.com.br/)
    /// </summary>
    public partial class CPDD4Sign : Component
    {
        /// <summary>
        /// Signers build up across calls and are never cleared, so every later send uses all
        /// signers added so far.
        /// </summary>
        private List<clsSignatario> mySignatarios = new List<clsSignatario>();

        public CPDD4Sign(){InitializeComponent();}
        public CPDD4Sign(IContainer container){container.Add(this);InitializeComponent();}

        #region >--------- MÉTODOS ----------<

        /// <summary>
        /// Método para enviar PDF
        /// </summary>
        /// <param name="sArquivo">Caminho do arquivo a enviar</param>
        /// <param name="objDocumento">Documento de saida em caso de sucesso e caso contrário será nulo</param>
        /// <returns>Caso haja algum erro será retornado no objeto Ex, caso contrário será nulo</returns>
        public Exception CALTARIX_Enviar_PDF(string sArquivo, string sCofre_ID, string sPasta_ID, string sObservacoes, out clsDocumento objDocumento)
        {
            // The form does the sending; this method only passes in the parameters and reads back
            // the result.
            frmD4Sign_Envio_PDF frmD4Sign_Envio_PDF = new frmD4Sign_Envio_PDF();
            //Carregar tela com parâmetros
            frmD4Sign_Envio_PDF.Signatarios = mySignatarios;
            frmD4Sign_Envio_PDF.Observacoes = sObservacoes;

            //Carregando arquivo
            frmD4Sign_Envio_PDF.Carregar(sArquivo, sCofre_ID, sPasta_ID);
            // Modal call: execution resumes only after the user closes the screen.
            frmD4Sign_Envio_PDF.ShowDialog();

            // The document is null when the screen closes without a successful send.
            objDocumento = frmD4Sign_Envio_PDF.Documento;
            // The return value is always null; errors show up only as a null document.
            return null;
        }

        /// <summary>
        /// Adiciona o signatário para envio
        /// </summary>
        /// <param name="signatario">Signatário</param>
        public void Adicionar_Signatario(clsSignatario signatario)
        {
            //Adiciona o signatario na lista
            this.mySignatarios.Add(signatario);
        }

        /// <summary>
        /// Adiciona os signatário para envio
        /// </summary>
        /// <param name="signatario">Signataros</param>
        public void Adicionar_Signatarios(List<clsSignatario> signatario)
        {
            //Tenho que ir no list porque alocaria memoria errada
            foreach (clsSignatario item in signatario) this.mySignatarios.Add(item);
        }
        #endregion
    }
}
