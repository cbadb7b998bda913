/*
 * Represents one manufacturing operation record that can be read from the database by its integer
 * ID or by its GUID key. Carregar picks a stored procedure from whichever key is set and runs it
 * through the connection inherited from ClasseBase. It then hands the first result row to
 * _Carregar_Campos, which marks the object loaded and fills the ID, key and description. The other
 * flag and text fields are held only through their properties here, and loading leaves them at
 * their current values. Set ID or Pkey before calling Carregar.
 */
using System;
using System.Data;

using EVRANO;

using CALTARIX.Exceptions;
using CALTARIX.FormatacaoTexto;

using BriveVan.Objetos.Complexos;

namespace BriveVan.Objetos
{
    public class clsOperacao_Fabril : ClasseBase
    {
        #region Atributos
        /// <summary>
        /// Int32.MinValue means no ID. Carregar tests for it to decide whether to look the record
        /// up by Pkey instead.
        /// </summary>
        private Int32 myID = Int32.MinValue;
        /// <summary>
        /// Holds the key as text. Carregar parses it as a GUID, so only GUID-formatted text can be
        /// used for a lookup.
        /// </summary>
        private String myPkey = String.Empty;
        private String myDescricao = String.Empty;
        private String myClassificacao = String.Empty;
        /// <summary>
        /// The integer fields from here on are plain values with no checks, and _Carregar_Campos
        /// does not fill them.
        /// </summary>
        private Int32 myAnalitico = 0;
        private String myObservacao = String.Empty;
        private Int32 myColetor = 0;
        private Int32 myBloqueio = 0;
        private String myServico_Prod_Fkey = String.Empty;
        private Int32 myExtin_Gera_Produto = 0;
        private Int32 myOper_Op_Retrabalho = 0;
        private Int32 myIgnorar_Copia = 0;
        private Int32 myOperacao_Livre = 0;
        private Int32 myInfo_Lotes = 0;
        private Int32 myApontamento_Livre = 0;
        private Int32 myOperacao_Nao_Produtiva = 0;
        private Int32 myContador = 0;
        private Int32 myOperador_ID = 0;
        #endregion
        #region Propriedades
        public Int32 ID
        {
            get { return myID; }
            set { myID = value; }
        }
        public String Pkey
        {
            get { return myPkey; }
            set { myPkey = value; }
        }
        public String Descricao
        {
            get { return myDescricao; }
            set { myDescricao = value; }
        }
        public String Classificacao
        {
            get { return myClassificacao; }
            set { myClassificacao = value; }
        }
        public Int32 Analitico
        {
            get { return myAnalitico; }
            set { myAnalitico = value; }
        }
        public String Observacao
        {
            get { return myObservacao; }
            set { myObservacao = value; }
        }
        public Int32 Coletor
        {
            get { return myColetor; }
            set { myColetor = value; }
        }
        public Int32 Bloqueio
        {
            get { return myBloqueio; }
            set { myBloqueio = value; }
        }
        public String Servico_Prod_Fkey
        {
            get { return myServico_Prod_Fkey; }
            set { myServico_Prod_Fkey = value; }
        }
        public Int32 Extin_gera_produto
        {
            get { return myExtin_Gera_Produto; }
            set { myExtin_Gera_Produto = value; }
        }
        public Int32 Oper_op_retrabalho
        {
            get { return myOper_Op_Retrabalho; }
            set { myOper_Op_Retrabalho = value; }
        }
        public Int32 Ignorar_copia
        {
            get { return myIgnorar_Copia; }
            set { myIgnorar_Copia = value; }
        }
        public Int32 Operacao_livre
        {
            get { return myOperacao_Livre; }
            set { myOperacao_Livre = value; }
        }
        public Int32 Info_lotes
        {
            get { return myInfo_Lotes; }
            set { myInfo_Lotes = value; }
        }
        public Int32 Apontamento_livre
        {
            get { return myApontamento_Livre; }
            set { myApontamento_Livre = value; }
        }
        public Int32 Operacao_nao_produtiva
        {
            get { return myOperacao_Nao_Produtiva; }
            set { myOperacao_Nao_Produtiva = value; }
        }
        public Int32 Contador
        {
            get { return myContador; }
            set { myContador = value; }
        }
        public Int32 Operador_ID
        {
            get { return myOperador_ID; }
            set { myOperador_ID = value; }
        }
        #endregion
        #region Construtores
        /// <summary>
        /// Each constructor only forwards the session, plus either a connection string or an
        /// existing connection, to ClasseBase, from which myConexao, mySessao and myCarregado are
        /// inherited.
        /// </summary>
        public clsOperacao_Fabril(clsSessao objSessao)
            : base(objSessao)
        {
        }
        public clsOperacao_Fabril(clsSessao objSessao, string sString_Conexao)
            : base(objSessao, sString_Conexao)
        {
        }
        public clsOperacao_Fabril(clsSessao objSessao, ConexaoSqlClient objConexao)
            : base(objSessao, objConexao)
        {
        }
        #endregion
        #region Métodos
        public void Salvar()
        {
        }
        public Boolean Carregar()
        {
            #region Verificações Iniciais
            // Fails only when both keys are absent: ID still at Int32.MinValue and Pkey null,
            // empty or whitespace.
            if (myID == Int32.MinValue && String.IsNullOrWhiteSpace(myPkey))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("ID ou PKEY"));
            }
            #endregion
            #region Preparar
            Stored_Procedure qryCarregar = null;
            // ID wins when both keys are set. For example, ID 42 with a Pkey also filled runs the
            // ID procedure and ignores the Pkey.
            if (myID != Int32.MinValue)
            {
                qryCarregar = new Stored_Procedure("sp_EVRANO_clsOperacao_Fabril_Carregar_ID");
                qryCarregar.Adicionar_Parametro("@ID", SqlDbType.Int, myID);
            }
            else if (!String.IsNullOrWhiteSpace(myPkey))
            {
                qryCarregar = new Stored_Procedure("sp_EVRANO_clsOperacao_Fabril_Carregar_Pkey");
                // A Pkey that is not a valid GUID makes Guid.Parse throw FormatException here.
                // That happens outside the try below, so the error reaches the caller without
                // passing through Erros.Traduzir_Erro.
                qryCarregar.Adicionar_Parametro("@Pkey", SqlDbType.UniqueIdentifier, Guid.Parse(myPkey));
            }
            #endregion
            // Any database failure is rethrown in the form Erros.Traduzir_Erro gives it, with the
            // object's fields left unchanged.
            try
            {
                myConexao.Carregar_Stored_Procedure(qryCarregar);
            }
            catch (Exception excErro)
            {
                throw Erros.Traduzir_Erro(excErro);
            }
            #region Resultados
            // Only the first row is read. With no row, the fields keep whatever the caller set,
            // including the key used for the search.
            if (qryCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0)
            {
                _Carregar_Campos(qryCarregar.Retorno_DataSet);
            }
            #endregion
            #region Limpar
            // The row count is taken before the DataSet is disposed, so the return value still
            // reports whether a record was found.
            Boolean bRetorno = qryCarregar.Retorno_DataSet.Tables[0].Rows.Count > 0;
            qryCarregar.Retorno_DataSet.Dispose();
            qryCarregar = null;
            #endregion
            return bRetorno;
        }
        #endregion
        #region Funções Auxiliares
        /// <summary>
        /// Reads the first row of the first table, expecting columns oper_id, oper_pkey and
        /// oper_desc. A DBNull oper_id would make Convert.ToInt32 throw.
        /// </summary>
        private void _Carregar_Campos(DataSet dsQry)
        {
            #region Atualizando Campos
            myCarregado = true;
            myID = Convert.ToInt32(dsQry.Tables[0].Rows[0]["oper_id"]);
            myPkey = dsQry.Tables[0].Rows[0]["oper_pkey"].ToString();
            myDescricao = dsQry.Tables[0].Rows[0]["oper_desc"].ToString();
            #endregion
        }
        #endregion
    }
}
