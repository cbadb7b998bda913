using CALTARIX;
using CALTARIX.Exceptions;
using System;
using System.Data;

namespace BriveVan.Objetos
{
    //------------------------------------------------------------------
    // Classe: SAC Campanha Evento Resposta
    // Descrição: Representa a resposta individual de uma campanha de CRM, a pergunta é definida pelo grupo e o resultado pela reposta.
    // Data: 09/08/0018
    //------------------------------------------------------------------
    public class clsSAC_Campanha_Evento_Resposta : ClasseBase
    {
        #region "Atributos"        
        /// <summary>
        /// Salvar requires both references. The event supplies a GUID ID and the answer an Int ID.
        /// </summary>
        private clsSAC_Campanha_Evento mySAC_Campanha_Evento = null;        
        private clsSAC_Campanha_Pergunta_Reposta mySAC_Campanha_Pergunta_Reposta = null;
        private String myResposta_Texto = String.Empty;
        private bool myResposta_Booleano = false;
        /// <summary>
        /// DateTime.MinValue marks no date and is saved as NULL.
        /// </summary>
        private DateTime myResposta_DataHora = DateTime.MinValue;
        private decimal myResposta_Numerica = 0;
        private String myResposta_Complemento = String.Empty;
        #endregion

        #region "Propriedades"
        //------------------------------------------------------------------
        /// <summary>
        /// Retorna o objeto SAC_Campanha_Evento, caso o mesmo esteja setado.
        /// </summary>
        //------------------------------------------------------------------
        public clsSAC_Campanha_Evento SAC_Campanha_Evento
        {
            get { return mySAC_Campanha_Evento; }
            set { mySAC_Campanha_Evento = value; }
        }

        //------------------------------------------------------------------
        /// <summary>
        /// Retorna o objeto SAC_Campanha_Pergunta_Reposta, caso o mesmo esteja setado.
        /// </summary>
        //------------------------------------------------------------------
        public clsSAC_Campanha_Pergunta_Reposta SAC_Campanha_Pergunta_Reposta
        {
            get { return mySAC_Campanha_Pergunta_Reposta; }
            set { mySAC_Campanha_Pergunta_Reposta = value; }
        }

        //------------------------------------------------------------------
        /// <summary>
        /// Resposta texto.
        /// </summary>
        //------------------------------------------------------------------
        public String Resposta_Texto
        {
            get { return myResposta_Texto; }
            set { myResposta_Texto = value; }
        }

        //------------------------------------------------------------------
        /// <summary>
        /// Resposta booleano.
        /// </summary>
        //------------------------------------------------------------------
        public bool Resposta_Booleano
        {
            get { return myResposta_Booleano; }
            set { myResposta_Booleano = value; }
        }

        //------------------------------------------------------------------
        /// <summary>
        /// DataData/Hora.
        /// </summary>
        //------------------------------------------------------------------
        public DateTime Resposta_DataHora
        {
            get { return myResposta_DataHora; }
            set { myResposta_DataHora = value; }
        }

        //------------------------------------------------------------------
        /// <summary>
        /// Resposta numérica
        /// </summary>
        //------------------------------------------------------------------
        public decimal Resposta_Numerica
        {
            get { return myResposta_Numerica; }
            set { myResposta_Numerica = value; }
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Resposta de complemento
        /// </summary>
        //------------------------------------------------------------------
        public String Resposta_Complemento
        {
            get { return myResposta_Complemento; }
            set { myResposta_Complemento = value; }
        }

        #endregion

        #region "Construtores"
        //------------------------------------------------------------------
        /// <summary>
        /// Construtor com sessão, utiliza a conexão default
        /// </summary>
        /// <param name="objSessao">Sessão utilizada no objeto.</param>
        //------------------------------------------------------------------
        public clsSAC_Campanha_Evento_Resposta(clsSessao objSessao)
            : base(objSessao)
        {
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Construtor com sessão, já abre a conexão passada por parametro
        /// </summary>
        /// <param name="objSessao">Sessão utilizada no objeto.</param>
        /// <param name="sString_Conexao">String de conexão para uso a parte</param>
        //------------------------------------------------------------------
        public clsSAC_Campanha_Evento_Resposta(clsSessao objSessao, String sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        //------------------------------------------------------------------
        /// <summary>
        /// Construtor com sessão, utiliza a conexão passada por parametro
        /// </summary>
        /// <param name="objSessao">Sessão utilizada no objeto.</param>
        /// <param name="objConexao">Conexão utilizada no objeto (Para usar várias instancia em uma transação)</param>
        //------------------------------------------------------------------
        public clsSAC_Campanha_Evento_Resposta(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion

        #region "Métodos Públicos"

        //------------------------------------------------------------------
        /// <summary>
        /// Função para salvar o obejto (Insert)
        /// </summary>
        //------------------------------------------------------------------
        public void Salvar()
        {
            // Both parents are checked before any conversion, so a missing one raises a translated
            // CampoNaoPreenchido error instead of a null reference.
            if (mySAC_Campanha_Evento == null || String.IsNullOrWhiteSpace(mySAC_Campanha_Evento.ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("SAC_Campanha_Evento")));
            }
            if (mySAC_Campanha_Pergunta_Reposta == null || String.IsNullOrWhiteSpace(mySAC_Campanha_Pergunta_Reposta.ID))
            {
                throw (Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("SAC_Campanha_Pergunta_Reposta")));
            }

            // Only the insert procedure is used, and this class has no update path.
            Stored_Procedure objProc = new Stored_Procedure("sp_clsSAC_Campanha_Evento_Resposta_Salvar_Inserir");
                        
            // Guid.Parse runs outside the try block, so an event ID that is not a GUID throws
            // FormatException without being translated.
            objProc.Adicionar_Parametro("@scers_sacce_id", SqlDbType.UniqueIdentifier, Guid.Parse(mySAC_Campanha_Evento.ID));
            // The answer ID text is sent as Int and must hold a whole number.
            objProc.Adicionar_Parametro("@scers_scprs_id", SqlDbType.Int, mySAC_Campanha_Pergunta_Reposta.ID);
            // Every value column is sent on every insert. Unused ones carry their defaults, empty
            // text, false and 0, rather than NULL; only the date falls back to NULL.
            objProc.Adicionar_Parametro("@scers_resposta_varchar", SqlDbType.VarChar, myResposta_Texto);
            objProc.Adicionar_Parametro("@scers_resposta_bit", SqlDbType.Bit, myResposta_Booleano);
            // SQL Server's datetime type cannot hold DateTime.MinValue, so that value is sent as
            // NULL.
            if (myResposta_DataHora != DateTime.MinValue)
            {
                objProc.Adicionar_Parametro("@scers_resposta_datetime", SqlDbType.DateTime, myResposta_DataHora);
            }
            else
            {
                objProc.Adicionar_Parametro("@scers_resposta_datetime", SqlDbType.DateTime, DBNull.Value);
            }
            objProc.Adicionar_Parametro("@scers_resposta_numeric", SqlDbType.Decimal, myResposta_Numerica);
            objProc.Adicionar_Parametro("@scers_resposta_complemento", SqlDbType.VarChar, myResposta_Complemento);

            // Database errors are passed through Erros.Traduzir_Erro before being rethrown.
            try
            {
                myConexao.Executar_Stored_Procedure(objProc);
            }
            catch (Exception exErro)
            {
                throw (Erros.Traduzir_Erro(exErro));
            }
        }
        #endregion
    }
}
