/*
 * Holds an access key, its numeric code and its check digit as plain get/set properties with no
 * validation; both strings start empty and the digit starts at -1, so an unset digit can be told
 * apart from 0.
 */
using System;

namespace BriveVan.Objetos.NFe
{
    public class clsChave_Acesso
    {
        public String Chave_Acesso
        {
            get { return this.myChave_Acesso; }
            set { this.myChave_Acesso = value; }
        }

        public String Codigo_Numerico
        {
            get { return this.myCodigo_Numerico; }
            set { this.myCodigo_Numerico = value; }
        }

        public int Digito_Verificador
        {
            get { return myDigito_Verificador; }
            set { myDigito_Verificador = value; }
        }

        private String myChave_Acesso = string.Empty;
        private String myCodigo_Numerico = string.Empty;
        private int myDigito_Verificador = -1;
    }
}
