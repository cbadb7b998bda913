/*
 * Holds one comment under an interaction: text, creation date and author. clsChamado fills Usuario
 * with only ID and name, so Avatar and Email keep their empty-string defaults. A null creation
 * date in the reply becomes DateTime.MinValue.
 */
using System;

namespace CALTARIX.Desk360
{
    public class clsChamado_Interacao_Comentario
    {
        private string myConteudo = string.Empty;
        public string Conteudo
        {
            get
            {
                return myConteudo;
            }
            set
            {
                myConteudo = value;
            }
        }

        private DateTime myData_Criacao = DateTime.MinValue;
        public DateTime Data_Criacao
        {
            get
            {
                return myData_Criacao;
            }
            set
            {
                myData_Criacao = value;
            }
        }

        private clsUsuario myUsuario = null;
        public clsUsuario Usuario
        {
            get
            {
                return myUsuario;
            }
            set
            {
                myUsuario = value;
            }
        }
    }
}
