/*
 * Opens frmSP_Editor as a modal dialog for a stored procedure. CALTARIX_Editar_Stored_Procedure
 * passes the given string to Carregar before ShowDialog, so the form is loaded before it appears,
 * and the call blocks until the dialog closes. The container constructor adds the component to
 * that container, so the component is disposed along with it.
 */
namespace BriveVan.Componentes.CALTARIXStoredProcedure
{
    public class CALTARIXStoredProcedure : System.ComponentModel.Component
    {
        private System.ComponentModel.IContainer components = null;

        public CALTARIXStoredProcedure() => InitializeComponent();

        public CALTARIXStoredProcedure(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        public void CALTARIX_Editar_Stored_Procedure(string sStored_Procedure)
        {
            frmSP_Editor frm = new frmSP_Editor();
            frm.Carregar(sStored_Procedure);
            frm.ShowDialog();
        }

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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
