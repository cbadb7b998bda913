/*
 * Builds a security entry tied to an event and inserts it through a stored procedure on the
 * ClasseBase connection. The event link is held as a key string: the CALTARIX_Evento setter fills
 * it, and the getter lazily turns it back into a loaded event. Inserir needs that key and sets ID
 * from the procedure's return value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CALTARIX.Exceptions;

namespace BriveVan.Objetos
{
    /// <summary>
    /// Security entry tied to a CALTARIX event. Only insertion is exposed.
    /// </summary>
    public class clsCALTARIX_Evento_Seg : ClasseBase
    {
        public string ID { get; set; } = string.Empty;
        public string Descricao { get; set; } = string.Empty;
        /// <summary>
        /// Situacao starts as Nao_Permitido, but Inserir does not send it, so it matters only to
        /// code that reads it in memory.
        /// </summary>
        public clsRestricoes_Item.eRestricoes_Item_Tipo Situacao { get; set; } = clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido;
        public string Diretiva { get; set; } = string.Empty;
        public clsRestricoes_Item.eRestricoes_Item_Modo_Autorizacao Modo_Autorizacao { get; set; } = clsRestricoes_Item.eRestricoes_Item_Modo_Autorizacao.Indefinido;
        /// <summary>
        /// Has no initializer, so it is null unless set, and Inserir passes it on as it stands.
        /// </summary>
        public string Usuario_Autorizador_ID { get; set; }

        /// <summary>
        /// Key of the linked event, filled by the CALTARIX_Evento setter; setting a null event
        /// stores null here.
        /// </summary>
        private string myCevsg_cpdev_id = string.Empty;
        private clsCALTARIX_Evento myCALTARIX_Evento = null;

        public clsCALTARIX_Evento_Seg(clsSessao objSessao) : base(objSessao)
        {
        }

        public clsCALTARIX_Evento_Seg(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao)
        {
        }

        public clsCALTARIX_Evento_Seg(clsSessao objSessao, EVRANO.ConexaoSqlClient objConexao) : base(objSessao, objConexao)
        {
        }

        #region Propriedades
        public clsCALTARIX_Evento CALTARIX_Evento
        {
            get
            {
                // The event is loaded once and then cached. With an open connection it shares that
                // connection; otherwise it opens its own from the connection string and closes it
                // after loading.
                if (myCALTARIX_Evento == null && myCevsg_cpdev_id != string.Empty)
                {
                    if (myConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        myCALTARIX_Evento = new clsCALTARIX_Evento(mySessao, myConexao);
                        myCALTARIX_Evento.ID = myCevsg_cpdev_id;
                        myCALTARIX_Evento.Carregar();
                    }
                    else
                    {
                        myCALTARIX_Evento = new clsCALTARIX_Evento(mySessao, myConexao.String_Conexao);
                        myCALTARIX_Evento.ID = myCevsg_cpdev_id;
                        myCALTARIX_Evento.Carregar();
                        myCALTARIX_Evento.Conexao.Fechar();
                    }
                }

                return myCALTARIX_Evento;
            }
            set
            {
                myCALTARIX_Evento = value;
                myCevsg_cpdev_id = myCALTARIX_Evento?.ID;
            }
        }
        #endregion

        private void Salvar()
        {
            
        }
        /// <summary>
        /// Requires the linked event, set through CALTARIX_Evento, or a CampoNaoPreenchido exception is
        /// thrown before anything is sent.
        /// </summary>
        public void Inserir()
        {
            if (string.IsNullOrWhiteSpace(myCevsg_cpdev_id))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Evento"));
            }

            var spQry = new EVRANO.Stored_Procedure("sp_clsCALTARIX_Evento_Seg_Inserir");
            spQry.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            spQry.Adicionar_Parametro("@cevsg_cpdev_id", SqlDbType.Int, myCevsg_cpdev_id);
            spQry.Adicionar_Parametro("@cevsg_descricao", SqlDbType.VarChar, Descricao);
            spQry.Adicionar_Parametro("@cevsg_diretiva", SqlDbType.VarChar, Diretiva);
            // The enum is converted to Int16 and sent in an Int parameter, so the database
            // receives its numeric value, not its name.
            spQry.Adicionar_Parametro("@cevsg_modo_autorizacao", SqlDbType.Int, Convert.ToInt16(Modo_Autorizacao));
            spQry.Adicionar_Parametro("@cevsg_autorizador_cuse_fkey", SqlDbType.Char, Usuario_Autorizador_ID);

            try
            {
                myConexao.Executar_Stored_Procedure(spQry);
                // ID takes the new key from @chave, and the object counts as loaded, only when the
                // call succeeds; on failure ID keeps its earlier value.
                this.ID = spQry.Retorno_Valor.ToString();
                myCarregado = true;
            }
            catch (Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }

        }
    }
}
