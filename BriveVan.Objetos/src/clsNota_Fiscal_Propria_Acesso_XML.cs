/*
 * Holds a name and a CNPJ or CPF with no database access, checking each document number in its
 * setter through Documentos before storing it.
 */
using CALTARIX.Exceptions;
using EVRANO;
using EVRANO.Funcoes;

namespace BriveVan.Objetos
{
    public class clsNota_Fiscal_Propria_Acesso_XML
    {
        #region Atributos

        private string myCPF = string.Empty;
        private string myCNPJ = string.Empty;
        private string myNome = string.Empty;

        public string Nome
        {
            get { return myNome; }
            set { myNome = value; }
        }
        public string CNPJ
        {
            get { return myCNPJ; }
            // A null, empty or whitespace value is ignored and keeps the current CNPJ, so this
            // setter cannot clear it. An invalid value throws DocumentoInvalido_Exception and also
            // leaves the stored value unchanged.
            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    if (Documentos.Eh_CNPJ_Valido(value))
                        myCNPJ = value;
                    else
                        throw new DocumentoInvalido_Exception("CNPJ Inválido");
                }
            }
        }
        public string CPF
        {
            get { return myCPF; }
            // Same rules for CPF, checked with Documentos.Eh_CPF_Valido.
            set
            {
                if (!string.IsNullOrWhiteSpace(value))
                {
                    if (Documentos.Eh_CPF_Valido(value))
                        myCPF = value;
                    else
                        throw new DocumentoInvalido_Exception("CPF Inválido");
                }
            }
        }
        #endregion

    }
}
