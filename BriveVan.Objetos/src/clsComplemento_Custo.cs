/*
 * Holds a cost complement entry (document, complemented cost and notes) and writes it to the
 * database as a new record through a stored procedure. Inserir checks that Documento is filled,
 * sends the fields together with the current session's ID, and on success keeps the returned key
 * as ID and marks the object as loaded. Any failure is passed through Erros.Traduzir_Erro and the
 * result is thrown.
 */
using System;
using CALTARIX;
using CALTARIX.Exceptions;
namespace BriveVan.Objetos
{
    public class clsComplemento_Custo : ClasseBase
    {
        string myID= string.Empty;
        public string ID
        {
            get { return myID; }
            set  {  myID= value; }
        }

        DateTime myData = DateTime.MinValue;
        public DateTime Data
        {
            get { return myData; }
            private set { myData = value; }
        }

        string myDocumento = string.Empty;
        public string Documento
        {
            get { return myDocumento; }
            set { myDocumento = value; }
        }

        decimal myCusto = 0;
        public decimal Custo_Complementado
        {
            get { return myCusto; }
            set { myCusto = value; }
        }

        string myObservacoes = string.Empty;
        public string Observacoes
        {
            get { return myObservacoes; }
            set { myObservacoes = value; }
        }

        public clsComplemento_Custo(clsSessao objSessao) : base(objSessao) { }
        public clsComplemento_Custo(clsSessao objSessao, string sString_Conexao) : base(objSessao, sString_Conexao) { }
        public clsComplemento_Custo(clsSessao objSessao, ConexaoSqlClient objConexao) : base(objSessao, objConexao) { }

        private void Salvar()
        { }
        public void Inserir()
        {
            // Documento is the only field checked, and a whitespace-only value counts as empty.
            // The check runs before any stored procedure is built, so nothing reaches the database
            // without a document.
            if(string.IsNullOrWhiteSpace(this.Documento))
            {
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("Documento"));
            }
            Stored_Procedure myStored = new Stored_Procedure ("sp_clsComplemento_Custo_Inserir");
            // @chave is registered as the return parameter. After execution its value is read
            // through Retorno_Valor and becomes this object's ID.
            myStored.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
            myStored.Adicionar_Parametro("@ccsto_documento", System.Data.SqlDbType.VarChar, (object)this.Documento, false);
            myStored.Adicionar_Parametro("@ccsto_custo", System.Data.SqlDbType.Decimal, (object)this.Custo_Complementado, false);
            myStored.Adicionar_Parametro("@ccsto_observacoes", System.Data.SqlDbType.VarChar, (object)this.Observacoes, false);
            // mySessao is inherited from ClasseBase, which receives the session passed to every
            // constructor, so the insert is tied to that session's ID.
            myStored.Adicionar_Parametro("@ccsto_sessa_id", System.Data.SqlDbType.Int, (object)this.mySessao.ID, false);
            try
            {
                myConexao.Executar_Stored_Procedure(myStored);
                // ID and myCarregado change only when execution does not throw. A failed insert
                // leaves the object's ID and loaded state as they were.
                this.ID = myStored.Retorno_Valor.ToString();
                this.myCarregado = true;
            }
            catch(Exception ex)
            {
                throw Erros.Traduzir_Erro(ex);
            }
        }
    }
}
