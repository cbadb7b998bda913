/*
 * Holds a reference from an invoice to another invoice in one of three forms: an own invoice, a
 * third-party invoice, or a manually typed access key. It is a plain container with no database
 * access, and no code picks one form over the others.
 */
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Referenciada
    {
        #region Variáveis
        private clsNota_Fiscal_Propria myNota_Fiscal_Propria = null;
        private clsNota_Fiscal_Terceiros myNota_Fiscal_Terceiros = null;
        /// <summary>
        /// Starts empty rather than null.
        /// </summary>
        private string myChave_Acesso_Manual = string.Empty;
        #endregion

        #region Propriedades
        #region Chave_Acesso_Manual
        public string Chave_Acesso_Manual 
        { 
            get 
            {
                return myChave_Acesso_Manual; 
            }
            set
            {
                myChave_Acesso_Manual = value; 
            }
        }
        #endregion
        #region Nota_Fiscal_Terceiros
        public clsNota_Fiscal_Terceiros Nota_Fiscal_Terceiros 
        {
            get
            {
                return myNota_Fiscal_Terceiros;
            }
            set
            {
                myNota_Fiscal_Terceiros = value; ;
            }
        }
        #endregion

        #region Nota_Fiscal_Propria
        public clsNota_Fiscal_Propria Nota_Fiscal_Propria 
        {
            get
            {
                return myNota_Fiscal_Propria;
            }
            set
            {
                myNota_Fiscal_Propria = value; 
            }
        }
        #endregion
        #endregion

        #region Construtores

        public clsNota_Fiscal_Referenciada()
        {
        }

        #endregion

        #region Métodos Públicos

        #endregion

        #region Métodos Privados
        #endregion

    }
}
