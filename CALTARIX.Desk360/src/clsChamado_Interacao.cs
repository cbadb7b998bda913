/*
 * Holds one interaction of a ticket as built by clsChamado.Carregar: its text, creation and change
 * dates, author, comments and attachments. Lists start empty and dates start at DateTime.MinValue,
 * so a new instance can be read without null checks on those members. The loader still assigns
 * fresh lists before filling them.
 */
using System;
using System.Collections.Generic;

namespace CALTARIX.Desk360
{
    public class clsChamado_Interacao
    {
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

        private List<clsChamado_Interacao_Comentario> myComentarios = new List<clsChamado_Interacao_Comentario>();
        public List<clsChamado_Interacao_Comentario> Comentarios
        {
            get
            {
                return myComentarios;
            }
            set
            {
                myComentarios = value;
            }
        }

        /// <summary>
        /// Author as a clsUsuario carrying ID, name and avatar when filled by clsChamado; null
        /// until then.
        /// </summary>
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

        /// <summary>
        /// Filled from the interaction's updated_at; DateTime.MinValue when that field was null.
        /// </summary>
        private DateTime myData_Alteracao = DateTime.MinValue;
        public DateTime Data_Alteracao
        {
            get
            {
                return myData_Alteracao;
            }
            set
            {
                myData_Alteracao = value;
            }
        }

        private List<clsChamado_Interacao_Anexo> myAnexos = new List<clsChamado_Interacao_Anexo>();
        public List<clsChamado_Interacao_Anexo> Anexos
        {
            get { return myAnexos; }
            set { myAnexos = value; }
        }
    }
}
